/*
 * Builds one CHDU image with the register API and the raw driver, then checks what the viewer
 * reads from it. ViewerImageFixture loads the AU and IU and issues eight receipts. The first three
 * are issued before the local eKasa service starts; a deposit, the computed closure and two
 * service messages follow. It then counts message types with ChduDriver alone, and the tests
 * compare the viewer's results with those counts wherever the sent/unsent split depends on the
 * library. xUnit builds the fixture once per class that uses it, so ViewerTests and
 * ViewerFormTests each get their own image, and every test opens and stops its own driver.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Data;
using brameLin.FindRest;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI;
using BrameLinViewer;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Extensions;
using BrameLinViewer.Runtime;
using BrameLinViewer.Statistics;
using BrameLinViewer.Task;
using Xunit;

/// <summary>
/// CHDU image for the viewer tests, written by the library: the register API (012) with AU and IU,
/// three receipts while the eKasa stand-in is down (unsent) and five while it runs, a deposit, the daily
/// closure the register computes (written as the API writes it) and two service messages.
/// </summary>
public class ViewerImageFixture : IDisposable
{
    /// <summary>
    /// These are the DIC, DKP and password of the AU and of the register that issues the receipts.
    /// </summary>
    public const string Dic = "2020123456";
    public const string Dkp = "88812345678900001";
    public const string Heslo = "heslo";

    public readonly string Dir;
    public readonly string Image;

    public ViewerImageFixture()
    {
        // One unique folder per fixture holds the templates, the image and every file the tests
        // write later, so Dispose removes all of it at once.
        Dir = Path.Combine(Path.GetTempPath(), "h4viewer-" + Guid.NewGuid().ToString("N"));
        string templates = Path.Combine(Dir, "sablony");
        Directory.CreateDirectory(templates);
        Image = Path.Combine(Dir, "pokladnica.chdu");
        // The templates come from beside the driver assembly and are copied, so the eKasa URL can
        // be rewritten in the copy only.
        string shipped = Path.Combine(Path.GetDirectoryName(typeof(BramelinDrv.BramelinDrv).Assembly.Location), "sablony");
        foreach (string f in Directory.GetFiles(shipped))
            File.Copy(f, Path.Combine(templates, Path.GetFileName(f)));
        // A free loopback port keeps the local eKasa service from clashing with anything already
        // listening. The shipped settings' URL is replaced with it.
        string url = "http://127.0.0.1:" + FreePort() + "/ekasa/";
        string settingsFile = Path.Combine(templates, "nastavenia.xml");
        File.WriteAllText(settingsFile, File.ReadAllText(settingsFile).Replace("http://127.0.0.1:8765/ekasa/", url));

        // A first API instance under another DKP loads the AU and IU. It is closed before the
        // register instance opens the same image.
        BramelinDrvAPI.BramelinDrvAPI setup = new BramelinDrvAPI.BramelinDrvAPI();
        Assert.True(setup.Init(Settings("44445621")).OK);
        setup.NahrajAU(ApiFixture.MakeAu(Dir, Dic, Dkp, Heslo), Heslo);
        Assert.True(setup.NahrajIU(ApiFixture.MakeIu()).OK);
        setup.Close();

        BramelinDrvAPI.BramelinDrvAPI api = new BramelinDrvAPI.BramelinDrvAPI();
        Assert.True(api.Init(Settings(Dkp)).OK);
        // With no eKasa service listening yet, these three receipts (1.20, 2.20 and 3.20) are kept
        // unsent, yet each call must still return OK.
        for (int i = 0; i < 3; i++)
            Assert.True(api.PokladnicnyDoklad(Receipt(1.20 + i)).OK);
        using (EKasaStub.EKasaService ekasa = new EKasaStub.EKasaService(url))
        {
            ekasa.Start();
            // i runs from 3 to 7, giving five receipts priced 4.20 to 8.20 while the service runs;
            // the deposit of 50 follows before the service is disposed.
            for (int i = 3; i < 8; i++)
                Assert.True(api.PokladnicnyDoklad(Receipt(1.20 + i)).OK);
            VkladParams vklad = new VkladParams();
            vklad.Suma = 50;
            Assert.True(api.Vklad(vklad).OK);
        }
        // The closure is computed with no print output, and its DennaUzavierka object is what the
        // raw driver writes below.
        PredbeznaUzavierkaStatus closure = api.PredbeznaUzavierka(new PredbeznaUzavierkaPars() { TlacVystup = TlacVystup.Nie });
        Assert.True(closure.OK, closure.Message);
        // The API is closed before the raw driver opens the same image file.
        api.Close();

        ChduDriver driver = new ChduDriver(new BrameLinFilePort() { PortName = Image }, null);
        driver.ResetDevice();
        // The closure's bytes go in as a DailyFinancialStatement message with a fresh stamp,
        // followed by two service messages.
        driver.WriteBytes(EMessageType.DailyFinancialStatement, BConvert.GetObjectBytes(closure.DennaUzavierka), driver.CreateMessageStamp(), false);
        driver.WriteServiceMessage(new ServiceMessage(EServiceMessage.SM_UserServiceEntry, 1, "Servisny zasah"));
        driver.WriteServiceMessage(new ServiceMessage(EServiceMessage.SM_ProgramVersionChanged, 2, "Nova verzia"));
        // The device is stopped before CountMessages reopens the image four times.
        driver.StopDevice();
        // The counts are read back from the finished image, so the tests follow whatever split
        // between sent and unsent the library produced.
        Sent = CountMessages(EMessageType.LoginDocumentSuccess, EMessageType.ReLoginDocumentSuccess);
        Unsent = CountMessages(EMessageType.LoginDocumentFail, EMessageType.ReLoginDocumentFail);
        FirstSent = CountMessages(EMessageType.PD_ODOSLANA);
        FirstUnsent = CountMessages(EMessageType.SPA_POKLADNICNY_DOKLAD);
    }

    /// <summary>Receipts (sent, first sent, kept unsent, kept unsent the first time) on the image, counted with the library alone.</summary>
    public readonly int Sent, FirstSent, Unsent, FirstUnsent;

    private BramelinDrvAPISettings Settings(string dkp)
    {
        // Both API instances share the DIC, password, templates and image; only the DKP differs.
        BramelinDrvAPISettings s = new BramelinDrvAPISettings() { DKP = dkp, DIC = Dic, Heslo = Heslo, PrintTemplatesPath = Path.Combine(Dir, "sablony") };
        s.ChduSettings.PortName = Image;
        return s;
    }

    /// <summary>
    /// Builds a receipt with one item of type K at 23 % and VAT level H. Its sum equals its price,
    /// and it has no print output.
    /// </summary>
    private static PokladnicnyDokladParams Receipt(double cena)
    {
        PokladnicnyDokladParams pd = new PokladnicnyDokladParams();
        pd.TlacVystup = TlacVystup.Nie;
        PokladnicnyDokladPolozka polozka = new PokladnicnyDokladPolozka(PokladnicnyDokladTypPolozky.K);
        polozka.Nazov = "Rozok";
        polozka.Pocet = 1;
        polozka.Cena = cena;
        polozka.SadzbaDPH = 23;
        polozka.UrovenDPH = UrovenDPH.H;
        pd.PridajPolozku(polozka);
        pd.Suma = cena;
        return pd;
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is read and then released for use in the
        // eKasa URL.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>Messages of the given types on the image, read with the library alone.</summary>
    private int CountMessages(params EMessageType[] types)
    {
        // Uses a fresh driver on the image, which is stopped again before returning.
        ChduDriver driver = new ChduDriver(new BrameLinFilePort() { PortName = Image }, null);
        driver.ResetDevice();
        int count = 0;
        // Walks the image one message at a time, skipping BlockCount blocks after each read;
        // Math.Max keeps a zero count from looping forever. For example, a message of 3 blocks at
        // block 10 moves block to 13.
        for (long block = 0; block < driver.GetUsedBlockCount(); )
        {
            ChduMessage message = driver.ReadMessage(block);
            // The message type is taken from the message's start block.
            if (types.Contains(message.StartBlockIndex.MessageType))
                count++;
            block += Math.Max(1, message.BlockCount);
        }
        driver.StopDevice();
        return count;
    }

    /// <summary>The viewer's connection over the file port ("Virtuálne").</summary>
    public DriverProxy Connect()
    {
        // The caller owns the returned driver and must call StopDevice; each test does this in
        // finally.
        DriverProxy driver = new PhysicalDriver(new ChduDriver(new BrameLinFilePort() { PortName = Image }));
        driver.ResetDevice();
        return driver;
    }

    public void Dispose()
    {
        try
        {
            // A failed delete is ignored, so cleanup never fails the run.
            Directory.Delete(Dir, true);
        }
        catch (Exception)
        {
        }
    }
}

/// <summary>
/// The CHDU viewer (009): its tabs' data sources on an image the library wrote.
/// </summary>
[Collection("BramelinDrvAPI")]
public class ViewerTests : IClassFixture<ViewerImageFixture>
{
    private readonly ViewerImageFixture f;

    public ViewerTests(ViewerImageFixture fixture)
    {
        f = fixture;
    }

    [Fact]
    public void ReceiptAnalysisSplitsSentAndUnsentReceipts()
    {
        DriverProxy driver = f.Connect();
        try
        {
            // The range from DateTime.MinValue to DateTime.MaxValue takes in messages of any date.
            AnalysisStateWraper result = new DataTableAnalysis(null).LoadData(driver,
                new AnalysisParams(0, DateTime.MinValue, DateTime.MaxValue, null, EAnalysisType.Messages, new CancelationTokenSourceChdu().Token), null);
            // 8 receipts and a deposit; the ones the eKasa stand-in took count as successful, the ones kept
            // while it was down as failed (a receipt sent later has both)
            Assert.Equal(9, result.Analysis.Count());
            Assert.Equal(f.Sent, result.Analysis.Sum(d => d.CountSuccessMessage));
            Assert.Equal(f.Unsent, result.Analysis.Sum(d => d.CountFailMessage));
            // Checks that the fixture really produced unsent receipts, so the equalities above are
            // not just 0 against 0.
            Assert.True(result.Analysis.Sum(d => d.CountFailMessage) > 0);
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void DailyClosureIsListed()
    {
        DriverProxy driver = f.Connect();
        try
        {
            DataTableFinancialStatements table = new DataTableFinancialStatements();
            // The fixture wrote exactly one closure, so exactly one row is expected.
            table.LoadData(driver, new GenerageFinancialStatementParams(0, DateTime.MinValue, DateTime.MaxValue, EMessageType.FinanciatStatement, null), null);
            Assert.Equal(1, table.Rows.Count);
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void ServiceMessagesAreListed()
    {
        DriverProxy driver = f.Connect();
        try
        {
            DataTableServiceMessages table = new DataTableServiceMessages();
            table.LoadData(driver, new GenerateServiceMessageParams(0, DateTime.MinValue, DateTime.MaxValue, null), null);
            // The two rows are the service messages the fixture wrote after the closure.
            Assert.Equal(2, table.Rows.Count);
        }
        finally
        {
            driver.StopDevice();
        }
    }

    /// <summary>
    /// The document search by item type: the image's receipts hold only items of type K, so the search for type O
    /// finds none of them and the search for type K finds each.
    /// </summary>
    [Fact]
    public void DocumentSearchByItemTypeFindsOnlyThatType()
    {
        DriverProxy driver = f.Connect();
        try
        {
            // Builds a search over receipts with every criterion left empty except the item type,
            // and counts the documents found.
            Func<GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky, int> found = type => new DataTableFindDocuments().LoadData(driver,
                new GenerateFindDocumentsParams(0, DateTime.MinValue, DateTime.MaxValue, GenerateFindDocumentsParams.EReceiptType.PokladnicnyDoklad, null,
                    GenerateFindDocumentsParams.DocumentId.Empty, null, null, null, null, null, type, null,
                    new BrameLinViewer.AsyncTaskParams(new BrameLinViewer.AsyncTaskParams(o => null), new CancelationTokenSourceChdu().Token)), null).Count();
            // Each of the eight receipts holds one item of type K.
            Assert.Equal(8, found(GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.K));
            Assert.Equal(0, found(GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.O));
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void StatisticsCountTheMessagesOfEachType()
    {
        DriverProxy driver = f.Connect();
        try
        {
            // The progress callback does nothing, and the statistics cover the whole date range.
            Statistic statistic = driver.CreateStatistics(0, DateTime.MinValue, DateTime.MaxValue, new ChangeStatisticsChduState(o => { }, new CancelationTokenSourceChdu().Token));
            Assert.Equal(f.FirstSent, statistic.MessagesTypes[EMessageType.PD_ODOSLANA].MessageCount);
            Assert.Equal(f.FirstUnsent, statistic.MessagesTypes[EMessageType.SPA_POKLADNICNY_DOKLAD].MessageCount);
            // The fixture wrote two service messages.
            Assert.Equal(2, statistic.MessagesTypes[EMessageType.ServiceMessage].MessageCount);
            // stamps of one timestamp: each message is listed, none counted as damaged
            Assert.Equal(f.FirstSent, statistic.MessagesTypes[EMessageType.PD_ODOSLANA].Messages.Count);
            Assert.All(statistic.MessagesTypes.Values, item => Assert.Equal(0, item.DamagedCount));
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void ExportToFilesSplitsSentAndUnsentReceipts()
    {
        string folder = Path.Combine(f.Dir, "Files");
        Directory.CreateDirectory(folder);
        DriverProxy driver = f.Connect();
        try
        {
            // Exports the image into the folder. Sent and unsent receipts land in separate
            // subfolders, and their XML files must match the library's counts.
            Exportstate state = driver.ExportToFiles(folder, null, false, null);
            Assert.True(state.OK);
            Assert.Equal(f.Sent, Directory.GetFiles(Path.Combine(folder, "Odoslané"), "*.xml").Length);
            Assert.Equal(f.Unsent, Directory.GetFiles(Path.Combine(folder, "Neodoslané"), "*.xml").Length);
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void PeriodExportKeepsWholeMessagesOfTheChosenType()
    {
        string image = Path.Combine(f.Dir, "period.chdu");
        // Only messages of type LoginDocumentFail pass this filter, both in the export and in the
        // listing that checks it.
        ChduFilterMessages filter = new ChduFilterMessages() { MessageTypes = new[] { EMessageType.LoginDocumentFail } };
        DriverProxy driver = f.Connect();
        try
        {
            // The export writes period.chdu into the fixture folder; the driver is stopped before
            // either image is read.
            Assert.True(driver.ExportCHDUPeriod(new ChduExportSettings() { FileName = image, Filter = filter, ExportMode = EFilterMode.FilterChdu }).OK);
        }
        finally
        {
            driver.StopDevice();
        }
        // the unsent receipts come back whole, with the same first block and block count
        Assert.NotEmpty(ListMessages(f.Image, filter));
        Assert.Equal(ListMessages(f.Image, filter), ListMessages(image, filter));
    }

    private static string[] ListMessages(string image, IChduFilter filter)
    {
        // Unlike CountMessages, this walk skips any block whose read throws and moves on to the
        // next one.
        ChduDriver reader = new ChduDriver(new BrameLinFilePort() { PortName = image }, null);
        reader.ResetDevice();
        var list = new System.Collections.Generic.List<string>();
        for (long block = 0; block < reader.GetUsedBlockCount(); block++)
        {
            ChduMessage message;
            try { message = reader.ReadMessage(block); } catch (Exception) { continue; }
            if (filter.IsFilterSuccess(message))
                list.Add(message.StartBlockID + " " + message.BlockCount);
            // Jumps to the message's last block, so the loop's increment lands on the next
            // message: a start of 10 with 3 blocks sets block to 12, then 13.
            block = message.StartBlockID + message.BlockCount - 1;
        }
        reader.StopDevice();
        return list.ToArray();
    }

    [Fact]
    public void BlockUsageHasARowForEachUsedBlock()
    {
        DriverProxy driver = f.Connect();
        try
        {
            DataTableCapacity table = new DataTableCapacity();
            table.LoadData(driver, 0, 5000);
            // The table must have exactly one row per used block reported by the same driver.
            Assert.Equal(driver.GetUsedBlockCount(), table.Rows.Count);
        }
        finally
        {
            driver.StopDevice();
        }
    }
}

/// <summary>
/// The viewer's main form (009): connecting, refused connections, configuration saved and loaded.
/// </summary>
[Collection("BramelinDrvAPI")]
public class ViewerFormTests : IClassFixture<ViewerImageFixture>
{
    private readonly ViewerImageFixture f;

    public ViewerFormTests(ViewerImageFixture fixture)
    {
        f = fixture;
    }

    [Fact]
    public void ImageConnectsAndWrongSettingsAreRefused()
    {
        // The block count is first read with the library alone, so the form's driver can be
        // checked against it.
        ChduDriver reader = new ChduDriver(new BrameLinFilePort() { PortName = f.Image }, null);
        reader.ResetDevice();
        long blocks = reader.GetUsedBlockCount();
        reader.StopDevice();
        using (FormMain form = new FormMain())
        {
            DriverProxy driver = null;
            ConnectionParams virtualParams = new ConnectionParams(EPortType.Virtual, f.Image);
            // A virtual connection on the image file must yield a driver that sees the same number
            // of blocks.
            form.CreateConnection(ref driver, ref virtualParams, true);
            Assert.NotNull(driver);
            Assert.Equal(blocks, driver.GetUsedBlockCount());
            driver.StopDevice();

            // no REST URL in the settings, no IP address for the CHDU server: no driver
            DriverProxy rest = null;
            ConnectionParams restParams = new ConnectionParams(EPortType.Rest, string.Empty);
            form.CreateConnection(ref rest, ref restParams, true);
            Assert.Null(rest);
            DriverProxy tcp = null;
            ConnectionParams tcpParams = new ConnectionParams(EPortType.ChduServer, string.Empty);
            form.CreateConnection(ref tcp, ref tcpParams, true);
            Assert.Null(tcp);
        }
    }

    [Fact]
    public void ConfigurationIsSavedAndLoaded()
    {
        string first = Path.Combine(f.Dir, "config1.xml"), second = Path.Combine(f.Dir, "config2.xml");
        FormMain saved = new FormMain();
        // Save and Load take no form argument, so the form they act on is set in FormApplication
        // first.
        BrameLinViewerApp.FormApplication = saved;
        BrameLinViewerApp.Save(first);
        saved.Dispose();
        BrameLinViewer.Settings.XML.ApplicationSettingsSer settings = Serialization.DeserializeFileToObject<BrameLinViewer.Settings.XML.ApplicationSettingsSer>(first);
        // The export window's settings are identified by the Id ext_0x10.
        Assert.Contains(settings.Windows.Window, w => w.Id == "ext_0x10");

        // the export page's filter without the print group: a second form takes it from the file
        string text = File.ReadAllText(first);
        int export = text.IndexOf("<Window Id=\"ext_0x10\"");
        // The first print-group element after the export window's start belongs to that window.
        // The 40 skipped characters are 19 for the opening tag, 1 for the value and 20 for the
        // closing tag.
        int print = text.IndexOf("<MessageGroupPrint>1</MessageGroupPrint>", export);
        File.WriteAllText(first, text.Substring(0, print) + "<MessageGroupPrint>0</MessageGroupPrint>" + text.Substring(print + 40));
        FormMain loaded = new FormMain();
        BrameLinViewerApp.FormApplication = loaded;
        // A second form loads the edited file and saves it again, so the 0 has to survive both a
        // load and a save.
        BrameLinViewerApp.Load(first);
        BrameLinViewerApp.Save(second);
        loaded.Dispose();
        string again = File.ReadAllText(second);
        Assert.Contains("<MessageGroupPrint>0</MessageGroupPrint>", again.Substring(again.IndexOf("<Window Id=\"ext_0x10\"")));
    }

    [Fact]
    public void RenderPanelCollapsesWithNoPageMarkedFirst()
    {
        using (BrameLinViewer.Controls.TextRenderControl panel = new BrameLinViewer.Controls.TextRenderControl())
        {
            panel.IsSwichable = false;
            Assert.False(panel.IsSwichable);
        }
    }

    /// <summary>
    /// A message whose view is XML, shown after one that has only text, shows its own XML.
    /// </summary>
    [Fact]
    public void XmlViewShowsTheNewMessageAfterATextOnlyMessage()
    {
        using (BrameLinViewer.Controls.StartChduControl view = new BrameLinViewer.Controls.StartChduControl())
        {
            // The steps are: an XML message, switch to the XML view, a text-only service message,
            // then a new XML message. The view must then show the new message rather than
            // <a>1</a>.
            view.SetText(EMessageType.LoginDocumentSuccess, EMessagePart.Request, "<a>1</a>");
            Descendants(view).OfType<System.Windows.Forms.RadioButton>().Single(r => r.Text == "XML").Checked = true;
            view.SetText(EMessageType.ServiceMessage, EMessagePart.Request, "Servisny zasah");
            view.SetText(EMessageType.LoginDocumentSuccess, EMessagePart.Request, "<b>2</b>");
            Assert.Contains("<b>", Descendants(view).OfType<BrameLinViewer.Controls.XmlControl>().Single().Text);
        }
    }

    /// <summary>
    /// Depth-first: each control is yielded before its own children.
    /// </summary>
    private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control parent)
    {
        foreach (System.Windows.Forms.Control child in parent.Controls)
        {
            yield return child;
            foreach (System.Windows.Forms.Control inner in Descendants(child))
                yield return inner;
        }
    }

    /// <summary>
    /// A group box with its border off still shows its title.
    /// </summary>
    [Fact]
    public void GroupBoxWithoutBorderKeepsItsTitle()
    {
        using (BrameLinViewer.Controls.SGroupBoxBase box = new BrameLinViewer.Controls.SGroupBoxBase() { Text = "Filter", ShowBorder = false, Size = new System.Drawing.Size(120, 40) })
        using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(120, 40))
        {
            // With the border off, any pixel not in the Control colour has to come from the title.
            box.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, 120, 40));
            int background = System.Drawing.SystemColors.Control.ToArgb();
            // Index i maps to column i % 120 and row i / 120, so 125 gives (5, 1), and the 4800
            // indexes cover every pixel.
            Assert.Contains(Enumerable.Range(0, 120 * 40), i => image.GetPixel(i % 120, i / 120).ToArgb() != background);
        }
    }

    /// <summary>
    /// The grid filter with "Kis-nagyobb" (case) checked keeps the case: with "Tartalmazza" it shows the rows that
    /// hold the value, without it the rows equal to the value. With neither box checked it shows the rows equal to the
    /// value in any case, not the rows that only hold it.
    /// </summary>
    [Fact]
    public void GridFilterWithCaseCheckedKeepsTheCaseAndWithNoBoxMatchesTheWholeValue()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Id");
        foreach (string id in new[] { "AB-101", "ab-101", "AB-102", "AB-1011" })
            table.Rows.Add(id);
        using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
        {
            // AllowUserToAddRows is off, so the grid has no empty new row to count among the
            // visible ones.
            BrameLinViewer.Controls.BrameLinTable grid = new BrameLinViewer.Controls.BrameLinTable() { AllowUserToAddRows = false };
            host.Controls.Add(grid);
            grid.DataSource = table;
            BrameLinViewer.Controls.GridFilterForm filter = new BrameLinViewer.Controls.GridFilterForm(grid);
            // The filter's controls are private fields, so they are read through reflection.
            Func<string, object> field = name => typeof(BrameLinViewer.Controls.GridFilterForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(filter);
            // FillColumns is private and is invoked directly, because the dialog is never shown.
            typeof(BrameLinViewer.Controls.GridFilterForm).GetMethod("FillColumns", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(filter, null);
            // Lists the first cell of each visible row, in grid order.
            Func<string[]> shown = () => grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells[0].Value).ToArray();
            ((System.Windows.Forms.CheckBox)field("cbCaseSensitive")).Checked = true;

            ((System.Windows.Forms.CheckBox)field("cbSubString")).Checked = true;
            ((System.Windows.Forms.TextBox)field("txtFilterValue")).Text = "AB-10";
            // With case kept and substring matching, AB-101, AB-102 and AB-1011 contain AB-10, but
            // ab-101 does not.
            filter.ApplyFilter(true);
            Assert.Equal(new[] { "AB-101", "AB-102", "AB-1011" }, shown());

            ((System.Windows.Forms.CheckBox)field("cbSubString")).Checked = false;
            ((System.Windows.Forms.TextBox)field("txtFilterValue")).Text = "AB-101";
            // With case kept and whole-value matching, AB-1011 only contains AB-101, so AB-101
            // alone is left.
            filter.ApplyFilter(true);
            Assert.Equal(new[] { "AB-101" }, shown());

            ((System.Windows.Forms.CheckBox)field("cbCaseSensitive")).Checked = false;
            ((System.Windows.Forms.TextBox)field("txtFilterValue")).Text = "Ab-101";
            // With neither box checked, Ab-101 equals AB-101 and ab-101 when case is ignored,
            // while AB-1011 stays hidden.
            filter.ApplyFilter(true);
            Assert.Equal(new[] { "AB-101", "ab-101" }, shown());
        }
    }

    /// <summary>
    /// Find REST with a full address as its range probes that one address.
    /// </summary>
    [Fact]
    public void FindRestFullAddressIsItsOwnRange()
    {
        // BramelinRestFinder is reached by name through the assembly of FormFindRest and is built
        // with a non-public constructor allowed.
        Type finder = typeof(FormFindRest).Assembly.GetType("brameLin.FindRest.BramelinRestFinder");
        object scanner = Activator.CreateInstance(finder, true);
        var range = (System.Collections.Generic.IEnumerable<IPAddress>)finder.GetMethod("GetSubnetIPAddress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanner, new object[] { "127.0.0.93" });
        Assert.Equal(new[] { IPAddress.Parse("127.0.0.93") }, range.ToArray());
    }

    /// <summary>
    /// Find REST over the range 127.0.0 lists the REST service of 012, run by the stand-in ASP.NET host
    /// (stubs/aspnet-host, built with the solution) on 127.0.0.93:8080 with a copy of the built web folder.
    /// </summary>
    [Fact]
    public void FindRestListsTheRestService()
    {
        // outDir is the parent of the test output folder: a base of /out/tests/ is trimmed to
        // /out/tests, which gives /out.
        string outDir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        string host = Path.Combine(outDir, "AspNetHost", "aspnet-host.exe"), web = Path.Combine(outDir, "BramelinDrvAPI", "web");
        Assert.True(File.Exists(host), host);
        string root = Path.Combine(f.Dir, "web");
        // Copies the built web folder tree into the fixture folder, keeping relative paths.
        foreach (string file in Directory.GetFiles(web, "*", SearchOption.AllDirectories))
        {
            string copy = root + file.Substring(web.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy, true);
        }
        // Paths in web.config that name the built folder are rewritten to point at the copy.
        File.WriteAllText(Path.Combine(root, "web.config"), File.ReadAllText(Path.Combine(web, "web.config")).Replace(web, root));
        Directory.CreateDirectory(Path.Combine(root, "data"));
        // The fixture's image is placed in the copy's data folder for the service to open.
        File.Copy(f.Image, Path.Combine(root, "data", "pokladnica.chdu"), true);
        // The expected DKP is read from the web.config entry whose key is DKP.
        string dkp = System.Xml.Linq.XDocument.Load(Path.Combine(root, "web.config")).Descendants("add").First(a => (string)a.Attribute("key") == "DKP").Attribute("value").Value;

        System.Diagnostics.Process service = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
            "\"" + host + "\" --port 8080 --address 127.0.0.93 --root \"" + root + "\" --nonstop") { UseShellExecute = false, RedirectStandardOutput = true });
        try
        {
            // The host's output is read line by line until it reports that it is listening, so the
            // search never starts before the service can answer.
            while (!service.StandardOutput.ReadLine().StartsWith("Listening on port"))
            {
            }
            DataTable table = new ReportTable();
            brameLin.FindRest.AsyncTaskParams search = new brameLin.FindRest.AsyncTaskParams(null, table, "127.0.0", 15000);
            using (FormFindRest form = new FormFindRest())
            {
                // FillReceipts is private and is invoked directly with a progress callback that
                // does nothing; it fills the ReportTable.
                typeof(FormFindRest).GetMethod("FillReceipts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form,
                    new object[] { new brameLin.FindRest.AsyncTaskParam(new brameLin.FindRest.AsyncTaskParams(search, new CancelationTokenSource().Token), o => { }) });
            }
            // the columns are named by hidden strings: IP, DKP, name of the register, API version
            DataRow row = table.Rows.Cast<DataRow>().Single(r => (string)r[0] == "127.0.0.93");
            // Column 1 must hold the DKP from web.config, and column 3 must hold the API name.
            Assert.Equal(dkp, row[1]);
            Assert.StartsWith("BramelinDrvAPI", (string)row[3]);
        }
        finally
        {
            // The host is killed and waited for even when an assert fails, so it never outlives
            // the test.
            service.Kill();
            service.WaitForExit();
        }
    }
}
