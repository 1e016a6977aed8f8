/*
 * Request parameters for a preliminary closing, pointing to the FRPredbeznaUzavierka action and
 * declaring PredbeznaUzavierkaStatus as the response type.
 */
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    public class PredbeznaUzavierkaPars : IRestApiParams
    {
        private TlacVystup _TlacVystup;
        private string _Printer;

        public PredbeznaUzavierkaPars()
        {
        }
        
        public TlacVystup TlacVystup 
        {
            set { _TlacVystup = value; }
            get { return _TlacVystup; }
        }
        /// <summary>
        /// Serialized by Newtonsoft.Json under the key "printer"; TlacVystup has no attribute and
        /// keeps its property name.
        /// </summary>
        [JsonProperty("printer")]
        public string Printer
        {
            set { _Printer = value; }
            get { return _Printer; }
        }

        public string GetRestAction()
        {
            return BramelinRestAPI.Action.FRPredbeznaUzavierka;
        }

        public System.Type GetResponseType()
        {
            return typeof(PredbeznaUzavierkaStatus);
        }
    }
}
