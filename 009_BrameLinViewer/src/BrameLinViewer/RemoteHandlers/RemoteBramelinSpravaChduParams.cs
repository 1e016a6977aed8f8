/*
 * Carries the parameters of a message request: a block number, a message number and a
 * RemoteBramelinFilterSpravy filter, and serializes itself through Converter.ToJson.
 */
using System.Runtime.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers {
	[DataContract]
	public class RemoteBramelinSpravaChduParams : RemoteRequestBase
	{
		[DataMember]
		public long CisloBloku
		{
			get; set;
		}

		[DataMember]
		public long CisloSpravy
		{
			get; set;
		}

		[DataMember]
		public RemoteBramelinFilterSpravy Filter
		{
			get;
			set;
		}

		public RemoteBramelinSpravaChduParams()
		{
		}

		public string GetJSon()
		{
			return Converter.ToJson<RemoteBramelinSpravaChduParams>(this);
		}
	}
}
