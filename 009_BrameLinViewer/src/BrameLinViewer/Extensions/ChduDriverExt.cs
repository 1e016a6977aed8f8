/*
 * Exports a device's records through a DriverProxy in two ways. ExportToFiles walks forward from
 * block 0 or the stored start position. It writes successful and failed login messages as XML
 * files into two subfolders and everything else into one binary file, reporting progress and
 * checking cancellation. ExportCHDUPeriod handles only the FilterChdu mode and hands it to
 * ExportCHDU, which walks backward from a date-derived index and copies matching blocks into a
 * file-backed driver port. Both return an Exportstate with OK set, and failures leave as
 * exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using BramelinDrv;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;

namespace BrameLinViewer.Extensions
{
    static class ChduDriverExt
    {
        /// <summary>
        /// Export data to file
        /// </summary>
        public static Exportstate ExportToFiles(this DriverProxy Driver, string FileName, IChduFilter Filter, bool StartChdu, ChangeExportingChduState exporting)
        {
            // countMessages and countBlocks grow only for messages that pass the filter, those
            // written as XML included; blocks written raw after a driver error are not counted.
            long countMessages = 0;
            long countBlocks = 0;
            string dirPath = null;
            string notSendPath = null;
            string dataPath = null;

            // The three output paths are set only when FileName names an existing directory; any
            // earlier outputs there are deleted and recreated empty, so each run starts from
            // nothing.
            if (global::System.IO.Directory.Exists(FileName))
            {
                dirPath = FileName + "/Odoslané";
                notSendPath = FileName + "/Neodoslané";
                dataPath = FileName + "/Ostatne.bin";
                if (global::System.IO.Directory.Exists(dirPath))
                {
                    global::System.IO.Directory.Delete(dirPath, true);
                }
                if (global::System.IO.Directory.Exists(notSendPath))
                {
                    global::System.IO.Directory.Delete(notSendPath, true);
                }
                if (global::System.IO.File.Exists(dataPath))
                {
                    global::System.IO.File.Delete(dataPath);
                }
                global::System.IO.Directory.CreateDirectory(dirPath);
                global::System.IO.Directory.CreateDirectory(notSendPath);
                // File.Create returns an open stream; disposing it at once releases the handle so
                // that File.Open below can open the same file.
                global::System.IO.File.Create(dataPath).Dispose();
            }
            // The BinaryWriter takes over this stream and closes it when its using block ends.
            var stream = global::System.IO.File.Open(dataPath, FileMode.OpenOrCreate);
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                if (exporting != null && exporting.Cancelation != null)
                {
                    exporting.Cancelation.ThrowIfCancelationRequested();
                }

                var MaxLength = Driver.GetUsedBlockCount();
                var storeInfo = Driver.GetChduStoredInfo();

                // With StartChdu the walk begins at the stored start position, unless there is no
                // stored info or its StartChduID is -1; otherwise it begins at block 0.
                var Possition = (StartChdu
                                    ? (storeInfo == null || storeInfo.StartChduID == -1
                                        ? 0
                                        : storeInfo.StartChduID)
                                    : 0);

                // The position advances by whole messages, so each pass lands on the next
                // message's first block rather than visiting every block.
                while (Possition < MaxLength)
                {
                    if (exporting != null && exporting.Cancelation != null)
                    {
                        exporting.Cancelation.ThrowIfCancelationRequested();
                    }

                    try
                    {
                        bool FilterSuccess = false;

                        var message = Driver.ReadMessage(Possition);

                        // A null filter accepts every message. Messages without a stamp go
                        // straight to the binary file.
                        if (Filter == null || Filter.IsFilterSuccess(message))
                        {
                            if (message.Stamp == null)
                            {
                                FilterSuccess = true;
                            }
                            else
                            {
                                // The message type of the start block picks the destination:
                                // success types go to the first subfolder, failure types to the
                                // second, and all other types to the binary file.
                                switch (message.StartBlockIndex.MessageType)
                                {
                                    case EMessageType.LoginDocumentSuccess:
                                    case EMessageType.ReLoginDocumentSuccess:
                                    case EMessageType.LoginLocationSuccess:
                                    case EMessageType.ReLoginLocationSuccess:
                                        {
                                            // The file name comes from the stamp date and receipt
                                            // number, for example "20240105031522_17.xml". The
                                            // "HH" pattern is a 24-hour clock, so a morning and an
                                            // afternoon time with the same receipt number give
                                            // different names.
                                            using (var newFile = new global::System.IO.FileStream(dirPath + "/" + string.Format(message.Stamp.Date.ToString(@"yyyyMMddHHmmss_{0}"), message.Stamp.ReceiptNumber) + ".xml", FileMode.Create, FileAccess.Write))
                                            {
                                                // Parts are written in a fixed order (request,
                                                // response, print message, service message, stamp
                                                // data), each on its own line, with empty parts left
                                                // out. FileMode.Create replaces an earlier file of
                                                // the same name, so two messages with the same
                                                // second and receipt number leave only the later
                                                // one.
                                                using (var textFile = new StreamWriter(newFile))
                                                {
                                                    if (!string.IsNullOrEmpty(message.Request))
                                                    {
                                                        textFile.WriteLine(message.Request);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.Response))
                                                    {
                                                        textFile.WriteLine(message.Response);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.PrintMessage))
                                                    {
                                                        textFile.WriteLine(message.PrintMessage);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.ServiceMessage))
                                                    {
                                                        textFile.WriteLine(message.ServiceMessage);
                                                    }
                                                    if (message.StampData != null && message.StampData.Count > 0)
                                                    {
                                                        textFile.WriteLine(BConvert.BytesToString(message.StampData));
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case EMessageType.LoginDocumentFail:
                                    case EMessageType.ReLoginDocumentFail:
                                    case EMessageType.LoginLocationFail:
                                    case EMessageType.ReLoginLocationFail:
                                        {
                                            // Same layout as the success branch, written to the
                                            // second subfolder.
                                            using (var newFile = new global::System.IO.FileStream(notSendPath + "/" + string.Format(message.Stamp.Date.ToString(@"yyyyMMddHHmmss_{0}"), message.Stamp.ReceiptNumber) + ".xml", FileMode.Create, FileAccess.Write))
                                            {
                                                using (var textFile = new StreamWriter(newFile))
                                                {
                                                    if (!string.IsNullOrEmpty(message.Request))
                                                    {
                                                        textFile.WriteLine(message.Request);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.Response))
                                                    {
                                                        textFile.WriteLine(message.Response);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.PrintMessage))
                                                    {
                                                        textFile.WriteLine(message.PrintMessage);
                                                    }
                                                    if (!string.IsNullOrEmpty(message.ServiceMessage))
                                                    {
                                                        textFile.WriteLine(message.ServiceMessage);
                                                    }
                                                    if (message.StampData != null && message.StampData.Count > 0)
                                                    {
                                                        textFile.WriteLine(BConvert.BytesToString(message.StampData));
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        FilterSuccess = true;
                                        break;
                                }
                            }

                            if (FilterSuccess)
                            {
                                // The five byte parts are written raw and back to back, in the
                                // same order as in the XML files, with no lengths or separators
                                // between them.
                                writer.Write(message.RequestData.ToArray(), 0, message.RequestData.Count);
                                writer.Write(message.ResponseData.ToArray(), 0, message.ResponseData.Count);
                                writer.Write(message.PrintMessageData.ToArray(), 0, message.PrintMessageData.Count);
                                writer.Write(message.ServiceMessageData.ToArray(), 0, message.ServiceMessageData.Count);
                                writer.Write(message.StampData.ToArray(), 0, message.StampData.Count);

                                // Written as characters, so the separator is a bare newline
                                // with no length prefix.
                                writer.Write(Environment.NewLine.ToCharArray());
                            }

                            countMessages++;
                            countBlocks += message.BlockCount;
                        }

                        // A BlockCount of 0 still moves one block, so the loop cannot stall. For
                        // example, a 3-block message at position 40 moves the walk to 43.
                        if (message.BlockCount > 0)
                        {
                            Possition += message.BlockCount;
                        }
                        else
                        {
                            Possition++;
                        }

                        // Progress compares the position with the used block count, which is read
                        // once before the loop.
                        if (exporting != null && exporting.ChangeExportingState != null)
                        {
                            exporting.ChangeExportingState(new ExportingChduEventArgs { Possition = Possition, Length = MaxLength, ExportedBlocks = countBlocks, ExportedMessages = countMessages });
                        }
                    }
                    catch (BramelinDrvException)
                    {
                        // When the driver cannot read a message, the single block at that position
                        // is written as text followed by a newline, and the walk moves on by one
                        // block. An exception from this read is not caught here.
                        ChduBlockData blockData = Driver.ReadBlock(Possition);
                        writer.Write(BConvert.BytesToString(blockData.Data).ToCharArray());
                        writer.Write(Environment.NewLine.ToCharArray());
                        Possition++;

                        if (exporting != null && exporting.ChangeExportingState != null)
                        {
                            exporting.ChangeExportingState(new ExportingChduEventArgs { Possition = Possition, Length = MaxLength, ExportedBlocks = countBlocks, ExportedMessages = countMessages });
                        }
                    }
                }
            }

            // Reached only when the walk finishes; cancellation and other exceptions leave the
            // method without a result.
            return new Exportstate
            {
                OK = true,
                ErrorCode = 0,
                BlockCount = countBlocks,
                MessageCount = countMessages,
                Message = "Data was exporterd successfully."
            };
        }
        public static Exportstate ExportCHDUPeriod(this DriverProxy Driver, ChduExportSettings exportSettings)
        {
            // Every other export mode returns null.
            if (exportSettings.ExportMode == EFilterMode.FilterChdu)
            {
                return ExportCHDU(Driver, exportSettings.FileName, exportSettings.Filter, exportSettings.StartChdu, exportSettings.MinimalExportBlockCount, exportSettings.ChangeExporting);
            }

            return null;
        }

        private static Exportstate ExportCHDU(DriverProxy Driver, string fileName, IChduFilter filter, bool startChdu, long minimalExportBlockCount, ChangeExportingChduState changeExporting)
        {
            // The target port is tagged with the source device's serial number when that number
            // parses as a long; otherwise it is built without one.
            BrameLinFilePort port = null;
            long serialNumber;
            if (long.TryParse(Driver.GetSerialNumber(), out serialNumber))
            {
                port = new BrameLinFilePort(serialNumber);
            }
            else
            {
                port = new BrameLinFilePort();
            }
            port.PortName = fileName;
            long exportedBLockNumber = 0;
            // This driver over the file port is started by ResetDevice and stopped in the finally
            // block, even when cancellation or an error ends the walk.
            ChduDriver driver = new ChduDriver(port, string.Empty);
            try
            {
                driver.ResetDevice();

                // Without a message filter the walk covers every used block, from the last one
                // down to 0, with an open date window.
                long searchFromIndex = 0;
                long searchIndex = Driver.GetUsedBlockCount() - 1;

                DateTime lastSelectedDate = DateTime.MinValue;
                DateTime searchToDate = DateTime.MaxValue;

                if (filter != null && !filter.IsEmpty())
                {
                    var messageFilter = filter as ChduFilterMessages;
                    if (messageFilter != null)
                    {
                        // With a message filter the walk starts at the index FindStartingIndex
                        // gives for the filter's dates and stops at StartBlockId, which is raised
                        // to 0 when negative. A start index of -1 means the loop never runs.
                        searchIndex = ChduDriverStatistics.FindStartingIndex(Driver, messageFilter.StartDate, messageFilter.EndDate);
                        lastSelectedDate = messageFilter.StartDate;
                        searchToDate = messageFilter.EndDate;
                        searchFromIndex = messageFilter.StartBlockId;

                        if (searchFromIndex < 0)
                        {
                            searchFromIndex = 0;
                        }
                    }
                }

                // searchedDate is the date of the latest stamp seen and drives the progress
                // figure; it starts at the end of the window.
                var searchedDate = searchToDate;
                var finallSearchTime = searchToDate - lastSelectedDate;
                var finallMinutes = finallSearchTime.TotalMinutes;

                while (searchIndex >= searchFromIndex)
                {
                    // changeExporting and filter may be null on this path; a null filter accepts
                    // every block.
                    if (changeExporting != null && changeExporting.Cancelation != null)
                    {
                        changeExporting.Cancelation.ThrowIfCancelationRequested();
                    }
                    var ChduBlock = Driver.ReadBlock(searchIndex);

                    if (filter == null || filter.IsFilterSuccess(ChduBlock))
                    {
                        if (ChduBlock.BlockIndex.IsStampMessage)
                        {
                            var message = BramelinDrv.CHDU.MessageStamp.CreateMessageStamp(ChduBlock.Data);
                            if (message != null)
                            {
                                // The first stamp outside the window ends the walk. Before
                                // stopping, the messages it references by identification,
                                // authentication and start IDs are copied whole, last block first.
                                // Each is copied only when it lies below the current index and
                                // above 0. That stamp block itself is not written, because break
                                // skips the write below.
                                if (message.Date < lastSelectedDate || message.Date > searchToDate)
                                {
                                    long StartMessageId = message.StartChduID;
                                    long EndMessageId = message.AutentificationID;
                                    long IDMessageId = message.IdentificationID;

                                    if (IDMessageId < searchIndex && IDMessageId > 0)
                                    {
                                        var IDMessage = Driver.ReadMessage(IDMessageId);
                                        for (var i = IDMessageId + IDMessage.BlockCount - 1; i >= IDMessageId; i--)
                                        {
                                            ChduBlock = Driver.ReadBlock(i);
                                            port.DirtyWrite(ChduBlock.ID, ChduBlock.BlockIndex.Value, ChduBlock.Data, ChduBlock.BlockIndex.IsPrinted);
                                        }
                                    }

                                    if (EndMessageId < searchIndex && EndMessageId > 0)
                                    {
                                        var EndMessage = Driver.ReadMessage(EndMessageId);
                                        for (var i = EndMessageId + EndMessage.BlockCount - 1; i >= EndMessageId; i--)
                                        {
                                            ChduBlock = Driver.ReadBlock(i);
                                            port.DirtyWrite(ChduBlock.ID, ChduBlock.BlockIndex.Value, ChduBlock.Data, ChduBlock.BlockIndex.IsPrinted);
                                        }
                                    }
                                    if (StartMessageId < searchIndex && StartMessageId > 0)
                                    {
                                        var StartMessage = Driver.ReadMessage(StartMessageId);
                                        for (var i = StartMessageId + StartMessage.BlockCount-1; i >= StartMessageId; i--)
                                        {
                                            ChduBlock = Driver.ReadBlock(i);
                                            port.DirtyWrite(ChduBlock.ID, ChduBlock.BlockIndex.Value, ChduBlock.Data, ChduBlock.BlockIndex.IsPrinted);
                                        }
                                    }

                                    break;
                                }
                                searchedDate = message.Date;
                            }
                        }
                        // Blocks are written in the order visited, newest first.
                        port.DirtyWrite(ChduBlock.ID, ChduBlock.BlockIndex.Value, ChduBlock.Data, ChduBlock.BlockIndex.IsPrinted);
                        exportedBLockNumber++;
                    }
                    else
                    {
                        // When the filter rejects a block, the whole message is skipped:
                        // BlockNumber - 1 here, plus the decrement at the end of the loop, lands
                        // on the preceding message's last block. A count of 0 moves one block.
                        searchIndex -= Math.Max(ChduBlock.BlockIndex.BlockNumber - 1, 0);
                    }

                    // Progress is how far the walk has moved back through the window. For example,
                    // a window from 1 to 11 January spans 14400 minutes, and a stamp dated 6
                    // January gives 7200 / 14400 = 50, so 100 - 50 = 50 percent. The result is
                    // clamped to 0..100.
                    var actualTime = searchedDate - lastSelectedDate;
                    double persentum = (actualTime.TotalMinutes / finallMinutes) * 100;
                    persentum = 100 - persentum;
                    if(persentum < 0)
                    {
                        persentum = 0;
                    }
                    else if(persentum > 100)
                    {
                        persentum = 100;
                    }

                    if (changeExporting != null)
                    {
                        // Only blocks are counted on this path; the message count is given as -1
                        // here and in the result.
                        changeExporting.ChangeState(new ExportingChduEventArgs { Possition = (long)persentum, Length = 100, ExportedBlocks = exportedBLockNumber, ExportedMessages = -1 });
                    }

                    // Together with the skip above, a rejected block at index 10 with BlockNumber
                    // 3 leads to 10 - 2 - 1 = 7.
                    searchIndex--;
                }
            }
            finally
            {
                driver?.StopDevice();
            }

            return new Exportstate
            {
                OK = true,
                BlockCount = exportedBLockNumber,
                MessageCount = -1
            };
        }
    }
}
