/*
 * Base reply for the service's status objects: an OK flag, a message, and error and warning codes
 * that the derived replies inherit.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
    [DataContract]
    public class RemoteBramelinStatus
    {
		[DataMember]
		public bool OK
		{
			get; set;
		}

		[DataMember]
		public string Message
		{
			get; set;
		}

		[DataMember]
		public int ErrorCode
		{
			get; set;
		}

		[DataMember]
		public int WarningCode
		{
			get; set;
		}

		public RemoteBramelinStatus()
		{
		}

	}
}
