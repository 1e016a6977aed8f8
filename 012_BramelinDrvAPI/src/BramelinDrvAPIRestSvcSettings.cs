namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API Rest service settings
    /// </summary>
    public class BramelinDrvAPIRestSvcSettings
    {
        /// <summary>
        /// All three values are unset until assigned; no defaults are applied here.
        /// </summary>
        private string mUrl;
        private int mTimeout;
        private EAuthorizationType mAuthorizationType;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIRestSvcSettings()
        {
        }

        /// <summary>
        /// Url služby
        /// </summary>
        public string Url
        {
            get { return mUrl; }
            set { mUrl = value; }
        }

        /// <summary>
        /// Timeout
        /// </summary>
        public int Timeout
        {
            get { return mTimeout; }
            set { mTimeout = value; }
        }

        /// <summary>
        /// Typ autorizácie
        /// </summary>
        public EAuthorizationType AuthorizationType
        {
            get { return mAuthorizationType; }
            set { mAuthorizationType = value; }
        }
    }
}
