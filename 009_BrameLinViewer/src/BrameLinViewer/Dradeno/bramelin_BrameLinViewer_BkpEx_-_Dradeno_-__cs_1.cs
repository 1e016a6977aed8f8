/*
 * Declares the JSON data contracts of a login reply: LoginResponse holds status fields and an
 * array of LoginData, whose members bind to the keys PARTNER_NAZOV, PARTNER_ID and MENO.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;

namespace BrameLinViewer.Dradeno
{
	[DataContract]
    public class LoginData
    {
		[DataMember(Name ="PARTNER_NAZOV")]
		public string PartnerName;
		[DataMember(Name ="PARTNER_ID")]
		public string PartnerID;
		[DataMember(Name ="MENO")]
		public string Meno;
	}

	[DataContract]
	public class LoginResponse
	{
		[DataMember]
		public int State;
		[DataMember]
		public int StateCode;
		[DataMember]
		public string Message;
		[DataMember]
		public string QID;
		[DataMember]
		public string Rows;
		[DataMember]
		public LoginData[] Data;
	}
}
