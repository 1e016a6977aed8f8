/*
 * Printer id serialized to JSON by Newtonsoft.Json; the lower-case property name becomes the key
 * "id".
 */
namespace BramelinDrvAPI
{
    public class PrinterPars
    {
        private string _Id;
        public PrinterPars()
        {
        }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public string id
        {
            set { _Id = value; }
            get { return _Id; }
        }
    }
}
