/*
 * Reads an eKasa request stored in CHDU, either a receipt or a location report, into plain text
 * fields, can add the service's reply on top, and derives dates, receipt type, the VAT recap and
 * QR text from those fields. The constructor loads the request XML and readRequest fills the
 * fields. SetResponse then records either the assigned receipt id and process date or an error
 * message. All lookups go through MessageUtils.FindElement and GetValue, so a missing element or
 * attribute leaves an empty string instead of throwing. The constructor throws
 * BramelinDrvWebClientException for an empty request, for invalid request XML, or when there is
 * neither ReceiptData nor LocationData. GetDataMessage turns any such failure into null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BramelinDrv.CHDU;

namespace BramelinDrv.WebClient
{
    /// <summary>
    /// Polozka dokladu v sprave eKasa
    /// </summary>
    public class ReceiptItem
    {
        /// <summary>
        /// Item values stay as raw request text; quantity, price and vatRate are not parsed here,
        /// and a value that is absent becomes an empty string.
        /// </summary>
        public string name;
        public string itemType;
        public string quantity;
        public string price;
        public string vatRate;
        public string referenceReceiptId;

        public string getName() { return name; }
        public string getItemType() { return itemType; }
        public string getQuantity() { return quantity; }
        public string getPrice() { return price; }
        public string getVatRate() { return vatRate; }
        public string getReferenceReceiptId() { return referenceReceiptId; }
    }

    /// <summary>
    /// Sprava eKasa (doklad alebo hlasenie polohy) ulozena v CHDU: udaje poziadavky (Request)
    /// a odpovede sluzby (Response).
    /// Poziadavka: &lt;RegisterReceiptRequest&gt;&lt;Header/&gt;&lt;ReceiptData ...&gt;&lt;Items&gt;&lt;Item/&gt;&lt;/Items&gt;&lt;/ReceiptData&gt;&lt;ValidationCode/&gt;
    /// alebo &lt;RegisterLocationRequest&gt;&lt;Header/&gt;&lt;LocationData .../&gt;&lt;ValidationCode/&gt;.
    /// Odpoved: &lt;RegisterReceiptResponse&gt;&lt;Header/&gt;&lt;Data Id=.../&gt; alebo &lt;Error Code Message/&gt;.
    /// </summary>
    public class DataMessage
    {
        // udaje dokladu
        public string uuid = string.Empty;
        /// <summary>
        /// Fields shared by both message kinds come from the data element's attributes or child
        /// elements. Fields that belong only to the other kind keep their empty defaults.
        /// </summary>
        public string dic = string.Empty;
        public string icDph = string.Empty;
        public string ico = string.Empty;
        public string cashRegisterCode = string.Empty;
        public string receiptType = string.Empty;
        public string receiptNumber = string.Empty;
        /// <summary>
        /// readRequest overwrites this default with whatever the request holds. A receipt without a
        /// paragon value therefore ends up with "", which JeParagon also treats as false.
        /// </summary>
        public string paragon = "false";
        public string paragonNumber = string.Empty;
        public string invoiceNumber = string.Empty;
        public string customerId = string.Empty;
        public string amount = string.Empty;
        public string taxBaseBasic = string.Empty;
        public string taxBaseReduced = string.Empty;
        public string basicVatAmount = string.Empty;
        public string reducedVatAmount = string.Empty;
        public string taxFreeAmount = string.Empty;
        /// <summary>
        /// Parsed through getDecimalFromString, so a missing or non-numeric rate becomes 0, and a
        /// comma decimal such as "20,00" becomes 20.
        /// </summary>
        public double vatRateBasic;
        public double vatRateReduced;
        public string issueDate = string.Empty;
        public string createDate = string.Empty;
        public string externalId = string.Empty;
        /// <summary>
        /// Stays empty for location reports and for receipts without an Items element.
        /// </summary>
        public List<ReceiptItem> items = new List<ReceiptItem>();

        // udaje hlasenia polohy
        public string axisX = string.Empty;
        /// <summary>
        /// Location fields are filled only when the request contains LocationData; for receipts
        /// they stay empty.
        /// </summary>
        public string axisY = string.Empty;
        public string streetName = string.Empty;
        public string buildingNumber = string.Empty;
        public string propertyRegistrationNumber = string.Empty;
        public string municipality = string.Empty;
        public string postalCode = string.Empty;
        public string locationOther = string.Empty;

        // kontrolne kody a odpoved
        public string okp = string.Empty;
        public string pkp = string.Empty;
        /// <summary>
        /// readRequest replaces this with the header's SendingCount, or "" when it is absent;
        /// getSendingCount maps both "" and "0" to 0.
        /// </summary>
        public string sendingCount = "0";
        /// <summary>
        /// Filled only by a successful service reply; createQrCode returns it in preference to the
        /// offline code.
        /// </summary>
        public string receiptId = string.Empty;
        public string processDate = string.Empty;
        /// <summary>
        /// Holds the service's error Message, or the whole reply text when the reply is not XML.
        /// </summary>
        public string exception = string.Empty;

        /// <summary>
        /// Sprava hlasenia polohy (nie doklad)
        /// </summary>
        public bool SpravaHlaseniaPolohy { get; set; }

        /// <summary>
        /// Creates an empty message with default values and no parsing; callers fill the fields
        /// directly.
        /// </summary>
        internal DataMessage()
        {
        }

        /// <summary>
        /// Nacita spravu z XML poziadavky
        /// </summary>
        public DataMessage(string requestXml) : this(requestXml, null, null, null)
        {
        }

        /// <summary>
        /// Nacita spravu z casti spravy CHDU (poziadavka, odpoved sluzby, tlac, priznak)
        /// </summary>
        public DataMessage(string request, string response, string printMessage, MessageStamp stamp)
        {
            // Rejected before parsing, so the XML loader never sees null or empty input.
            if (string.IsNullOrEmpty(request))
                throw new BramelinDrvWebClientException("Správa neobsahuje údaje požiadavky.");
            XmlElement root;
            try
            {
                root = MessageUtils.LoadXml(request).DocumentElement;
            }
            catch (XmlException ex)
            {
                // The parser error is wrapped so callers only need to catch
                // BramelinDrvWebClientException, with the XmlException kept as the inner
                // exception.
                throw new BramelinDrvWebClientException("Údaje požiadavky nie sú platné XML: " + ex.Message, ex);
            }
            // The request is read first because it sets externalId; the stamp fallback below
            // depends on that value.
            readRequest(root);
            if (!string.IsNullOrEmpty(response))
                SetResponse(response);
            // The stamp supplies externalId only when the request carried none, so a value from
            // the request always wins.
            if (stamp != null && string.IsNullOrEmpty(externalId))
                externalId = stamp.ExternalId;
        }

        /// <summary>
        /// Ako konstruktor, pri chybe vrati null
        /// </summary>
        public static DataMessage GetDataMessage(string request, string response, string printMessage, MessageStamp stamp)
        {
            // Exceptions from parsing or from the stamp are all swallowed here; callers must treat
            // null as "unreadable message".
            try
            {
                return new DataMessage(request, response, printMessage, stamp);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void readRequest(XmlElement root)
        {
            // FindElement searches the whole subtree depth-first, so Header, LocationData and
            // ReceiptData are found at any nesting level. A missing Header leaves uuid and
            // sendingCount empty.
            XmlElement header = MessageUtils.FindElement(root, "Header");
            uuid = MessageUtils.GetValue(header, "Uuid");
            sendingCount = MessageUtils.GetValue(header, "SendingCount");
            XmlElement location = MessageUtils.FindElement(root, "LocationData");
            // LocationData takes precedence: a request containing both elements is read as a
            // location report.
            XmlElement data = location ?? MessageUtils.FindElement(root, "ReceiptData");
            if (data == null)
                throw new BramelinDrvWebClientException("Správa neobsahuje údaje dokladu ani polohy.");
            SpravaHlaseniaPolohy = location != null;

            dic = MessageUtils.GetValue(data, "dic");
            icDph = MessageUtils.GetValue(data, "icDph");
            ico = MessageUtils.GetValue(data, "ico");
            cashRegisterCode = MessageUtils.GetValue(data, "cashRegisterCode");
            createDate = MessageUtils.GetValue(data, "createDate");
            externalId = MessageUtils.GetValue(data, "externalId");
            if (SpravaHlaseniaPolohy)
            {
                XmlElement gps = MessageUtils.FindElement(data, "Gps");
                axisX = MessageUtils.GetValue(gps, "axisX");
                axisY = MessageUtils.GetValue(gps, "axisY");
                XmlElement adr = MessageUtils.FindElement(data, "PhysicalAddress");
                streetName = MessageUtils.GetValue(adr, "streetName");
                buildingNumber = MessageUtils.GetValue(adr, "buildingNumber");
                propertyRegistrationNumber = MessageUtils.GetValue(adr, "propertyRegistrationNumber");
                municipality = MessageUtils.GetValue(adr, "municipality");
                postalCode = MessageUtils.GetValue(adr, "postalCode");
                // "Other" is looked up on LocationData itself, not on the address element.
                locationOther = MessageUtils.GetValue(data, "Other");
            }
            else
            {
                receiptType = MessageUtils.GetValue(data, "receiptType");
                receiptNumber = MessageUtils.GetValue(data, "receiptNumber");
                paragon = MessageUtils.GetValue(data, "paragon");
                paragonNumber = MessageUtils.GetValue(data, "paragonNumber");
                invoiceNumber = MessageUtils.GetValue(data, "invoiceNumber");
                customerId = MessageUtils.GetValue(data, "customerId");
                amount = MessageUtils.GetValue(data, "amount");
                taxBaseBasic = MessageUtils.GetValue(data, "taxBaseBasic");
                taxBaseReduced = MessageUtils.GetValue(data, "taxBaseReduced");
                basicVatAmount = MessageUtils.GetValue(data, "basicVatAmount");
                reducedVatAmount = MessageUtils.GetValue(data, "reducedVatAmount");
                taxFreeAmount = MessageUtils.GetValue(data, "taxFreeAmount");
                // Example: vatRateBasic="20" gives 20.0; an absent attribute gives 0.0, which then
                // appears as the rate in getRekapitulaciaDPH.
                vatRateBasic = (double)MessageUtils.getDecimalFromString(MessageUtils.GetValue(data, "vatRateBasic"));
                vatRateReduced = (double)MessageUtils.getDecimalFromString(MessageUtils.GetValue(data, "vatRateReduced"));
                issueDate = MessageUtils.GetValue(data, "issueDate");
                XmlElement itemsElement = MessageUtils.FindElement(data, "Items");
                // Items is optional; without it the receipt has no items but its totals are still
                // read.
                if (itemsElement != null)
                {
                    foreach (XmlNode node in itemsElement.ChildNodes)
                    {
                        // Text, whitespace and comment nodes are skipped. Every element child
                        // becomes an item whatever its tag name.
                        XmlElement e = node as XmlElement;
                        if (e == null)
                            continue;
                        items.Add(new ReceiptItem()
                        {
                            name = MessageUtils.GetValue(e, "name"),
                            itemType = MessageUtils.GetValue(e, "itemType"),
                            quantity = MessageUtils.GetValue(e, "quantity"),
                            price = MessageUtils.GetValue(e, "price"),
                            vatRate = MessageUtils.GetValue(e, "vatRate"),
                            referenceReceiptId = MessageUtils.GetValue(e, "referenceReceiptId")
                        });
                    }
                }
            }
            // A request without ValidationCode leaves okp and pkp empty, and createQrCode then
            // starts with an empty OKP segment.
            XmlElement validation = MessageUtils.FindElement(root, "ValidationCode");
            okp = MessageUtils.GetValue(validation, "OKP");
            pkp = MessageUtils.GetValue(validation, "PKP");
        }

        /// <summary>
        /// Nacita odpoved sluzby eKasa (id dokladu alebo chybu)
        /// </summary>
        internal void SetResponse(string response)
        {
            // Reads the service reply. The result depends only on what the reply contains, and
            // fields from an earlier call are not cleared.
            XmlElement root;
            try
            {
                root = MessageUtils.LoadXml(response).DocumentElement;
            }
            catch (XmlException)
            {
                // A reply that is not XML is kept verbatim as the error text; receiptId stays
                // empty, so the message still counts as unregistered.
                exception = response;
                return;
            }
            // Error is checked before Data. A rejected message therefore keeps an empty receiptId
            // and processDate even if the reply also contains a Data element.
            XmlElement error = MessageUtils.FindElement(root, "Error");
            if (error != null)
            {
                exception = MessageUtils.GetValue(error, "Message");
                return;
            }
            XmlElement header = MessageUtils.FindElement(root, "Header");
            processDate = MessageUtils.GetValue(header, "ProcessDate");
            // Id may be an attribute or a child element of Data; if Data is absent, receiptId
            // becomes "".
            receiptId = MessageUtils.GetValue(MessageUtils.FindElement(root, "Data"), "Id");
        }

        public DateTime createDateDT
        {
            // Returns DateTime.MinValue when createDate is empty or cannot be parsed.
            get { return MessageUtils.getDatetimeFromNormalizedString(createDate); }
        }

        public DateTime issueDateDT
        {
            get
            {
                DateTime dt = MessageUtils.getDatetimeFromNormalizedString(issueDate);
                // MinValue marks a missing or unparsable issueDate, and in that case the create
                // date is used instead. Example: issueDate "" gives createDateDT.
                return dt == DateTime.MinValue ? createDateDT : dt;
            }
        }

        public bool JeParagon
        {
            // Case-insensitive: "True" and "TRUE" count as a paragon, while "1" or "" do not.
            get { return string.Equals(paragon, "true", StringComparison.OrdinalIgnoreCase); }
        }

        public string getAmount() { return amount; }
        public string getBasicVatAmount() { return basicVatAmount; }
        public string getReducedVatAmount() { return reducedVatAmount; }
        public string getTaxBaseBasic() { return taxBaseBasic; }
        public string getTaxBaseReduced() { return taxBaseReduced; }
        public string getTaxFreeAmount() { return taxFreeAmount; }
        public double getVatRateBasic() { return vatRateBasic; }
        public double getVatRateReduced() { return vatRateReduced; }
        public string getReceiptNumber() { return receiptNumber; }
        public string getReceiptId() { return receiptId; }
        public string getOkp() { return okp; }
        /// <summary>
        /// Never returns null, even if exception was set to null directly.
        /// </summary>
        public string getException() { return exception ?? string.Empty; }
        /// <summary>
        /// The decimal is truncated toward zero. Examples: "3" gives 3, "2.9" gives 2, and "" or
        /// "abc" gives 0.
        /// </summary>
        public int getSendingCount() { return (int)MessageUtils.getDecimalFromString(sendingCount); }

        /// <summary>
        /// Kod typu dokladu eKasa (PD, UF, ND, VK, VY)
        /// </summary>
        public string getReceiptType()
        {
            return receiptType;
        }

        /// <summary>
        /// Typ dokladu podla kodu eKasa
        /// </summary>
        internal EReceiptType GetReceiptTypeEnum()
        {
            // A location report is recognised by where its data came from, regardless of any
            // receiptType value.
            if (SpravaHlaseniaPolohy)
                return EReceiptType.Poloha;
            // A null code is treated as empty and matching ignores case, so "pd" maps to
            // PokladnicnyDoklad. Unknown codes map to Nedefinovany.
            switch ((receiptType ?? string.Empty).ToUpperInvariant())
            {
                case "PD": return EReceiptType.PokladnicnyDoklad;
                case "UF": return EReceiptType.UhradaFaktury;
                case "ND": return EReceiptType.NeplatnyDoklad;
                case "VK": return EReceiptType.Vklad;
                case "VY": return EReceiptType.Vyber;
                default: return EReceiptType.Nedefinovany;
            }
        }

        /// <summary>
        /// Rekapitulacia DPH zo zakladov a dane dokladu
        /// </summary>
        public BramelinDrvRekap getRekapitulaciaDPH()
        {
            BramelinDrvRekap rekap = new BramelinDrvRekap();
            // A basic-rate line is added when either the base or the VAT text is present; the
            // other value then parses to 0. Example: taxBaseBasic "100.00", basicVatAmount "20.00"
            // and a rate of 20 give level H with rate 20, base 100 and VAT 20.
            if (!string.IsNullOrEmpty(taxBaseBasic) || !string.IsNullOrEmpty(basicVatAmount))
            {
                rekap.AddRozpisDPHQuiet(new BramelinDrvPolozkaRozpisuDPH()
                {
                    Uroven = "H",
                    Sadzba = getVatRateBasic(),
                    Zaklad = (double)MessageUtils.getDecimalFromString(taxBaseBasic),
                    DPH = (double)MessageUtils.getDecimalFromString(basicVatAmount)
                });
            }
            // The reduced-rate line follows the same rule under level D1, so the recap can hold
            // zero, one or two lines.
            if (!string.IsNullOrEmpty(taxBaseReduced) || !string.IsNullOrEmpty(reducedVatAmount))
            {
                rekap.AddRozpisDPHQuiet(new BramelinDrvPolozkaRozpisuDPH()
                {
                    Uroven = "D1",
                    Sadzba = getVatRateReduced(),
                    Zaklad = (double)MessageUtils.getDecimalFromString(taxBaseReduced),
                    DPH = (double)MessageUtils.getDecimalFromString(reducedVatAmount)
                });
            }
            return rekap;
        }

        /// <summary>
        /// Obsah QR kodu: id dokladu z eKasa, pre neodoslany doklad OKP:kod pokladnice:datum:cislo:suma
        /// </summary>
        public string createQrCode()
        {
            // A receipt registered by eKasa is identified by its receipt id alone.
            if (!string.IsNullOrEmpty(receiptId))
                return receiptId;
            // Without a receipt id the fields are joined with colons and the create date is
            // written as yyMMddHHmmss in invariant culture. An empty or unparsable createDate
            // formats DateTime.MinValue, and amount is inserted as its raw text.
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2:yyMMddHHmmss}:{3}:{4}",
                okp, cashRegisterCode, createDateDT, receiptNumber, amount);
        }
    }
}
