/*
 * Holds a liveness report with DKP, an IP address, a timestamp string, the last request id and a
 * counter. AliveDate parses IsAlive with BConvert.ToDateTime on each read.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteIsAlive
	{
		[DataMember]
		public string DKP;
		[DataMember]
		public string IPAddress;
		[DataMember]
		public string IsAlive;
		[DataMember]
		public string LastRequestId;
		[DataMember]
		public int Counter;

		public RemoteIsAlive()
		{
		}

		public System.DateTime AliveDate
		{
			get
			{
				return BramelinDrv.CHDU.BConvert.ToDateTime(this.IsAlive);
			}
		}
	}
}
