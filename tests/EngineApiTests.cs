using System;
using System.IO;
using BramelinDrvAPI;
using Xunit;

/// <summary>
/// The engine (BramelinDrv.dll) as the register API (012) reads it back: receipts written by the engine are
/// counted by 012's closure, printed with the closure template, and found as the last receipt for a copy.
/// </summary>
[Collection("BramelinDrvAPI")]
public class EngineApiTests : IClassFixture<ApiFixture>
{
    private readonly ApiFixture f;

    public EngineApiTests(ApiFixture fixture)
    {
        f = fixture;
    }

    [Fact]
    public void ClosureCountsEngineReceiptsAndCopyFindsTheLast()
    {
        // basic rate: level H (as 012 fills the basic tax base), 23 %
        PokladnicnyDokladParams pd = new PokladnicnyDokladParams();
        pd.TlacVystup = TlacVystup.Nie;
        PokladnicnyDokladPolozka polozka = new PokladnicnyDokladPolozka(PokladnicnyDokladTypPolozky.K);
        polozka.Nazov = "Kava";
        polozka.Pocet = 1;
        polozka.Cena = 2.46;
        polozka.SadzbaDPH = 23;
        polozka.UrovenDPH = UrovenDPH.H;
        pd.PridajPolozku(polozka);
        pd.RozpisDPH.Add(2.00, 0.46, 23, UrovenDPH.H);
        pd.Suma = 2.46;
        BramelinDrvAPISendStatus s = f.Api.PokladnicnyDoklad(pd);
        Assert.True(s.OK, s.ErrorCode + " " + s.Message);
        Assert.True(f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.05)).OK);

        // the daily closure's print parameters are named by hidden strings: counted, not printed
        PredbeznaUzavierkaStatus p = f.Api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie });
        Assert.True(p.OK, p.ErrorCode + " " + p.Message);
        DennaUzavierka du = p.DennaUzavierka;
        Assert.Equal(2, du.PocetPrihlasene.PokladnicnyDoklad + du.PocetNeprihlasene.PokladnicnyDoklad);
        Assert.Equal(3.51M, du.SumaPrihlasene.PokladnicnyDoklad + du.SumaNeprihlasene.PokladnicnyDoklad);

        IntervalovaUzavierkaStatus iu = f.Api.IntervalovaUzavierka(new IntervalovaUzavierkaPars() { DatumOd = DateTime.Today, DatumDo = DateTime.Today.AddDays(1), TlacVystup = TlacVystup.Nie });
        Assert.True(iu.OK, iu.ErrorCode + " " + iu.Message);
        Assert.Equal(2, iu.Uzavierka.PocetPrihlasene.PokladnicnyDoklad + iu.Uzavierka.PocetNeprihlasene.PokladnicnyDoklad);

        // the eKasa service is not running here: both receipts are in the recap of unregistered receipts
        BramelinStavOfflineDoklStatus r = f.Api.RekapitulaciaNeprihlDokladov(new BramelinStavOfflineDoklParams() { DatumOd = DateTime.MinValue, DatumDo = DateTime.MaxValue, TlacVystup = TlacVystup.HTML });
        Assert.True(r.OK, r.ErrorCode + " " + r.Message);
        Assert.Equal(2, r.PocetAktualneNeprihlasenych);

        BramelinDrvAPIKopiaStatus k = f.Api.KopiaDokladu(new BramelinDrvAPIKopiaPars() { TlacVystup = TlacVystup.HTML });
        Assert.True(k.OK, k.ErrorCode + " " + k.Message);
        Assert.Contains("1.05", k.HTML);
    }

    [Fact]
    public void InitFindsTheEngineOfItsOwnVersion()
    {
        Assert.True(f.InitResult.OK, f.InitResult.Message);
        Assert.Equal(0, f.InitResult.WarningCode & BramelinDrv.BramelinDrvWarningCode.TAXISDRVAPI_VERZIA_API_NEODPOVEDA);
    }

    [Fact]
    public void ExchangeOfPaymentMeansIsPrintedWithItsTemplate()
    {
        BramelinZamenaPlatidlaStatus z = f.Api.ZamenaPlatidla(new BramelinZamenaPlatidlaParams() { ZobratZ = TypPlatidla.P1, VlozitDo = TypPlatidla.P2, Hodnota = 10M, Dovod = "Vymena", TlacVystup = TlacVystup.HTML });
        Assert.True(z.OK, z.ErrorCode + " " + z.Message);
        Assert.Contains("ZÁMENA PLATIDLA", z.HTML);
        Assert.Contains("Platobná karta", z.HTML);
        Assert.Contains("Vymena", z.HTML);
    }
}

/// <summary>
/// A receipt kept unsent while the eKasa stand-in is down and sent later: 012's recap and closure read the
/// engine's re-login message (own register: the engine's CHDU driver is one per process).
/// </summary>
[Collection("BramelinDrvAPI")]
public class EngineApiLateSendTests
{
    [Fact]
    public void ReceiptSentLateLeavesTheRecapOfUnregistered()
    {
        ApiFixture own = new ApiFixture();
        // own copy of the templates whose settings point the eKasa URL at a free port of this machine
        string templates = Path.Combine(own.Dir, "sablony");
        Directory.CreateDirectory(templates);
        string shipped = Path.Combine(Path.GetDirectoryName(typeof(BramelinDrv.BramelinDrv).Assembly.Location), "sablony");
        foreach (string x in Directory.GetFiles(shipped)) File.Copy(x, Path.Combine(templates, Path.GetFileName(x)));
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0); l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        string url = "http://127.0.0.1:" + port + "/ekasa/";
        string sf = Path.Combine(templates, "nastavenia.xml");
        File.WriteAllText(sf, File.ReadAllText(sf).Replace("http://127.0.0.1:8765/ekasa/", url));
        own.Api.Close();
        try
        {
            BramelinDrvAPISettings s = own.Settings(ApiFixture.Dkp); s.PrintTemplatesPath = templates;
            own.Api = new BramelinDrvAPI.BramelinDrvAPI();
            Assert.True(own.Api.Init(s).OK);
            Assert.True(own.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.05)).OK);
            var r = own.Api.RekapitulaciaNeprihlDokladov(new BramelinStavOfflineDoklParams() { DatumOd = DateTime.MinValue, DatumDo = DateTime.MaxValue, TlacVystup = TlacVystup.Nie });
            Assert.Equal(1, r.PocetAktualneNeprihlasenych);
            using (EKasaStub.EKasaService ekasa = new EKasaStub.EKasaService(url))
            {
                ekasa.Start();
                // a receipt sent while the service runs makes 012 send the unsent one too (a re-login message)
                Assert.True(own.Api.PokladnicnyDoklad(ApiFixture.Receipt(2.10)).OK);
            }
            r = own.Api.RekapitulaciaNeprihlDokladov(new BramelinStavOfflineDoklParams() { DatumOd = DateTime.MinValue, DatumDo = DateTime.MaxValue, TlacVystup = TlacVystup.Nie });
            Assert.True(r.OK, r.Message);
            Assert.Equal(0, r.PocetAktualneNeprihlasenych);
            PredbeznaUzavierkaStatus p = own.Api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie });
            Assert.Equal(1, p.DennaUzavierka.PocetPrihlasene.PokladnicnyDoklad);
            Assert.Equal(1, p.DennaUzavierka.PocetNeprihlasene.PokladnicnyDoklad);
        }
        finally
        {
            own.Dispose();
        }
    }
}
