/*
 * Drives the manager tool's session and forms against a temporary CHDU image. Each test instance
 * gets its own temp folder holding a copy of the shipped print templates and an image path.
 * Dispose resets the session from GetInstance and deletes the folder, so the next test starts
 * unconnected. Private controls and methods of the forms are reached through reflection, so
 * renaming one of them breaks these tests at run time. The collection attribute keeps these tests
 * from running alongside other classes in the same collection.
 */
extern alias Manager;

using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Session = Manager::BramelinSession;

/// <summary>
/// The service/manager tool (007) on a CHDU image through its own session (BramelinSession) and main
/// window: connect, AU load with the right and a wrong password, and the state the window binds to.
/// </summary>
[Collection("BramelinDrvAPI")]
public class ManagerTests : IDisposable
{
    /// <summary>
    /// These are the DIC, DKP and password of the AU made in AuLoadsOnlyWithItsPassword;
    /// IsValidDicDkp must refuse this DIC and DKP pair.
    /// </summary>
    private const string Dic = "2020123456";
    private const string Dkp = "88812345678900001";
    private const string Heslo = "heslo";

    private readonly string dir;
    private readonly string image;
    private readonly string templates;

    public ManagerTests()
    {
        // xUnit builds a new instance for every test, so each test gets its own folder, kept apart
        // by the GUID.
        dir = Path.Combine(Path.GetTempPath(), "manager-tests-" + Guid.NewGuid().ToString("N"));
        templates = Path.Combine(dir, "sablony");
        Directory.CreateDirectory(templates);
        // The templates come from the sablony folder beside the API assembly. They are copied so
        // that a test can edit nastavenia.xml without touching the shipped files.
        string shipped = Path.Combine(Path.GetDirectoryName(typeof(BramelinDrvAPI.BramelinDrvAPI).Assembly.Location), "sablony");
        foreach (string f in Directory.GetFiles(shipped))
            File.Copy(f, Path.Combine(templates, Path.GetFileName(f)));
        image = Path.Combine(dir, "pokladnica.chdu");
    }

    public void Dispose()
    {
        // The reset and the delete are each guarded, so a failure during cleanup never hides the
        // test's own result, and a session that never connected still reaches the delete.
        try
        {
            Session.GetInstance().Reset();
        }
        catch (Exception)
        {
        }
        try
        {
            Directory.Delete(dir, true);
        }
        catch (IOException)
        {
        }
    }

    private static T Field<T>(object form, string name)
    {
        // Reads a private instance field by name. A misspelt name makes GetField return null, and
        // the call then throws.
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void ConnectEnablesTheJobsOfTheMainWindow()
    {
        // The true argument lets Activator use a non-public constructor of MainForm.
        using (Form form = (Form)Activator.CreateInstance(typeof(Manager::MainForm), true))
        {
            form.Show();
            // DoEvents runs the handlers queued by Show, so the controls are in their initial
            // state before the asserts.
            Application.DoEvents();
            // before Connect only the connection controls are usable
            Assert.True(Field<Button>(form, "buttonConnect").Enabled);
            Assert.False(Field<Button>(form, "buttonCopy").Enabled);
            Assert.False(Field<ToolStripMenuItem>(form, "menuItemShiftClosure").Enabled);
            Assert.True(Field<RadioButton>(form, "radioButtonCurrentDate").Checked);

            // the manual-date box carries the port; the cache path the templates
            Field<RadioButton>(form, "radioButtonManualDate").Checked = true;
            Field<TextBox>(form, "textBoxManualDate").Text = image;
            Field<TextBox>(form, "textBoxCachePath").Text = templates;
            // Connect is private, so it is invoked through reflection once the text boxes hold the
            // image and templates.
            form.GetType().GetMethod("Connect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Application.DoEvents();

            Assert.True(Session.GetInstance().IsConnected);
            Assert.False(Field<Button>(form, "buttonConnect").Enabled);
            Assert.True(Field<Button>(form, "buttonCopy").Enabled);
            Assert.True(Field<ToolStripMenuItem>(form, "menuItemShiftClosure").Enabled);
            form.Close();
        }
    }

    [Fact]
    public void AuLoadsOnlyWithItsPassword()
    {
        Session session = Session.GetInstance();
        // Connects the session to the image using the copied templates; if the connect fails,
        // init.Message becomes the assert's text.
        BramelinDrvAPI.BramelinDrvAPIInitResult init = session.Initialize(string.Empty, string.Empty, templates, image, true);
        Assert.True(session.IsConnected, init.Message);
        string au = ApiFixture.MakeAu(dir, Dic, Dkp, Heslo);

        // A wrong password must come back as a result with OK false; an exception here would fail
        // the test.
        BramelinDrvAPI.BramelinDrvAPIInitResult wrong = session.LoadAuthorization(au, "zle", false);
        Assert.False(wrong.OK, "wrong password accepted");

        // The result of the correct load is not asserted. RefreshStatus re-reads the state so that
        // ExistsAU and BramelinInfo reflect the loaded AU.
        session.LoadAuthorization(au, Heslo, false);
        session.RefreshStatus();
        Assert.True(session.ExistsAU);
        Assert.Equal(Dic, session.BramelinDriver.BramelinInfo().Dic);
    }

    [Fact]
    public void InfoReportPreviewPrintsCodeAndNote()
    {
        // "Náhľad" of the info report (F12) shows the report, with the code and note typed in the dialog
        string tlac = Path.Combine(dir, "tlac");
        string settings = Path.Combine(templates, "nastavenia.xml");
        // Fills the empty PrinterOutputPath element in the copied settings so the preview is
        // written into the tlac folder, where the test reads default.txt.
        File.WriteAllText(settings, File.ReadAllText(settings).Replace("<PrinterOutputPath></PrinterOutputPath>", "<PrinterOutputPath>" + tlac + "</PrinterOutputPath>"));
        Session session = Session.GetInstance();
        session.Initialize(string.Empty, string.Empty, templates, image, true);
        Assert.True(session.IsConnected);

        Manager::BramelinDialogs.PrintReport(null, session, Manager::ChoiceKind.NahladNetlac, "Jan Technik", "T-17", "Kontrola po servise");
        string printed = File.ReadAllText(Path.Combine(tlac, "default.txt"));
        Assert.Contains("Kód: T-17", printed);
        Assert.Contains("Poznámka: Kontrola po servise", printed);
    }

    [Fact]
    public void DepositReportShowsTheDeposits()
    {
        // the daily closure's deposit report counts the deposits, not the cash receipts
        BramelinDrvAPI.DennaUzavierka closure = new BramelinDrvAPI.DennaUzavierka();
        // Nine receipts against two deposits make the counts distinguishable: a report that used
        // the receipt counters would show 9 instead of 2.
        closure.PocetPrihlasene.PokladnicnyDoklad = 9;
        closure.PocetPrihlasene.PlatidlaPokladnicnyDoklad.Pocet_P1 = 9;
        closure.PocetPrihlasene.Vklad = 2;
        closure.PocetPrihlasene.PlatidlaVklad.Pocet_P1 = 2;
        using (Form form = new Manager::ClosureReportForm(Manager::ClosureReportForm.ReportOperation.Deposit, closure, true, null))
        {
            Assert.Equal("2", Field<Label>(form, "totalCountLabel").Text);
            Assert.Equal("2", Field<Label>(form, "countLabel1").Text);
        }
    }

    [Fact]
    public void DailyClosureOverviewShowsTheClosureDate()
    {
        // the closure date is filled in as the other values are (their format is a hidden string)
        var closure = new BramelinDrvAPI.DennaUzavierka() { DatumUzavierky = DateTime.Today };
        // No owner is passed, and the labels already hold their text before the form is shown.
        using (Form form = new Manager::ClosureOverviewForm(closure, null))
        {
            Assert.Equal(Field<Label>(form, "createdValueLabel").Text, Field<Label>(form, "closureDateValueLabel").Text);
        }
    }

    [Fact]
    public void OnlyTheServicePairSkipsTheRegistrationCheck()
    {
        Session session = Session.GetInstance();
        // Only the first pair is accepted. The fixture's own DIC and DKP are refused, and so is
        // the accepted DIC combined with another DKP.
        Assert.True(session.IsValidDicDkp("2023315489", "44445621"));
        Assert.False(session.IsValidDicDkp(Dic, Dkp));
        Assert.False(session.IsValidDicDkp("2023315489", Dkp));
    }
}
