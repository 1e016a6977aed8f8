/*
 * Exercises the watchdog's settings form through reflection, reaching its private controls, click
 * handlers and setup-path helper by name. Each test instance points XDG_CONFIG_HOME at a fresh
 * temporary folder in the constructor. Dispose restores the earlier value and deletes the folder.
 * Tests fill the form with one fixed set of values and call the OK or Cancel handler directly.
 * They then check the written file, a reloaded setup or the form's state, while a WinForms timer
 * closes any message box a handler raises so the synchronous call can return.
 */
extern alias Watchdog;

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ApplicationSetup = Watchdog::brameLin.watchdog.ApplicationSetup;

/// <summary>
/// 010_watchdog: the settings form edits, saves and reloads its setup file (in a temporary
/// application data folder).
/// </summary>
public class WatchdogTests : IDisposable
{
    /// <summary>
    /// Covers public and non-public, instance and static members, so one flag set finds private
    /// controls, private handlers and static helpers alike.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// The dashless GUID makes the folder name unique per test instance, since xUnit creates a new
    /// instance for each test.
    /// </summary>
    private readonly string configHome = Path.Combine(Path.GetTempPath(), "watchdog-test-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured during field initialisation, before the constructor overwrites the variable; it may
    /// be null, and setting null in Dispose removes the variable again.
    /// </summary>
    private readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly Type formType = typeof(ApplicationSetup).Assembly.GetType("ActionSettingsForm");

    public WatchdogTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
        // The folder exists only if something was written into it; the recursive delete removes
        // the setup file together with any subfolders.
        if (Directory.Exists(configHome))
            Directory.Delete(configHome, true);
    }

    private string SetupFilePath()
    {
        // Evaluated anew on each call, after the constructor has changed the environment variable.
        return (string)typeof(ApplicationSetup).Assembly.GetType("brameLin.watchdog.ConfigPaths").GetMethod("GetSetupFilePath", Any).Invoke(null, null);
    }

    private Form NewForm(ApplicationSetup setup)
    {
        // The setup is passed as the only constructor argument; the binding flags let a non-public
        // constructor be chosen.
        return (Form)Activator.CreateInstance(formType, Any, null, new object[] { setup }, null);
    }

    private static T Field<T>(object obj, string name)
    {
        // The field is looked up on the object's runtime type, so a private field must be declared
        // by that type itself, not inherited.
        return (T)obj.GetType().GetField(name, Any).GetValue(obj);
    }

    private static void ClickSave(Form form)
    {
        // Called directly with a null sender; the call is synchronous, so a message box it opens
        // blocks it until closed.
        form.GetType().GetMethod("BtnOK_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    private static void Fill(Form form, string firstTimeout)
    {
        Field<TextBox>(form, "txtServerPath").Text = "//127.0.0.1/spisovna";
        Field<TextBox>(form, "txtPassword").Text = "Tajne-heslo1";
        Field<TextBox>(form, "txtLocalPath").Text = "/tmp/spisovna";
        Field<TextBox>(form, "txtFirstTimeout").Text = firstTimeout;
        // Index 2 is read back as hours: the first test expects 7 to become 7 * 3600 * 1000 ms.
        Field<ComboBox>(form, "cmbFirstTimeoutUnit").SelectedIndex = 2;
        Field<TextBox>(form, "txtSecondsTimeout").Text = "30";
        // Index 0 gives seconds: 30 becomes 30 * 1000 ms.
        Field<ComboBox>(form, "cmbSecondsTimeoutUnit").SelectedIndex = 0;
        Field<ComboBox>(form, "cmbOnExpired").SelectedIndex = 2;
        Field<TextBox>(form, "txtActionFile").Text = "/tmp/akcia.sh";
    }

    [Fact]
    public void SavedSetupReloadsIntoTheFormWithThePasswordEncrypted()
    {
        using (Form form = NewForm(ApplicationSetup.Load(SetupFilePath())))
        {
            form.Show();
            Fill(form, "7");
            ClickSave(form);
        }

        string xml = File.ReadAllText(SetupFilePath());
        // The raw file must not contain the typed password, yet the reloaded setup must decrypt it
        // back, so it is stored only in encrypted form.
        Assert.DoesNotContain("Tajne-heslo1", xml);
        ApplicationSetup loaded = ApplicationSetup.Load(SetupFilePath());
        Assert.False(string.IsNullOrEmpty(loaded.EncryptedPassword));
        Assert.Equal("Tajne-heslo1", loaded.GetPlainPassword());
        Assert.Equal(7 * 3600 * 1000, loaded.GetTimeoutInterval());
        Assert.Equal(30 * 1000, loaded.GetRepeatInterval());

        // A second form built from the reloaded setup checks the round trip: each control shows
        // what was typed, and the unit lists show the names matching the chosen indices.
        using (Form form = NewForm(loaded))
        {
            Assert.Equal("//127.0.0.1/spisovna", Field<TextBox>(form, "txtServerPath").Text);
            Assert.Equal("Tajne-heslo1", Field<TextBox>(form, "txtPassword").Text);
            Assert.Equal("/tmp/spisovna", Field<TextBox>(form, "txtLocalPath").Text);
            Assert.Equal("7", Field<TextBox>(form, "txtFirstTimeout").Text);
            Assert.Equal("Hodiny", Field<ComboBox>(form, "cmbFirstTimeoutUnit").Text);
            Assert.Equal("30", Field<TextBox>(form, "txtSecondsTimeout").Text);
            Assert.Equal("Sekundy", Field<ComboBox>(form, "cmbSecondsTimeoutUnit").Text);
            Assert.Equal(2, Field<ComboBox>(form, "cmbOnExpired").SelectedIndex);
            Assert.Equal("/tmp/akcia.sh", Field<TextBox>(form, "txtActionFile").Text);
        }
    }

    [Fact]
    public void EmptyThresholdShowsItsMessageAndSavesNothing()
    {
        using (Form form = NewForm(new ApplicationSetup()))
        {
            form.Show();
            Fill(form, string.Empty);
            string message = null;
            // Ticks every 200 ms on the UI thread; a modal box pumps messages, so the tick still
            // fires while ClickSave is blocked inside it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // Scans the box's string fields for the expected text instead of relying on a
                    // field name; message stays null if none matches.
                    message = box.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string))
                        .Select(f => (string)f.GetValue(box)).FirstOrDefault(t => t == "Zadajte čas.");
                    box.Close();
                    timer.Stop();
                }
            };
            timer.Start();
            ClickSave(form);
            timer.Dispose();

            Assert.Equal("Zadajte čas.", message);
            // No file on disk shows the empty threshold stopped the save.
            Assert.False(File.Exists(SetupFilePath()));
        }
    }

    [Fact]
    public void CancelClosesAndLeavesTheCallersSetupUntouched()
    {
        var setup = new ApplicationSetup { ServerPath = "//127.0.0.1/povodna" };
        // One round with valid input and one with an empty threshold show that Cancel discards
        // both without touching the caller's object.
        foreach (string firstTimeout in new[] { "7", string.Empty })
        {
            using (Form form = NewForm(setup))
            {
                form.Show();
                Fill(form, firstTimeout);
                // A message box would keep the dialog open; close it so the case ends.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                timer.Start();
                form.GetType().GetMethod("BtnCancel_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
                timer.Dispose();

                Assert.False(form.Visible);
                Assert.Equal("//127.0.0.1/povodna", setup.ServerPath);
            }
        }
        // After both rounds no setup file exists, so Cancel never saved.
        Assert.False(File.Exists(SetupFilePath()));
    }

    [Fact]
    public void DayUnitIsConvertedToMilliseconds()
    {
        var setup = new ApplicationSetup { FirstTimeout = 2, FirstTimeoutUnit = Watchdog::brameLin.watchdog.Core.ETimeUnit.Day };
        // Two days: 2 * 24 * 3600 * 1000 = 172,800,000 ms, still within Int32.
        Assert.Equal(2 * 24 * 3600 * 1000, setup.GetTimeoutInterval());
    }
}
