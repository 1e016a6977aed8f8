using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    public class NastavenieDokladuStatus : BramelinStatus
    {
        string fIdentifikatorBlokuChdu;
        /// <summary>
        /// Identifikator bloku vytvoreneho v CHDU.
        /// 
        /// Poznamka: Tato sluzba je v CHDU na vyziadanie, preto moze byt tato vlastnost prazdna.
        /// Teraz na to primarne myslime.
        /// </summary>
        public string IdentifikatorBlokuChdu
        {
            get { return fIdentifikatorBlokuChdu; }
            set { fIdentifikatorBlokuChdu = value; }
        }
        /// <summary>
        /// Takes its identifier from the CHDU write result; by the note above it can be empty.
        /// </summary>
        internal NastavenieDokladuStatus(ChduResultWriteBlock block)
        {
            IdentifikatorBlokuChdu = block.UniqueBlockIdentifier;
        }
    }
}
