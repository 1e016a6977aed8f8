using BramelinDrv.CHDU;

namespace BramelinDrvAPI {
    public class OpravaSumyStatus : BramelinStatus {
        string fIdentifikatorBlokuChdu;
        /// <summary>
        /// Identifikator bloku vytvoreneho v CHDU.
        /// 
        /// Poznamka: Tato sluzba je v CHDU na vyziadanie, preto moze byt tato vlastnost prazdna.
        /// Teraz na to primarne myslime.
        /// </summary>
        public string IdentifikatorBlokuChdu  {
            get { return fIdentifikatorBlokuChdu; }
            set { fIdentifikatorBlokuChdu = value; }
        }

        /// <summary>
        /// The identifier comes from the CHDU write block and can be empty when that service is not
        /// used.
        /// </summary>
        internal OpravaSumyStatus(ChduResultWriteBlock block) {
            IdentifikatorBlokuChdu = block.UniqueBlockIdentifier;
        }
    }
}
