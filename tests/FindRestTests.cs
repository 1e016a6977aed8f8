/*
 * Starts the Python register script on a 127.0.0.x address and drives the finder's MainForm
 * through reflection: it sets private controls, invokes private handlers and reads the grid's
 * DataTable. StartRegister blocks until the script reports it is listening. Each test starts its
 * register before searching and stops it in a finally block, so a failed assertion does not leave
 * the process running. The last test creates the assembly's internal IpScanner type and calls its
 * FindAliveAddress method directly.
 */
extern alias FindRest;

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 006_FindRest: the scan for cash registers, run against the stand-in register of
/// stubs/rest-register on a 127.0.0.x address (custom prefix 127.0.0 only, never the scan of the own subnets).
/// </summary>
public class FindRestTests
{
    /// <summary>
    /// Covers instance and static, public and non-public members, so private controls and handlers
    /// are reachable. An unknown name makes GetField or GetMethod return null, and the helpers
    /// below then throw a NullReferenceException.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>The finder installs its certificate check only where none is set; other tests in this process may have set one.</summary>
    public FindRestTests()
    {
        // xUnit builds a new instance for each test, so this reset runs before every test.
        ServicePointManager.ServerCertificateValidationCallback = null;
    }

    /// <summary>Starts the stand-in register (GET https://ip:81/get_info) and waits until it listens.</summary>
    internal static Process StartRegister(string ip, string dkp, string name, string api)
    {
        // Walks up from the output folder until a parent holds stubs/rest-register.
        // GetDirectoryName returns null at the root, which ends the loop and fails the NotNull
        // assert.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "rest-register")))
            dir = Path.GetDirectoryName(dir);
        Assert.NotNull(dir);
        // The name is quoted because it can contain spaces, as in "Pokladna test".
        var info = new ProcessStartInfo("python3", string.Format("\"{0}\" --ip {1} --dkp {2} --name \"{3}\" --api {4}",
            Path.Combine(dir, "stubs", "rest-register", "rest_register.py"), ip, dkp, name, api))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        Process process = Process.Start(info);
        // Stderr is drained asynchronously so a full stderr pipe cannot stall the script while
        // stdout is read.
        process.BeginErrorReadLine();
        // ReadLine returns null if the script exits before printing, and StartsWith then fails the
        // test.
        string line = process.StandardOutput.ReadLine();
        Assert.StartsWith("listening", line);
        return process;
    }

    private static void Stop(Process process)
    {
        // Kill is only called while the process is running, and WaitForExit reaps it before the
        // next test binds an address.
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
    }

    private static T Field<T>(object obj, string name)
    {
        return (T)obj.GetType().GetField(name, Any).GetValue(obj);
    }

    private static object Call(object obj, string name, params object[] args)
    {
        return obj.GetType().GetMethod(name, Any).Invoke(obj, args);
    }

    /// <summary>Shows the form, types the prefix and the timeout and starts the search as F5 does.</summary>
    private static void Search(FindRest::MainForm form, string prefix, string timeout)
    {
        // rb1 is checked before the custom text is filled in, matching the custom-prefix search.
        Field<RadioButton>(form, "rb1").Checked = true;
        Field<TextBox>(form, "tbCustomText").Text = prefix;
        Field<TextBox>(form, "tbTimeout").Text = timeout;
        Call(form, "startSearchingThreaded");
    }

    [Fact]
    public void ScanOfPrefixListsRegisterAndCopiesItsAddress()
    {
        Process register = StartRegister("127.0.0.83", "88812345678900003", "Pokladna test", "1.2.3");
        try
        {
            using (var form = new FindRest::MainForm())
            {
                form.Show();
                Search(form, "127.0.0", "1000");

                DataGridView grid = Field<DataGridView>(form, "grdKasy");
                // Single requires exactly one row for the address, so a missing or duplicated
                // entry fails here.
                DataRow row = ((DataTable)grid.DataSource).Select("IP = '127.0.0.83'").Single();
                Assert.Equal("88812345678900003", row["DKP"]);
                Assert.Equal("Pokladna test", row["Komentar"]);
                Assert.Equal("1.2.3", row["Version"]);

                // Clearing the selection first leaves only this row selected, so the clipboard
                // holds exactly one address.
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["IP"].Value == "127.0.0.83").Selected = true;
                Call(form, "copyIPAddressesToClipboard");
                Assert.Equal("127.0.0.83", Clipboard.GetText());
            }
        }
        finally
        {
            Stop(register);
        }
    }

    [Fact]
    public void InvalidPrefixShowsItsMessageAndScansNothing()
    {
        using (var form = new FindRest::MainForm())
        {
            form.Show();
            string caption = null;
            // This WinForms timer ticks through the message loop that the modal message box runs
            // while Search is blocked. Closing the box lets Search return, and if no box appears,
            // caption stays null.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its type name, not by a type reference.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    caption = box.Text;
                    box.Close();
                    timer.Stop();
                }
            };
            timer.Start();
            // 256 is beyond the 0–255 range of an octet, so the prefix is invalid.
            Search(form, "127.0.256", "1000");
            timer.Dispose();

            Assert.Equal("Neplatná IP adresa", caption);
            Assert.Empty(((DataTable)Field<DataGridView>(form, "grdKasy").DataSource).Rows);
        }
    }

    [Fact]
    public void FullAddressIsItsOwnRangeAndFindsRegisterByDkp()
    {
        Process register = StartRegister("127.0.0.84", "88812345678900004", "Pokladna 4", "1.0");
        try
        {
            // Passing true lets Activator use a non-public constructor of the internal type.
            object scanner = Activator.CreateInstance(typeof(FindRest::MainForm).Assembly.GetType("IpScanner"), true);
            var found = (IPAddress)Call(scanner, "FindAliveAddress", "88812345678900004", "127.0.0.84", 1000);
            Assert.Equal(IPAddress.Parse("127.0.0.84"), found);
            // A reachable address with a DKP that does not match yields null, so a hit needs the
            // matching DKP and not just a response.
            Assert.Null(Call(scanner, "FindAliveAddress", "00000000000000000", "127.0.0.84", 1000));
        }
        finally
        {
            Stop(register);
        }
    }
}
