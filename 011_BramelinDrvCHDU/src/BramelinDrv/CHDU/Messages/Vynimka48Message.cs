/*
 * Carries the on/off state, reason and time of the 48-hour exception in a form XmlSerializer
 * writes as V48 with short element names.
 */
using System;
using System.Xml.Serialization;

namespace BramelinDrv.CHDU.Messages
{
    /// <summary>
    /// Nastavenie vynimky z povinnosti odoslat offline doklady do 48 hodin
    /// </summary>
    [Serializable]
    [XmlRoot("V48")]
    public class Vynimka48Message
    {
        public Vynimka48Message()
        {
            Dovod = string.Empty;
        }

        /// <summary>
        /// Date is set only here; the parameterless constructor, which XmlSerializer uses, leaves
        /// it to be filled from the DT element.
        /// </summary>
        public Vynimka48Message(bool vynimka, string dovod)
        {
            Vynimka = vynimka;
            Dovod = dovod ?? string.Empty;
            Date = DateTime.Now;
        }

        [XmlElement("V")]
        public bool Vynimka { get; set; }

        [XmlElement("D")]
        public string Dovod { get; set; }

        [XmlElement("DT")]
        public DateTime Date { get; set; }
    }
}
