namespace BramelinDrvAPI {
    using Newtonsoft.Json;

    /// <summary>
    /// Vynimka48 switches exception 48 on or off; Dovod is written to CHDU alongside it.
    /// </summary>
    public class NastavenieVynimkyPars {
        bool fVynimka48;

        public bool Vynimka48 {
            get { return fVynimka48; }
            set { fVynimka48 = value; }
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
