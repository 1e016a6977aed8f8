/*
 * Data contract for one login record, whose three string fields the serializer maps to the wire
 * names PARTNER_NAZOV, PARTNER_ID and MENO.
 */
namespace BrameLinViewer.Dradeno {
    using System.Runtime.Serialization;

    [System.Runtime.Serialization.DataContractAttribute()]
    public class LoginData {

        [System.Runtime.Serialization.DataMemberAttribute(Name = "PARTNER_NAZOV")]
        public string PartnerName;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "PARTNER_ID")]
        public string PartnerID;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "MENO")]
        public string Meno;
        
    }
}
