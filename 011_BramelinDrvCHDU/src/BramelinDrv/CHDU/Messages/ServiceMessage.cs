using System;
using System.Xml.Serialization;

namespace BramelinDrv.CHDU.Messages
{
    /// <summary>
    /// Servisna sprava zapisana do CHDU (typ, kod pouzivatela, text)
    /// </summary>
    [Serializable]
    [XmlRoot("SM")]
    public class ServiceMessage
    {
        public ServiceMessage()
        {
            Message = string.Empty;
            UserCode = -1;
            Date = DateTime.Now;
        }

        public ServiceMessage(EServiceMessage type, int userCode, string message) : this()
        {
            Type = (int)type;
            UserCode = userCode;
            Message = message ?? string.Empty;
        }

        [XmlElement("T")]
        public int Type { get; set; }

        [XmlElement("UC")]
        public int UserCode { get; set; }

        [XmlElement("MSG")]
        public string Message { get; set; }

        [XmlElement("DT")]
        public DateTime Date { get; set; }

        public EServiceMessage GetSMType()
        {
            return (EServiceMessage)Type;
        }
    }

    /// <summary>
    /// Servisna sprava o odoslani dokladu (doklad bol dodatocne odoslany do eKasa)
    /// </summary>
    [Serializable]
    [XmlRoot("SRSM")]
    public class SendReceiptServiceMessage : ServiceMessage
    {
        /// <summary>
        /// Blok CHDU s odoslanym dokladom
        /// </summary>
        [XmlElement("BID")]
        public long BlockId { get; set; }

        /// <summary>
        /// Id dokladu pridelene sluzbou eKasa
        /// </summary>
        [XmlElement("RID")]
        public string ReceiptId { get; set; }
    }
}
