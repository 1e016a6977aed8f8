using System;
using System.IO;
using System.Net;
using Xunit;

/// <summary>
/// The REST service of 012 (web.config, module, handler) in the stand-in ASP.NET host on 127.0.0.1, on a copy of
/// the built web folder: answers that come before the API is opened, and on a prepared register the version of a request.
/// </summary>
public class RestTests
{
    [Fact]
    public void ServiceAnswersRootAndMissingCredentialsWithItsOwnJson()
    {
        Serve(false, b =>
        {
            // the service root (and "kasa", which the module maps to it) is the handler's own "unknown request"
            foreach (string path in new[] { "/taxisdrv.svc/", "/taxisapi/v1/kasa" })
                Assert.StartsWith("501 {\"ErrorCode\":8005,", Answer(b + path, null));
            // no credentials: 401 with the JSON error alone
            Assert.Equal("401 {\"ErrorCode\":8001,\"Message\":\"Unauthorized\"}", Answer(b + "/taxisdrv.svc/v1/chdu_info", "{}"));
        });
    }

    [Fact]
    public void RequestWithoutVersionIsNotServedUnderThePreviousRequestsVersion()
    {
        Serve(true, b =>
        {
            string auth = "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("DKP:88812345678900001"));
            // version 2 answers a deposit with its HTML; the handler's own address, which names no version, with JSON
            Assert.StartsWith("200 <", Answer(b + "/taxisdrv.svc/2/vklad", "{\"Suma\":3,\"TlacVystup\":\"HTML\"}", auth));
            Assert.StartsWith("200 {", Answer(b + "/taxisdrv.svc?action=vklad", "{\"Suma\":4,\"TlacVystup\":\"HTML\"}", auth));
        });
    }

    /// <summary>
    /// Runs the service on a copy of the built web folder (its register prepared as the README does it, when asked)
    /// and hands its base address to the requests.
    /// </summary>
    private static void Serve(bool prepared, Action<string> requests)
    {
        string outDir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        string host = Path.Combine(outDir, "AspNetHost", "aspnet-host.exe"), web = Path.Combine(outDir, "BramelinDrvAPI", "web");
        string root = Path.Combine(Path.GetTempPath(), "h3rest-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(web, "*", SearchOption.AllDirectories))
        {
            string copy = root + file.Substring(web.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy, true);
        }
        File.WriteAllText(Path.Combine(root, "web.config"), File.ReadAllText(Path.Combine(web, "web.config")).Replace(web, root));
        if (prepared)
        {
            string script = Path.Combine(Path.GetDirectoryName(outDir), "012_BramelinDrvAPI", "web", "pripravit-pokladnicu.sh");
            using (System.Diagnostics.Process prepare = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "\"" + script + "\" \"" + root + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                Assert.Contains("IU: True", prepare.StandardOutput.ReadToEnd());
                prepare.WaitForExit();
            }
        }
        System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        System.Diagnostics.Process service = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
            "\"" + host + "\" --port " + port + " --address 127.0.0.1 --root \"" + root + "\" --nonstop") { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            while (!service.StandardOutput.ReadLine().StartsWith("Listening on port"))
            {
            }
            requests("http://127.0.0.1:" + port);
        }
        finally
        {
            service.Kill();
            service.WaitForExit();
            Directory.Delete(root, true);
        }
    }

    private static string Answer(string url, string body, string authorization = null)
    {
        HttpWebRequest r = (HttpWebRequest)WebRequest.Create(url);
        r.Method = body == null ? "GET" : "POST";
        r.ContentType = "application/json";
        if (authorization != null)
            r.Headers.Add("Authorization", authorization);
        if (body != null)
            using (StreamWriter w = new StreamWriter(r.GetRequestStream()))
                w.Write(body);
        HttpWebResponse a;
        try
        {
            a = (HttpWebResponse)r.GetResponse();
        }
        catch (WebException ex)
        {
            a = (HttpWebResponse)ex.Response;
        }
        using (a)
        using (StreamReader s = new StreamReader(a.GetResponseStream()))
            return (int)a.StatusCode + " " + s.ReadToEnd();
    }
}
