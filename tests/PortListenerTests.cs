/*
 * Builds a one-block CHDU image in a fresh temp folder. Each test then serves that image from a
 * ChduDeviceServer on a pseudo-terminal, connects the PortListener form to it and sends requests
 * by setting private text boxes and invoking private click handlers. The tests assert on the
 * form's bytes, response, parsed and log boxes. Each test first calls PtyShim.RunUnderShim and
 * skips its body in this process when that returns true.
 */
extern alias PortListener;

using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using ChduDevice;
using Xunit;

/// <summary>
/// The port listener (005_Properties): its form's requests and replies against the stand-in CHDU device on a
/// pseudo-terminal.
/// </summary>
public class PortListenerTests : IDisposable
{
    private readonly string dir;
    private readonly string image;

    public PortListenerTests()
    {
        // A GUID-named folder per instance keeps tests from sharing or overwriting an image.
        dir = Path.Combine(Path.GetTempPath(), "port-listener-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        image = Path.Combine(dir, "device.chdu");
        BrameLinFilePort port = new BrameLinFilePort(1234567890) { PortName = image };
        port.Open();
        port.DirtyWrite(0, 0x80008001, Encoding.UTF8.GetBytes("blok 0"), false);
        // The image is closed so the device server can open it.
        port.Close();
    }

    public void Dispose()
    {
        // An IOException, such as a file still held open, is swallowed so cleanup cannot fail a
        // test.
        try
        {
            Directory.Delete(dir, true);
        }
        catch (IOException)
        {
        }
    }

    private static T Get<T>(PortListener::MainForm form, string field)
    {
        return (T)typeof(PortListener::MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static string Text(PortListener::MainForm form, string textBox)
    {
        return Get<TextBox>(form, textBox).Text;
    }

    private static void Click(PortListener::MainForm form, string handler)
    {
        // Handlers get a null sender and EventArgs.Empty, as a plain click would pass no data.
        typeof(PortListener::MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
    }

    private static void Send(PortListener::MainForm form, string request)
    {
        Get<TextBox>(form, "requestTextBox").Text = request;
        Click(form, "SendButton_Click");
    }

    private PortListener::MainForm Connect(ChduDeviceServer device)
    {
        PortListener::MainForm form = new PortListener::MainForm();
        // StartPty returns the pseudo-terminal's path, which becomes the port name.
        Get<TextBox>(form, "portTextBox").Text = device.StartPty(null);
        Click(form, "ConnectButton_Click");
        // A disabled port box marks the connected state, and a second click on the connect handler
        // re-enables it.
        Assert.False(Get<TextBox>(form, "portTextBox").Enabled);
        return form;
    }

    [Fact]
    public void SendsTextAndHexRequestsAndShowsReplies()
    {
        if (PtyShim.RunUnderShim("PortListenerTests.SendsTextAndHexRequestsAndShowsReplies"))
        {
            return;
        }
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        using (PortListener::MainForm form = Connect(device))
        {
            // Version: status "00", version 100, one block used.
            Send(form, "01");
            // 64 00 is 100 with the low byte first, and 01 00 00 00 is a block count of 1.
            Assert.Equal("30 30 64 00 01 00 00 00", Text(form, "bytesTextBox"));
            Assert.StartsWith("00d", Text(form, "responseTextBox"));

            // Block read in hex: the header gives the length of the data that follows.
            Get<RadioButton>(form, "hexRadioButton").Checked = true;
            // 30 35 is ASCII "05", followed by block index 0 as four zero bytes.
            Send(form, "30 35 00 00 00 00");
            // After the status bytes 30 30, 06 00 gives a data length of 6, the byte count of
            // "blok 0".
            Assert.Equal("30 30 06 00 01 80 00 80 62 6C 6F 6B 20 30", Text(form, "bytesTextBox"));
            Assert.StartsWith("00", Text(form, "responseTextBox"));
            Assert.EndsWith("05" + Environment.NewLine, Text(form, "parsedTextBox"));
            Assert.Contains("01" + Environment.NewLine, Text(form, "logTextBox"));
            Assert.Contains("05" + Environment.NewLine, Text(form, "logTextBox"));

            Click(form, "ConnectButton_Click");
            Assert.True(Get<TextBox>(form, "portTextBox").Enabled);
        }
    }

    [Fact]
    public void SilentDeviceShowsTimeoutMessage()
    {
        if (PtyShim.RunUnderShim("PortListenerTests.SilentDeviceShowsTimeoutMessage"))
        {
            return;
        }
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        using (PortListener::MainForm form = Connect(device))
        {
            // A block read without its index: the device waits for the rest and says nothing.
            Send(form, "05");
            // The expected text comes from the assembly's own StringLookup.GetString, so the test
            // compares against whatever the lookup returns rather than a literal.
            MethodInfo lookup = typeof(PortListener::MainForm).Assembly.GetType("StringLookup").GetMethod("GetString", BindingFlags.NonPublic | BindingFlags.Static);
            string timeout = (string)lookup.Invoke(null, new object[] { -964886875 });
            Assert.Equal(timeout, Text(form, "responseTextBox"));
            Assert.Equal(timeout, Text(form, "bytesTextBox"));
            Click(form, "ConnectButton_Click");
        }
    }
}
