/*
 * Builds and checks the request that registers a document with the driver, and defines small
 * parameter and status types exchanged with it. RegisterReceiptRequest collects a total, VAT bases
 * and amounts, payments and print options. Its amount setters reject values with more decimals
 * than decimalSeps allows, protectAmounts validates the totals and fills in payments, and
 * toXmlString then renders everything as one PD element. protectAmounts should run before
 * toXmlString, because the serializer reads the payment array whenever Platidla is set, and
 * protectAmounts builds that array when none exists. RozpisDPH is a list of VAT breakdown lines
 * that refuses a second checked line with the same rate and level, and SerializableDictionary
 * stores string pairs as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using BPOS.Lib;
using BramelinDrv.Common;

namespace BramelinDrvAPI
{
    public partial class RegisterReceiptRequest : IRestApiParams
    {
        /// <summary>
        /// Two-letter document type codes available to derived classes; the value actually written
        /// is the docType field, set by the internal constructor or setDocType.
        /// </summary>
        protected const string NEPLATNY_DOKLAD = "ND";
        protected const string POKLADNICNY_DOKLAD = "PD";
        protected const string UHRADA_FAKTURY = "UF";
        protected const string VYBER = "VY";
        protected const string VKLAD = "VK";

        /// <summary>
        /// totalAmount is stored as given, without the decimal check the other amounts pass
        /// through; the default payment and the XML both read it, and the XML rounds it to two
        /// places with F2.
        /// </summary>
        private double totalAmount;
        private double taxFreeAmount = 0;
        private double basicVatAmount = 0;
        private double reducedVatAmount = 0;
        private double taxBaseBasic = 0;
        private double taxBaseReduced = 0;
        private double pckAmount = 0;
        private double roundAmount = 0;

        /// <summary>
        /// Line items of the document; toXmlString writes them only for the pokladnicny doklad
        /// types.
        /// </summary>
        protected PokladnicnyDokladPolozky items;

        private TlacVystup _tlacVystup;
        private string paragonNumber;
        private string docType;
        private string invoiceNumber;

        private DateTime issueDate;
        private string _ixmevexZakaznikId;

        private bool _overujDuplicitu;
        private DateTime _datumOverenia;
        private bool _otvorZasuvku;
        private string _extId;

        private string _dkp;
        private PrintParams _printParams;
        private string _printer;
        private TypOdoslaniaNeodoslanych _odosliNeodoslane;
        private Platidla _platidla;

        /// <summary>
        /// A publicly built request starts with DatumOverenia at DateTime.MinValue, a null docType
        /// and a null PrintParams, so PrintParams must be assigned before AddPrintParam is called.
        /// </summary>
        public RegisterReceiptRequest()
        {
            DatumOverenia = DateTime.MinValue;
        }

        internal RegisterReceiptRequest(string docType) : this()
        {
            this.docType = docType;
            // Only this constructor creates PrintParams, which AddPrintParam adds to and
            // toXmlString writes.
            this.PrintParams = new PrintParams();
        }


        /// <summary>
        /// decimalSeps is the decimal count enforced by every monetary setter below;
        /// numberFormatString and cntQuantityDecimals govern quantities only.
        /// </summary>
        internal static int decimalSeps = 2;
        private static string numberFormatString = @"{0:0.00}";
        /// <summary>
        /// The defaults differ: the format string shows two decimals while getNumsDecimals reports
        /// four, until setNumsDecimals sets both from one value.
        /// </summary>
        private static int cntQuantityDecimals = 4;

        internal static void setNumsDecimals(int protectDecimalNums)
        {
            cntQuantityDecimals = protectDecimalNums;
            // Builds the pattern from the count, e.g. 3 gives "{0:0.000}", so 2.34567 is formatted
            // with three decimals as 2.346.
            numberFormatString = @"{0:0." + new string('0', protectDecimalNums) + "}";
        }

        internal static int getNumsDecimals()
        {
            return cntQuantityDecimals;
        }

        /// <summary>
        /// Uses the pattern from setNumsDecimals, or two decimals by default, with
        /// BramelinDrvAPI.tg as the format provider.
        /// </summary>
        public static string FormatQuantity(double hodnota)
        {
            return string.Format(BramelinDrvAPI.tg, numberFormatString, hodnota);
        }

        /// <summary>
        /// Returns val unchanged or throws error 5001; it never returns the rounded value. If
        /// rounding to howMuchDecimals leaves val as it is, val is accepted. If rounding changes
        /// the number, e.g. 1.237 becoming 1.24 at two decimals, the checks below usually fail and
        /// the call throws with asYouKnowName in the message.
        /// </summary>
        internal static double protectRoundedNumber(double val, int howMuchDecimals, string asYouKnowName)
        {
            double rV = Math.Round(val, howMuchDecimals);

            if (rV == val)
            {
                return val;
            }

            // The else branch lets val through when the rounded and original doubles differ but
            // print the same text, or have equal magnitudes.
            if ((Math.Round(val, howMuchDecimals).ToString() != val.ToString()) && (Math.Abs(rV) - Math.Abs(val)) != 0)
            {
                throw new BramelinDrvAPIException(5001, "The value to round '"+asYouKnowName+"' is '"+val.ToString()+"' and should be rounded by '"+howMuchDecimals+"' decimals, but it looks as it is already rounded.");
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// StringEnumConverter makes the JSON carry the enum member's name instead of its number.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TlacVystup TlacVystup
        {
            get { return _tlacVystup; }
            set { _tlacVystup = value; }
        }

        /// <summary>
        /// ParagonNumber and IssueDate go together: protectAmounts refuses a set ParagonNumber
        /// without an IssueDate, and toXmlString writes each when set.
        /// </summary>
        protected string ParagonNumber
        {
            get { return paragonNumber; }
            set { paragonNumber = value; }
        }

        internal string getDocType()
        {
            return docType;
        }

        internal void setDocType(string docType)
        {
            this.docType = docType;
        }

        protected string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        internal double getTotalAmount()
        {
            return totalAmount;
        }

        internal void setTotalAmount(double totalAmount)
        {
            this.totalAmount = totalAmount;
        }

        /// <summary>
        /// Each amount setter from here down runs the value through protectRoundedNumber with
        /// decimalSeps, so assigning e.g. 10.005 throws 5001 at assignment rather than at
        /// serialization.
        /// </summary>
        protected double TaxFreeAmount
        {
            get { return this.taxFreeAmount; }
            set { this.taxFreeAmount = protectRoundedNumber(value, decimalSeps, "TaxFreeAmount"); }
        }

        protected double BasicVatAmount
        {
            get { return this.basicVatAmount; }
            set { this.basicVatAmount = protectRoundedNumber(value, decimalSeps, "BasicVatAmount"); }
        }

        protected double ReducedVatAmount
        {
            get { return this.reducedVatAmount; }
            set { this.reducedVatAmount = protectRoundedNumber(value, decimalSeps, "ReducedVatAmount"); }
        }

        protected double TaxBaseBasic
        {
            get { return this.taxBaseBasic; }
            set { this.taxBaseBasic = protectRoundedNumber(value, decimalSeps, "TaxBaseBasic"); }
        }

        protected double TaxBaseReduced
        {
            get { return taxBaseReduced; }
            set { taxBaseReduced = protectRoundedNumber(value, decimalSeps, "TaxBaseReduced"); }
        }

        protected double PckAmount
        {
            get { return pckAmount; }
            set { pckAmount = protectRoundedNumber(value, decimalSeps, "PckAmount"); }
        }

        /// <summary>
        /// Unlike the other amounts, RoundAmount is protected internal, so code in the assembly can
        /// also set it, under the same decimal check.
        /// </summary>
        protected internal double RoundAmount
        {
            get { return roundAmount; }
            set { roundAmount = protectRoundedNumber(value, decimalSeps, "RoundAmount"); }
        }

        protected DateTime IssueDate
        {
            get { return issueDate; }
            set { issueDate = value; }
        }

        public string IxmevexZakaznikId
        {
            get { return _ixmevexZakaznikId; }
            set { _ixmevexZakaznikId = value; }
        }

        public bool OverujDuplicitu
        {
            get { return _overujDuplicitu; }
            set { _overujDuplicitu = value; }
        }

        public DateTime DatumOverenia
        {
            get { return _datumOverenia; }
            set { _datumOverenia = value; }
        }

        public bool OtvorZasuvku
        {
            get { return _otvorZasuvku; }
            set { _otvorZasuvku = value; }
        }

        public string ExtId
        {
            get { return _extId; }
            set { _extId = value; }
        }

        /// <summary>
        /// Reads always give null and assignments are discarded, so toXmlString never writes the
        /// ZakaznikId attributes.
        /// </summary>
        public string ZakaznikId
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Fixed at NIE_JE; assignments are discarded.
        /// </summary>
        public TypIdentifikacieZakaznik ZakaznikTypId
        {
            get { return TypIdentifikacieZakaznik.NIE_JE; }
            set { }
        }

        public string DKP
        {
            get { return _dkp; }
            set { _dkp = value; }
        }

        public PrintParams PrintParams
        {
            get { return _printParams; }
            set { _printParams = value; }
        }

        /// <summary>
        /// Serialized to JSON under the lowercase name "printer".
        /// </summary>
        [JsonProperty("printer")]
        public string Printer
        {
            get { return _printer; }
            set { _printer = value; }
        }

        public TypOdoslaniaNeodoslanych OdosliNeodoslane
        {
            get { return _odosliNeodoslane; }
            set { _odosliNeodoslane = value; }
        }

        public Platidla Platidla
        {
            get { return _platidla; }
            set { _platidla = value; }
        }

        /// <summary>
        /// Adds to the existing PrintParams and returns it, so calls can be chained; PrintParams
        /// must not be null.
        /// </summary>
        public PrintParams AddPrintParam(string key, string value)
        {
            PrintParams.Add(key, value);
            return PrintParams;
        }

        /// <summary>
        /// The setters run in this order and each can throw, so a rejected value leaves the total
        /// and any amounts before it already changed.
        /// </summary>
        internal void setAmounts(double totalGross, double taxBaseBasic, double taxBaseReduced, double basicVatAmount, double reducedVatAmount, double taxFreeAmount)
        {
            this.setTotalAmount(totalGross);
            TaxBaseBasic = taxBaseBasic;
            TaxBaseReduced = taxBaseReduced;
            BasicVatAmount = basicVatAmount;
            ReducedVatAmount = reducedVatAmount;
            TaxFreeAmount = taxFreeAmount;
        }

        /// <summary>
        /// Same as the six-argument overload, plus deposit stored as PckAmount under the same
        /// check; the shorter overload leaves PckAmount at its current value.
        /// </summary>
        internal void setAmounts(double totalGross, double taxBaseBasic, double taxBaseReduced, double basicVatAmount, double reducedVatAmount, double taxFreeAmount, double deposit)
        {
            this.setTotalAmount(totalGross);
            TaxBaseBasic = taxBaseBasic;
            TaxBaseReduced = taxBaseReduced;
            BasicVatAmount = basicVatAmount;
            ReducedVatAmount = reducedVatAmount;
            TaxFreeAmount = taxFreeAmount;
            PckAmount = deposit;
        }


        private string formatDate(DateTime date)
        {
            // The formatted text runs through milliseconds, followed by a space and the time-zone
            // offset. The space is left out, so the output is a timestamp with its offset, for
            // example 2020-01-02T03:04:05.678+01:00.
            string fDate = date.ToString("yyyy-MM-ddTHH:mm:ss.fff zzz");
            // Index 23 is the space, because the date, 'T', time and ".fff" take 10+1+8+4
            // characters.
            fDate = fDate.Substring(0, 23) + fDate.Substring(24);

            return fDate;
        }

        /// <summary>
        /// Completes and validates the request before serialization: the ParagonNumber and
        /// IssueDate pairing, zero VAT when allowNulls is false, and the payments. Derived classes
        /// may override it.
        /// </summary>
        internal virtual void protectAmounts(bool allowNulls, bool calcMissingFromPayments, BramelinDrv.Print.PrintSettings.PaymentDefs paymentDefs)
        {

            if (!string.IsNullOrEmpty(ParagonNumber) && (IssueDate == DateTime.MinValue))
            {
                throw new BramelinDrvAPIException("Na faktúre, ktorá odkazuje na číslo dokladu, musí byť vyplnený dátum tohto dokladu");
            }

            // When allowNulls is false, all four VAT bases and amounts must be exactly zero;
            // TaxFreeAmount and PckAmount are not checked, so a request with only tax-free content
            // passes.
            if (!allowNulls)
            {
                if (TaxBaseBasic != 0 || TaxBaseReduced != 0 || BasicVatAmount != 0 || ReducedVatAmount != 0)
                {
                    throw new BramelinDrvAPIException(
                        "Daň musí byť medzi 0 až pri štandardnej pokladnici/úhrade faktúry takisto ak nie je nastavené povolenie nulového DPH. Porovnajte s výberom/vkladom, alebo nastavte na bločku povrenie nulovej dane.");
                }
            }

            // A payment list that has entries goes to setDefaultPaymentsForDocType, together with
            // the total as decimal, the doc type, paymentDefs and calcMissingFromPayments.
            if (Platidla != null && Platidla.PouzitePlatidla != null && Platidla.PouzitePlatidla.Length > 0)
            {
                Platidla.setDefaultPaymentsForDocType(calcMissingFromPayments, (decimal) totalAmount, getDocType(), paymentDefs);
            }
            else
            {
                // Otherwise, including when Platidla exists but its array is empty, Platidla is
                // replaced by a single P1 payment for the whole total at rate 1 with no change;
                // e.g. a 12.50 total yields one P1 payment whose Hodnota and HodnotaM are both
                // 12.50.
                Platidla = new Platidla();
                Platidla.Vydavok = 0;
                Platidla.PouzitePlatidla = new Platidlo[]
                {
                    new Platidlo()
                    {
                        Typ = TypPlatidla.P1,
                        HodnotaM = (decimal) totalAmount,
                        Hodnota = (decimal) totalAmount,
                        Kurz = 1
                    }
                };
            }
        }

        /// <summary>
        /// Renders the request as one PD element whose data sits in attributes, with optional
        /// PrintParams and Polozky children.
        /// </summary>
        internal virtual string toXmlString()
        {
            StringBuilder sb = new StringBuilder();
            using (TextWriter w = new StringWriter(sb))
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                // CheckCharacters makes the writer throw on characters not allowed in XML, e.g. a
                // control character in ExtId, instead of writing them.
                settings.CheckCharacters = true;

                // With these settings the output begins with an XML declaration, which names
                // utf-16 because StringWriter reports that encoding.
                using (XmlWriter writer = XmlWriter.Create(w, settings))
                {
                    writer.WriteStartElement("PD");

                    writer.WriteAttributeString("Type", this.getDocType());
                    writer.WriteAttributeString("TotalAmount", totalAmount.ToString("F2", BramelinDrvAPI.tg));
                    // Each payment gets three attributes keyed by its type's integer value, such
                    // as Platidlo_{n}_Hodnota, with Kurz at three decimals and the others at two;
                    // one Platidlo_Vydavok attribute for the change follows.
                    if (Platidla != null && Platidla != null && Platidla.PouzitePlatidla.Length > 0)
                    {
                        foreach (Platidlo platidlo in Platidla.PouzitePlatidla)
                        {
                            writer.WriteAttributeString(string.Format("Platidlo_{0}_Hodnota", (int) platidlo.Typ),
                                platidlo.GetHodnota().ToString("F2", BramelinDrvAPI.tg));
                            writer.WriteAttributeString(string.Format("Platidlo_{0}_Kurz", (int) platidlo.Typ),
                                platidlo.GetKurz().ToString("F3",
                                    BramelinDrvAPI.tg));
                            writer.WriteAttributeString(string.Format("Platidlo_{0}_HodnotaM", (int) platidlo.Typ),
                                platidlo.GetHodnotaM().ToString("F2", BramelinDrvAPI.tg));
                        }
                        writer.WriteAttributeString("Platidlo_Vydavok",
                            Platidla.GetVydavok().ToString("F2", BramelinDrvAPI.tg));
                    }
                    if (ZakaznikTypId != TypIdentifikacieZakaznik.NIE_JE && !String.IsNullOrEmpty(ZakaznikId))
                    {
                        writer.WriteAttributeString("ZakaznikId", ZakaznikId);
                        writer.WriteAttributeString("ZakaznikTypId", ZakaznikTypId.ToString());
                    }
                    if (!String.IsNullOrEmpty(ExtId))
                    {
                        writer.WriteAttributeString("ExtId", ExtId);
                    }

                    // MinValue marks an unset date, so no IssueDate attribute is written for it.
                    if (IssueDate != DateTime.MinValue)
                    {
                        writer.WriteAttributeString("IssueDate", formatDate(IssueDate));
                    }

                    if (!String.IsNullOrEmpty(InvoiceNumber))
                    {
                        writer.WriteAttributeString("InvoiceNumber", InvoiceNumber);
                    }

                    // The ParagonNumber attribute itself carries "N/A"; the real number goes into
                    // Paragon_Number.
                    if (!String.IsNullOrEmpty(ParagonNumber))
                    {
                        writer.WriteAttributeString("ParagonNumber", "N/A");
                        writer.WriteAttributeString("Paragon_Number", ParagonNumber);
                    }

                    // For the DKP_VYBER, DKP_VYBER_2020 and DKP_VKLAD_2020 types the six tax and
                    // deposit amounts are left out; every other type gets all six.
                    if (docType != BramelinDrvAPI.DKP_VYBER && docType != BramelinDrvAPI.DKP_VYBER_2020 && docType != BramelinDrvAPI.DKP_VKLAD_2020)
                    {
                        writer.WriteAttributeString("TaxFreeAmount", TaxFreeAmount.ToString("F2", BramelinDrvAPI.tg));
                        writer.WriteAttributeString("ReducedVatAmount", ReducedVatAmount.ToString("F2", BramelinDrvAPI.tg));
                        writer.WriteAttributeString("BasicVatAmount", BasicVatAmount.ToString("F2", BramelinDrvAPI.tg));
                        writer.WriteAttributeString("TaxBaseBasic", this.TaxBaseBasic.ToString("F2", BramelinDrvAPI.tg));
                        writer.WriteAttributeString("TaxBaseReduced", this.TaxBaseReduced.ToString("F2", BramelinDrvAPI.tg));
                        writer.WriteAttributeString("PckAmount", PckAmount.ToString("F2", BramelinDrvAPI.tg));
                    }

                    if (PrintParams != null)
                    {
                        PrintParams.ToXml(writer, "PrintParams");
                    }

                    // Items are written only for the two pokladnicny doklad types and only when
                    // the list has entries, so a null list and an empty list both give no Polozky
                    // element.
                    if (docType == BramelinDrvAPI.DKP_POKLADNICNY_DOKLAD || docType == BramelinDrvAPI.DKP_POKLADNICNY_DOKLAD_2020)
                    {
                        if (items != null && items.Count > 0)
                        {
                            writer.WriteStartElement("Polozky");
                            foreach (PokladnicnyDokladPolozka polozka in items)
                            {
                                polozka.ToXml(writer, BramelinDrvAPI.tg);
                            }
                            writer.WriteEndElement();
                        }
                    }

                    writer.WriteEndElement();
                }
            }

            // Both writers are disposed by this point, so all buffered output has been flushed
            // into sb.
            return sb.ToString();
        }

        /// <summary>
        /// The base request returns an empty action, and the response is parsed as
        /// BramelinDrvAPISendStatus unless a subclass overrides this.
        /// </summary>
        public virtual string GetRestAction()
        {
            return string.Empty;
        }

        public virtual Type GetResponseType()
        {
            return typeof (BramelinDrvAPISendStatus);
        }
    }

    public class ReportNeodoslaneStatus : BramelinStatus
    {
        private Doklad[] _neodoslaneDokaldy;
        private Poloha[] _neodoslanePolohy;
        private DateTime _datumNajstarsejSpravy;

        /// <summary>
        /// Starts with empty arrays, so both counts read 0 before any data arrives; the count
        /// properties also return 0 if an array is later set to null.
        /// </summary>
        public ReportNeodoslaneStatus()
        {
            NeodoslaneDokaldy = new Doklad[0];
            NeodoslanePolohy = new Poloha[0];
        }

        public int PocetDokladov
        {
            get
            {
                if (NeodoslaneDokaldy != null)
                {
                    return NeodoslaneDokaldy.Length;
                }
                return 0;
            }
        }

        public Doklad[] NeodoslaneDokaldy
        {
            get { return _neodoslaneDokaldy; }
            set { _neodoslaneDokaldy = value; }
        }

        public int PocetPoloh
        {
            get
            {
                if (NeodoslanePolohy != null)
                {
                    return NeodoslanePolohy.Length;
                }
                return 0;
            }
        }

        public Poloha[] NeodoslanePolohy
        {
            get { return _neodoslanePolohy; }
            set { _neodoslanePolohy = value; }
        }

        public DateTime DatumNajstarsejSpravy
        {
            get { return _datumNajstarsejSpravy; }
            set { _datumNajstarsejSpravy = value; }
        }
    }

    public class ResetAuParams
    {
        private string _xml;
        private string _heslo;

        public ResetAuParams()
        {
        }

        public string Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }

        public string Heslo
        {
            get { return _heslo; }
            set { _heslo = value; }
        }
    }

    /// <summary>
    /// Lines added through PridajPolozku or the four-argument Add are checked, so each rate and
    /// level pair appears at most once; Add(PolozkaRozpisuDPH) appends without checks.
    /// </summary>
    [XmlRoot("RozpisDPH")]
    public class RozpisDPH : List<PolozkaRozpisuDPH>
    {
        public RozpisDPH()
        {
        }

        public void Add(double zaklad, double dph, double sadzba, UrovenDPH uroven)
        {
            PridajPolozku(zaklad, dph, sadzba, uroven);
        }

        /// <summary>
        /// Hides List.Add with an unchecked append; a call made through a
        /// List&lt;PolozkaRozpisuDPH&gt; reference reaches the base method, which also skips the
        /// checks.
        /// </summary>
        public new void Add(PolozkaRozpisuDPH polozka)
        {
            PridajPolozku(polozka, false);
        }

        /// <summary>
        /// Builds a line from the four values and adds it through the checked path.
        /// </summary>
        public void PridajPolozku(double zaklad, double dph, double sadzba, UrovenDPH uroven)
        {
            PolozkaRozpisuDPH polozka = new PolozkaRozpisuDPH();
            polozka.Zaklad = zaklad;
            polozka.DPH = dph;
            polozka.Sadzba = sadzba;
            polozka.Uroven = uroven;
            PridajPolozku(polozka);
        }

        public void PridajPolozku(PolozkaRozpisuDPH polozka)
        {
            PridajPolozku(polozka, true);
        }

        /// <summary>
        /// With checkValidity, the rate is first passed to
        /// BramelinDrvPovoleneSadzbyDPH.JeValidnaSadzaPreUroven with the current time and the
        /// level's name, and then compared with the existing lines.
        /// </summary>
        private void PridajPolozku(PolozkaRozpisuDPH polozka, bool checkValidity)
        {
            if (checkValidity)
            {
                BramelinDrvPovoleneSadzbyDPH.JeValidnaSadzaPreUroven(DateTime.Now, polozka.Sadzba,
                    EnumNazov.Daj(polozka.Uroven), string.Empty);

                foreach (PolozkaRozpisuDPH p in this)
                {
                    // Rates compare as exact doubles, so adding rate 20 twice at the same level
                    // throws 5001 on the second add, while rates 20 and 10 at one level both pass.
                    if (p.Sadzba == polozka.Sadzba && p.Uroven == polozka.Uroven)
                    {
                        throw new BramelinDrvAPIException(5001,
                            string.Format("Sadzba [{0}] a uroven dph [{1}] sú uvedené vo viac ako jednej položke rozpisu DPH", polozka.Sadzba, polozka.Uroven));
                    }
                }
            }

            base.Add(polozka);
        }

        /// <summary>
        /// Returns the first line that matches both rate and level exactly, or null; if only
        /// checked adds were used, at most one line can match.
        /// </summary>
        public PolozkaRozpisuDPH GetPolozku(double sadzba, UrovenDPH uroven)
        {
            foreach (PolozkaRozpisuDPH polozka in this)
            {
                if (polozka.Sadzba == sadzba && polozka.Uroven == uroven)
                {
                    return polozka;
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Used to Serialize objects
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary : Dictionary<string, string>, IXmlSerializable
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SerializableDictionary()
        { }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads every attribute of the current element as a key/value pair, then Read moves past
        /// the element; this pairs with WriteXml, which writes all pairs as attributes and no child
        /// content.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            for (int i = 0; i != reader.AttributeCount; i++)
            {
                reader.MoveToNextAttribute();
                // Add throws if the key is already present, e.g. when ReadXml runs on a dictionary
                // that already holds entries.
                this.Add(reader.Name, reader.Value);
            }
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Entries become attributes in the dictionary's enumeration order.
            foreach (string key in this.Keys)
            {
                writer.WriteAttributeString(key, this[key]);
            }
        }
    }
    public class ServisnyZapisPars
    {
        private string _sprava;
        private int _kod;
        private Dictionary<string, string> _parametre;

        public ServisnyZapisPars()
        {
        }

        public string Sprava
        {
            get { return _sprava; }
            set { _sprava = value; }
        }

        public int Kod
        {
            get { return _kod; }
            set { _kod = value; }
        }

        /// <summary>
        /// XmlSerializer cannot handle a Dictionary member, so Parametre is left out of XML output
        /// and input.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> Parametre
        {
            get { return _parametre; }
            set { _parametre = value; }
        }
    }

    public class ServisnyZapisStatus : BramelinStatus
    {
        private string _identifikator;
        private long _blockId;
        private int _pocet;

        public ServisnyZapisStatus()
        {
        }

        public string Identifikator
        {
            get { return _identifikator; }
            set { _identifikator = value; }
        }

        public long BlockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }

        public int Pocet
        {
            get { return _pocet; }
            set { _pocet = value; }
        }
    }

    public class TaxiRegisterScannerStatus : BramelinStatus
    {
        /// <summary>
        /// Passes the exception to the BramelinStatus base constructor; the type adds no members of
        /// its own.
        /// </summary>
        internal TaxiRegisterScannerStatus(Exception e) : base(e)
        {
        }

        public TaxiRegisterScannerStatus()
        {
        }
    }

    /// <summary>
    /// Flattens a loaded key store into strings: cash register code, DIC, and the certificate's
    /// serial, validity dates and subject name.
    /// </summary>
    public class BramelinAuthKeystore
    {
        private string _serial;
        private string _dateFrom;
        private string _dateUntil;
        private string _name;
        private string _dic;
        private string _cashRegisterCode;

        public BramelinAuthKeystore()
        {
        }

        internal BramelinAuthKeystore(BramelinDrv.WebClient.BramelinDrvKeyStore keyStore)
        {
            cashRegisterCode = keyStore.CashRegisterCode;
            dic = keyStore.DIC;
            serial = keyStore.Certificate.SerialNumber;
            // DateTime.ToString() without a format follows the current culture, so the dateFrom
            // and dateUntil text can differ between machines.
            dateFrom = keyStore.Certificate.NotBefore.ToString();
            dateUntil = keyStore.Certificate.NotAfter.ToString();
            name = keyStore.Certificate.SubjectName.Name;
        }

        /// <summary>
        /// Loads the key store from xml and password first, so a load failure surfaces from this
        /// constructor before any field is set.
        /// </summary>
        public BramelinAuthKeystore(string xml, string password) : this(BramelinDrv.WebClient.BramelinDrvKeyStore.LoadFromXml(xml, password))
        {
        }

        public string serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public string dateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        public string dateUntil
        {
            get { return _dateUntil; }
            set { _dateUntil = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string dic
        {
            get { return _dic; }
            set { _dic = value; }
        }
        public string cashRegisterCode
        {
            get { return _cashRegisterCode; }
            set { _cashRegisterCode = value; }
        }
    }
    /// <summary>
    /// Request for one journal block by number. It is sent with the action "blokchdu" and answered
    /// with BramelinBlokChduStatus.
    /// </summary>
    public class BramelinBlokChduParams : IRestApiParams
    {
        private long _cisloBloku;

        public BramelinBlokChduParams()
        {
        }

        public long CisloBloku
        {
            get { return _cisloBloku; }
            set { _cisloBloku = value; }
        }

        public string GetRestAction()
        {
            return "blokchdu";
        }

        public Type GetResponseType()
        {
            return typeof(BramelinBlokChduStatus);
        }
    }

    public class BramelinBlokChduStatus : BramelinStatus
    {
        private TypSpravy _typSpravy;
        private bool _jeTlaceny;
        /// <summary>
        /// Data holds the array it is given, not a copy.
        /// </summary>
        private byte[] _data;
        private long _indexBloku;

        public BramelinBlokChduStatus()
        {
        }

        internal BramelinBlokChduStatus(Exception e) : base(e)
        {
        }

        public TypSpravy TypSpravy
        {
            get { return _typSpravy; }
            set { _typSpravy = value; }
        }

        public bool JeTlaceny
        {
            get { return _jeTlaceny; }
            set { _jeTlaceny = value; }
        }

        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public long IndexBloku
        {
            get { return _indexBloku; }
            set { _indexBloku = value; }
        }
    }
    /// <summary>
    /// Request for a scale reading. It defaults to TypVahy.Vaha and is answered with
    /// BramelinDajVahuStatus.
    /// </summary>
    public class BramelinDajVahuParams : IRestApiParams
    {
        private TypVahy _typVahy;

        public BramelinDajVahuParams()
        {
            TypVahy = TypVahy.Vaha;
        }

        public TypVahy TypVahy
        {
            get { return _typVahy; }
            set { _typVahy = value; }
        }

        public Type GetResponseType()
        {
            return typeof(BramelinDajVahuStatus);
        }

        public string GetRestAction()
        {
            return "dajvahu";
        }
    }

    public class BramelinDajVahuStatus : BramelinStatus
    {
        private decimal _vaha;

        public BramelinDajVahuStatus()
        {
        }

        internal BramelinDajVahuStatus(Exception e) : base(e)
        {
            // decimal already defaults to 0; the explicit assignment makes sure a status built
            // from an exception reports a weight of 0.
            Vaha = 0;
        }

        public decimal Vaha
        {
            get { return _vaha; }
            set { _vaha = value; }
        }
    }
    public class BramelinDeliveryAddress
    {
      private string _postalCode;

      public BramelinDeliveryAddress()
      {
      }

      public string postalCode
      {
        get { return _postalCode; }
        set { _postalCode = value; }
      }

      /// <summary>
      /// Derived from postalCode and unaffected by assignment: it is true only when postalCode is
      /// neither null nor empty.
      /// </summary>
      public bool valid
      {
        get { return !String.IsNullOrEmpty(postalCode); }
        set { }
      }
  }
}
