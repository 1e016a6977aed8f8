/*
 * Writes four messages through ChduDriver into a file image, then reads them back through the file
 * port, a TCP port to ChduDeviceServer and a serial port on its pseudo-terminal, all checked by
 * AssertReadsBack. The written list keeps each write's result, so the checks take expected block
 * IDs and counts from what the driver reported rather than from fixed numbers. Other tests export
 * a filtered image and read it with a fresh driver, and check dates taken from message content.
 * They also check that an image opened with another serial number is refused and that the driver
 * is unusable between StopDevice and ResetDevice. The serial test reruns itself in a child process
 * with the pseudo-terminal shim preloaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using ChduDevice;
using Xunit;

/// <summary>
/// CHDU layer of BramelinDrv.dll: messages written through ChduDriver on a file image read back over the file
/// port, over TCP (viewer's "Chdu server" port) and over a serial port, all against the same device protocol.
/// </summary>
public class ChduTests : IDisposable
{
    /// <summary>
    /// Serial number the image is created with; GetSerialNumber must return it over every port, and
    /// a file port given Serial + 1 is refused.
    /// </summary>
    private const long Serial = 1234567890;
    private readonly string dir;
    private readonly string image;
    /// <summary>
    /// Results of the constructor's writes in order: receipt ext-1, long receipt ext-2, daily
    /// statement, service message; the checks use them by index 0 to 3.
    /// </summary>
    private readonly List<ChduResultWriteBlock> written = new List<ChduResultWriteBlock>();
    private readonly string longReceipt;

    public ChduTests()
    {
        dir = Path.Combine(Path.GetTempPath(), "chdu-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        image = Path.Combine(dir, "device.chdu");
        // A receipt longer than one block, so the message spans several blocks.
        longReceipt = "<Doklad>" + new string('x', 1200) + "</Doklad>";

        // Only the creating port carries the serial number, and it is stored in the new image.
        ChduDriver driver = new ChduDriver(new BrameLinFilePort(Serial) { PortName = image }, string.Empty);
        // ResetDevice connects the driver, which every later call needs; StopDevice at the end
        // releases the image before the tests open it again.
        driver.ResetDevice();
        written.Add(WriteReceipt(driver, EMessageType.PD_ODOSLANA, "<Doklad>1</Doklad>", "ext-1"));
        written.Add(WriteReceipt(driver, EMessageType.SPA_POKLADNICNY_DOKLAD, longReceipt, "ext-2"));
        // The statement gets a fresh stamp with no external id or receipt number, unlike the
        // receipts.
        MessageStamp closureStamp = driver.CreateMessageStamp();
        written.Add(driver.WriteBytes(EMessageType.DailyFinancialStatement, Encoding.UTF8.GetBytes("<Uzavierka/>"), closureStamp, false));
        // The service message's type and text come back later through the stamp's
        // ServiceMessageType and through RequestData.
        written.Add(driver.WriteServiceMessage(new ServiceMessage(EServiceMessage.Informacia, 5, "servis")));
        driver.StopDevice();
    }

    private static ChduResultWriteBlock WriteReceipt(ChduDriver driver, EMessageType type, string xml, string externalId)
    {
        // Each receipt gets a new stamp carrying the external id that ReadMessageFromExternalId
        // later searches for.
        MessageStamp stamp = driver.CreateMessageStamp();
        stamp.ExternalId = externalId;
        stamp.ReceiptNumber = 7;
        return driver.WriteBytes(type, Encoding.UTF8.GetBytes(xml), stamp, false);
    }

    public void Dispose()
    {
        try
        {
            Directory.Delete(dir, true);
        }
        catch (IOException)
        {
        }
    }

    /// <summary>
    /// What every port must read back: the messages by position, by external id and through a filter
    /// </summary>
    private void AssertReadsBack(ChduDriver driver)
    {
        Assert.Equal(Serial.ToString(), driver.GetSerialNumber());
        // Each result's Count is its number of blocks, so the used count equals their sum only if
        // the image holds nothing but these four messages.
        Assert.Equal(written.Sum(w => w.Count), driver.GetUsedBlockCount());

        // The long receipt spans several blocks; reading from its start block must give its type,
        // full text and the same block count as the write.
        ChduMessage receipt = driver.ReadMessage(written[1].StartBlockID);
        Assert.Equal(EMessageType.SPA_POKLADNICNY_DOKLAD, receipt.StartBlockIndex.MessageType);
        Assert.Equal(longReceipt, receipt.Request);
        Assert.Equal(written[1].Count, receipt.BlockCount);
        Assert.Equal("ext-2", receipt.Stamp.ExternalId);
        // Any block of a message reads the whole message.
        Assert.Equal(written[1].StartBlockID, driver.ReadMessage(written[1].StartBlockID + 1).StartBlockID);

        // A null type list searches every type; restricting the search to ServiceMessage excludes
        // the ext-1 receipt, so the lookup returns null rather than throwing.
        Assert.Equal(written[0].StartBlockID, driver.ReadMessageFromExternalId("ext-1", null).StartBlockID);
        Assert.Null(driver.ReadMessageFromExternalId("ext-1", new[] { EMessageType.ServiceMessage }));

        // Only one daily statement exists, so the last one of that type is the third write.
        ChduMessage closure = driver.ReadLastMessage(EMessageType.DailyFinancialStatement);
        Assert.Equal(written[2].StartBlockID, closure.StartBlockID);
        Assert.Equal("<Uzavierka/>", closure.Request);

        // A filter on ServiceMessage accepts the service message and rejects the receipt.
        ChduFilterMessages filter = new ChduFilterMessages { MessageTypes = new[] { EMessageType.ServiceMessage } };
        ChduMessage service = driver.ReadMessage(written[3].StartBlockID);
        Assert.True(filter.IsFilterSuccess(service));
        Assert.False(filter.IsFilterSuccess(receipt));
        // RequestData holds the serialized ServiceMessage, which BConvert turns back into the
        // object to read its text.
        Assert.Equal("servis", BConvert.GetObject<ServiceMessage>(service.RequestData).Message);
        Assert.Equal((int)EServiceMessage.Informacia, service.Stamp.ServiceMessageType);

        ChduStoredInfo info = driver.GetChduStoredInfo();
        // The service message was written last, so the last written block is its start plus its
        // Count minus one.
        Assert.Equal(written[3].StartBlockID + written[3].Count - 1, info.LastWriteBlock);
    }

    [Fact]
    public void FilePort_ReadsBackWrittenMessages()
    {
        // This file port has no serial number and reads the image the constructor created.
        ChduDriver driver = new ChduDriver(new BrameLinFilePort { PortName = image });
        driver.ResetDevice();
        try
        {
            AssertReadsBack(driver);
        }
        finally
        {
            driver.StopDevice();
        }
    }

    [Fact]
    public void ExportedImage_ReadsBackFilteredMessages()
    {
        ChduDriver driver = new ChduDriver(new BrameLinFilePort { PortName = image });
        driver.ResetDevice();
        string export = Path.Combine(dir, "export.chdu");
        Exportstate state;
        try
        {
            // The filter keeps only the two receipt types, so the statement and the service
            // message stay out and MessageCount is 2.
            state = driver.ExportCHDU(new ChduExportSettings
            {
                FileName = export,
                ExportMode = EFilterMode.Chdu,
                Filter = new ChduFilterMessages { MessageTypes = new[] { EMessageType.PD_ODOSLANA, EMessageType.SPA_POKLADNICNY_DOKLAD } }
            });
        }
        finally
        {
            driver.StopDevice();
        }
        Assert.True(state.OK);
        Assert.Equal(2, state.MessageCount);

        // The exported file is opened by a new driver whose file port carries the source image's
        // serial number.
        ChduDriver copy = new ChduDriver(new BrameLinFilePort(Serial) { PortName = export });
        copy.ResetDevice();
        try
        {
            ChduMessage receipt = copy.ReadMessageFromExternalId("ext-2", null);
            // The long receipt is found at the same start block as in the source, with its full
            // text, so the export keeps block IDs.
            Assert.Equal(written[1].StartBlockID, receipt.StartBlockID);
            Assert.Equal(longReceipt, receipt.Request);
            // A type filtered out of the export is reported by ReadLastMessage as
            // TDS_MESSAGE_NOT_FOUND rather than as null.
            Assert.Equal(StateCode.TDS_MESSAGE_NOT_FOUND, Assert.Throws<BramelinDrvException>(() => copy.ReadLastMessage(EMessageType.ServiceMessage)).ErrorCode);
        }
        finally
        {
            copy.StopDevice();
        }
    }

    [Fact]
    public void DatesComeFromTheMessagesOwnData()
    {
        // the stamps' date format is a hidden string (read back as the day of reading): a receipt is dated by its eKasa
        // createDate, a daily closure by its DatumUzavierky, so 012's daily closure finds the days apart
        ChduDriver driver = new ChduDriver(new BrameLinFilePort { PortName = image });
        driver.ResetDevice();
        try
        {
            // The receipt's stamp date read back is the createDate attribute of its ReceiptData
            // element, 2020-05-06 07:08:09.
            ChduResultWriteBlock r = driver.WriteBytes(EMessageType.PD_ODOSLANA, Encoding.UTF8.GetBytes("<RegisterReceiptRequest><ReceiptData createDate=\"2020-05-06T07:08:09\" /></RegisterReceiptRequest>"), driver.CreateMessageStamp(), false);
            driver.WriteBytes(EMessageType.DailyFinancialStatement, Encoding.UTF8.GetBytes("<DennaUzavierka><DatumUzavierky>2020-05-05T00:00:00</DatumUzavierky></DennaUzavierka>"), driver.CreateMessageStamp(), false);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), driver.ReadStampBlock(r.StartBlockID).Stamp.Date);
            ChduStoredInfo info = driver.GetChduStoredInfo();
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), info.LastReceiptDate);
            // The statement's date comes from DatumUzavierky, so LastFinancialStatementDT is
            // midnight of 2020-05-05, a day before the receipt.
            Assert.Equal(new DateTime(2020, 5, 5), info.LastFinancialStatementDT);

            // 012 casts its message groups (SkupinaSprav flags) to the filter's
            Assert.Equal(6, driver.ExportCHDU(new ChduExportSettings { FileName = Path.Combine(dir, "all.chdu"), ExportMode = EFilterMode.Chdu, Filter = new ChduFilterMessages { MessageGroup = (EMessageGroup)BramelinDrvAPI.SkupinaSprav.Vsetky } }).MessageCount);
            Assert.Equal(5, driver.ExportCHDU(new ChduExportSettings { FileName = Path.Combine(dir, "data.chdu"), ExportMode = EFilterMode.Chdu, Filter = new ChduFilterMessages { MessageGroup = (EMessageGroup)BramelinDrvAPI.SkupinaSprav.Datove } }).MessageCount);

            // closed by its caller, the port stays closed until the next connect
            driver.StopDevice();
            // After StopDevice any call throws TDS_NOT_CONNECTED until ResetDevice reconnects the
            // same driver.
            Assert.Equal(StateCode.TDS_NOT_CONNECTED, Assert.Throws<BramelinDrvException>(() => driver.GetUsedBlockCount()).ErrorCode);
            driver.ResetDevice();
            Assert.True(driver.GetUsedBlockCount() > 0);
        }
        finally
        {
            driver.StopDevice();
        }
        // the viewer's search refuses a number field whose text is no number by this exception
        Assert.Throws<FormatException>(() => BramelinDrv.WebClient.MessageUtils.getIntFromString("abc"));
        Assert.Throws<FormatException>(() => BramelinDrv.WebClient.MessageUtils.getDoubleFromString(""));
    }

    [Fact]
    public void FilePort_RefusesImageOfAnotherDevice()
    {
        // The serial number is one more than the image's, so ResetDevice refuses the image with
        // error 4015.
        ChduDriver driver = new ChduDriver(new BrameLinFilePort(Serial + 1) { PortName = image });
        BramelinDrvException ex = Assert.Throws<BramelinDrvException>(() => driver.ResetDevice());
        Assert.Equal(4015, ex.ErrorCode);
    }

    [Fact]
    public void ChduServerPort_ReadsBackWrittenMessages()
    {
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        {
            // Port 0 lets the server choose a free TCP port, which StartTcp returns.
            int port = device.StartTcp(0);
            // The viewer's server port reaches the device over loopback, with the port number
            // passed as PortName text.
            ChduDriver driver = new ChduDriver(new BrameLinViewer.Runtime.BrameLinChduServerPort { IpAddress = "127.0.0.1", PortName = port.ToString() }, null);
            driver.ResetDevice();
            try
            {
                AssertReadsBack(driver);
            }
            finally
            {
                driver.StopDevice();
            }
        }
    }

    [Fact]
    public void SerialPort_ReadsBackWrittenMessages()
    {
        string shim = Path.Combine(Path.GetDirectoryName(typeof(ChduTests).Assembly.Location), "chdu-pty-shim.so");
        // Without the shim in LD_PRELOAD this is the parent run: it builds the shim if needed,
        // reruns only this test under mono and returns.
        if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? string.Empty).Contains("chdu-pty-shim"))
        {
            // Mono's SerialPort opens a pseudo-terminal only with the shim preloaded: run this test again under it.
            if (!File.Exists(shim))
            {
                Assert.Equal(0, Run("sh", "build-shim.sh \"" + shim + "\"", null));
            }
            string runner = Environment.GetCommandLineArgs()[0];
            // The child's exit code carries this test's result: 0 when it passed.
            Assert.Equal(0, Run("mono", "\"" + runner + "\" \"" + typeof(ChduTests).Assembly.Location + "\" -noshadow -method ChduTests.SerialPort_ReadsBackWrittenMessages", shim));
            return;
        }
        using (ChduDeviceServer device = new ChduDeviceServer(image, null))
        {
            // The device server opens a pseudo-terminal and returns its name, which
            // BrameLinSerialPort opens as a serial port.
            string pty = device.StartPty(null);
            ChduDriver driver = new ChduDriver(new BrameLinSerialPort { PortName = pty }, null);
            driver.ResetDevice();
            try
            {
                AssertReadsBack(driver);
            }
            finally
            {
                driver.StopDevice();
            }
        }
    }

    private static int Run(string file, string arguments, string preload)
    {
        ProcessStartInfo start = new ProcessStartInfo(file, arguments)
        {
            UseShellExecute = false,
            WorkingDirectory = Path.GetDirectoryName(typeof(ChduTests).Assembly.Location)
        };
        if (preload != null)
        {
            // The preload is set only in the child's environment, not in this process.
            start.EnvironmentVariables["LD_PRELOAD"] = preload;
        }
        using (Process process = Process.Start(start))
        {
            process.WaitForExit();
            return process.ExitCode;
        }
    }
}
