/*
 * Data contract for a JSON message: three public string fields marked as data members, each null
 * until a serializer or caller sets it.
 */
namespace brameLin.FindRest
{
    /// <summary>
    /// Class serialize structure of JSon message
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class BramelinIsAliveResponse
    {
        [System.Runtime.Serialization.DataMember]
        public string DKP = null;
        [System.Runtime.Serialization.DataMember]
        public string NazovEKasy = null;
        [System.Runtime.Serialization.DataMember]
        public string API = null;
    }
}
