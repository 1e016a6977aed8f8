/*
 * Bundles an action name, its content already turned into JSON and a file name, and serializes
 * itself to JSON through SFunctions.
 */
using System.Runtime.Serialization;
using BrameLinViewer.RemoteHandlers;

namespace BrameLinViewer.RestHandlers
{
    public class RestAction
    {
        [DataMember]
        public string ACTION;
        [DataMember]
        public string CONTENT;
        [DataMember]
        public string FILE_NAME;

        public RestAction(string action, IJSonObject content, System.Type responseType, string fileName = "")
        {
            this.ACTION = action;
            // Null content is stored as an empty string, so CONTENT is never null.
            this.CONTENT = content?.GetJSon() ?? string.Empty;
            this.FILE_NAME = fileName;
        }

        public System.Type ResponseType { get; private set; }

        public string GetJSon()
        {
            return SFunctions.GetJson<RestAction>(this);
        }
    }
}
