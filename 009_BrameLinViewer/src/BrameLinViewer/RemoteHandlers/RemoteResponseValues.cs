/*
 * Holds the reply key and the raw JSON text in RESPONSE. GetResponseObject<T> turns that text into
 * the requested class through Converter.FromJson.
 */
using System.Runtime.Serialization;

namespace BrameLinViewer.RemoteHandlers
{
	[DataContract]
	public class RemoteResponseValues
	{
		[DataMember]
		public string PK;
		[DataMember]
		public string RESPONSE;

		public RemoteResponseValues()
		{
		}

		public T GetResponseObject<T>() where T : class
		{
			return Converter.FromJson<T>(this.RESPONSE);
		}
	}
}
