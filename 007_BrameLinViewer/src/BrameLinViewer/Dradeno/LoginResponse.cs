/*
 * Data contract for a login reply, where every DataMember has no Name, so each field keeps its own
 * name on the wire; Rows is read as a string, and Data holds the returned LoginData records as an
 * array.
 */
namespace BrameLinViewer.Dradeno {
    using System.Runtime.Serialization;

    [System.Runtime.Serialization.DataContractAttribute()]
    public class LoginResponse {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int State;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StateCode;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QID;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rows;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoginData[] Data;
    }

}
