/*
 * Receives the service reply: a query string, a RemoteResponseValues payload and NParams.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers {
	[DataContract]
	public class RemoteResponse
	{
		[DataMember]
		public string Query;
		[DataMember]
		public RemoteResponseValues Values;
		[DataMember]
		public string NParams;

		public RemoteResponse()
		{
		}
	}
}
