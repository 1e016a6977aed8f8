namespace BramelinDrvAPI {
    /// <summary>
    /// Repairs an offline document from its full signed XML, which includes the Podpis element.
    /// </summary>
    public class OpravaOfflineDokladuPars {

        /// <summary>
        /// XML podpisaneho dokladu celeho, to je vratane elementu Podpis.
        /// </summary>
        string fXml;

        public string Xml {
            get { return fXml; }
            set { fXml = value; }
        }
        long fBlockId;

        public long BlockId {
            get { return fBlockId; }
            set { fBlockId = value; }
        }
        bool fOdoslat;

        public bool Odoslat {
            get { return fOdoslat; }
            set { fOdoslat = value; }
        }
    }
}
