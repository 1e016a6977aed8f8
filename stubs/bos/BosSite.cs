// Stand-in for the vendor's DataLayer site (the "BOS" JSON service that Talterix.BosConnector calls; the real
// address is not in the product). BramelinDrvAPI reaches it when the setting DataLayerUrl points here.
// It answers the operations (X-Talterix-Action f.SetData with the operation in the JSON Query, or a binary action):
//  - licence actions (drvlicinfo.getLicence, .licence, .licence_V2) and the AU download (drvlicinfo.auinfo):
//    always refused, so no licence and no AU is ever handed out;
//  - watchdog reports (drvlicinfo.set, addDrvlicInfo), transactions, mail, CHDU exchange, CHDU upload: accepted
//    and written, one JSON file per request, into the data folder;
//  - drvlicinfo.version: the versions this site knows (none; the answer's field names are hidden strings).
// Usage: mono bos-site.exe [--port 8091] [--address 127.0.0.1] [--data DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace BosSite
{
    public class BosOdpoved
    {
        public int StateCode { get; set; }
        public string Message { get; set; }
        public int QID { get; set; }
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
    }

    public static class Program
    {
        private static string data;
        private static int qid;

        public static int Main(string[] args)
        {
            int port = 8091;
            string address = "127.0.0.1";
            data = Path.Combine(Path.GetTempPath(), "bos-site");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--address" && i + 1 < args.Length) address = args[++i];
                else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
            }
            Directory.CreateDirectory(data);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("DataLayer stand-in on http://" + address + ":" + port + "/ , data in " + data);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Obsluz(ctx); });
            }
        }

        private static void Obsluz(HttpListenerContext ctx)
        {
            try
            {
                string akcia = ctx.Request.Headers["X-Talterix-Action"] ?? string.Empty;
                byte[] telo;
                using (MemoryStream ms = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(ms);
                    telo = ms.ToArray();
                }
                int id = Interlocked.Increment(ref qid);

                if (akcia == "drvlicinfo/chdudata.upload")
                {
                    File.WriteAllBytes(Path.Combine(data, id.ToString("D6") + "-chdu.bin"), telo);
                    Posli(ctx, 200, Encoding.UTF8.GetBytes("OK"));
                    return;
                }
                if (akcia == "drvlicinfo/chduinst.get")
                {
                    Posli(ctx, 404, Encoding.UTF8.GetBytes("Verzia nie je k dispozícii."));
                    return;
                }

                // f.SetData carries the operation in the request's Query
                if (akcia == "f.SetData" && telo.Length > 0)
                {
                    Newtonsoft.Json.Linq.JObject poziadavka = Newtonsoft.Json.Linq.JObject.Parse(Encoding.UTF8.GetString(telo));
                    akcia = (string)poziadavka["Query"] ?? string.Empty;
                }

                BosOdpoved odpoved = new BosOdpoved() { QID = id };
                switch (akcia)
                {
                    case "drvlicinfo.getLicence":
                    case "drvlicinfo.licence":
                    case "drvlicinfo.licence_V2":
                        odpoved.StateCode = 1;
                        odpoved.Message = "Licencia nebola pridelená.";
                        break;
                    case "drvlicinfo.auinfo":
                        odpoved.StateCode = 1;
                        odpoved.Message = "Autentifikačné údaje nie sú k dispozícii.";
                        break;
                    case "drvlicinfo.version":
                        break;
                    case "drvlicinfo.set":
                    case "addDrvlicInfo":
                        odpoved.Values["UserMessage"] = string.Empty;
                        Zapis(id, akcia, ctx, telo);
                        break;
                    case "drvlicinfo.transakce":
                    case "drvlicinfo.transakceforward":
                    case "drvlicinfo.mail":
                    case "chduinst.exchange":
                        Zapis(id, akcia, ctx, telo);
                        break;
                    default:
                        odpoved.StateCode = 404;
                        odpoved.Message = "Neznáma akcia: " + akcia;
                        break;
                }
                Console.WriteLine(id + " " + akcia + " -> " + odpoved.StateCode);
                Posli(ctx, 200, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(odpoved)));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    Posli(ctx, 500, Encoding.UTF8.GetBytes(ex.Message));
                }
                catch (Exception)
                {
                }
            }
        }

        private static void Zapis(int id, string akcia, HttpListenerContext ctx, byte[] telo)
        {
            string meno = Path.Combine(data, id.ToString("D6") + "-" + akcia.Replace('/', '_') + ".json");
            string kto = ctx.Request.Headers["Authorization"] ?? string.Empty;
            string bid = ctx.Request.Headers["X-BID"] ?? string.Empty;
            File.WriteAllText(meno, "{\"BID\":" + JsonConvert.ToString(bid) + ",\"Authorization\":" + JsonConvert.ToString(kto)
                + ",\"Request\":" + (telo.Length > 0 ? Encoding.UTF8.GetString(telo) : "null") + "}");
        }

        private static void Posli(HttpListenerContext ctx, int stav, byte[] data)
        {
            ctx.Response.StatusCode = stav;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
