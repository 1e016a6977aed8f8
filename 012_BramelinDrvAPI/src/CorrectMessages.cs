using System;
using System.Xml.Serialization;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Údaje opravy čísla posledného dokladu zapísané do CHDÚ (telo správy SetLastReceiptId).
    /// </summary>
    [Serializable]
    [XmlRoot("CorrectReceiptId")]
    public class CorrectReceiptId
    {
        public CorrectReceiptId()
        {
        }

        internal CorrectReceiptId(PrevReceiptControl control)
        {
            ReceiptNumber = control.LastReceiptNumber;
            ReceiptDate = control.DateofLastReceipt;
            Message = control.Message;
        }

        public int ReceiptNumber { get; set; }
        public DateTime ReceiptDate { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Údaje zámeny platidla zapísané do CHDÚ (telo správy PaymentCorrection).
    /// </summary>
    [Serializable]
    [XmlRoot("CorrectPayment")]
    public class CorrectPayment
    {
        public CorrectPayment()
        {
        }

        internal CorrectPayment(PaymentCorrection correction)
        {
            ZobratZ = correction.Ukonit;
            VlozitDo = correction.Vlozit;
            Hodnota = correction.VlozitNA;
            Message = correction.Message;
        }

        public TypPlatidla ZobratZ { get; set; }
        public TypPlatidla VlozitDo { get; set; }
        public decimal Hodnota { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Údaje opravy celkovej sumy zapísané do CHDÚ (telo správy TotalCorrection).
    /// </summary>
    [Serializable]
    [XmlRoot("CorrectTotal")]
    public class CorrectTotal
    {
        public CorrectTotal()
        {
        }

        internal CorrectTotal(TotalCorrection correction)
        {
            Total_P1 = correction.Total_P1;
            Total_P2 = correction.Total_P2;
            Total_P3 = correction.Total_P3;
            Total_P4 = correction.Total_P4;
            Total_P5 = correction.Total_P5;
            Message = correction.Message;
        }

        public decimal Total_P1 { get; set; }
        public decimal Total_P2 { get; set; }
        public decimal Total_P3 { get; set; }
        public decimal Total_P4 { get; set; }
        public decimal Total_P5 { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Správa zámeny platidla (zápis do CHDÚ a tlač): oprava platidiel so sumou presunu.
    /// </summary>
    class BramelinZamenaPlatidlaMessage : PaymentCorrection
    {
        internal BramelinZamenaPlatidlaMessage(BramelinZamenaPlatidlaParams pars) : base(pars)
        {
        }

        internal decimal Suma_od
        {
            get { return VlozitNA; }
        }
    }
}
