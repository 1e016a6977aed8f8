/*
 * Drives the BramelinClient type against a CHDU device server on a pseudo-terminal. The type is
 * loaded by reflection from the assembly aliased ChduClient. The client is tried once with a plain
 * port name and once with the name prefixed by an asterisk. The constructor writes a two-block
 * image file, each test serves it through ChduDeviceServer, and Dispose deletes the temporary
 * folder. NewClient builds the client through its non-public constructor, and Call invokes its
 * methods by name, so the tests depend only on method names and argument types. Each test first
 * asks PtyShim whether it must rerun itself in a child process with the shim preloaded, and
 * returns at once when the child did the work.
 */
extern alias ChduClient;

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using BramelinDrv;
using BramelinDrv.CHDU;
using ChduDevice;
using Xunit;

/// <summary>
/// The CHDU client (008_part): BramelinClient's requests and replies against the stand-in CHDU device on a
/// pseudo-terminal, through the serial port and the "native" port ("*" before the port name).
/// </summary>
public class ChduClientTests : IDisposable
{
    /// <summary>
    /// Serial number given to the file port when the image is written; ReadSerial must return it as
    /// its decimal string.
    /// </summary>
    private const long Serial = 1234567890;
    /// <summary>
    /// Block ID stored with block 0; block 1 gets FirstIndex + 1, which the first test reads back
    /// as BlockIndex.ID.
    /// </summary>
    private const uint FirstIndex = 0x80008001;
    private readonly string dir;
    private readonly string image;

    public ChduClientTests()
    {
        // A fresh GUID-named folder per test instance keeps repeated or parallel runs from sharing
        // one image.
        dir = Path.Combine(Path.GetTempPath(), "chdu-client-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        image = Path.Combine(dir, "device.chdu");
        // The image is written through the file port directly, so it holds exactly the two raw
        // blocks below and the counter reads 2.
        BrameLinFilePort port = new BrameLinFilePort(Serial) { PortName = image };
        port.Open();
        port.DirtyWrite(0, FirstIndex, Encoding.UTF8.GetBytes("blok 0"), false);
        // The last argument marks block 1 as printed, which the first test reads back as
        // IsPrinted; its text has multi-byte UTF-8 characters that must survive the round trip.
        port.DirtyWrite(1, FirstIndex + 1, Encoding.UTF8.GetBytes("blok 1 – dáta"), true);
        port.Close();
    }

    public void Dispose()
    {
        try
        {
            // Recursive delete removes the image; an IOException, such as from a handle still
            // open, is swallowed so cleanup does not fail the test.
            Directory.Delete(dir, true);
        }
        catch (IOException)
        {
        }
    }

    private static object Call(object client, string method, params object[] args)
    {
        try
        {
            // Public and non-public instance flags find the method whatever its accessibility; the
            // args array must match its parameter types, hence the long literals in the tests.
            return client.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, args);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrowing the inner exception lets Assert.Throws see the client's own
            // BramelinDrvException instead of the reflection wrapper.
            throw ex.InnerException;
        }
    }

    private static object NewClient(string portName)
    {
        // The extern alias reaches the client assembly through MainForm, and BramelinClient is
        // then looked up by name inside it.
        Type type = typeof(ChduClient::MainForm).Assembly.GetType("BramelinClient");
        // The non-public instance binding reaches the constructor that takes the port name.
        return Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { portName }, null);
    }

    [Fact]
    public void ReadsVersionSerialNumberCounterAndBlock()
    {
        // True means the same test already ran in a child process under the shim and was asserted
        // there, so the parent stops here.
        if (PtyShim.RunUnderShim("ChduClientTests.ReadsVersionSerialNumberCounterAndBlock"))
        {
            return;
        }
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        {
            // StartPty returns the name of the device's pseudo-terminal, which becomes the
            // client's port name.
            object client = NewClient(device.StartPty(null));
            Call(client, "Open");
            try
            {
                Assert.Equal("1.00", Call(client, "ReadVersion"));
                Assert.Equal(Serial.ToString(), Call(client, "ReadSerial"));
                Assert.Equal(2L, Call(client, "ReadCounter"));
                // ReadBlock takes a long block position; position 1 is the block written with
                // FirstIndex + 1 and the printed flag.
                ChduBlockData block = (ChduBlockData)Call(client, "ReadBlock", 1L);
                Assert.Equal("blok 1 – dáta", Encoding.UTF8.GetString(block.Data));
                Assert.Equal(FirstIndex + 1, block.BlockIndex.ID);
                Assert.True(block.BlockIndex.IsPrinted);
            }
            finally
            {
                // Close runs even when an assert fails, so the port is released before the device
                // server is disposed.
                Call(client, "Close");
            }
        }
    }

    [Fact]
    public void NativePortReadsBlockAndRefusesIndexPastEnd()
    {
        if (PtyShim.RunUnderShim("ChduClientTests.NativePortReadsBlockAndRefusesIndexPastEnd"))
        {
            return;
        }
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        {
            // The asterisk prefix makes the client open the same pseudo-terminal through its
            // native port instead of the serial port.
            object client = NewClient("*" + device.StartPty(null));
            Call(client, "Open");
            try
            {
                Assert.Equal("blok 0", Encoding.UTF8.GetString(((ChduBlockData)Call(client, "ReadBlock", 0L)).Data));
                // Position 2 is one past the last of the two blocks, and the client reports it as
                // a BramelinDrvException whose code and message are pinned below.
                BramelinDrvException ex = Assert.Throws<BramelinDrvException>(() => Call(client, "ReadBlock", 2L));
                Assert.Equal(4006, ex.ErrorCode);
                Assert.Equal(BramelinDrv.CHDU.Resources.StrErrorBadParamResponse, ex.Message);
            }
            finally
            {
                Call(client, "Close");
            }
        }
    }
}

/// <summary>
/// Mono's SerialPort opens a pseudo-terminal only with the stand-in device's LD_PRELOAD shim: a serial test
/// runs itself again in a child test run under the shim.
/// </summary>
internal static class PtyShim
{
    /// <summary>
    /// True when the test ran in the child (the caller returns); false when the shim is loaded here
    /// </summary>
    internal static bool RunUnderShim(string testMethod)
    {
        // The child is started with LD_PRELOAD naming the shim, so finding it here means this is
        // the child and the test body must run.
        if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? string.Empty).Contains("chdu-pty-shim"))
        {
            return false;
        }
        string folder = Path.GetDirectoryName(typeof(PtyShim).Assembly.Location);
        string shim = Path.Combine(folder, "chdu-pty-shim.so");
        // The shim library is built next to the test assembly only when it is missing, by
        // build-shim.sh run from that folder.
        if (!File.Exists(shim))
        {
            Assert.Equal(0, Run("sh", "build-shim.sh \"" + shim + "\"", null));
        }
        // Argument 0 of this process is taken as the test runner and started again under mono,
        // with -method restricting the run to this one test; exit code 0 means it passed in the
        // child.
        string runner = Environment.GetCommandLineArgs()[0];
        Assert.Equal(0, Run("mono", "\"" + runner + "\" \"" + typeof(PtyShim).Assembly.Location + "\" -noshadow -method " + testMethod, shim));
        return true;
    }

    private static int Run(string file, string arguments, string preload)
    {
        // UseShellExecute must be false for EnvironmentVariables to be applied to the child
        // process.
        ProcessStartInfo start = new ProcessStartInfo(file, arguments)
        {
            UseShellExecute = false,
            WorkingDirectory = Path.GetDirectoryName(typeof(PtyShim).Assembly.Location)
        };
        if (preload != null)
        {
            start.EnvironmentVariables["LD_PRELOAD"] = preload;
        }
        using (Process process = Process.Start(start))
        {
            // A form waiting on a message box would never end: give up after two minutes.
            if (!process.WaitForExit(120000))
            {
                process.Kill();
                // -1 marks a child killed on timeout, which the caller's Assert.Equal(0, ...)
                // reports as a failure.
                return -1;
            }
            return process.ExitCode;
        }
    }
}
