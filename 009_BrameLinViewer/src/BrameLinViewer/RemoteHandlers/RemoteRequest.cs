/*
 * Wraps a RemoteAction in the Values member, so the action travels as a nested object when
 * serialized through Converter.ToJson.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
    [DataContract]
    public class RemoteRequest : RemoteRequestBase
    {
        public RemoteRequest(RemoteAction action)
        {
            this.Values = action;
        }

        [DataMember]
        public RemoteAction Values;

        public string GetJSon()
        {
            return Converter.ToJson<RemoteRequest>(this);
        }
    }
}
