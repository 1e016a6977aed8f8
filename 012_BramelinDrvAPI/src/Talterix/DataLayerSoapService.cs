using System.Configuration;

namespace Talterix
{
    /// <summary>
    /// Address of the vendor's DataLayer service that BosConnector calls (licence, AU, version, watchdog).
    /// The address is not in the product: it is read from the setting "DataLayerUrl" (appSettings)
    /// and may be set by the host; with no setting the service cannot be reached.
    /// </summary>
    public static class DataLayerSoapService
    {
        private static string soapSvcUrl = null;

        public static string SoapSvcUrl
        {
            get
            {
                if (soapSvcUrl == null)
                {
                    soapSvcUrl = ConfigurationManager.AppSettings["DataLayerUrl"] ?? string.Empty;
                }
                return soapSvcUrl;
            }
            set { soapSvcUrl = value; }
        }
    }
}
