/*
 * Describes one block returned by the service: the inherited status fields plus message type,
 * printed flag, block index and a Base64 block payload.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
using System.Runtime.Serialization;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteBramelinBlokChduStatus : RemoteBramelinStatus
	{
		[DataMember]
		public ETypSpravy TypSpravy
		{
			get; set;
		}

		[DataMember]
		public bool JeTlaceny
		{
			get; set;
		}

		[DataMember]
		public string Data
		{
			get; set;
		}

		/// <summary>
		/// Decodes Data again on every read. A null Data gives an empty array, and a string that is
		/// not valid Base64 throws FormatException.
		/// </summary>
		public byte[] DataAray
		{
			get
			{
				if (Data == null)
				{
					return new byte[0];
				}
				return System.Convert.FromBase64String(this.Data);
			}
		}

		[DataMember]
		public long IndexBloku
		{
			get; set;
		}

		public RemoteBramelinBlokChduStatus()
		{
		}
	}
}
