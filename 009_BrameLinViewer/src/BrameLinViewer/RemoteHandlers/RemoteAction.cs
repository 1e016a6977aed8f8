/*
 * Builds the action envelope sent to the remote service: an action name, the content object's own
 * JSON carried as a string, and the key PK.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers
{
    [DataContract]
    public class RemoteAction : RemoteRequestBase
    {
        public RemoteAction(string action, RemoteRequestBase content, string pk)
        {
            this.ACTION = action;
            // A null content, or content whose JSON is null, becomes an empty string, so CONTENT
            // is never null after construction.
            this.CONTENT = ((content != null) ? content.GetJSon() : null) ?? string.Empty;
            this.PK = pk;
        }

        [DataMember]
        public string ACTION;

        [DataMember]
        public string CONTENT;

        [DataMember]
        public string PK;

        public string GetJSon()
        {
            return Converter.ToJson<RemoteAction>(this);
        }
    }
}
