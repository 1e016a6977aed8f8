/*
 * Prints receipts, receipt copies and free texts. It fills case-insensitive variable dictionaries
 * and named row lists, renders them with TemplateRenderer from the templates in the template
 * folder, and sends the result to the printer, returns HTML, or both, as the TlacVystup flags ask.
 * The printDefinitions and printer fields are shared by every path and are built together by
 * ReloadPrintDefinitions, which GetPrintSettings runs on first use; each path that reaches the
 * printer calls GetPrintSettings first, so printer is set. The copy methods locate a CHDU message
 * and report failures through printError inside their result, while the text methods let
 * exceptions reach the caller. The file also opens the cash drawer, writes the 48-hour exception
 * setting into the CHDU and rejects licence keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrv.Print;
using BramelinDrv.Print.PrintSettings;
using BramelinDrv.Tools;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

namespace BramelinDrv
{
    /// <summary>
    /// Tlac dokladov, kopii a textov podla sablon z priecinka sablon; vystup ako HTML a/alebo na tlaciaren
    /// (zastupna tlaciaren zapisuje do suboru).
    /// </summary>
    public partial class BramelinDrv
    {
        /// <summary>
        /// Template ids passed to output: DOKLAD for receipts and copies, TEXT for plain text,
        /// NEODOSLANE for the list of unsent messages.
        /// </summary>
        internal const string TemplateDoklad = "DOKLAD";
        internal const string TemplateText = "TEXT";
        internal const string TemplateNeodoslane = "NEODOSLANE";

        /// <summary>
        /// Loads lazily: the first call builds the definitions and the printer through
        /// ReloadPrintDefinitions, and later calls return the same object until
        /// ReloadPrintDefinitions runs again.
        /// </summary>
        public PrintDefinitions GetPrintSettings()
        {
            if (printDefinitions == null)
                ReloadPrintDefinitions(false, false);
            return printDefinitions;
        }

        /// <summary>
        /// Goes through GetPrintSettings, so asking for payments also loads the definitions on
        /// first use.
        /// </summary>
        public PaymentDefs GetPayments()
        {
            return GetPrintSettings().Payments;
        }

        public MailingDefs GetMailingDefinitions()
        {
            return GetPrintSettings().Mailing;
        }

        /// <summary>
        /// Znovu nacita nastavenia a sablony tlace z priecinka sablon
        /// </summary>
        public void ReloadPrintDefinitions(bool inicializovatSablony, bool prepocitatKontrolnySucet)
        {
            // Without settings the path is null, and PrintDefinitions is built with null.
            string path = settings != null ? settings.PrintTemplatesPath : null;
            printDefinitions = new PrintDefinitions(path);
            // The printer is rebuilt on each reload, so it follows the output path of the
            // definitions just loaded.
            printer = new PrinterStandIn(printDefinitions.PrinterOutputPath);
        }

        /// <summary>
        /// Overi pripravenost tlaciarne cez callback volajuceho
        /// </summary>
        private void checkPrinter(string printerName)
        {
            // No settings, or no CheckPrinterStatus callback, counts as a ready printer and the
            // check is skipped.
            if (settings == null || settings.CheckPrinterStatus == null)
                return;
            CheckPrinterStatusEventArgs args = new CheckPrinterStatusEventArgs(printerName);
            settings.CheckPrinterStatus(this, args);
            // The callback answers through args; a printer that is not ready aborts the print with
            // VSEOBECNA_CHYBA, carrying the callback's message.
            if (!args.IsReady)
                throw new BramelinDrvException(BramelinDrvErrorCodes.VSEOBECNA_CHYBA, "Tlačiareň nie je pripravená: " + args.Message);
        }

        /// <summary>
        /// Vystup sablony: Tlacit = na tlaciaren, HTML = vrati HTML; len Tlacit vrati vytlaceny text (tak ho citaju FM a spravca)
        /// </summary>
        private string output(string templateId, Dictionary<string, string> vars, Dictionary<string, List<Dictionary<string, string>>> lists, TlacVystup vystup, string printerName)
        {
            PrintDefinitions defs = GetPrintSettings();
            string printed = string.Empty;
            // Flags can be combined. With both Tlacit and HTML the text is printed first and the
            // HTML is returned; with only Tlacit the printed text is returned; with neither, an
            // empty string is returned.
            if ((vystup & TlacVystup.Tlacit) != 0)
            {
                // The readiness check runs before rendering, so a printer that is not ready leaves
                // nothing printed and no HTML produced.
                checkPrinter(printerName);
                // The template fetched with false is rendered with html false for the printer.
                printed = TemplateRenderer.Render(defs.GetTemplate(templateId, false), vars, lists, false);
                printer.Print(printerName, printed);
            }
            if ((vystup & TlacVystup.HTML) != 0)
            {
                string template = defs.GetTemplate(templateId, true);
                // A template fetched with true whose first non-blank character is '<' is rendered
                // in HTML mode; otherwise it is rendered as plain text and then converted by
                // TextToHtml.
                if (template.TrimStart().StartsWith("<", StringComparison.Ordinal))
                    return TemplateRenderer.Render(template, vars, lists, true);
                return TemplateRenderer.TextToHtml(TemplateRenderer.Render(template, vars, lists, false));
            }
            return printed;
        }

        private static Dictionary<string, string> newVars()
        {
            // Keys compare ordinally ignoring case, so "suma" and "SUMA" set the same variable;
            // every row dictionary uses the same rule.
            return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        private static void addParams(Dictionary<string, string> vars, PrintParams pars)
        {
            // Null params add nothing. Values are written with the indexer, so a parameter
            // overwrites a variable of the same name set earlier, which is why callers add params
            // last.
            if (pars == null)
                return;
            foreach (KeyValuePair<string, string> kv in pars.Items)
                vars[kv.Key] = kv.Value;
        }

        /// <summary>
        /// Premenne z elementu PrintParams poziadavky (atributy)
        /// </summary>
        private static void addPrintParams(Dictionary<string, string> vars, XmlElement element)
        {
            if (element == null)
                return;
            // Each attribute becomes a variable, and XmlConvert.DecodeName turns escaped names
            // back: for example, attribute A_x0020_B gives variable "A B".
            foreach (XmlAttribute a in element.Attributes)
                vars[XmlConvert.DecodeName(a.LocalName)] = a.Value;
        }

        private static void addIdentity(Dictionary<string, string> vars, IdentityData id)
        {
            // Without identity data, none of the identity variables is set.
            if (id == null)
                return;
            vars["OBCHODNE_MENO"] = id.getCorporateBodyFullName();
            vars["ADRESA"] = address(id.getStreetName(), id.getPropertyRegistrationNumber(), id.getBuildingNumber(), id.getPostalCode(), id.getMunicipality());
            vars["DIC"] = id.getDic();
            vars["IC_DPH"] = id.getIcDph();
            vars["ICO"] = id.getIco();
            vars["KOD_POKLADNICE"] = id.getCashRegisterCode();
            vars["PREVADZKA"] = id.getOrganizationUnitName();
            vars["ADRESA_PREVADZKY"] = address(id.getOrganizationUnitStreetName(), id.getOrganizationUnitPropertyRegistrationNumber(), id.getOrganizationUnitBuildingNumber(), id.getOrganizationUnitPostalCode(), id.getOrganizationUnitMunicipality());
        }

        private static string address(string street, string propertyNumber, string buildingNumber, string postalCode, string municipality)
        {
            // The house number is property/building when both exist, otherwise whichever one is
            // present. Example: street "Main", property "12", building "3", postal code "01001",
            // town "Town" gives "Main 12/3, 01001 Town"; with no property number it gives "Main 3,
            // 01001 Town".
            string number = string.IsNullOrEmpty(propertyNumber) ? buildingNumber : (string.IsNullOrEmpty(buildingNumber) ? propertyNumber : propertyNumber + "/" + buildingNumber);
            return (street + " " + number).Trim() + ", " + (postalCode + " " + municipality).Trim();
        }

        private static string receiptTypeName(string code)
        {
            // Known receipt type codes get a printable name; any other code, including null, is
            // returned unchanged.
            switch (code)
            {
                case "PD": return "Pokladničný doklad";
                case "UF": return "Úhrada faktúry";
                case "ND": return "Neplatný doklad";
                case "VK": return "Vklad";
                case "VY": return "Výber";
                default: return code;
            }
        }

        /// <summary>
        /// Premenne sablony dokladu
        /// </summary>
        private Dictionary<string, string> receiptVariables(DataMessage dm, IdentityData id, bool kopia)
        {
            // Builds the DOKLAD variables from a parsed message; dates use dd.MM.yyyy HH:mm:ss in
            // the invariant culture.
            Dictionary<string, string> vars = newVars();
            addIdentity(vars, id);
            vars["TYP_DOKLADU"] = receiptTypeName(dm.receiptType);
            vars["CISLO_DOKLADU"] = dm.receiptNumber;
            vars["DATUM"] = dm.createDateDT.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            vars["SUMA"] = dm.amount;
            vars["ZAKLAD_ZAKLADNA"] = dm.taxBaseBasic;
            vars["DPH_ZAKLADNA"] = dm.basicVatAmount;
            // Rates are formatted with at most two decimals and no trailing zeros: 20 gives "20",
            // and 10.5 gives "10.5".
            vars["SADZBA_ZAKLADNA"] = dm.vatRateBasic.ToString("0.##", CultureInfo.InvariantCulture);
            vars["ZAKLAD_ZNIZENA"] = dm.taxBaseReduced;
            vars["DPH_ZNIZENA"] = dm.reducedVatAmount;
            vars["SADZBA_ZNIZENA"] = dm.vatRateReduced.ToString("0.##", CultureInfo.InvariantCulture);
            vars["OSLOBODENE"] = dm.taxFreeAmount;
            vars["PARAGON"] = dm.paragonNumber;
            vars["FAKTURA"] = dm.invoiceNumber;
            vars["EXTERNE_CISLO"] = dm.externalId;
            vars["OKP"] = dm.okp;
            vars["ID_DOKLADU"] = dm.receiptId;
            vars["QR"] = dm.createQrCode();
            // A receipt without a receipt id is marked as not sent (offline); with an id, STAV is
            // empty.
            vars["STAV"] = string.IsNullOrEmpty(dm.receiptId) ? "NEODOSLANÝ DOKLAD (OFFLINE)" : string.Empty;
            // KOPIA is filled only for copies; PrintTextSpecial and ReplaceVariables pass false.
            vars["KOPIA"] = kopia ? "KÓPIA" : string.Empty;
            return vars;
        }

        private static Dictionary<string, List<Dictionary<string, string>>> receiptLists(DataMessage dm)
        {
            // One row per receipt item, in item order, exposed to the template as the list
            // POLOZKY.
            List<Dictionary<string, string>> items = new List<Dictionary<string, string>>();
            foreach (ReceiptItem item in dm.items)
            {
                Dictionary<string, string> row = newVars();
                row["NAZOV"] = item.name;
                row["MNOZSTVO"] = item.quantity;
                row["CENA"] = item.price;
                row["SADZBA"] = item.vatRate;
                items.Add(row);
            }
            Dictionary<string, List<Dictionary<string, string>>> lists = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
            lists["POLOZKY"] = items;
            return lists;
        }

        #region Kopie dokladov

        /// <summary>
        /// Kopia dokladu podla jednoznacneho identifikatora bloku (seriove cislo CHDU + cislo bloku na konci)
        /// </summary>
        public BramelinDrvPrintResult PrintCopy(string uniqueBlockIdentifier, TlacVystup vystup, string printerName)
        {
            // Only the trailing run of digits is used as the block number, so "ABC0012345" gives
            // block 12345. A null identifier is matched as empty and, like any identifier not
            // ending in a digit, yields an error result.
            Match m = Regex.Match(uniqueBlockIdentifier ?? string.Empty, @"(\d+)$");
            if (!m.Success)
                return printError(new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Neplatný identifikátor bloku CHDU: " + uniqueBlockIdentifier));
            return PrintCopy(long.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), vystup, printerName);
        }

        public BramelinDrvPrintResult PrintCopy(long blockId, BramelinDrvPrintOptions options, string printerName)
        {
            // Without options, the copy is printed (Tlacit).
            return PrintCopy(blockId, options != null ? options.Vystup : TlacVystup.Tlacit, printerName);
        }

        /// <summary>
        /// Kopia dokladu zapisaneho v CHDU v danom bloku
        /// </summary>
        public BramelinDrvPrintResult PrintCopy(long blockId, TlacVystup vystup, string printerName)
        {
            try
            {
                // Negative block numbers are rejected as a missing receipt before the CHDU is
                // read; the catch turns this, and any read error, into an error result.
                if (blockId < 0)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, "Doklad neexistuje.");
                return printCopy(GetMessage(blockId), vystup, printerName);
            }
            catch (Exception ex)
            {
                return printError(ex);
            }
        }

        /// <summary>
        /// Kopia dokladu s danym poradovym cislom v mesiaci
        /// </summary>
        public BramelinDrvPrintResult PrintCopy(int cisloDokladu, int rok, int mesiac, TlacVystup vystup, string printerName)
        {
            try
            {
                ChduMessage found = null;
                foreach (ChduMessage msg in allMessages())
                {
                    if (Array.IndexOf(receiptTypes, msg.StartBlockIndex.MessageType) < 0)
                        continue;
                    DataMessage dm = DataMessage.GetDataMessage(msg.Request, null, null, null);
                    // The receipt number is parsed as a decimal and cast to int, which drops any
                    // fraction; year and month come from the creation date.
                    if (dm != null && (int)MessageUtils.getDecimalFromString(dm.receiptNumber) == cisloDokladu && dm.createDateDT.Year == rok && dm.createDateDT.Month == mesiac)
                        found = msg;
                }
                if (found == null)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, string.Format("Doklad číslo {0} z {1}/{2} neexistuje.", cisloDokladu, mesiac, rok));
                return printCopy(found, vystup, printerName);
            }
            catch (Exception ex)
            {
                return printError(ex);
            }
        }

        /// <summary>
        /// Kopia posledneho dokladu s danym externym cislom
        /// </summary>
        public BramelinDrvPrintResult PrintCopyExternalId(string externalId, TlacVystup vystup, string printerName)
        {
            try
            {
                ChduMessage found = null;
                // Scans all messages and skips those whose start block type is not a receipt type.
                // found is overwritten on every match, so the last matching message in scan order
                // is printed.
                foreach (ChduMessage msg in allMessages())
                {
                    if (Array.IndexOf(receiptTypes, msg.StartBlockIndex.MessageType) < 0)
                        continue;
                    DataMessage dm = DataMessage.GetDataMessage(msg.Request, null, null, null);
                    // Exact, case-sensitive string comparison; a null externalId matches receipts
                    // whose external id is null.
                    if (dm != null && dm.externalId == externalId)
                        found = msg;
                }
                if (found == null)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, "Doklad s externým číslom " + externalId + " neexistuje.");
                return printCopy(found, vystup, printerName);
            }
            catch (Exception ex)
            {
                return printError(ex);
            }
        }

        private BramelinDrvPrintResult printCopy(ChduMessage msg, TlacVystup vystup, string printerName)
        {
            // Rejects messages that are not receipts, for example a block number that holds
            // another message type.
            if (Array.IndexOf(receiptTypes, msg.StartBlockIndex.MessageType) < 0)
                throw new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, "Správa v bloku " + msg.StartBlockID + " nie je doklad.");
            // The copy uses the request, the response and the print message of the stored CHDU
            // message.
            DataMessage dm = new DataMessage(msg.Request, msg.Response, msg.PrintMessage, null);
            // A receipt stored without a receipt id gets one from lateReceiptId for its start
            // block before the variables are built, so STAV shows offline only if that also gives
            // no id.
            if (string.IsNullOrEmpty(dm.receiptId))
                dm.receiptId = lateReceiptId(msg.StartBlockID);
            BramelinDrvPrintResult result = new BramelinDrvPrintResult();
            // Copies use the DOKLAD template with KOPIA set. Identity failures here are not
            // softened by identityOrNull and end in the caller's error result.
            result.HTML = output(TemplateDoklad, receiptVariables(dm, GetIdentityData(true), true), receiptLists(dm), vystup, printerName);
            return result;
        }

        private static BramelinDrvPrintResult printError(Exception ex)
        {
            // Traces the error and stores it in a new result, so the copy methods report failures
            // through the result instead of throwing.
            trace(TraceEventType.Error, "Print", ex);
            BramelinDrvPrintResult result = new BramelinDrvPrintResult();
            result.SetError(ex);
            return result;
        }

        #endregion

        #region Texty

        /// <summary>
        /// Vytlaci text na tlaciarni; nahraditRiadiaceZnaky: riadiace znaky (okrem konca riadku) nahradi medzerou
        /// </summary>
        public void PrintPlainText(string text, bool nahraditRiadiaceZnaky, string printerName)
        {
            // Null is printed as empty text.
            text = text ?? string.Empty;
            if (nahraditRiadiaceZnaky)
                text = Regex.Replace(text, @"[\x00-\x09\x0B\x0C\x0E-\x1F]", " ");
            // Called for its side effect: on first use it builds printer, which the Print call
            // below needs.
            GetPrintSettings();
            checkPrinter(printerName);
            printer.Print(printerName, text);
        }

        /// <summary>
        /// Tlac podla sablony: parametre tlace (XML s SablonaId), nefiskalna tlac dokladu (XML PD do sablony
        /// DOKLAD) alebo obycajny text (do sablony TEXT s hlavickou pokladnice)
        /// </summary>
        public string PrintPlainTextTemplated(string text, TlacVystup vystup, string printerName)
        {
            XmlElement root = null;
            // Text is tried as XML only when it starts with '<' after leading white space; a parse
            // error leaves root null, and the text is then printed as plain text.
            if (!string.IsNullOrEmpty(text) && text.TrimStart().StartsWith("<", StringComparison.Ordinal))
            {
                try
                {
                    root = MessageUtils.LoadXml(text).DocumentElement;
                }
                catch (XmlException)
                {
                }
            }
            // Print parameters with a SablonaId attribute go to PrintTextTemplated, which parses
            // the same text again.
            if (root != null && root.HasAttribute("SablonaId"))
                return PrintTextTemplated(text, vystup, EMessageType.PrintText, printerName);

            Dictionary<string, string> vars = newVars();
            addIdentity(vars, identityOrNull());
            vars["DATUM"] = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // A PD root is printed as a non-fiscal receipt with the DOKLAD template. GetAttribute
            // gives an empty string for a missing attribute, so absent values print as empty.
            if (root != null && root.LocalName == "PD")
            {
                // doklad sa len vytlaci, do eKasa ani do CHDU sa nezapisuje
                string type = root.GetAttribute("Type");
                try
                {
                    // An unknown type code makes receiptTypeCode throw; the catch keeps the raw
                    // Type attribute as the name.
                    type = receiptTypeName(receiptTypeCode(type));
                }
                catch (BramelinDrvException)
                {
                }
                vars["TYP_DOKLADU"] = type;
                vars["SUMA"] = root.GetAttribute("TotalAmount");
                vars["EXTERNE_CISLO"] = root.GetAttribute("ExtId");
                vars["ZAKLAD_ZAKLADNA"] = root.GetAttribute("TaxBaseBasic");
                vars["DPH_ZAKLADNA"] = root.GetAttribute("BasicVatAmount");
                vars["ZAKLAD_ZNIZENA"] = root.GetAttribute("TaxBaseReduced");
                vars["DPH_ZNIZENA"] = root.GetAttribute("ReducedVatAmount");
                vars["OSLOBODENE"] = root.GetAttribute("TaxFreeAmount");
                vars["STAV"] = "NEFIŠKÁLNY DOKLAD";
                // Attributes of a PrintParams child are added after the receipt fields and
                // overwrite variables with the same name.
                addPrintParams(vars, MessageUtils.FindElement(root, "PrintParams"));
                List<Dictionary<string, string>> items = new List<Dictionary<string, string>>();
                XmlElement polozky = MessageUtils.FindElement(root, "Polozky");
                if (polozky != null)
                {
                    // Only element children of Polozky become rows; text and comment nodes are
                    // skipped.
                    foreach (XmlNode node in polozky.ChildNodes)
                    {
                        XmlElement p = node as XmlElement;
                        if (p == null)
                            continue;
                        Dictionary<string, string> row = newVars();
                        row["NAZOV"] = p.GetAttribute("Nazov");
                        row["MNOZSTVO"] = p.GetAttribute("Pocet");
                        row["CENA"] = p.GetAttribute("Cena");
                        row["SADZBA"] = p.GetAttribute("SadzbaDPH");
                        items.Add(row);
                    }
                }
                Dictionary<string, List<Dictionary<string, string>>> lists = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
                lists["POLOZKY"] = items;
                return output(TemplateDoklad, vars, lists, vystup, printerName);
            }
            // Any other text, including XML without SablonaId and without a PD root, fills the
            // TEXT variable of the TEXT template.
            vars["TEXT"] = text ?? string.Empty;
            return output(TemplateText, vars, null, vystup, printerName);
        }

        /// <summary>
        /// Sablona podla parametrov tlace (XML s atributom SablonaId a premennymi)
        /// </summary>
        public string PrintTextTemplated(string parametersXml, TlacVystup vystup, EMessageType messageType, string printerName)
        {
            XmlElement root;
            // Parse errors of any kind become CHYBNE_DATA with the parser's message.
            try
            {
                root = MessageUtils.LoadXml(parametersXml).DocumentElement;
            }
            catch (Exception ex)
            {
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Parametre tlače nie sú platné XML: " + ex.Message);
            }
            string templateId = MessageUtils.GetValue(root, "SablonaId");
            // A missing or empty SablonaId becomes SABLONA_NEEXISTUJE before any variables are
            // built.
            if (string.IsNullOrEmpty(templateId))
                throw new BramelinDrvException(BramelinDrvErrorCodes.SABLONA_NEEXISTUJE, "Parametre tlače neobsahujú SablonaId.");
            Dictionary<string, string> vars = newVars();
            addIdentity(vars, identityOrNull());
            vars["DATUM"] = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // Every root attribute, SablonaId included, becomes a variable, and these overwrite
            // DATUM and identity values of the same name.
            addPrintParams(vars, root);
            return output(templateId, vars, null, vystup, printerName);
        }

        /// <summary>
        /// Sablona s parametrami, udajmi spravy a zoznamom dokladov (blok {#DOKLADY}...{/DOKLADY})
        /// </summary>
        public string PrintTextSpecial(string templateId, PrintParams pars, DataMessage data, IdentityData identity, BramelinDokladInfo[] doklady, TlacVystup vystup, EMessageType messageType, string printerName)
        {
            // With message data, the receipt variables (KOPIA empty) are the base; without it,
            // only identity is added. A given identity is used as is; otherwise identityOrNull
            // supplies one or none.
            Dictionary<string, string> vars = data != null ? receiptVariables(data, identity ?? identityOrNull(), false) : newVars();
            if (data == null)
                addIdentity(vars, identity ?? identityOrNull());
            vars["DATUM_TLACE"] = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // Params are added after the date and receipt values, so a parameter of the same name
            // overrides them.
            addParams(vars, pars);
            Dictionary<string, List<Dictionary<string, string>>> lists = data != null ? receiptLists(data) : new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (doklady != null)
            {
                foreach (BramelinDokladInfo d in doklady)
                {
                    Dictionary<string, string> row = newVars();
                    row["DATUM_VYSTAVENIA"] = d.DatumVystavenia.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    row["DATUM_PRIHLASENIA"] = d.DatumPrihlasenia.HasValue ? d.DatumPrihlasenia.Value.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture) : string.Empty;
                    row["EXTERNE_CISLO"] = d.ExterneCislo;
                    // The value is formatted with two decimals in the invariant culture: 12.5
                    // gives "12.50".
                    row["HODNOTA"] = d.HodnotaDokladu.ToString("0.00", CultureInfo.InvariantCulture);
                    row["TYP_DOKLADU"] = d.TypDokladu;
                    row["CISLO_DOKLADU"] = d.PoradoveCislo.ToString(CultureInfo.InvariantCulture);
                    row["BLOK"] = d.IdentifikatorBlokuChdu;
                    rows.Add(row);
                }
            }
            // DOKLADY is always set, and is empty when doklady is null; it sits beside POLOZKY
            // when message data is present.
            lists["DOKLADY"] = rows;
            return output(templateId, vars, lists, vystup, printerName);
        }

        /// <summary>
        /// Vytlaci zoznam neodoslanych sprav (sablona NEODOSLANE)
        /// </summary>
        public void PrintUnsent(string printerName, UnsentMessagesFilter filter)
        {
            // Identity comes through identityOrNull, so missing identity data does not stop the
            // list.
            Dictionary<string, string> vars = newVars();
            addIdentity(vars, identityOrNull());
            // POCET is the number of messages getUnsent returns for the filter.
            List<UnsentMessage> unsent = getUnsent(filter);
            vars["POCET"] = unsent.Count.ToString(CultureInfo.InvariantCulture);
            vars["DATUM"] = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            foreach (UnsentMessage u in unsent)
            {
                Dictionary<string, string> row = newVars();
                row["BLOK"] = u.Message.StartBlockID.ToString(CultureInfo.InvariantCulture);
                row["DATUM_VYSTAVENIA"] = u.Data.createDateDT.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                // Location report messages are shown as "Poloha" instead of a receipt type.
                row["TYP_DOKLADU"] = u.Data.SpravaHlaseniaPolohy ? "Poloha" : receiptTypeName(u.Data.receiptType);
                row["CISLO_DOKLADU"] = u.Data.receiptNumber;
                row["SUMA"] = u.Data.amount;
                row["OKP"] = u.Data.okp;
                rows.Add(row);
            }
            Dictionary<string, List<Dictionary<string, string>>> lists = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
            lists["SPRAVY"] = rows;
            // Always printed; the rendered text is not returned.
            output(TemplateNeodoslane, vars, lists, TlacVystup.Tlacit, printerName);
        }

        /// <summary>
        /// Doplni premenne {NAZOV} v texte z parametrov a udajov spravy
        /// </summary>
        public string ReplaceVariables(string text, string templateId, PrintParams pars, DataMessage data)
        {
            // Null or empty text is returned unchanged, without loading identity data.
            if (string.IsNullOrEmpty(text))
                return text;
            Dictionary<string, string> vars = data != null ? receiptVariables(data, identityOrNull(), false) : newVars();
            if (data == null)
                addIdentity(vars, identityOrNull());
            addParams(vars, pars);
            // Renders the text itself as a template, as plain text and without lists.
            return TemplateRenderer.Render(text, vars, null, false);
        }

        private IdentityData identityOrNull()
        {
            // Any failure of GetIdentityData gives null, so the text paths still print, only
            // without identity variables.
            try
            {
                return GetIdentityData(true);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Zasuvka, vynimka 48 h, licencia

        /// <summary>
        /// Otvori pokladnicnu zasuvku (zariadenie: zastupna tlaciaren)
        /// </summary>
        public BramelinDrvResult OpenCashDrawer(ECashDrawerMode mode)
        {
            try
            {
                // Makes sure printer exists before the drawer is opened; errors come back inside
                // the result.
                GetPrintSettings();
                printer.OpenCashDrawer(null, mode);
                return new BramelinDrvResult();
            }
            catch (Exception ex)
            {
                return new BramelinDrvResult(ex);
            }
        }

        /// <summary>
        /// Zapise do CHDU nastavenie vynimky z odosielania offline dokladov do 48 hodin
        /// </summary>
        public ChduResultWriteBlock NastavVynimku48(Vynimka48Message message)
        {
            // The request holds the serialized message, and the callback passed to writeMessage
            // sets the Vynimka48 stamp to 1 when Vynimka is true and to 0 otherwise.
            ChduMessage msg = newMessage(EMessageType.Vynimka48);
            msg.Request = StringSerializer.Serialize(message);
            return writeMessage(msg, stamp => stamp.Vynimka48 = message.Vynimka ? 1 : 0);
        }

        /// <summary>
        /// Aktivacia licencie licencnym klucom. Kluc musi byt podpisany vydavatelom licencie; jeho
        /// overovaci kluc v kniznici nie je, preto sa licencia neaktivuje.
        /// </summary>
        public ChduResultWriteBlock AktivaciaLicencie(string licencnyKluc)
        {
            // driver() is called before the key is checked. The method never returns normally: an
            // empty key throws the empty-key error, and any other key throws the verification
            // error.
            driver();
            if (string.IsNullOrEmpty(licencnyKluc))
                throw new BramelinDrvException(BramelinDrvErrorCodes.LICENCIA, "Licenčný kľúč je prázdny.");
            throw new BramelinDrvException(BramelinDrvErrorCodes.LICENCIA, "Licenčný kľúč sa nepodarilo overiť.");
        }

        #endregion
    }
}
