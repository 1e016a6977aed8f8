/*
 * Tests the register API (012) in process against a CHDU image file that each ApiFixture builds in
 * its own temporary folder. The fixture prepares the image as the manager does: a first Init with
 * another DKP, then the AU (a PKCS12 key store made with the openssl command line) and the IU,
 * then Close, then a second Init with the register's DKP, whose result the facts check. Every fact
 * in ApiTests shares one fixture, so one image and one open API. Blocks, receipt numbers and the
 * cash balance therefore pile up across facts, and facts compare before and after values or look
 * up what they just wrote. Facts that close or re-initialise the API leave an initialised instance
 * with the register's DKP in f.Api.
 */
using System;
using System.IO;
using System.Linq;
using BramelinDrvAPI;
using Xunit;

/// <summary>
/// The register API (012) in-process on a CHDU image: initialisation with AU and IU, receipt,
/// deposit, copy, closures, unsent report and the CHDU queries.
/// </summary>
public class ApiFixture : IDisposable
{
    /// <summary>
    /// Settings puts these values into both Init calls, MakeIu writes Dic and Dkp into the IU, and
    /// MakeAu puts the DKP into the certificate and alias, so all of them must agree.
    /// </summary>
    public const string Dic = "2020123456";
    public const string Dkp = "88812345678900001";
    public const string Heslo = "heslo";

    /// <summary>
    /// A GUID in the folder name gives every fixture its own image, even when several fixtures
    /// exist at once.
    /// </summary>
    public readonly string Dir;
    public readonly string Image;
    /// <summary>
    /// Api is public and can be replaced: facts that close it store a fresh initialised instance
    /// here, and Dispose closes whichever instance is current.
    /// </summary>
    public BramelinDrvAPI.BramelinDrvAPI Api;
    /// <summary>
    /// The result of the second Init is kept rather than asserted here; InitOnImageIsReady checks
    /// it.
    /// </summary>
    public BramelinDrvAPIInitResult InitResult;

    public ApiFixture()
    {
        Dir = Path.Combine(Path.GetTempPath(), "h3api-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        // Only the path is chosen here; the image is reached through PortName in Settings, so
        // PortName holds a file path and not a serial port name.
        Image = Path.Combine(Dir, "pokladnica.chdu");

        // The manager's way: initialise with the service DKP, load AU and IU, then initialise with the register's DKP.
        BramelinDrvAPI.BramelinDrvAPI setup = new BramelinDrvAPI.BramelinDrvAPI();
        // The AU and IU can only be written after this first Init has succeeded.
        BramelinDrvAPIInitResult r = setup.Init(Settings("44445621"));
        Assert.True(r.OK, "setup init: " + r.Message);
        // The AU is written to the CHDU before the vendor site is told about it; that site is not reachable here.
        setup.NahrajAU(MakeAu(Dir, Dic, Dkp, Heslo), Heslo);
        // The key store below is exported with Heslo, the same password Settings passes to Init,
        // so the AU can later be opened with it.
        BramelinDrvAPIInitResult iu = setup.NahrajIU(MakeIu());
        Assert.True(iu.OK, "IU: " + iu.Message);
        // The setup instance is closed before the second instance opens the same image.
        setup.Close();

        Api = new BramelinDrvAPI.BramelinDrvAPI();
        InitResult = Api.Init(Settings(Dkp));
    }

    /// <summary>
    /// Settings keeps DIC, Heslo and the image fixed for every DKP, so a re-Init with another DKP
    /// still works on the fixture's image.
    /// </summary>
    public BramelinDrvAPISettings Settings(string dkp)
    {
        BramelinDrvAPISettings s = new BramelinDrvAPISettings()
        {
            DKP = dkp,
            DIC = Dic,
            Heslo = Heslo,
        };
        // ChduSettings already exists on the new settings object; only its PortName is set.
        s.ChduSettings.PortName = Image;
        return s;
    }

    /// <summary>
    /// AU: a key store (PKCS12 with a self-signed certificate made by openssl) in the AU XML.
    /// </summary>
    public static string MakeAu(string dir, string dic, string dkp, string heslo, bool expired = false)
    {
        // The file names are fixed inside dir, so a second call in the same folder overwrites the
        // files of the first.
        string key = Path.Combine(dir, "k.pem"), crt = Path.Combine(dir, "c.pem"), p12 = Path.Combine(dir, "au.p12");
        if (expired)
        {
            // a certificate that ran out in 2020 (openssl ca takes the dates)
            File.WriteAllText(Path.Combine(dir, "index.txt"), "");
            // The minimal CA configuration gives openssl ca what it needs: an empty index
            // database, a serial file starting at 01, the output folder, and a policy that
            // requires only commonName.
            File.WriteAllText(Path.Combine(dir, "serial"), "01\n");
            File.WriteAllText(Path.Combine(dir, "ca.cnf"), "[ca]\ndefault_ca=d\n[d]\ndir=" + dir + "\ndatabase=$dir/index.txt\nserial=$dir/serial\nnew_certs_dir=$dir\ndefault_md=sha256\npolicy=p\n[p]\ncommonName=supplied\n");
            // The request carries CN = dkp and an unencrypted key (-nodes), and is written next to
            // the certificate path with a .csr suffix.
            Run("req -new -newkey rsa:2048 -nodes -subj /CN=" + dkp + " -keyout " + key + " -out " + crt + ".csr");
            // -selfsign signs the request with its own key, and -batch suppresses prompts; the
            // certificate lands at crt, so the export step reads the same path in both branches.
            Run("ca -config " + Path.Combine(dir, "ca.cnf") + " -selfsign -keyfile " + key + " -in " + crt + ".csr -startdate 20200101000000Z -enddate 20200201000000Z -batch -notext -out " + crt);
        }
        else
            Run("req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=" + dkp + " -keyout " + key + " -out " + crt);
        // Key and certificate go into one PKCS12 file protected by heslo, with the key and
        // certificate encryption and the MAC algorithm set explicitly.
        Run("pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey " + key + " -in " + crt + " -out " + p12 + " -passout pass:" + heslo);
        // CertificateAlias is the DKP, which is also the certificate's CN, and Data holds the key
        // store's bytes as Base64.
        return "<AuthData><Dic>" + dic + "</Dic><CashRegisterCode>" + dkp + "</CashRegisterCode>"
            + "<KeyStoreType>PKCS12</KeyStoreType><CertificateAlias>" + dkp + "</CertificateAlias>"
            + "<Data>" + Convert.ToBase64String(File.ReadAllBytes(p12)) + "</Data></AuthData>";
    }

    /// <summary>
    /// Runs openssl from PATH; only standard error is redirected.
    /// </summary>
    private static void Run(string args)
    {
        using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true }))
        {
            // Standard error is read to the end before WaitForExit, so a full pipe cannot stall
            // the child while the test waits for it.
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            // A non-zero exit fails the fixture's constructor, and with it every fact that uses
            // the fixture.
            Assert.Equal(0, p.ExitCode);
        }
    }

    /// <summary>
    /// The IU has the fixture's DIC and DKP and one organisation unit of type STANDARD; the address
    /// appears twice, once for the seller and once for the unit.
    /// </summary>
    public static string MakeIu()
    {
        return "<IdentityData><Dic>" + Dic + "</Dic><Ico>12345678</Ico><CorporateBodyFullName>Predajca s.r.o.</CorporateBodyFullName>"
            + "<PhysicalAddress><Country>SK</Country><Municipality>Bratislava</Municipality><StreetName>Hlavna</StreetName><BuildingNumber>1</BuildingNumber><PostalCode>81101</PostalCode></PhysicalAddress>"
            + "<OrganizationUnit><OrganizationUnitName>Predajna</OrganizationUnitName><CashRegisterCode>" + Dkp + "</CashRegisterCode><CashRegisterType>STANDARD</CashRegisterType>"
            + "<PhysicalAddress><Country>SK</Country><Municipality>Bratislava</Municipality><StreetName>Hlavna</StreetName><BuildingNumber>1</BuildingNumber><PostalCode>81101</PostalCode></PhysicalAddress>"
            + "</OrganizationUnit></IdentityData>";
    }

    /// <summary>
    /// Builds a receipt with one K item, quantity 1, priced cena, at the 5 % rate on level D2, with
    /// a VAT breakdown derived from cena.
    /// </summary>
    public static PokladnicnyDokladParams Receipt(double cena)
    {
        PokladnicnyDokladParams pd = new PokladnicnyDokladParams();
        pd.TlacVystup = TlacVystup.HTML;
        PokladnicnyDokladPolozka polozka = new PokladnicnyDokladPolozka(PokladnicnyDokladTypPolozky.K);
        polozka.Nazov = "Rozok";
        polozka.Pocet = 1;
        polozka.Cena = cena;
        polozka.SadzbaDPH = 5;
        polozka.UrovenDPH = UrovenDPH.D2;
        pd.PridajPolozku(polozka);
        // Example: cena 12.30 gives 12.30 / 1.05 = 11.714…, so the base is 11.71 and the VAT is
        // 12.30 − 11.71 = 0.59. Cena 1.05 gives a base of 1.00 and VAT of 0.05.
        double zaklad = Math.Round(cena / 1.05, 2);
        // The VAT is taken as cena minus the rounded base, so for a cena in whole cents, base plus
        // VAT equals cena exactly.
        pd.RozpisDPH.Add(zaklad, Math.Round(cena - zaklad, 2), 5, UrovenDPH.D2);
        pd.Suma = cena;
        return pd;
    }

    /// <summary>
    /// Each step has its own try, so a failing Close still lets the folder be deleted; errors in
    /// either step are ignored.
    /// </summary>
    public void Dispose()
    {
        try
        {
            Api.Close();
        }
        catch (Exception)
        {
        }
        try
        {
            Directory.Delete(Dir, true);
        }
        catch (Exception)
        {
        }
    }
}

/// <summary>
/// The shared collection name makes xUnit run this class one after another with the other classes
/// in the "BramelinDrvAPI" collection, never in parallel with them.
/// </summary>
[Collection("BramelinDrvAPI")]
public class ApiTests : IClassFixture<ApiFixture>
{
    private readonly ApiFixture f;

    public ApiTests(ApiFixture fixture)
    {
        f = fixture;
    }

    [Fact]
    public void InitOnImageIsReady()
    {
        Assert.True(f.InitResult.OK, f.InitResult.ErrorCode + " " + f.InitResult.Message);
        Assert.True(f.Api.Ready);
        // The API reports the DKP of the last Init, not the one used during setup.
        Assert.Equal(ApiFixture.Dkp, f.Api.DKP);
    }

    [Fact]
    public void ReceiptIsWrittenAndCounted()
    {
        // Earlier facts have already written blocks, so only growth against this count is checked,
        // not a fixed number.
        ChduInfoStatus before = f.Api.ChduInfo();
        BramelinDrvAPISendStatus s = f.Api.PokladnicnyDoklad(ApiFixture.Receipt(12.30));
        Assert.True(s.OK, s.ErrorCode + " " + s.Message);
        Assert.False(string.IsNullOrEmpty(s.UniqueBlockIdentifier));
        // the quantity reaches the driver as a number with the driver's precision
        Assert.Contains("1.000 ks", s.HTML);
        ChduInfoStatus after = f.Api.ChduInfo();
        Assert.True(after.PocetBlokov > before.PocetBlokov);

        // a receipt the tax authority did not take (no answer) is kept and reported as unsent
        ReportNeodoslaneStatus report = f.Api.ReportNeodoslanych();
        Assert.True(report.OK, report.Message);
        // Both sides are tied together: a receipt that came back without a ReceiptId must appear
        // in the unsent report under its number, and one with an id must not.
        Assert.Equal(string.IsNullOrEmpty(s.ReceiptId), report.NeodoslaneDokaldy.Any(d => d.CisloDokladu == s.ReceiptNumber));
    }

    [Fact]
    public void DepositIsPositiveWhateverTheSign()
    {
        VkladParams vklad = new VkladParams();
        // A negative sum is passed on purpose; the printed deposit must show 50.00 with no minus
        // sign.
        vklad.Suma = -50;
        vklad.TlacVystup = TlacVystup.HTML;
        BramelinDrvAPISendStatus s = f.Api.Vklad(vklad);
        Assert.True(s.OK, s.ErrorCode + " " + s.Message);
        Assert.Contains("50.00", s.HTML);
        Assert.DoesNotContain("-50.00", s.HTML);
    }

    [Fact]
    public void CopyOfReceiptByExternalId()
    {
        PokladnicnyDokladParams pd = ApiFixture.Receipt(3.50);
        // Eight hex digits from a new GUID keep the external id unique in the shared image, so the
        // copy can only match this receipt.
        pd.ExtId = "KOPIA-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        BramelinDrvAPISendStatus s = f.Api.PokladnicnyDoklad(pd);
        Assert.True(s.OK, s.Message);
        BramelinDrvAPIKopiaStatus k = f.Api.KopiaDokladu(new BramelinDrvAPIKopiaPars() { ExterneId = pd.ExtId, TlacVystup = TlacVystup.HTML });
        Assert.True(k.OK, k.ErrorCode + " " + k.Message);
        Assert.Contains("3.50", k.HTML);
    }

    [Fact]
    public void DepositFoundByExternalId()
    {
        // as the REST duplicate check asks: by external id within a date window (stamp dates keep the day only)
        VkladParams vklad = new VkladParams() { Suma = 7, TlacVystup = TlacVystup.HTML, ExtId = "VK-" + Guid.NewGuid().ToString("N").Substring(0, 8) };
        DateTime od = DateTime.Today;
        // od is the day's midnight and is taken before the deposit, so the date window from od to
        // now covers it.
        BramelinDrvAPISendStatus s = f.Api.Vklad(vklad);
        Assert.True(s.OK, s.Message);
        // A receipt written after the deposit means the deposit is no longer the newest document,
        // so the lookup has to find it by external id.
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.10));
        BramelinDrvAPIDokladInfoStatus i = f.Api.GetDokladInfo(new BramelinDrvAPIDokladInfoPars() { ExterneId = vklad.ExtId, DatumOd = od, DatumDo = DateTime.Now });
        Assert.True(i.OK, i.ErrorCode + " " + i.Message);
        Assert.Equal(vklad.ExtId, i.ExterneCislo);
        Assert.Equal(7m, i.HodnotaDokladu);
        // The API returns CisloDokladu as a number and ReceiptNumber as text, so the number is
        // converted to text before comparing.
        Assert.Equal(s.ReceiptNumber, i.CisloDokladu.ToString());
    }

    [Fact]
    public void DepositFoundByReceiptNumber()
    {
        BramelinDrvAPISendStatus s = f.Api.Vklad(new VkladParams() { Suma = 9, TlacVystup = TlacVystup.Nie });
        Assert.True(s.OK, s.Message);
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.20));
        // Looks the deposit up by its number within the current year and month; int.Parse assumes
        // ReceiptNumber holds digits only.
        BramelinDrvAPIDokladInfoStatus i = f.Api.GetDokladInfo(new BramelinDrvAPIDokladInfoPars() { CisloDokladu = int.Parse(s.ReceiptNumber), Rok = DateTime.Now.Year, Mesiac = DateTime.Now.Month });
        Assert.True(i.OK, i.ErrorCode + " " + i.Message);
        Assert.Equal(9m, i.HodnotaDokladu);
    }

    [Fact]
    public void ReducedRateIsTheRateOfTheLevelWithTheBase()
    {
        // 012 adds D1 and D2 into one reduced base; the 5 % of level D2 is registered, not the 19 % of D1
        BramelinDrvAPISendStatus s = f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.05));
        Assert.True(s.OK, s.Message);
        // The stored request is read back by the block identifier through the library's static
        // driver and parsed with DataMessage. Receipt(1.05) gives a base of 1.00 at 5 %.
        string request = BramelinDrv.BramelinDrv.ChduDriver.ReadMessage(s.UniqueBlockIdentifier).Request;
        Assert.Equal(5, new BramelinDrv.WebClient.DataMessage(request).getVatRateReduced());
    }

    [Fact]
    public void ReceiptNumberFollowsItsCorrection()
    {
        // This sets the last number to 500, so the next document gets 501; every later fact on the
        // shared image continues from there.
        NastavenieDokladuStatus n = f.Api.NastavenieCislaDokladu(new NastavenieDokladuPars() { CisloPoslednehoDokladu = 500, Dovod = "servis" });
        Assert.True(n.OK, n.Message);
        Assert.Equal("501", f.Api.Vklad(new VkladParams() { Suma = 1, TlacVystup = TlacVystup.Nie }).ReceiptNumber);
    }

    [Fact]
    public void LocationReportedAndReadBack()
    {
        // The first report gives coordinates and the second gives an address; PovolUNemobilnej is
        // set to true on both.
        BramelinDrvAPISendStatus gps = f.Api.HlaseniePolohy(new HlaseniePolohyParams(48.1486f, 17.1077f) { PovolUNemobilnej = true });
        Assert.True(gps.OK, gps.ErrorCode + " " + gps.Message);
        HlaseniePolohyParams p = f.Api.DajPoslednuPolohu();
        // The longitude is a float, so it is compared to three decimal places.
        Assert.Equal(17.1077f, p.Lon, 3);
        HlaseniePolohyAdresa a = new HlaseniePolohyAdresa() { Mesto = "Kosice", Ulica = "Mlynska", PSC = "040 01" };
        Assert.True(f.Api.HlaseniePolohy(new HlaseniePolohyParams(a) { PovolUNemobilnej = true }).OK);
        // The address report replaces the coordinates as the last known location.
        Assert.Equal("Kosice", f.Api.DajPoslednuPolohu().Adresa.Mesto);
    }

    [Fact]
    public void IssueDateOfTheDocumentXmlIsAWholeTimestamp()
    {
        PokladnicnyDokladParams pd = ApiFixture.Receipt(1.00);
        pd.Datum = new DateTime(2020, 1, 2, 3, 4, 5, 678);
        // toXmlString is non-public, so it is called through reflection.
        string xml = (string)typeof(PokladnicnyDokladParams).GetMethod("toXmlString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(pd, null);
        string issueDate = System.Xml.Linq.XElement.Parse(xml).Attribute("IssueDate").Value;
        Assert.StartsWith("2020-01-02T03:04:05.678", issueDate);
        // The DateTime of the parsed offset is the clock time as written, so equality means the
        // milliseconds were kept and no time-zone shift was applied.
        Assert.Equal(pd.Datum, System.Xml.XmlConvert.ToDateTimeOffset(issueDate).DateTime);
    }

    [Fact]
    public void ReceiptWithUnroundedAmountIsRefused()
    {
        Assert.Throws<BramelinDrvAPIException>(() => ApiFixture.Receipt(1.234));
    }

    [Fact]
    public void PreliminaryClosureSumsTheDay()
    {
        // A receipt is written first, so the day being closed has at least one document.
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(2.00));
        PredbeznaUzavierkaStatus p = f.Api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie });
        Assert.True(p.OK, p.ErrorCode + " " + p.Message);
        Assert.NotNull(p.DennaUzavierka);
        Assert.Equal(DateTime.Today, p.DennaUzavierka.DatumUzavierky.Date);
    }

    [Fact]
    public void DepositAndWithdrawalMoveTheCashBalance()
    {
        // the closures' end balance is the newest stamp's running total P1
        decimal pred = f.Api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie }).DennaUzavierka.KonecnyZostatok;
        Assert.True(f.Api.Vklad(new VkladParams() { Suma = 50, TlacVystup = TlacVystup.Nie }).OK);
        Assert.True(f.Api.Vyber(new VyberParams() { Suma = 20, TlacVystup = TlacVystup.Nie }).OK);
        PredbeznaUzavierkaStatus p = f.Api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie });
        Assert.True(p.OK, p.ErrorCode + " " + p.Message);
        // Example: a deposit of 50 and a withdrawal of 20 must move the end balance by +30.
        Assert.Equal(pred + 30M, p.DennaUzavierka.KonecnyZostatok);
    }

    [Fact]
    public void IntervalClosureIsPrintedWithItsTemplate()
    {
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(2.20));
        // The window runs from today's midnight to tomorrow's, which covers the receipt just
        // written.
        IntervalovaUzavierkaStatus iu = f.Api.IntervalovaUzavierka(new IntervalovaUzavierkaPars() { DatumOd = DateTime.Today, DatumDo = DateTime.Today.AddDays(1), TlacVystup = TlacVystup.HTML });
        Assert.True(iu.OK, iu.ErrorCode + " " + iu.Message);
        // the period comes from the closure's own print parameters (IU_DatumOd2 ...)
        Assert.Contains(DateTime.Today.ToString("dd.MM.yyyy") + " - " + DateTime.Today.AddDays(1).ToString("dd.MM.yyyy"), iu.HTML);
    }

    [Fact]
    public void IntervalClosureWithVatBreakdownIsPrinted()
    {
        // the breakdown's keys are paths ("//dajZmluvy12T14//oznZaklad/Zaklad_05.00"); they travel to the driver encoded
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(3.10));
        IntervalovaUzavierkaStatus iu = f.Api.IntervalovaUzavierka(new IntervalovaUzavierkaPars() { DatumOd = DateTime.Today, DatumDo = DateTime.Today.AddDays(1), RozpisDph = true, TlacVystup = TlacVystup.HTML });
        Assert.True(iu.OK, iu.ErrorCode + " " + iu.Message);
        // Receipt(3.10) has a 5 % base, so the breakdown has at least one entry.
        Assert.NotEmpty(iu.Uzavierka.RozpisPD.RozpisDPH);
        // The print's heading text shows that the interval closure template was used.
        Assert.Contains("INTERVALOV", iu.HTML);
    }

    [Fact]
    public void AuCountsAsLoadedOnlyWithItsPassword()
    {
        // the manager connects with an empty password and asks for the AU password while the AU is written but not loaded
        try
        {
            BramelinDrvAPISettings bezHesla = f.Settings("44445621");
            // An empty password with the setup DKP leaves the AU written but not loaded.
            bezHesla.Heslo = string.Empty;
            f.Api.Init(bezHesla);
            BramelinInfoStatus zapisane = f.Api.BramelinInfo();
            Assert.True(zapisane.ZapisaneAU);
            Assert.False(zapisane.NacitaneAU);
            Assert.True(zapisane.Chdu.JeRegistrovane);

            // Init runs again on the same instance without Close; with the password, the AU counts
            // as loaded.
            f.Api.Init(f.Settings("44445621"));
            Assert.True(f.Api.BramelinInfo().NacitaneAU);
        }
        finally
        {
            // Runs even when an assert fails, so later facts find the API initialised with the
            // register's DKP and password.
            f.Api.Init(f.Settings(ApiFixture.Dkp));
        }
    }

    [Fact]
    public void InfoReportTemplateOfTheManager()
    {
        // the manager's info report (F12, info-report wizard) prints with the driver's template id and parameter names
        string text = f.Api.TlacTextuSablona(new BramelinDrvAPITlacTextParams()
        {
            SablonaId = BramelinDrv.TDTLocalizedStrings.TDTemplateIdParam,
            PrintParams = new PrintParams().AddPrintParam(BramelinDrv.TDTLocalizedStrings.TDInfoCHDUSerialNrParam, "7654321"),
            TlacVystup = TlacVystup.HTML
        });
        // The HTML output must contain the serial-number parameter passed in.
        Assert.Contains("7654321", text);
        // printed only: the driver hands back the printed text, by which FM and the manager judge the print
        string printed = f.Api.TlacTextuSablona(new BramelinDrvAPITlacTextParams()
        {
            SablonaId = BramelinDrv.TDTLocalizedStrings.TDTemplateIdParam,
            PrintParams = new PrintParams().AddPrintParam(BramelinDrv.TDTLocalizedStrings.TDInfoCHDUSerialNrParam, "7654321"),
            TlacVystup = TlacVystup.Tlacit
        });
        // With Tlacit the call still returns the printed text, which is checked for the same
        // value.
        Assert.Contains("7654321", printed);
    }

    [Fact]
    public void DailyClosureRefusedWithoutLicence()
    {
        // The licence comes from the vendor's site, which is not reachable: the register has no licence.
        // A closure of the day stands in the CHDU (written as CreateDailyStatement writes one), so reading it
        // reaches the licence check.
        Assert.True(f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.00)).OK);
        // The API is closed before a separate ChduDriver opens the same image.
        f.Api.Close();
        BramelinDrv.CHDU.ChduDriver drv = new BramelinDrv.CHDU.ChduDriver(new BramelinDrv.CHDU.ChduDriverSettings() { PortName = f.Image });
        BramelinDrv.CHDU.MessageStamp stamp = drv.CreateMessageStamp();
        // The closure's stamp is dated at noon today, inside the window that DennaUzavierka asks
        // for below.
        stamp.Date = DateTime.Today.AddHours(12);
        drv.WriteBytes(BramelinDrv.CHDU.EMessageType.DailyFinancialStatement, BramelinDrv.CHDU.BConvert.GetObjectBytes(new DennaUzavierka() { DatumUzavierky = DateTime.Today }), stamp, false);
        // StopDevice releases the image so that the new API instance can open it.
        drv.StopDevice();
        // The new instance is stored in the fixture, so Dispose and later facts use it.
        f.Api = new BramelinDrvAPI.BramelinDrvAPI();
        Assert.True(f.Api.Init(f.Settings(ApiFixture.Dkp)).OK);
        DennaUzavierkaStatus d = f.Api.DennaUzavierka(new DennaUzavierkaPars() { DatumOd = DateTime.Today, DatumDo = DateTime.Today.AddDays(1) });
        Assert.False(d.OK, "daily closure without a licence");
        // Without a licence the call must fail, with a message that mentions "Licencia".
        Assert.Contains("Licencia", d.Message);
    }

    [Fact]
    public void BlockAndMessageOfTheChdu()
    {
        f.Api.PokladnicnyDoklad(ApiFixture.Receipt(4.00));
        // CisloBloku -1 is the block number these facts use to reach the newest entries.
        BramelinBlokChduStatus b = f.Api.DajBlokChdu(new BramelinBlokChduParams() { CisloBloku = -1 });
        Assert.True(b.OK, b.Message);
        Assert.NotNull(b.Data);
        BramelinSpravaChduStatus m = f.Api.DajSpravuChdu(new BramelinSpravaChduParams() { CisloBloku = -1 });
        Assert.True(m.OK, m.ErrorCode + " " + m.Message);
        Assert.True(m.PocetBlokov > 0);
    }

    [Fact]
    public void ForwardMessageQueryWithTypeFilterReturnsTheMatchingMessage()
    {
        Assert.True(f.Api.PokladnicnyDoklad(ApiFixture.Receipt(2.10)).OK);
        BramelinSpravaChduStatus receipt = f.Api.DajSpravuChdu(new BramelinSpravaChduParams() { CisloBloku = -1 });
        Assert.True(receipt.OK, receipt.ErrorCode + " " + receipt.Message);
        ServisnyZapisStatus sz = f.Api.ServisnyZapis(new ServisnyZapisPars() { Sprava = "Vymena tlaciarne", Kod = 3 });
        BramelinFilterSpravy filter = new BramelinFilterSpravy() { TypySprav = new[] { TypSpravy.ServisneSpravy } };
        // The search starts at the receipt's first block and, with CisloSpravy 1 and the filter,
        // must reach the service entry written after the receipt.
        BramelinSpravaChduStatus m = f.Api.DajSpravuChdu(new BramelinSpravaChduParams() { CisloBloku = receipt.ZaciatokSpravy, CisloSpravy = 1, Filter = filter });
        Assert.True(m.OK, m.ErrorCode + " " + m.Message);
        Assert.Equal(TypSpravy.ServisneSpravy, m.TypSpravy);
        // The message found must start at the block that ServisnyZapis reported.
        Assert.Equal(sz.BlockId, m.ZaciatokSpravy);
    }

    [Fact]
    public void BackwardMessageQueryWithTypeFilterReturnsTheMatchingMessage()
    {
        ServisnyZapisStatus sz = f.Api.ServisnyZapis(new ServisnyZapisPars() { Sprava = "Vymena tlaciarne", Kod = 3 });
        Assert.True(f.Api.PokladnicnyDoklad(ApiFixture.Receipt(2.20)).OK);
        BramelinFilterSpravy filter = new BramelinFilterSpravy() { TypySprav = new[] { TypSpravy.ServisneSpravy } };
        // Searching from -1, the filter skips the newer receipt and finds the earlier service
        // entry.
        BramelinSpravaChduStatus m = f.Api.DajSpravuChdu(new BramelinSpravaChduParams() { CisloBloku = -1, CisloSpravy = 1, Filter = filter });
        Assert.True(m.OK, m.ErrorCode + " " + m.Message);
        Assert.Equal(TypSpravy.ServisneSpravy, m.TypSpravy);
        Assert.Equal(sz.BlockId, m.ZaciatokSpravy);
    }

    [Fact]
    public void CopyOfShiftClosureByDateAfterReceipt()
    {
        BramelinZmenovaUzavierkaStatus z = f.Api.ZmenovaUzavierka(new BramelinZmenovaUzavierkaParams { TlacVystup = TlacVystup.Nie });
        Assert.True(z.OK, z.ErrorCode + " " + z.Message);
        Assert.True(f.Api.PokladnicnyDoklad(ApiFixture.Receipt(1.40)).OK);
        // The receipt written after the shift closure is not a shift closure, so the copy up to
        // now returns the closure's own block.
        BramelinZmenovaUzavierkaStatus k = f.Api.KopiaZmenovejUzavierky(new BramelinKopiaZmenovejUzavierkyParams { DatumPo = DateTime.Now, TlacVystup = TlacVystup.Nie });
        Assert.True(k.OK, k.ErrorCode + " " + k.Message);
        Assert.Equal(z.UniqueBlockIdentifier, k.UniqueBlockIdentifier);
    }

    [Fact]
    public void RestActionRegistersReceiptFromJson()
    {
        // The breakdown matches Receipt's arithmetic: 2.5 / 1.05 = 2.380…, so the base is 2.38 and
        // the VAT is 0.12, together 2.50.
        string json = "{\"Suma\":2.5,\"TlacVystup\":\"HTML\",\"Polozky\":[{\"TypPolozky\":\"K\",\"Nazov\":\"Chlieb\",\"Cena\":2.5,\"Pocet\":1,\"SadzbaDPH\":5,\"UrovenDPH\":\"D2\"}],"
            + "\"RozpisDPH\":[{\"Zaklad\":2.38,\"DPH\":0.12,\"Sadzba\":5,\"Uroven\":\"D2\"}]}";
        // ExecuteAction chooses the operation by its action name and returns a general object,
        // which is cast to the status type.
        BramelinDrvAPISendStatus s = (BramelinDrvAPISendStatus)BramelinDrvAPISvc.ExecuteAction(f.Api, "pokladnicny_doklad", json, BramelinDrvAPISvc.RestContentType.Json, null);
        Assert.True(s.OK, s.ErrorCode + " " + s.Message);
        Assert.Contains("Chlieb", s.HTML);
    }

    [Fact]
    public void InitWithTraceFileNamedWithoutFolder()
    {
        // a trace file given by its name alone is written in the working folder
        string name = "h3trace-" + Guid.NewGuid().ToString("N") + ".log";
        BramelinDrvAPISettings s = f.Settings(ApiFixture.Dkp);
        s.TraceFile = name;
        // The running instance is closed so that a fresh one can be initialised with the trace
        // file.
        f.Api.Close();
        try
        {
            f.Api = new BramelinDrvAPI.BramelinDrvAPI();
            BramelinDrvAPIInitResult r = f.Api.Init(s);
            Assert.True(r.OK, r.ErrorCode + " " + r.Message);
        }
        finally
        {
            f.Api.Close();
            // The file is deleted by name alone, meaning from the working folder where Init wrote
            // it.
            File.Delete(name);
            f.Api = new BramelinDrvAPI.BramelinDrvAPI();
            // The fixture gets a freshly initialised instance without the trace file for the facts
            // that follow.
            f.Api.Init(f.Settings(ApiFixture.Dkp));
        }
    }
}
