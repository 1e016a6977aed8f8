/*
 * Carries the block number CisloBloku for a single-block request and serializes itself through
 * Converter.ToJson.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
    [DataContract]
    public class RemoteBramelinBlokChduParams : RemoteRequestBase
    {
        [DataMember]
        public long CisloBloku { get; set; }

        public RemoteBramelinBlokChduParams()
        {
        }

        public string GetJSon()
        {
            return Converter.ToJson<RemoteBramelinBlokChduParams>(this);
        }
    }
}
