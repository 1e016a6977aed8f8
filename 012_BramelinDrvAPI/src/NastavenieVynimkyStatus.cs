using System;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI {
    public class NastavenieVynimkyStatus : BramelinStatus {
        string fIdentifikatorBlokuChdu;
        /// <summary>
        /// Identifikator bloku vytvoreneho v CHDU.
        /// 
        /// Poznamka: Tato sluzba je v CHDU na vyziadanie, preto moze byt tato vlastnost prazdna.
        /// Teraz na to primarne myslime.
        /// </summary>
        public string IdentifikatorBlokuChdu {
            get { return fIdentifikatorBlokuChdu; }
            set { fIdentifikatorBlokuChdu = value; }
        }
        /// <summary>
        /// The block identifier comes from the CHDU write result and may be empty.
        /// </summary>
        internal NastavenieVynimkyStatus(ChduResultWriteBlock block) {
            IdentifikatorBlokuChdu = block.UniqueBlockIdentifier;
        }

        /// <summary>
        /// On error no block exists, so the identifier is string.Empty rather than null.
        /// </summary>
        internal NastavenieVynimkyStatus(Exception ex) : base(ex) {
            IdentifikatorBlokuChdu = string.Empty;
        }
    }
}
