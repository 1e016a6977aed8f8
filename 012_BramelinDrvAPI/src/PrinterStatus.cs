/*
 * Printer state with a ready flag, a numeric code and a message, under lower-case property names.
 */
namespace BramelinDrvAPI
{
    public class PrinterStatus
    {
        private bool _IsReady;
        private long _Code;
        private string _Message;

        public PrinterStatus()
        {
        }

        public bool isReady
        {
            set { _IsReady = value; }
            get { return _IsReady; }
        }
        public long code
        {
            set { _Code = value; }
            get { return _Code; }
        }
        public string message
        {
            set { _Message = value; }
            get { return _Message; }
        }
    }
}
