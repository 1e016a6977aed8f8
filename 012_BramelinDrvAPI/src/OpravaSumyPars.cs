/*
 * Request data with five decimal amounts, Cena and Cena_P2 through Cena_P5, plus the Dovod text.
 * Amounts default to 0 and Dovod to null. The class ties no amount to another and performs no
 * checks, so any combination of values, including negatives, passes through unchanged.
 */
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    public class OpravaSumyPars
    {
        decimal fCena;

        public decimal Cena {
            get { return fCena; }
            set { fCena = value; }
        }
        decimal fCena_P2;

        public decimal Cena_P2 {
            get { return fCena_P2; }
            set { fCena_P2 = value; }
        }
        decimal fCena_P3;

        public decimal Cena_P3 {
            get { return fCena_P3; }
            set { fCena_P3 = value; }
        }
        decimal fCena_P4;

        public decimal Cena_P4 {
            get { return fCena_P4; }
            set { fCena_P4 = value; }
        }
        decimal fCena_P5;

        public decimal Cena_P5 {
            get { return fCena_P5; }
            set { fCena_P5 = value; }
        }

        string fDovod;
        /// <summary>
        /// Doplnujuca informacia ktora sa vpise do CHDU.
        /// </summary>
        public string Dovod {
            get { return fDovod; }
            set { fDovod = value; }
        }
    }
}
