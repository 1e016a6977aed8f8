using System;
using System.Collections.Generic;

namespace BramelinDrv.Print.PrintSettings
{
    /// <summary>
    /// Definicia platidla (z nastaveni tlace)
    /// </summary>
    public class PaymentDef
    {
        public int Index { get; internal set; }
        public string Payment { get; internal set; }
        public string Currency { get; internal set; }
        public int DecimalPlaces { get; internal set; }
        public bool ChangeMoney { get; internal set; }
    }

    /// <summary>
    /// Definicie platidiel P1..P5
    /// </summary>
    public class PaymentDefs
    {
        private readonly Dictionary<int, PaymentDef> payments = new Dictionary<int, PaymentDef>();

        internal void Add(PaymentDef def)
        {
            payments[def.Index] = def;
        }

        /// <summary>
        /// Platidlo podla poradia (1..5); nedefinovane platidlo vrati null
        /// </summary>
        public PaymentDef GetPayment(int index)
        {
            PaymentDef def;
            return payments.TryGetValue(index, out def) ? def : null;
        }
    }

    /// <summary>
    /// Adresat a predmet mailu pre dokument
    /// </summary>
    public class MailDef
    {
        public string Document { get; internal set; }
        public string MailTo { get; internal set; }
        public string Subject { get; internal set; }
    }

    /// <summary>
    /// Definicie mailov podla dokumentu
    /// </summary>
    public class MailingDefs
    {
        private readonly Dictionary<string, MailDef> defs = new Dictionary<string, MailDef>(StringComparer.OrdinalIgnoreCase);

        internal void Add(MailDef def)
        {
            defs[def.Document] = def;
        }

        public MailDef GetMailDefForDocument(string document)
        {
            MailDef def;
            return document != null && defs.TryGetValue(document, out def) ? def : null;
        }
    }
}
