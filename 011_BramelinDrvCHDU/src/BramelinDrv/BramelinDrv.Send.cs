/*
 * Records receipts and portable-register location reports with the eKasa service. Caller XML
 * becomes a DataMessage, MessageCreator builds the request with the key store, and the request is
 * POSTed; the request, response and printed form are then written to the CHDU as a ChduMessage
 * whose stamp updates running totals and failure counters. A service answer has three outcomes:
 * delivered, rejected (throws and stores nothing) or undelivered (stored under an offline message
 * type, with a warning). getUnsent rebuilds the pending list on each call by scanning all CHDU
 * messages and skipping those acknowledged by a later ReLoginDocumentSuccess message, which
 * sendUnsentMessage writes after a successful resend. Public methods do not throw: setError puts
 * failures into the result's ErrorCode and ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrv.Print;
using BramelinDrv.Tools;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

namespace BramelinDrv
{
    /// <summary>
    /// Evidencia dokladov a poloh v sluzbe eKasa: doklad sa podpise (PKP, OKP), odosle; ak sluzba
    /// neodpovie, ulozi sa do CHDU ako neodoslany (offline) a odosle sa neskor (SendUnsent).
    /// </summary>
    public partial class BramelinDrv
    {
        /// <summary>
        /// Outcome of one POST. Delivered is set only on the success path and Rejected only in the
        /// WebException handler, so both are never true together. When neither is set, the service
        /// was not reached or no address is configured, and Error holds the reason.
        /// </summary>
        private class ServiceAnswer
        {
            internal bool Delivered;
            internal bool Rejected;
            internal string Response = string.Empty;
            internal string Error = string.Empty;
        }

        /// <summary>
        /// Pairs a stored CHDU message with the DataMessage parsed back from its stored request, so
        /// it can be resent without the caller's original XML.
        /// </summary>
        private class UnsentMessage
        {
            internal ChduMessage Message;
            internal DataMessage Data;
        }

        /// <summary>
        /// Adresa sluzby eKasa: z nastaveni driveru, inak z nastavenia.xml v priecinku sablon
        /// </summary>
        private string fsServiceUrl()
        {
            // The driver setting wins when it is non-empty; otherwise the print definitions supply
            // the address. If neither is available the result is empty, which sendToService
            // reports as undelivered.
            if (settings != null && !string.IsNullOrEmpty(settings.FsServiceUrl))
                return settings.FsServiceUrl;
            return printDefinitions != null ? printDefinitions.FsServiceUrl : string.Empty;
        }

        /// <summary>
        /// Odosle poziadavku sluzbe eKasa. Nedostupna sluzba (spojenie, timeout) = nedorucene;
        /// odpoved s chybou = odmietnute.
        /// </summary>
        private ServiceAnswer sendToService(string body, int timeout)
        {
            ServiceAnswer answer = new ServiceAnswer();
            string url = fsServiceUrl();
            // Returning with neither flag set makes callers treat a missing address like an
            // unreachable service: the document is stored offline instead of failing.
            if (string.IsNullOrEmpty(url))
            {
                answer.Error = "Adresa služby eKasa nie je nastavená.";
                return answer;
            }
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/xml; charset=utf-8";
                // A zero or negative timeout falls back to 2000 ms, and the same limit also bounds
                // stream reads and writes, so a slow body cannot hang past it.
                req.Timeout = timeout > 0 ? timeout : 2000;
                req.ReadWriteTimeout = req.Timeout;
                // A null Proxy makes the request go directly to the service, without the system
                // proxy.
                req.Proxy = null;
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream s = req.GetRequestStream())
                    s.Write(data, 0, data.Length);
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    answer.Response = r.ReadToEnd();
                    answer.Delivered = true;
                }
            }
            catch (WebException ex)
            {
                // An HTTP status below 500 with a response counts as a rejection. The body is
                // parsed through DataMessage.SetResponse to get the service's error text, falling
                // back to the status description. A 5xx status, or no response at all (connection
                // failure, timeout), leaves both flags false, so the caller keeps the document for
                // a later resend.
                HttpWebResponse resp = ex.Response as HttpWebResponse;
                if (resp != null && (int)resp.StatusCode < 500)
                {
                    using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                        answer.Response = r.ReadToEnd();
                    answer.Rejected = true;
                    DataMessage err = new DataMessage();
                    err.SetResponse(answer.Response);
                    answer.Error = string.IsNullOrEmpty(err.exception) ? resp.StatusDescription : err.exception;
                }
                else
                {
                    answer.Error = ex.Message;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, for example building the request, is also treated as
                // undelivered.
                answer.Error = ex.Message;
            }
            trace(answer.Delivered ? TraceEventType.Debug : TraceEventType.Warning, "eKasa " + url + ": " + (answer.Delivered ? "OK" : answer.Error));
            return answer;
        }

        /// <summary>
        /// A missing attribute gives an empty string and never null, so the IsNullOrEmpty checks
        /// and dec below see absence in one form.
        /// </summary>
        private static string attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : string.Empty;
        }

        private static decimal dec(string value)
        {
            return MessageUtils.getDecimalFromString(value);
        }

        private static string amountStr(string value)
        {
            // An empty input stays empty rather than being formatted. Any other value is parsed
            // and reformatted through MessageUtils.FormatAmount.
            return string.IsNullOrEmpty(value) ? string.Empty : MessageUtils.FormatAmount(dec(value));
        }

        /// <summary>
        /// Kod typu dokladu eKasa z typu dokladu poziadavky
        /// </summary>
        private static string receiptTypeCode(string type)
        {
            // Null becomes empty, then the value is trimmed and upper-cased, so " vklad " maps to
            // VK. Short codes and long names are both accepted, and STORNODOKLAD maps to PD.
            // Anything else, empty included, throws CHYBNE_DATA, which SendReceipt reports as its
            // error.
            switch ((type ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "PD":
                case "POKLADNICNYDOKLAD":
                case "STORNODOKLAD":
                    return "PD";
                case "UF":
                case "UHRADAFAKTURY":
                    return "UF";
                case "ND":
                case "NEPLATNYDOKLAD":
                    return "ND";
                case "VK":
                case "VKLAD":
                    return "VK";
                case "VY":
                case "VYBER":
                    return "VY";
                default:
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Neznámy typ dokladu: " + type);
            }
        }

        /// <summary>
        /// Poradove cislo dokladu: v mesiaci posledneho dokladu pokracuje, v novom mesiaci zacina od 1
        /// (cislo podla CHDU, teda aj po oprave cisla dokladu alebo vymene CHDU)
        /// </summary>
        private int nextReceiptNumber(DateTime now)
        {
            ChduStoredInfo info = driver().GetChduStoredInfo();
            // Example: if the last stored receipt is number 41 and is from the current month of
            // the current year, the result is 42. If it is from another month, or from the same
            // month of another year, numbering restarts at 1.
            if (info.LastReceiptDate.Year != now.Year || info.LastReceiptDate.Month != now.Month)
                return 1;
            return info.LastReceiptNumber + 1;
        }

        /// <summary>
        /// Zaeviduje doklad: z XML poziadavky (PD) vytvori podpisanu spravu eKasa, odosle ju, zapise do CHDU
        /// (ako odoslanu alebo neodoslanu) a vytlaci doklad podla request.Print.
        /// </summary>
        public BramelinDrvSendResult SendReceipt(BramelinDrvSendRequest request)
        {
            BramelinDrvSendResult result = new BramelinDrvSendResult();
            // Every failure below, validation included, is caught at the end and turned into
            // result fields. Callers must check result.ErrorCode.
            try
            {
                ChduDriver drv = driver();
                // The key store is opened with the configured password and checked for expiry
                // before anything is built. Its DIC and cash register code must equal the identity
                // data, otherwise CHYBNE_IU is thrown.
                BramelinDrvKeyStore ks = GetKeyStore(settings.KeyStorePassword, false);
                checkNotExpired(ks);
                IdentityData id = GetIdentityData(true);
                if (ks.DIC != id.getDic() || ks.CashRegisterCode != id.getCashRegisterCode())
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_IU, "Identifikačné údaje nezodpovedajú autentifikačným údajom.");

                XmlElement pd;
                try
                {
                    pd = MessageUtils.LoadXml(request.DataXml).DocumentElement;
                }
                catch (Exception ex)
                {
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Údaje dokladu nie sú platné XML: " + ex.Message);
                }
                // The root must be named PD and carry TotalAmount. Type is validated afterwards by
                // receiptTypeCode.
                if (pd.LocalName != "PD" || string.IsNullOrEmpty(attr(pd, "TotalAmount")))
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Údaje dokladu neobsahujú typ a sumu dokladu.");

                // One timestamp feeds the receipt-number month, createDate, the VAT rate lookup
                // and the CHDU stamp, so all of them agree.
                DateTime now = DateTime.Now;
                string type = receiptTypeCode(attr(pd, "Type"));
                decimal amount = dec(attr(pd, "TotalAmount"));
                DataMessage dm = new DataMessage();
                dm.dic = id.getDic();
                dm.icDph = id.getIcDph();
                dm.ico = id.getIco();
                dm.cashRegisterCode = id.getCashRegisterCode();
                dm.receiptType = type;
                // The number is derived from what the CHDU holds before the service call. A
                // rejection or any exception before writeMessage writes nothing, so the number is
                // not used up.
                dm.receiptNumber = nextReceiptNumber(now).ToString(CultureInfo.InvariantCulture);
                dm.amount = MessageUtils.FormatAmount(amount);
                dm.createDate = MessageUtils.getDatetimeAsNormalizedString(now);
                string issueDate = attr(pd, "IssueDate");
                // 012 pise IssueDate s milisekundami a posunom ("2026-12-14T00:05:08.167+01:00"): do eKasa ide v tvare createDate
                dm.issueDate = string.IsNullOrEmpty(issueDate) ? dm.createDate : MessageUtils.getDatetimeAsNormalizedString(MessageUtils.getDatetimeFromNormalizedString(issueDate.Substring(0, Math.Min(issueDate.Length, 19))));
                dm.paragonNumber = attr(pd, "Paragon_Number");
                // The paragon flag is the string "true" whenever Paragon_Number is non-empty.
                dm.paragon = string.IsNullOrEmpty(dm.paragonNumber) ? "false" : "true";
                dm.invoiceNumber = attr(pd, "InvoiceNumber");
                dm.customerId = attr(pd, "ZakaznikId");
                dm.externalId = attr(pd, "ExtId");
                dm.taxBaseBasic = amountStr(attr(pd, "TaxBaseBasic"));
                dm.taxBaseReduced = amountStr(attr(pd, "TaxBaseReduced"));
                dm.basicVatAmount = amountStr(attr(pd, "BasicVatAmount"));
                dm.reducedVatAmount = amountStr(attr(pd, "ReducedVatAmount"));
                dm.taxFreeAmount = amountStr(attr(pd, "TaxFreeAmount"));
                setVatRates(dm, request.Rekapitulacia, now);

                decimal itemsSum = 0;
                XmlElement polozky = MessageUtils.FindElement(pd, "Polozky");
                if (polozky != null)
                {
                    foreach (XmlNode node in polozky.ChildNodes)
                    {
                        // Whitespace and comment nodes among the items are skipped.
                        XmlElement p = node as XmlElement;
                        if (p == null)
                            continue;
                        ReceiptItem item = new ReceiptItem()
                        {
                            name = attr(p, "Nazov"),
                            itemType = attr(p, "TypPolozky"),
                            quantity = attr(p, "Pocet"),
                            price = amountStr(attr(p, "Cena")),
                            vatRate = attr(p, "SadzbaDPH"),
                            referenceReceiptId = attr(p, "RefId")
                        };
                        if (string.IsNullOrEmpty(item.name))
                            throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Položka dokladu nemá názov.");
                        // The check sums the Cena values only; Pocet is not multiplied in.
                        itemsSum += dec(item.price);
                        dm.items.Add(item);
                    }
                }
                // suma poloziek sa musi zhodovat so sumou dokladu (po zaokruhleni dokladu)
                decimal zaokruhlenie = request.Rekapitulacia != null ? (decimal)request.Rekapitulacia.Zaokruhlenie : 0M;
                if (dm.items.Count > 0 && Math.Abs(itemsSum + zaokruhlenie - amount) > 0.05M)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, string.Format(CultureInfo.InvariantCulture, "Suma položiek {0:0.00} nezodpovedá sume dokladu {1:0.00}.", itemsSum, amount));

                // Six slots let indexes 1 to 5 match Platidlo_1 to Platidlo_5; slot 0 stays
                // unused. If every value reads as zero, the whole amount goes to tender 1.
                // Example: TotalAmount 12.50 with no tender attributes gives platidla[1] = 12.50.
                decimal[] platidla = new decimal[6];
                bool anyPayment = false;
                for (int i = 1; i <= 5; i++)
                {
                    platidla[i] = dec(attr(pd, "Platidlo_" + i + "_Hodnota"));
                    anyPayment |= platidla[i] != 0;
                }
                if (!anyPayment)
                    platidla[1] = amount;
                // The change (Vydavok) is later subtracted from tender 1 in the running totals.
                decimal vydavok = dec(attr(pd, "Platidlo_Vydavok"));

                MessageCreator creator = new MessageCreator();
                creator.setKeyStore(ks);
                creator.createXml(dm);

                // creator.body is both what is sent and what is stored as the message request, so
                // a later resend can parse it back.
                ServiceAnswer answer = sendToService(creator.body, settings.FsServiceTimeout);
                // A rejection throws CHYBA_SLUZBY and stores nothing. An undelivered send
                // continues as an offline receipt.
                if (answer.Rejected)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBA_SLUZBY, "Služba eKasa doklad odmietla: " + answer.Error);
                if (answer.Delivered)
                    dm.SetResponse(answer.Response);

                bool online = answer.Delivered;
                EMessageType messageType = online ? EMessageType.PD_ODOSLANA
                    : EMessageType.SPA_POKLADNICNY_DOKLAD;
                // the running totals are the cash balance (012's closures): sales, deposits and withdrawals less the change
                bool sales = type != "ND";

                Dictionary<string, string> vars = receiptVariables(dm, id, false);
                addPrintParams(vars, pd);
                addPrintParams(vars, MessageUtils.FindElement(pd, "PrintParams"));
                Dictionary<string, List<Dictionary<string, string>>> lists = receiptLists(dm);

                ChduMessage msg = newMessage(messageType);
                msg.Request = creator.body;
                msg.Response = online ? answer.Response : string.Empty;
                // The rendered print form is stored with the message, so the CHDU keeps what was
                // printed.
                msg.PrintMessage = TemplateRenderer.Render(printDefinitions.GetTemplate(TemplateDoklad, false), vars, lists, false);
                // Read before the write. An offline receipt records this count as LastFailBlock.
                long expectedBlock = drv.GetUsedBlockCount();
                // The stamp's totals are updated with +=, adding to whatever it already holds.
                // Example: tender 1 of 20.00 with 2.50 change raises Total_P1 by 17.50.
                ChduResultWriteBlock written = writeMessage(msg, stamp =>
                {
                    stamp.SetReceiptType(dm.GetReceiptTypeEnum());
                    stamp.ExternalId = dm.externalId;
                    stamp.SetReceiptNumber(dm.receiptNumber, now, true);
                    stamp.Amount = amount;
                    stamp.Amount_P1 = platidla[1];
                    stamp.Amount_P2 = platidla[2];
                    stamp.Amount_P3 = platidla[3];
                    stamp.Amount_P4 = platidla[4];
                    stamp.Amount_P5 = platidla[5];
                    stamp.Vydavok = vydavok;
                    if (sales)
                    {
                        stamp.Total_P1 += platidla[1] - vydavok;
                        stamp.Total_P2 += platidla[2];
                        stamp.Total_P3 += platidla[3];
                        stamp.Total_P4 += platidla[4];
                        stamp.Total_P5 += platidla[5];
                    }
                    if (!online)
                    {
                        // OldestFailBlock is set only when the counter was zero, so it keeps the
                        // time of the first failure in a run. BeforeFailBlock keeps the previous
                        // LastFailBlock. sendUnsentMessage counts these failures back down.
                        if (stamp.FailCounts == 0)
                            stamp.OldestFailBlock = now;
                        stamp.FailCounts++;
                        stamp.BeforeFailBlock = stamp.LastFailBlock;
                        stamp.LastFailBlock = expectedBlock;
                    }
                });

                result.ReceiptNumber = dm.receiptNumber;
                result.ReceiptId = dm.receiptId;
                result.OKP = dm.okp;
                result.QRCode = dm.createQrCode();
                result.BlockId = (int)written.StartBlockID;
                result.UniqueBlockIdentifier = written.UniqueBlockIdentifier;
                result.Vydavok = vydavok;
                // This rescans the whole CHDU after the write, so the count includes this receipt
                // when it went offline.
                result.OfflineCount = getUnsent(new UnsentMessagesFilter()).Count;
                // An offline receipt is a warning, not an error: it is stored and numbered, and
                // printing still follows.
                if (!online)
                    result.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_NEDOSTUPNA, "Doklad nebol odoslaný do systému eKasa (offline): " + answer.Error);

                vars = receiptVariables(dm, id, false);
                addPrintParams(vars, pd);
                addPrintParams(vars, MessageUtils.FindElement(pd, "PrintParams"));
                // The template is rendered and printed according to request.Print on
                // request.Printer, and the HTML is returned either way.
                result.HTML = output(TemplateDoklad, vars, lists, request.Print, request.Printer);
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "SendReceipt", ex);
                setError(result, ex);
            }
            return result;
        }

        private static void setError(BramelinDrvSendResult result, Exception ex)
        {
            BramelinDrvException tde = ex as BramelinDrvException;
            // Exceptions not raised by the driver get VSEOBECNA_CHYBA; the message text is kept in
            // every case.
            result.ErrorCode = tde != null ? tde.ErrorCode : BramelinDrvErrorCodes.VSEOBECNA_CHYBA;
            result.ErrorMessage = ex.Message;
        }

        /// <summary>
        /// Sadzby DPH dokladu: z rekapitulacie (uroven H = zakladna, D1/D2 so zakladom = znizena), inak platne zakonne sadzby
        /// </summary>
        private static void setVatRates(DataMessage dm, BramelinDrvRekap rekap, DateTime now)
        {
            // -1 means "not found yet". A recap line with a non-zero base overrides the rate found
            // so far, while a zero-base line is used only if nothing was found. Example: H at rate
            // a with base 0, then H at rate b with base 100, gives b. The permitted rates for the
            // date then fill only the rates still missing, with H for basic and D1 alone for
            // reduced. If nothing matches, -1 is stored.
            double basic = -1, reduced = -1;
            if (rekap != null)
            {
                foreach (BramelinDrvPolozkaRozpisuDPH p in rekap.GetRozpisDPH())
                {
                    if (p.Uroven == "H" && (p.Zaklad != 0 || basic < 0))
                        basic = p.Sadzba;
                    else if ((p.Uroven == "D1" || p.Uroven == "D2") && (p.Zaklad != 0 || reduced < 0))
                        reduced = p.Sadzba;
                }
            }
            foreach (global::BramelinDrv.Common.PolozkaSadzbyDPH s in global::BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetPovoleneSadzby(now, string.Empty))
            {
                if (s.Uroven == "H" && basic < 0)
                    basic = s.Sadzba;
                if (s.Uroven == "D1" && reduced < 0)
                    reduced = s.Sadzba;
            }
            dm.vatRateBasic = basic;
            dm.vatRateReduced = reduced;
        }

        /// <summary>
        /// Nahlasi polohu prenosnej pokladnice (GPS, adresa alebo iny popis)
        /// </summary>
        public BramelinDrvSendResult SendLocation(BramelinDrvSendRequest request)
        {
            BramelinDrvSendResult result = new BramelinDrvSendResult();
            try
            {
                ChduDriver drv = driver();
                BramelinDrvKeyStore ks = GetKeyStore(settings.KeyStorePassword, false);
                checkNotExpired(ks);
                IdentityData id = GetIdentityData(true);
                XmlElement root;
                try
                {
                    root = MessageUtils.LoadXml(request.DataXml).DocumentElement;
                }
                catch (Exception ex)
                {
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Údaje polohy nie sú platné XML: " + ex.Message);
                }
                DataMessage dm = new DataMessage();
                // Only the DIC and the cash register code come from the identity data; no receipt
                // number or amounts are set.
                dm.SpravaHlaseniaPolohy = true;
                dm.dic = id.getDic();
                dm.cashRegisterCode = id.getCashRegisterCode();
                dm.createDate = MessageUtils.getDatetimeAsNormalizedString(DateTime.Now);
                // poziadavka 012 (HlaseniePolohyParams.ToXml): <lat lat= lon=/>, <adresa mesto= psc= ulica= .../> alebo <popis_polohy>
                dm.axisX = findValue(root, "lon");
                dm.axisY = findValue(root, "lat");
                dm.streetName = findValue(root, "ulica");
                dm.buildingNumber = findValue(root, "cislo_orientacne");
                dm.propertyRegistrationNumber = findValue(root, "cislo_supisne");
                dm.municipality = findValue(root, "mesto");
                dm.postalCode = findValue(root, "psc");
                dm.locationOther = findValue(root, "popis_polohy");
                // Both coordinates count as GPS, and a single coordinate counts as none. Without
                // GPS, a municipality or a free description is required, so a street without mesto
                // is rejected.
                bool gps = !string.IsNullOrEmpty(dm.axisX) && !string.IsNullOrEmpty(dm.axisY);
                if (!gps && string.IsNullOrEmpty(dm.municipality) && string.IsNullOrEmpty(dm.locationOther))
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Poloha neobsahuje GPS súradnice, adresu ani iný popis.");

                MessageCreator creator = new MessageCreator();
                creator.setKeyStore(ks);
                creator.createXml(dm);
                ServiceAnswer answer = sendToService(creator.body, settings.FsServiceTimeout);
                if (answer.Rejected)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBA_SLUZBY, "Služba eKasa polohu odmietla: " + answer.Error);
                if (answer.Delivered)
                    dm.SetResponse(answer.Response);

                // The delivered and offline cases use different message types, and the caller's
                // raw XML is kept as ServiceMessage.
                ChduMessage msg = newMessage(answer.Delivered ? EMessageType.PB_ODOSLANA : EMessageType.SPA_PB);
                msg.Request = creator.body;
                msg.Response = answer.Delivered ? answer.Response : string.Empty;
                msg.ServiceMessage = request.DataXml; // poziadavka volajuceho (GetLastMessageRequest)
                long expectedBlock = drv.GetUsedBlockCount();
                ChduResultWriteBlock written = writeMessage(msg, stamp =>
                {
                    // Location stamps update only the failure counters, in the same way as
                    // receipts, and no amounts or totals.
                    stamp.SetReceiptType(EReceiptType.Poloha);
                    if (!answer.Delivered)
                    {
                        if (stamp.FailCounts == 0)
                            stamp.OldestFailBlock = DateTime.Now;
                        stamp.FailCounts++;
                        stamp.BeforeFailBlock = stamp.LastFailBlock;
                        stamp.LastFailBlock = expectedBlock;
                    }
                });
                result.ReceiptId = dm.receiptId;
                result.OKP = dm.okp;
                result.BlockId = (int)written.StartBlockID;
                result.UniqueBlockIdentifier = written.UniqueBlockIdentifier;
                result.OfflineCount = getUnsent(new UnsentMessagesFilter()).Count;
                if (!answer.Delivered)
                    result.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_NEDOSTUPNA, "Poloha nebola odoslaná do systému eKasa (offline): " + answer.Error);
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "SendLocation", ex);
                setError(result, ex);
            }
            return result;
        }

        /// <summary>
        /// Hodnota atributu alebo elementu s danym nazvom kdekolvek v XML
        /// </summary>
        private static string findValue(XmlElement root, string name)
        {
            // The current element is checked first, through MessageUtils.GetValue. The search then
            // recurses depth-first through child elements in document order, so the first
            // non-empty match wins however deep it is; the result is empty if nothing matches.
            string v = MessageUtils.GetValue(root, name);
            if (!string.IsNullOrEmpty(v))
                return v;
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null)
                    continue;
                v = findValue(e, name);
                if (!string.IsNullOrEmpty(v))
                    return v;
            }
            return string.Empty;
        }

        /// <summary>
        /// Neodoslane spravy (doklady a polohy bez potvrdenia o dodatocnom odoslani), od najstarsej
        /// </summary>
        private List<UnsentMessage> getUnsent(UnsentMessagesFilter filter)
        {
            // First pass: collect the block ids acknowledged by ReLoginDocumentSuccess messages,
            // plus every candidate offline message. Building the set before filtering makes
            // matching independent of where the acknowledgement sits in the CHDU.
            HashSet<long> sent = new HashSet<long>();
            List<ChduMessage> offline = new List<ChduMessage>();
            foreach (ChduMessage msg in allMessages())
            {
                EMessageType t = msg.StartBlockIndex.MessageType;
                if (t == EMessageType.ReLoginDocumentSuccess)
                {
                    // An unreadable acknowledgement gives null and is ignored, so its original
                    // message still counts as unsent.
                    SendReceiptServiceMessage ack = ackOf(msg);
                    if (ack != null)
                        sent.Add(ack.BlockId);
                }
                else if (Array.IndexOf(receiptUnsentTypes, t) >= 0 || Array.IndexOf(locationUnsentTypes, t) >= 0)
                {
                    offline.Add(msg);
                }
            }
            List<UnsentMessage> list = new List<UnsentMessage>();
            foreach (ChduMessage msg in offline)
            {
                if (sent.Contains(msg.StartBlockID))
                    continue;
                // Messages whose stored request cannot be parsed are left out without an error. A
                // null filter accepts all; otherwise the filter is matched against the message's
                // createDate.
                DataMessage dm = DataMessage.GetDataMessage(msg.Request, null, null, null);
                if (dm != null && (filter == null || filter.Match(dm.createDateDT)))
                    list.Add(new UnsentMessage() { Message = msg, Data = dm });
            }
            return list;
        }

        private static SendReceiptServiceMessage ackOf(ChduMessage msg)
        {
            try
            {
                // Any deserialization failure, including an empty or foreign ServiceMessage,
                // yields null instead of an exception.
                return StringSerializer.Deserialize(msg.ServiceMessage, typeof(SendReceiptServiceMessage)) as SendReceiptServiceMessage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Id dokladu pridelene eKasa pri dodatocnom odoslani spravy v danom bloku
        /// </summary>
        private string lateReceiptId(long blockId)
        {
            foreach (ChduMessage msg in allMessages())
            {
                // Returns the ReceiptId of the first acknowledgement for the block, or empty if
                // the message was never resent successfully.
                if (msg.StartBlockIndex.MessageType != EMessageType.ReLoginDocumentSuccess)
                    continue;
                SendReceiptServiceMessage ack = ackOf(msg);
                if (ack != null && ack.BlockId == blockId)
                    return ack.ReceiptId;
            }
            return string.Empty;
        }

        public DataMessage[] GetUnsentMessages(UnsentMessagesFilter filter)
        {
            List<DataMessage> list = new List<DataMessage>();
            // Keeps getUnsent's order and drops the CHDU wrapper, exposing only the parsed data.
            foreach (UnsentMessage u in getUnsent(filter))
                list.Add(u.Data);
            return list.ToArray();
        }

        /// <summary>
        /// Odosle neodoslane spravy (PocetOdosl = 0: vsetky). Pri nedostupnej sluzbe skonci.
        /// </summary>
        public BramelinDrvSendResult[] SendUnsent(BramelinDrvSendUnsentRequest request)
        {
            List<BramelinDrvSendResult> results = new List<BramelinDrvSendResult>();
            // The request's timeout is used only when positive; otherwise the setting applies. A
            // null request or PocetOdosl of 0 means no limit. Example: PocetOdosl 3 with ten
            // pending gives at most three attempts.
            int timeout = request != null && request.FsServiceTimeout > 0 ? request.FsServiceTimeout : settings.FsServiceTimeout;
            int limit = request != null ? request.PocetOdosl : 0;
            List<UnsentMessage> unsent = getUnsent(new UnsentMessagesFilter());
            foreach (UnsentMessage u in unsent)
            {
                if (limit > 0 && results.Count >= limit)
                    break;
                BramelinDrvSendResult r = sendUnsentMessage(u, timeout);
                results.Add(r);
                // Stops when the CHDU is not connected or the service is unreachable. A rejected
                // message carries no such warning, so the loop moves on to the next one.
                if (r.ErrorCode == BramelinDrvErrorCodes.CHDU_NEPRIPOJENE || (r.ErrorCode != 0 && r.WarningCode == BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_NEDOSTUPNA))
                    break;
            }
            // All results share one remaining count, taken after the whole batch.
            int left = getUnsent(new UnsentMessagesFilter()).Count;
            foreach (BramelinDrvSendResult r in results)
                r.OfflineCount = left;
            return results.ToArray();
        }

        /// <summary>
        /// Odosle zabudnuty (neodoslany) doklad z CHDU
        /// </summary>
        public BramelinDrvSendResult SendForgottenMessage(ChduMessage message, string caller)
        {
            // The message is matched by StartBlockID among all unsent messages, with no date
            // filter. If it is not pending, SPRAVA_NEEXISTUJE is returned rather than thrown.
            foreach (UnsentMessage u in getUnsent(null))
            {
                if (u.Message.StartBlockID == message.StartBlockID)
                {
                    BramelinDrvSendResult r = sendUnsentMessage(u, settings.FsServiceTimeout);
                    r.OfflineCount = getUnsent(null).Count;
                    return r;
                }
            }
            BramelinDrvSendResult result = new BramelinDrvSendResult();
            setError(result, new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, "Správa v bloku " + message.StartBlockID + " nie je neodoslaný doklad."));
            return result;
        }

        private BramelinDrvSendResult sendUnsentMessage(UnsentMessage u, int timeout)
        {
            BramelinDrvSendResult result = new BramelinDrvSendResult();
            try
            {
                DataMessage dm = u.Data;
                // The count is one above the value stored in the request, so every resend carries
                // a higher number.
                dm.sendingCount = (dm.getSendingCount() + 1).ToString(CultureInfo.InvariantCulture);
                MessageCreator creator = new MessageCreator();
                creator.createXml(dm);
                result.ReceiptNumber = dm.receiptNumber;
                result.OKP = dm.okp;
                result.BlockId = (int)u.Message.StartBlockID;
                // These fields are filled before sending, so they are returned even when the send
                // fails.
                result.UniqueBlockIdentifier = u.Message.GetUniqueBlockIdentifier(chduDriver, false);

                ServiceAnswer answer = sendToService(creator.body, timeout);
                // Both failures throw CHYBA_SLUZBY and write nothing, so the message stays unsent.
                // Only the unreachable case sets the warning that makes SendUnsent stop.
                if (!answer.Delivered)
                {
                    if (!answer.Rejected)
                        result.WarningCode = BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_NEDOSTUPNA;
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBA_SLUZBY, (answer.Rejected ? "Služba eKasa správu odmietla: " : "Služba eKasa nie je dostupná: ") + answer.Error);
                }
                dm.SetResponse(answer.Response);
                // The acknowledgement records the original block id, which getUnsent uses to
                // exclude the message from then on and lateReceiptId uses to find the new
                // ReceiptId.
                SendReceiptServiceMessage ack = new SendReceiptServiceMessage()
                {
                    Type = (int)EServiceMessage.Informacia,
                    Message = "Dodatočne odoslaná správa z bloku " + u.Message.StartBlockID,
                    BlockId = u.Message.StartBlockID,
                    ReceiptId = dm.receiptId
                };
                ChduMessage msg = newMessage(EMessageType.ReLoginDocumentSuccess);
                msg.Request = creator.body;
                msg.Response = answer.Response;
                msg.ServiceMessage = StringSerializer.Serialize(ack);
                writeMessage(msg, stamp =>
                {
                    // The new block points back to the resent one and copies its receipt number,
                    // type, external id and amount.
                    stamp.FirstLoginMessageBlock = u.Message.StartBlockID;
                    if (u.Message.Stamp != null)
                    {
                        // priznak opakovaneho prihlasenia opisuje doklad, ktory prihlasuje
                        stamp.ReceiptNumber = u.Message.Stamp.ReceiptNumber;
                        stamp.ReceiptType = u.Message.Stamp.ReceiptType;
                        stamp.ExternalId = u.Message.Stamp.ExternalId;
                        stamp.Amount = u.Message.Stamp.Amount;
                    }
                    // The counter never drops below zero. When it reaches zero, the oldest-failure
                    // time and LastFailBlock are reset. Example: after two offline receipts, the
                    // first resend leaves 1 and the second clears the failure state.
                    if (stamp.FailCounts > 0)
                        stamp.FailCounts--;
                    if (stamp.FailCounts == 0)
                    {
                        stamp.OldestFailBlock = DateTime.MinValue;
                        stamp.LastFailBlock = -1;
                    }
                });
                result.ReceiptId = dm.receiptId;
                result.QRCode = dm.createQrCode();
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "SendUnsent", ex);
                setError(result, ex);
            }
            return result;
        }
    }
}
