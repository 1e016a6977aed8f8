/*
 * Status for a damaged offline document, extending BramelinStatus with its XML text, the response
 * text in OdpovedFS and a block id.
 */
namespace BramelinDrvAPI
{
    public class PoskodenyOfflineDokladStatus : BramelinStatus
    {
        private string _XML;
        private string _OdpovedFS;
        private long _BlockId;

        public PoskodenyOfflineDokladStatus()
        {
        }

        public string XML
        {
            set { _XML = value; }
            get { return _XML; }
        }

        public string OdpovedFS
        {
            set { _OdpovedFS = value; }
            get { return _OdpovedFS; }
        }

        public long BlockId
        {
            set { _BlockId = value; }
            get { return _BlockId; }
        }
    }
}
