/*
 * Exercises BramelinDrv.BramelinDrv end to end on a CHDU image in a per-test temporary folder.
 * Covered are AU and IU data, receipts sent while the eKasa service is down and after it starts,
 * resending unsent ones, status totals, copies printed as HTML and to a file, and the messages
 * read back by a separate ChduDriver. The constructor copies the shipped templates and rewrites
 * their settings so the eKasa URL points at a free loopback port and printer output lands under
 * the temporary folder. It also builds the AU and IU data the tests load. NewDriver initializes an
 * engine with these settings; the engine keeps its CHDU driver in the static
 * BramelinDrv.ChduDriver, which Dispose stops before deleting the folder. Sends reach the service
 * only inside the using block of an EKasaService started on the URL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using BramelinDrvAPI;
using EKasaStub;
using Xunit;
using Drv = BramelinDrv;

/// <summary>
/// Engine of BramelinDrv.dll (BramelinDrv.BramelinDrv) on a CHDU image file: AU/IU, receipts sent to the
/// eKasa stand-in (online and offline, then SendUnsent), status and totals, a copy printed as HTML.
/// </summary>
public class EngineTests : IDisposable
{
    /// <summary>
    /// Tax id placed in both the AU and the IU; the second test shows an IU with another value is
    /// refused.
    /// </summary>
    private const string Dic = "2020123456";
    /// <summary>
    /// Register code given to the settings, the AU and the IU; GetStatus must return it as DKP.
    /// </summary>
    private const string Dkp = "88812345678900001";
    /// <summary>
    /// Key store password for the AU made by ApiFixture.MakeAu; any other password gives CHYBNE_AU.
    /// </summary>
    private const string Password = "heslo123";

    private readonly string dir;
    private readonly string image;
    private readonly string url;
    private readonly string au;
    private readonly string iu;

    public EngineTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
        string templates = Path.Combine(dir, "sablony");
        Directory.CreateDirectory(templates);
        image = Path.Combine(dir, "pokladnica.chdu");

        // the shipped templates, with the eKasa URL pointed at a free local port
        string shipped = Path.Combine(Path.GetDirectoryName(typeof(Drv.BramelinDrv).Assembly.Location), "sablony");
        foreach (string f in Directory.GetFiles(shipped))
            File.Copy(f, Path.Combine(templates, Path.GetFileName(f)));
        // The port was free only when FreePort checked it; nothing listens there until a test
        // starts EKasaService on this URL.
        url = "http://127.0.0.1:" + FreePort() + "/ekasa/";
        string settingsFile = Path.Combine(templates, "nastavenia.xml");
        // Replace changes nothing if the shipped settings lack this exact URL or an empty
        // PrinterOutputPath element, and the engine then keeps the shipped values.
        File.WriteAllText(settingsFile, File.ReadAllText(settingsFile)
            .Replace("http://127.0.0.1:8765/ekasa/", url)
            .Replace("<PrinterOutputPath></PrinterOutputPath>", "<PrinterOutputPath>" + Path.Combine(dir, "tlac") + "</PrinterOutputPath>"));

        au = ApiFixture.MakeAu(dir, Dic, Dkp, Password);
        // The IU uses the same Dic and Dkp as the AU; the second test swaps Dic inside it to get a
        // refused IU.
        iu = "<IdentityData><Dic>" + Dic + "</Dic><IcDph>SK" + Dic + "</IcDph><Ico>12345678</Ico>"
            + "<CorporateBodyFullName>Testovacia s.r.o.</CorporateBodyFullName>"
            + "<PhysicalAddress><Country>SK</Country><Municipality>Bratislava</Municipality><StreetName>Hlavná</StreetName>"
            + "<BuildingNumber>1</BuildingNumber><PostalCode>81101</PostalCode></PhysicalAddress>"
            + "<OrganizationUnit><OrganizationUnitName>Predajňa 1</OrganizationUnitName><CashRegisterCode>" + Dkp + "</CashRegisterCode>"
            + "<CashRegisterType>STANDARD</CashRegisterType><PhysicalAddress><Municipality>Košice</Municipality><StreetName>Hlavná</StreetName>"
            + "<BuildingNumber>2</BuildingNumber><PostalCode>04001</PostalCode></PhysicalAddress></OrganizationUnit></IdentityData>";
    }

    public void Dispose()
    {
        try
        {
            // The engine's driver is static and outlives each engine object, so it is stopped here
            // to release the image before the folder is deleted.
            if (Drv.BramelinDrv.ChduDriver != null)
                Drv.BramelinDrv.ChduDriver.StopDevice();
            Directory.Delete(dir, true);
        }
        catch (IOException)
        {
        }
    }

    private static int FreePort()
    {
        // Binding to port 0 lets the system pick a free port; the listener is stopped at once, so
        // the port is only likely to stay free.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    private Drv.BramelinDrv NewDriver()
    {
        Drv.BramelinDrv drv = new Drv.BramelinDrv();
        Drv.Settings settings = new Drv.Settings()
        {
            DKP = Dkp,
            KeyStorePassword = Password,
            PrintTemplatesPath = Path.Combine(dir, "sablony"),
            FsServiceTimeout = 3000,
            ChduSettings = new ChduDriverSettings() { PortName = image }
        };
        drv.Initialize(settings);
        return drv;
    }

    private static string Receipt(string extId, decimal cena)
    {
        // Amounts are written with two decimals in the invariant culture, so the separator is a
        // dot whatever the machine's culture.
        string c = cena.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        // The tax base is the price divided by 1.23 for the 23 % rate, rounded to cents, and the
        // VAT is the rest: for 1.20 the base is 0.98 and the VAT 0.22; for 3.00 they are 2.44 and
        // 0.56.
        decimal zaklad = Math.Round(cena / 1.23M, 2);
        // The total, the single payment and the one item's price are the same amount, so the items
        // add up; the second test breaks this by replacing TotalAmount.
        return "<PD Type=\"PD\" TotalAmount=\"" + c + "\" Platidlo_1_Hodnota=\"" + c + "\" Platidlo_1_Kurz=\"1.000\" Platidlo_1_HodnotaM=\"" + c
            + "\" Platidlo_Vydavok=\"0.00\" ExtId=\"" + extId + "\" TaxFreeAmount=\"0.00\" ReducedVatAmount=\"0.00\" BasicVatAmount=\""
            + (cena - zaklad).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "\" TaxBaseBasic=\""
            + zaklad.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "\" TaxBaseReduced=\"0.00\" PckAmount=\"0.00\">"
            + "<Polozky><Polozka TypPolozky=\"K\" Nazov=\"Rožok\" Cena=\"" + c + "\" Pocet=\"1\" SadzbaDPH=\"23.00\" UrovenDPH=\"H\" /></Polozky></PD>";
    }

    [Fact]
    public void ReceiptsOfflineThenSentPrintedAndReadBackFromChdu()
    {
        Drv.BramelinDrv drv = NewDriver();
        // A fresh engine on a new image has no AU until SetAuthData loads one.
        Assert.False(drv.GetStatus().ExistsAU);
        Assert.True(drv.SetAuthData(au, Password).OK);
        Assert.True(drv.SetIdentityData(iu).OK);

        // the eKasa service is down: the receipt is kept in the CHDU as unsent (012 writes IssueDate with milliseconds)
        Drv.BramelinDrvSendResult offline = drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("A-1", 1.20M).Replace("<PD ", "<PD IssueDate=\"2020-01-02T03:04:05.67:\" "), Print = TlacVystup.Nie });
        // With the service down the send still returns error 0, with warning bit 32 set, no
        // receipt id, number 1 and one document counted offline.
        Assert.Equal(0, offline.ErrorCode);
        Assert.NotEqual(0, offline.WarningCode & 32);
        Assert.True(string.IsNullOrEmpty(offline.ReceiptId));
        Assert.Equal("1", offline.ReceiptNumber);
        // The OKP is five groups of eight lowercase hex digits joined by hyphens.
        Assert.Matches("^[0-9a-f]{8}(-[0-9a-f]{8}){4}$", offline.OKP);
        Assert.Equal(1, offline.OfflineCount);
        // a waiting document is the service warning (2) that FM passes over, with a message
        Drv.BramelinDrvStatusResult waiting = drv.GetStatus();
        // GetStatus reports the waiting document as the TAXISDRVAPI_SLUZBA_VYPNUTA warning, and
        // its message contains the count 1.
        Assert.Equal(Drv.BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA, waiting.WarningCode);
        Assert.Contains("1", waiting.Message);

        Drv.BramelinDrvSendResult online;
        using (EKasaService service = new EKasaService(url))
        {
            service.Start();
            // Sent while the service listens, this receipt gets an id starting with O- and number
            // 2, while the earlier one stays counted offline until SendUnsent.
            online = drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("A-2", 2.50M), Print = TlacVystup.HTML });
            Assert.Equal(0, online.ErrorCode);
            Assert.True(online.ReceiptId.StartsWith("O-"), online.WarningMessage + online.ErrorMessage);
            Assert.Equal("2", online.ReceiptNumber);
            Assert.Equal(1, online.OfflineCount);
            Assert.Contains("Rožok", online.HTML);

            // SendUnsent resends only the offline receipt under its original block id, after which
            // the service has registered two receipts and none are unsent.
            Drv.BramelinDrvSendResult[] sent = drv.SendUnsent(new Drv.BramelinDrvSendUnsentRequest());
            Assert.Single(sent);
            Assert.Equal(0, sent[0].ErrorCode);
            Assert.StartsWith("O-", sent[0].ReceiptId);
            Assert.Equal(offline.BlockId, sent[0].BlockId);
            Assert.Equal(2, service.RegisteredCount);
            Assert.Empty(drv.GetUnsentMessages(new Drv.BramelinDrv.UnsentMessagesFilter()));

            Drv.BramelinDrvStatusResult status = drv.GetStatus();
            Assert.True(status.OK, status.Message);
            Assert.Equal(0, status.OfflineCount);
            // The total is both receipts together, 1.20 + 2.50 = 3.70, with last receipt number 2
            // and nothing left offline.
            Assert.Equal(3.70M, status.Total);
            Assert.Equal(2, status.LastReceiptNumber);
            Assert.Equal(Dkp, status.DKP);
            Assert.Equal(Dic, status.DIC);
            Assert.True(status.ExistsIU);

            // copy of the receipt that was sent late carries the id the service gave it
            Drv.BramelinDrvPrintResult copy = drv.PrintCopy((long)offline.BlockId, TlacVystup.HTML, null);
            Assert.True(copy.OK, copy.Message);
            Assert.Contains("<html>", copy.HTML);
            // The HTML is decoded first because the accented marker text may be written as
            // entities.
            Assert.Contains("KÓPIA", System.Net.WebUtility.HtmlDecode(copy.HTML));
            Assert.Contains(sent[0].ReceiptId, copy.HTML);

            // printed on the printer (stand-in writes the text to a file)
            Assert.True(drv.PrintCopy((long)online.BlockId, TlacVystup.Tlacit, "pokladna").OK);
            Assert.Contains(online.ReceiptId, File.ReadAllText(Path.Combine(dir, "tlac", "pokladna.txt")));
        }

        // the messages read back through a fresh ChduDriver on the image
        Drv.BramelinDrv.ChduDriver.StopDevice();
        ChduDriver reader = new ChduDriver(new BrameLinFilePort() { PortName = image }, null);
        ChduMessage first = reader.ReadMessage((long)offline.BlockId);
        Assert.Equal(EMessageType.SPA_POKLADNICNY_DOKLAD, first.StartBlockIndex.MessageType);
        DataMessage data = new DataMessage(first.Request);
        // The stored request keeps the amount as written and IssueDate only to whole seconds,
        // without the fraction given at send.
        Assert.Equal("1.20", data.getAmount());
        Assert.Equal("2020-01-02T03:04:05", data.issueDate);
        Assert.Equal(offline.OKP, data.getOkp());
        ChduMessage last = reader.ReadLastMessage(EMessageType.PD_ODOSLANA);
        // The response stored with the last sent receipt holds the id that the online send
        // returned.
        Assert.Equal(online.ReceiptId, new DataMessage(last.Request, last.Response, null, null).getReceiptId());
        reader.StopDevice();
    }

    [Fact]
    public void WrongKeysAndBadReceiptAreRefusedAndNothingIsCounted()
    {
        Drv.BramelinDrv drv = NewDriver();
        // A wrong password refuses the AU with CHYBNE_AU; with no AU loaded, the IU is then
        // refused with UDAJE_NEEXISTUJU.
        Drv.BramelinDrvInitResult wrongPassword = drv.SetAuthData(au, "zle");
        Assert.False(wrongPassword.OK);
        Assert.Equal(Drv.BramelinDrvErrorCodes.CHYBNE_AU, wrongPassword.ErrorCode);
        Assert.Equal(Drv.BramelinDrvErrorCodes.UDAJE_NEEXISTUJU, drv.SetIdentityData(iu).ErrorCode);

        Assert.True(drv.SetAuthData(au, Password).OK);
        // An IU whose Dic differs from the AU's is refused with CHYBNE_IU and leaves no IU in
        // place.
        Drv.BramelinDrvInitResult otherDic = drv.SetIdentityData(iu.Replace(Dic, "2020999999"));
        Assert.Equal(Drv.BramelinDrvErrorCodes.CHYBNE_IU, otherDic.ErrorCode);
        Assert.False(drv.GetStatus().ExistsIU);
        Assert.True(drv.SetIdentityData(iu).OK);

        // items that do not add up to the total: refused before anything is written or sent
        long blocks = Drv.BramelinDrv.ChduDriver.GetUsedBlockCount();
        // The item and payment total 3.00 but TotalAmount says 5.00, so the receipt fails with
        // CHYBNE_DATA.
        Drv.BramelinDrvSendResult bad = drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("B-1", 3.00M).Replace("TotalAmount=\"3.00\"", "TotalAmount=\"5.00\""), Print = TlacVystup.Nie });
        Assert.Equal(Drv.BramelinDrvErrorCodes.CHYBNE_DATA, bad.ErrorCode);
        Assert.Equal(blocks, Drv.BramelinDrv.ChduDriver.GetUsedBlockCount());
        Drv.BramelinDrvSendResult good = drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("B-2", 3.00M), Print = TlacVystup.Nie });
        Assert.Equal(0, good.ErrorCode);
        // The refused receipt used no number: the first accepted one is number 1, and the total is
        // exactly 3.00.
        Assert.Equal("1", good.ReceiptNumber);
        Assert.Equal(0M, drv.GetStatus().Total - 3.00M);
    }

    [Fact]
    public void ExpiredAuSignsNothingAndUnfinishedReceiptLocksUntilRepaired()
    {
        Drv.BramelinDrv drv = NewDriver();
        Assert.True(drv.SetAuthData(au, Password).OK);
        Assert.True(drv.SetIdentityData(iu).OK);
        Assert.Equal(0, drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("C-1", 1.00M), Print = TlacVystup.Nie }).ErrorCode);
        Assert.False(drv.GetStatus().IsLockedChdu);
        // a receipt message whose write stopped before its stamp block: the CHDU is locked until 012 repairs it
        ChduDriver chdu = Drv.BramelinDrv.ChduDriver;
        // The last receipt's request is written again with a null stamp, leaving a message without
        // its stamp block, which GetStatus then reports as a locked CHDU.
        long damaged = chdu.WriteBytes(EMessageType.SPA_POKLADNICNY_DOKLAD, System.Text.Encoding.UTF8.GetBytes(drv.GetLastMessage(new[] { EMessageType.SPA_POKLADNICNY_DOKLAD }).Request), null, false).StartBlockID;
        Assert.True(drv.GetStatus().IsLockedChdu);
        // 012 finds it as the damaged offline document and repairs it (clock not checked): the CHDU is no longer locked
        BramelinDrvAPISettings s = new BramelinDrvAPISettings() { DKP = Dkp, DIC = Dic, Heslo = Password, PrintTemplatesPath = Path.Combine(dir, "sablony"), MaxTimeDifference = 0 };
        s.ChduSettings.PortName = image;
        BramelinDrvAPI.BramelinDrvAPI api = new BramelinDrvAPI.BramelinDrvAPI();
        Assert.True(api.Init(s).OK);
        PoskodenyOfflineDokladStatus found = api.GetPoskodenyOfflineDoklad();
        Assert.True(found.OK, found.Message);
        // The damaged document found is the one just written, matched by block id.
        Assert.Equal(damaged, found.BlockId);
        OpravaOfflineDokladuStatus repaired = api.OpravaOfflineDokladuDatum(new OpravaOfflineDokladuDatumPars() { DatumVytvorenia = DateTime.Now, BlockId = damaged });
        Assert.True(repaired.OK, repaired.Message);
        // After the repair no damaged document remains, so the lookup is no longer OK.
        Assert.False(api.GetPoskodenyOfflineDoklad().OK);
        // The static driver is fetched again after the register API has run in this process, so
        // the next write uses the current one.
        chdu = Drv.BramelinDrv.ChduDriver;

        // an AU that ran out (SetAuthData refuses it, so it is written straight into the CHDU): nothing is signed or sent
        string old = Path.Combine(dir, "old");
        Directory.CreateDirectory(old);
        // An expired AU made in its own folder is written straight in as an AuthData message,
        // after every earlier AU.
        chdu.WriteBytes(EMessageType.AuthData, System.Text.Encoding.UTF8.GetBytes(ApiFixture.MakeAu(old, Dic, Dkp, Password, true)), chdu.CreateMessageStamp(), false);
        using (EKasaService service = new EKasaService(url))
        {
            service.Start();
            Assert.Equal(Drv.BramelinDrvErrorCodes.AU_EXPIROVANE, drv.SendReceipt(new Drv.BramelinDrvSendRequest() { DataXml = Receipt("C-3", 1.00M), Print = TlacVystup.Nie }).ErrorCode);
            Assert.Equal(Drv.BramelinDrvErrorCodes.AU_EXPIROVANE, drv.SendLocation(new Drv.BramelinDrvSendRequest() { DataXml = "<popis_polohy><popis_polohy>Trh</popis_polohy></popis_polohy>" }).ErrorCode);
            // With the expired AU both the receipt and the location send fail with AU_EXPIROVANE,
            // and the running service registers nothing.
            Assert.Equal(0, service.RegisteredCount);
        }
    }
}
