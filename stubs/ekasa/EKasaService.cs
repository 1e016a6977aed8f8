// Zastupna sluzba eKasa (stand-in): server financnej spravy, ktory prijima doklady a polohy
// pokladnic, tu nie je. Tato sluzba pocuva po HTTP na 127.0.0.1 (adresa z nastaveni driveru,
// sablony/nastavenia.xml FsServiceUrl), prijme spravu RegisterReceiptRequest / RegisterLocationRequest,
// skontroluje ju (povinne udaje, typ dokladu, sumy, datum, OKP = SHA1 z PKP) a odpovie
// id dokladu odvodenym zo spravy (UUID a OKP). Tu istu spravu (rovnake UUID) potvrdi tym istym id.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace EKasaStub
{
    public class EKasaService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> registered = new Dictionary<string, string>();
        private Thread thread;

        /// <param name="url">Prefix, napr. http://127.0.0.1:8765/ekasa/ (iba 127.0.0.0/8)</param>
        public EKasaService(string url)
        {
            Uri uri = new Uri(url);
            if (!uri.IsLoopback || !uri.Host.StartsWith("127.", StringComparison.Ordinal))
                throw new ArgumentException("Zastupna sluzba eKasa pocuva iba na 127.0.0.0/8: " + url);
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        /// <summary>
        /// Pocet prijatych (zaevidovanych) sprav
        /// </summary>
        public int RegisteredCount
        {
            get { lock (registered) return registered.Count; }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "EKasaStub" };
            thread.Start();
        }

        public void Stop()
        {
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception)
                {
                    try { ctx.Response.Abort(); } catch (Exception) { }
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string body;
            using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                body = r.ReadToEnd();
            int status = 200;
            string answer;
            try
            {
                if (ctx.Request.HttpMethod != "POST")
                    throw new InvalidDataException("Očakáva sa POST.");
                answer = Register(body);
            }
            catch (InvalidDataException ex)
            {
                status = 400;
                answer = Error(ex.Message);
            }
            catch (XmlException ex)
            {
                status = 400;
                answer = Error("Správa nie je platné XML: " + ex.Message);
            }
            byte[] data = Encoding.UTF8.GetBytes(answer);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/xml; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        private static string Error(string message)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("RegisterReceiptResponse");
                w.WriteStartElement("Error");
                w.WriteAttributeString("Code", "-1");
                w.WriteAttributeString("Message", message);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Skontroluje spravu a vrati odpoved s id dokladu
        /// </summary>
        public string Register(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(body);
            XmlElement root = doc.DocumentElement;
            bool location = root.LocalName == "RegisterLocationRequest";
            if (!location && root.LocalName != "RegisterReceiptRequest")
                throw new InvalidDataException("Neznáma správa: " + root.LocalName);

            XmlElement header = Child(root, "Header");
            string uuid = Attr(header, "Uuid");
            Guid g;
            if (!Guid.TryParse(uuid, out g))
                throw new InvalidDataException("Chýba alebo je chybné UUID správy.");

            XmlElement data = Child(root, location ? "LocationData" : "ReceiptData");
            if (data == null)
                throw new InvalidDataException("Správa neobsahuje údaje.");
            if (!Regex.IsMatch(Attr(data, "dic"), @"^\d{10}$"))
                throw new InvalidDataException("Chybné DIČ.");
            if (string.IsNullOrEmpty(Attr(data, "cashRegisterCode")))
                throw new InvalidDataException("Chýba kód pokladnice.");
            DateTime created;
            if (!DateTime.TryParseExact(Attr(data, "createDate"), "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out created))
                throw new InvalidDataException("Chybný dátum vytvorenia.");

            if (!location)
            {
                string type = Attr(data, "receiptType");
                if (Array.IndexOf(new string[] { "PD", "UF", "ND", "VK", "VY" }, type) < 0)
                    throw new InvalidDataException("Neznámy typ dokladu: " + type);
                int number;
                if (!int.TryParse(Attr(data, "receiptNumber"), NumberStyles.None, CultureInfo.InvariantCulture, out number) || number <= 0)
                    throw new InvalidDataException("Chybné poradové číslo dokladu.");
                decimal amount;
                if (!decimal.TryParse(Attr(data, "amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                    throw new InvalidDataException("Chybná suma dokladu.");
                decimal parts = Dec(data, "taxBaseBasic") + Dec(data, "basicVatAmount") + Dec(data, "taxBaseReduced") + Dec(data, "reducedVatAmount") + Dec(data, "taxFreeAmount");
                if (parts != 0 && Math.Abs(parts - amount) > 0.05M && type == "PD")
                    throw new InvalidDataException("Súčet základov, DPH a oslobodených súm nezodpovedá sume dokladu.");
            }

            XmlElement validation = Child(root, "ValidationCode");
            string pkp = Text(validation, "PKP");
            string okp = Text(validation, "OKP");
            byte[] pkpBytes;
            try
            {
                pkpBytes = Convert.FromBase64String(pkp);
            }
            catch (FormatException)
            {
                throw new InvalidDataException("Chybný podpisový kód PKP.");
            }
            if (pkpBytes.Length == 0 || okp != Okp(pkpBytes))
                throw new InvalidDataException("Overovací kód OKP nezodpovedá PKP.");

            string id;
            lock (registered)
            {
                if (!registered.TryGetValue(uuid, out id))
                {
                    id = (location ? "L-" : "O-") + Hex(Encoding.UTF8.GetBytes(uuid + "|" + okp)).Substring(0, 32).ToUpperInvariant();
                    registered[uuid] = id;
                }
            }

            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement(location ? "RegisterLocationResponse" : "RegisterReceiptResponse");
                w.WriteStartElement("Header");
                w.WriteAttributeString("Uuid", uuid);
                w.WriteAttributeString("ProcessDate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                w.WriteEndElement();
                w.WriteStartElement("Data");
                w.WriteAttributeString("Id", id);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static string Okp(byte[] pkp)
        {
            string hex = Hex(pkp);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 5; i++)
            {
                if (i > 0)
                    sb.Append('-');
                sb.Append(hex.Substring(i * 8, 8));
            }
            return sb.ToString();
        }

        private static string Hex(byte[] data)
        {
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", string.Empty).ToLowerInvariant();
        }

        private static decimal Dec(XmlElement e, string name)
        {
            decimal d;
            return decimal.TryParse(Attr(e, name), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0M;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            if (parent == null)
                return null;
            foreach (XmlNode n in parent.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e != null && e.LocalName == name)
                    return e;
            }
            return null;
        }

        private static string Attr(XmlElement e, string name)
        {
            return e != null && e.HasAttribute(name) ? e.GetAttribute(name) : string.Empty;
        }

        private static string Text(XmlElement e, string name)
        {
            XmlElement c = Child(e, name);
            return c != null ? c.InnerText.Trim() : string.Empty;
        }
    }

    public static class Program
    {
        /// <summary>
        /// EKasaStub.exe [url | cesta k nastavenia.xml]; predvolene FsServiceUrl z sablony/nastavenia.xml vedla programu
        /// </summary>
        public static int Main(string[] args)
        {
            string arg = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sablony", "nastavenia.xml");
            string url = arg;
            if (!arg.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(arg);
                XmlNode node = doc.SelectSingleNode("//FsServiceUrl");
                url = node != null ? node.InnerText.Trim() : string.Empty;
            }
            using (EKasaService service = new EKasaService(url))
            {
                service.Start();
                Console.WriteLine("eKasa stand-in: " + url + " (Enter = koniec)");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
