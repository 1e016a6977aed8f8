/*
 * Loads print settings and templates from one templates folder. The constructor sets defaults and
 * then reads nastavenia.xml once, so the properties hold file values where present and defaults
 * otherwise; nothing is reread later. GetTemplate reads template files from the same folder on
 * each call.
 */
using System;
using System.IO;
using System.Xml;
using BramelinDrv.Print.PrintSettings;
using BramelinDrv.WebClient;

namespace BramelinDrv.Print
{
    /// <summary>
    /// Nastavenia tlace a sablony z priecinka sablon: subor nastavenia.xml (platidla, maily,
    /// presnost mnozstva, adresa sluzby eKasa) a sablony &lt;ID&gt;.html / &lt;ID&gt;.txt.
    /// </summary>
    public class PrintDefinitions
    {
        /// <summary>
        /// Nazov suboru nastaveni v priecinku sablon
        /// </summary>
        public const string SettingsFileName = "nastavenia.xml";

        private readonly string path;

        internal PrintDefinitions(string templatesPath)
        {
            // A null folder becomes empty, and Path.Combine then gives bare file names, resolved
            // against the current directory.
            path = templatesPath ?? string.Empty;
            QuantityPrecision = 3;
            Payments = new PaymentDefs();
            Mailing = new MailingDefs();
            FsServiceUrl = string.Empty;
            // Load runs last so that values found in the file overwrite the defaults set above.
            Load();
        }

        /// <summary>
        /// Pocet desatinnych miest mnozstva
        /// </summary>
        public int QuantityPrecision { get; private set; }

        public PaymentDefs Payments { get; private set; }

        public MailingDefs Mailing { get; private set; }

        /// <summary>
        /// Adresa sluzby eKasa z nastaveni (prazdna = sluzba sa nevola, doklady ostanu offline)
        /// </summary>
        public string FsServiceUrl { get; private set; }

        /// <summary>
        /// Priecinok, do ktoreho zapisuje zastupna tlaciaren (prazdny = docasny priecinok)
        /// </summary>
        public string PrinterOutputPath { get; private set; }

        private void Load()
        {
            string file = Path.Combine(path, SettingsFileName);
            // Without a settings file every default stays; PrinterOutputPath gets no default here
            // and stays null.
            if (!File.Exists(file))
                return;

            XmlElement root = MessageUtils.LoadXml(File.ReadAllText(file)).DocumentElement;
            // The parsed value is truncated by the int cast, so 2.7 gives 2; a result of 0 or less
            // keeps the default of 3.
            int precision = (int)MessageUtils.getDecimalFromString(MessageUtils.GetValue(root, "QuantityPrecision"));
            if (precision > 0)
                QuantityPrecision = precision;
            FsServiceUrl = MessageUtils.GetValue(root, "FsServiceUrl");
            PrinterOutputPath = MessageUtils.GetValue(root, "PrinterOutputPath");

            XmlElement platidla = MessageUtils.FindElement(root, "Platidla");
            if (platidla != null)
            {
                foreach (XmlNode node in platidla.ChildNodes)
                {
                    // Whitespace, comment and other non-element children are skipped; every
                    // element child becomes one entry, whatever its name.
                    XmlElement e = node as XmlElement;
                    if (e == null)
                        continue;
                    // ChangeMoney is true only for the text true in any letter case; any other
                    // value, or none, gives false.
                    Payments.Add(new PaymentDef()
                    {
                        Index = (int)MessageUtils.getDecimalFromString(MessageUtils.GetValue(e, "Index")),
                        Payment = MessageUtils.GetValue(e, "Nazov"),
                        Currency = MessageUtils.GetValue(e, "Mena"),
                        DecimalPlaces = (int)MessageUtils.getDecimalFromString(MessageUtils.GetValue(e, "DesatinneMiesta")),
                        ChangeMoney = string.Equals(MessageUtils.GetValue(e, "VydavaSa"), "true", StringComparison.OrdinalIgnoreCase)
                    });
                }
            }

            XmlElement maily = MessageUtils.FindElement(root, "Maily");
            if (maily != null)
            {
                foreach (XmlNode node in maily.ChildNodes)
                {
                    XmlElement e = node as XmlElement;
                    if (e == null)
                        continue;
                    Mailing.Add(new MailDef()
                    {
                        Document = MessageUtils.GetValue(e, "Dokument"),
                        MailTo = MessageUtils.GetValue(e, "MailTo"),
                        Subject = MessageUtils.GetValue(e, "Predmet")
                    });
                }
            }
        }

        /// <summary>
        /// Text sablony; html = true hlada &lt;ID&gt;.html, inak &lt;ID&gt;.txt (a potom druhy z nich)
        /// </summary>
        internal string GetTemplate(string templateId, bool html)
        {
            // The requested format is tried first and the other one second, so GetTemplate(X,
            // true) reads X.html, or X.txt if there is no X.html.
            string first = Path.Combine(path, templateId + (html ? ".html" : ".txt"));
            string second = Path.Combine(path, templateId + (html ? ".txt" : ".html"));
            if (File.Exists(first))
                return File.ReadAllText(first);
            if (File.Exists(second))
                return File.ReadAllText(second);
            // Reached only when neither file exists; the exception carries the SABLONA_NEEXISTUJE
            // code and the template id.
            throw new BramelinDrvException(BramelinDrvErrorCodes.SABLONA_NEEXISTUJE, "Tlačová šablóna neexistuje: " + templateId);
        }
    }
}
