// Stand-in for the ASP.NET server xsp4 (Mono), which the Debian package ships but which does not start on this Mono
// (its xsp4.exe needs Mono.Security.Protocol.Tls types that Mono 6.8 no longer has). It takes xsp4's options
// (--port, --address, --root, --nonstop), creates the ASP.NET application domain for the root folder
// (web.config, bin/) and hands every HTTP request from an HttpListener to HttpRuntime.ProcessRequest, so the
// application's modules and handlers from web.config run as they would under xsp4.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    /// <summary>
    /// One request handed between the listener and the ASP.NET domain.
    /// </summary>
    [Serializable]
    public class Poziadavka
    {
        public string Metoda;
        public string Cesta;
        public string Dotaz;
        public string Protokol;
        public string VzdialenaAdresa;
        public int VzdialenyPort;
        public string MiestnaAdresa;
        public int MiestnyPort;
        public string[] HlavickyMena;
        public string[] HlavickyHodnoty;
        public byte[] Telo;
    }

    [Serializable]
    public class Odpoved
    {
        public int Stav = 200;
        public string Popis = "OK";
        public List<string> HlavickyMena = new List<string>();
        public List<string> HlavickyHodnoty = new List<string>();
        public byte[] Telo;
    }

    /// <summary>
    /// Lives in the ASP.NET application domain and runs one request through HttpRuntime.
    /// </summary>
    public class Hostitel : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Odpoved Spracuj(Poziadavka p)
        {
            Odpoved o = new Odpoved();
            Pracovnik w = new Pracovnik(p, o);
            HttpRuntime.ProcessRequest(w);
            w.Koniec.WaitOne(TimeSpan.FromMinutes(5));
            o.Telo = w.Vystup.ToArray();
            return o;
        }
    }

    /// <summary>
    /// The worker request of one HTTP request.
    /// </summary>
    public class Pracovnik : SimpleWorkerRequest
    {
        private readonly Poziadavka p;
        private readonly Odpoved o;
        internal readonly MemoryStream Vystup = new MemoryStream();
        internal readonly System.Threading.ManualResetEvent Koniec = new System.Threading.ManualResetEvent(false);

        public Pracovnik(Poziadavka p, Odpoved o) : base(p.Cesta.TrimStart('/'), p.Dotaz, TextWriter.Null)
        {
            this.p = p;
            this.o = o;
        }

        public override string GetHttpVerbName() { return p.Metoda; }
        public override string GetHttpVersion() { return p.Protokol; }
        public override string GetUriPath() { return p.Cesta; }
        public override string GetQueryString() { return p.Dotaz; }
        public override string GetRawUrl() { return string.IsNullOrEmpty(p.Dotaz) ? p.Cesta : p.Cesta + "?" + p.Dotaz; }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return cestaSuboru(); }
        public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, cestaSuboru().TrimStart('/')); }
        public override string GetPathInfo() { return p.Cesta.Substring(cestaSuboru().Length); }

        /// <summary>
        /// The path up to the first segment with an extension (the file or handler); the rest is the path info.
        /// </summary>
        private string cestaSuboru()
        {
            string[] casti = p.Cesta.Split('/');
            int dlzka = 0;
            for (int i = 1; i < casti.Length; i++)
            {
                dlzka += 1 + casti[i].Length;
                if (casti[i].IndexOf('.') >= 0)
                    return p.Cesta.Substring(0, dlzka);
            }
            return p.Cesta;
        }

        public override string GetRemoteAddress() { return p.VzdialenaAdresa; }
        public override int GetRemotePort() { return p.VzdialenyPort; }
        public override string GetLocalAddress() { return p.MiestnaAdresa; }
        public override int GetLocalPort() { return p.MiestnyPort; }

        private string hlavicka(string meno)
        {
            for (int i = 0; i < p.HlavickyMena.Length; i++)
            {
                if (string.Equals(p.HlavickyMena[i], meno, StringComparison.OrdinalIgnoreCase))
                    return p.HlavickyHodnoty[i];
            }
            return null;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return hlavicka(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return hlavicka(name);
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> zoznam = new List<string[]>();
            for (int i = 0; i < p.HlavickyMena.Length; i++)
            {
                if (GetKnownRequestHeaderIndex(p.HlavickyMena[i]) < 0)
                    zoznam.Add(new string[] { p.HlavickyMena[i], p.HlavickyHodnoty[i] });
            }
            return zoznam.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return p.Telo; }
        public override int GetPreloadedEntityBodyLength() { return p.Telo == null ? 0 : p.Telo.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            o.Stav = statusCode;
            o.Popis = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            o.HlavickyMena.Add(GetKnownResponseHeaderName(index));
            o.HlavickyHodnoty.Add(value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            o.HlavickyMena.Add(name);
            o.HlavickyHodnoty.Add(value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            Vystup.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename))
            {
                f.Seek(offset, SeekOrigin.Begin);
                byte[] b = new byte[length];
                int n = f.Read(b, 0, b.Length);
                Vystup.Write(b, 0, n);
            }
        }

        public override void FlushResponse(bool finalFlush) { }

        public override void EndOfRequest()
        {
            Koniec.Set();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            string address = "127.0.0.1";
            string root = ".";
            // --nonstop, any other option and a flag with no value after it are skipped. Unlike
            // xsp4, which without --nonstop stops when Return is pressed, this host never reads
            // its console and runs until the process is killed.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--address" && i + 1 < args.Length) address = args[++i];
                else if (args[i] == "--root" && i + 1 < args.Length) root = args[++i];
            }
            root = Path.GetFullPath(root);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;

            Hostitel host = VytvorHostitela(root);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on address: " + address);
            Console.WriteLine("Root directory: " + root);
            Console.WriteLine("Listening on port: " + port);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(delegate { Obsluz(host, ctx); });
            }
        }

        private static Hostitel VytvorHostitela(string root)
        {
            // ASP.NET loads the host type in the application's domain, which probes the application's bin/.
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string kopia = Path.Combine(bin, Path.GetFileName(typeof(Hostitel).Assembly.Location));
            File.Copy(typeof(Hostitel).Assembly.Location, kopia, true);
            return (Hostitel)ApplicationHost.CreateApplicationHost(typeof(Hostitel), "/", root);
        }

        private static void Obsluz(Hostitel host, HttpListenerContext ctx)
        {
            try
            {
                HttpListenerRequest r = ctx.Request;
                Poziadavka p = new Poziadavka();
                p.Metoda = r.HttpMethod;
                p.Cesta = r.Url.AbsolutePath;
                // Every request reaches the application as HTTP/1.0 (set just below), whatever
                // version the client sent. xsp4 passes on the client's own version.
                p.Dotaz = r.Url.Query.TrimStart('?');
                // HTTP/1.0 towards ASP.NET, so it writes the body whole (not chunked); the listener sets the length.
                p.Protokol = "HTTP/1.0";
                p.VzdialenaAdresa = r.RemoteEndPoint.Address.ToString();
                p.VzdialenyPort = r.RemoteEndPoint.Port;
                p.MiestnaAdresa = r.LocalEndPoint.Address.ToString();
                p.MiestnyPort = r.LocalEndPoint.Port;
                p.HlavickyMena = r.Headers.AllKeys;
                p.HlavickyHodnoty = new string[p.HlavickyMena.Length];
                for (int i = 0; i < p.HlavickyMena.Length; i++)
                    p.HlavickyHodnoty[i] = r.Headers[p.HlavickyMena[i]];
                using (MemoryStream telo = new MemoryStream())
                {
                    r.InputStream.CopyTo(telo);
                    p.Telo = telo.ToArray();
                }

                Odpoved o = host.Spracuj(p);
                ctx.Response.StatusCode = o.Stav;
                if (!string.IsNullOrEmpty(o.Popis))
                    ctx.Response.StatusDescription = o.Popis;
                for (int i = 0; i < o.HlavickyMena.Count; i++)
                {
                    string meno = o.HlavickyMena[i];
                    if (string.Equals(meno, "Content-Length", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(meno, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(meno, "Connection", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(meno, "Keep-Alive", StringComparison.OrdinalIgnoreCase))
                        continue;
                    if (string.Equals(meno, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        ctx.Response.ContentType = o.HlavickyHodnoty[i];
                    else
                        ctx.Response.Headers.Add(meno, o.HlavickyHodnoty[i]);
                }
                byte[] data = o.Telo ?? new byte[0];
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try
                {
                    ctx.Response.StatusCode = 500;
                    byte[] data = Encoding.UTF8.GetBytes(ex.Message);
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                try
                {
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
