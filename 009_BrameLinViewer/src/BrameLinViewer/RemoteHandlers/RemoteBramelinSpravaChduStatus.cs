/*
 * Describes one message returned by the service: the inherited status fields plus the message's
 * start block, block count, type, printed flag, request and response text, print parameters,
 * service message, stamp and block index, all bound as data members with no logic of their own.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
using System.Runtime.Serialization;
using BramelinDrv.CHDU;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteBramelinSpravaChduStatus : RemoteBramelinStatus
	{
		[DataMember]
		public long ZaciatokSpravy
		{
			get; set;
		}

		[DataMember]
		public int PocetBlokov
		{
			get; set;
		}

		[DataMember]
		public bool JeTlacena
		{
			get; set;
		}

		[DataMember]
		public ETypSpravy TypSpravy
		{
			get; set;
		}
		[DataMember]
		public string Request
		{
			get; set;
		}
		[DataMember]
		public string Response
		{
			get; set;
		}
		[DataMember]
		public string PrintParams
		{
			get; set;
		}
		[DataMember]
		public string ServiceMessage
		{
			get; set;
		}
		[DataMember]
		public string Stamp
		{
			get; set;
		}
		[DataMember]
		public long IndexBloku
		{
			get; set;
		}

		public RemoteBramelinSpravaChduStatus()
		{
		}
	}
}
