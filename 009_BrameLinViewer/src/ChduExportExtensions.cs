/*
 * Exports the contents of a CHDU journal, read through a ChduMessageReader, into files in a
 * folder, and converts dump files into a numbered block layout. ExportToFolder and
 * ExportToFolderWithForm both clear and recreate their output files, then walk journal positions
 * forward from 0 or from a saved export cursor. Each message that passes the filter goes to
 * per-stamp text files named from a date and receipt number, to a requests text file, or to a
 * binary export file. The form variant assembles messages block by block and involves the owner
 * form when reads fail. ExportBySettings dispatches to ExportSelectedBlocks, which walks blocks
 * backward and writes them through a ChduDriver over a file port. Progress and cancellation flow
 * through the optional ChangeExportingChduState the caller passes in, and are checked on each pass
 * of the three export loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;

internal static partial class ChduExportExtensions
{
    /// <summary>
    /// Walks the journal from position 0, or from the reader's export cursor when
    /// continueFromCursor is set, reading one whole message per step. Stamped OK and error messages
    /// are written to separate text files, and everything else goes as raw bytes into the export
    /// file. Cancellation surfaces as the exception thrown by ThrowIfCancelationRequested, not as a
    /// result value.
    /// </summary>
    public static Exportstate ExportToFolder(this ChduMessageReader reader, String folder, IChduFilter filter, Boolean continueFromCursor, ChangeExportingChduState state)
    {
        // exportedMessages counts only messages that passed the filter, and exportedBlocks sums
        // their BlockCount, so filtered-out messages add to neither.
        Int64 exportedMessages = 0;
        Int64 exportedBlocks = 0;
        String stampFolder = null;
        String errorStampFolder = null;
        String exportFile = null;

        // Each run starts from clean output: both stamp folders are removed recursively with their
        // contents and the export file is deleted, then all three are recreated empty, so results
        // of an earlier export do not survive a new call.
        if (Directory.Exists(folder))
        {
            stampFolder = Path.Combine(folder, StringTable.Get(-1236795182));
            errorStampFolder = Path.Combine(folder, StringTable.Get(-1236795195));
            exportFile = Path.Combine(folder, StringTable.Get(-1236795150));

            if (Directory.Exists(stampFolder))
            {
                Directory.Delete(stampFolder, true);
            }

            if (Directory.Exists(errorStampFolder))
            {
                Directory.Delete(errorStampFolder, true);
            }

            if (File.Exists(exportFile))
            {
                File.Delete(exportFile);
            }

            Directory.CreateDirectory(stampFolder);
            Directory.CreateDirectory(errorStampFolder);
            // File.Create is used only to produce a zero-length file; its stream is disposed at
            // once so that File.Open below can reopen the file.
            using (File.Create(exportFile))
            {
            }
        }

        // OpenOrCreate on the freshly emptied file means writing begins at offset 0; raw messages
        // and the fallback block dumps share this one writer for the whole walk.
        using (BinaryWriter exportWriter = new BinaryWriter(File.Open(exportFile, FileMode.OpenOrCreate)))
        {
            // Cancellation is checked once before any journal access and again at the top of every
            // loop pass; both the state object and its Cancelation member are optional.
            if (state != null && state.Cancelation != null)
            {
                state.Cancelation.ThrowIfCancelationRequested();
            }

            // length is the number of block positions, and the loop treats positions as block
            // indexes from 0 to length - 1.
            Int64 length = reader.getCHDULength();
            Int64 startPosition = 0;

            // Any failure while reading the saved cursor is swallowed and leaves startPosition at
            // 0, so the export falls back to a full pass. A missing cursor or a block position of
            // -1 also means starting at 0, while a cursor at block 4200 with continueFromCursor
            // set starts the walk at 4200.
            try
            {
                BlockCursor cursor = reader.getExportCursor();
                startPosition = continueFromCursor ? (cursor == null || cursor.getBlockPosition() == -1 ? 0 : cursor.getBlockPosition()) : 0;
            }
            catch (Exception)
            {
            }

            Int64 position = startPosition;

            while (position < length)
            {
                if (state != null && state.Cancelation != null)
                {
                    state.Cancelation.ThrowIfCancelationRequested();
                }

                try
                {
                    // writeRaw marks a message for the binary export file instead of a stamp text
                    // file.
                    Boolean writeRaw = false;
                    // getCHDUMessage reads the whole message starting at position; a
                    // BramelinDrvException from it or from the steps below is handled by the catch
                    // at the end of the loop, which dumps a single block instead.
                    ChduMessage message = reader.getCHDUMessage(position);

                    if (filter == null || filter.IsFilterSuccess(message))
                    {
                        // A message without a stamp has no date or receipt number to name a file
                        // by, so it is written raw whatever its type.
                        if (message.Stamp == null)
                        {
                            writeRaw = true;
                        }
                        else
                        {
                            // The type of the message's first block picks the destination: the OK
                            // stamp types go to the stamp folder, the error stamp types go to the
                            // error stamp folder, and every other type is written raw.
                            switch (message.StartBlockIndex.MessageType)
                            {
                                case EMessageType.OK_ActionReport:
                                case EMessageType.OK_ActionRequest:
                                case EMessageType.OK_Delivery_Report:
                                case EMessageType.OK_Zred_Report:
                                    // The stamp date is formatted with a table pattern, and the
                                    // result is then used as a composite format string with the
                                    // receipt number as its argument, so the receipt placeholder
                                    // must come through date formatting unchanged. The folder is
                                    // joined to the name with a table string rather than
                                    // Path.Combine. FileMode.Create means a later message with the
                                    // same date and receipt number replaces the earlier file.
                                    using (FileStream stampStream = new FileStream(stampFolder + StringTable.Get(-1236787173) + String.Format(message.Stamp.Date.ToString(StringTable.Get(-1236795168)), 
                                        message.Stamp.ReceiptNumber) + StringTable.Get(-1236786282), FileMode.Create, FileAccess.Write))
                                    {
                                        using (StreamWriter stampWriter = new StreamWriter(stampStream))
                                        {
                                            // Each text part gets its own line only when it is
                                            // present, and the stamp bytes come last as text;
                                            // missing parts leave no blank lines.
                                            if (!String.IsNullOrEmpty(message.Request))
                                            {
                                                stampWriter.WriteLine(message.Request);
                                            }

                                            if (!String.IsNullOrEmpty(message.Response))
                                            {
                                                stampWriter.WriteLine(message.Response);
                                            }

                                            if (!String.IsNullOrEmpty(message.PrintMessage))
                                            {
                                                stampWriter.WriteLine(message.PrintMessage);
                                            }

                                            if (!String.IsNullOrEmpty(message.ServiceMessage))
                                            {
                                                stampWriter.WriteLine(message.ServiceMessage);
                                            }

                                            if (message.StampData != null && message.StampData.Count > 0)
                                            {
                                                stampWriter.WriteLine(BConvert.BytesToString(message.StampData));
                                            }
                                        }
                                    }
                                    break;
                                case EMessageType.Error_ActionReport:
                                case EMessageType.Error_ActionReport_Received:
                                case EMessageType.Error_Delivery_Report:
                                case EMessageType.Error_Zred_Report:
                                {
                                    using (FileStream errorStream = new FileStream(errorStampFolder + StringTable.Get(-1236787173) + String.Format(message.Stamp.Date.ToString(StringTable.Get(-1236795168)),
                                        message.Stamp.ReceiptNumber) + StringTable.Get(-1236786282), FileMode.Create, FileAccess.Write))
                                    {
                                        using (StreamWriter errorWriter = new StreamWriter(errorStream))
                                        {
                                            // Error stamp files start with a fixed table line,
                                            // followed by the same sequence of parts as the OK
                                            // files.
                                            errorWriter.WriteLine(StringTable.Get(-1236795255));
                                            
                                            if (!String.IsNullOrEmpty(message.Request))
                                            {
                                                errorWriter.WriteLine(message.Request);
                                            }

                                            if (!String.IsNullOrEmpty(message.Response))
                                            {
                                                errorWriter.WriteLine(message.Response);
                                            }

                                            if (!String.IsNullOrEmpty(message.PrintMessage))
                                            {
                                                errorWriter.WriteLine(message.PrintMessage);
                                            }

                                            if (!String.IsNullOrEmpty(message.ServiceMessage))
                                            {
                                                errorWriter.WriteLine(message.ServiceMessage);
                                            }

                                            if (message.StampData != null && message.StampData.Count > 0)
                                            {
                                                errorWriter.WriteLine(BConvert.BytesToString(message.StampData));
                                            }
                                        }
                                    }
                                    break;
                                }
                                    
                                default:
                                    writeRaw = true;
                                    break;
                            }
                        }

                        // Raw output concatenates the five byte lists with no separator between
                        // them and ends the record with the newline characters, so only the
                        // newline marks where one message ends. BinaryWriter.Write(char[]) encodes
                        // those characters with the writer's encoding.
                        if (writeRaw)
                        {
                            exportWriter.Write(message.RequestData.ToArray(), 0, message.RequestData.Count);
                            exportWriter.Write(message.ResponseData.ToArray(), 0, message.ResponseData.Count);
                            exportWriter.Write(message.PrintMessageData.ToArray(), 0, message.PrintMessageData.Count);
                            exportWriter.Write(message.ServiceMessageData.ToArray(), 0, message.ServiceMessageData.Count);
                            exportWriter.Write(message.StampData.ToArray(), 0, message.StampData.Count);
                            exportWriter.Write(Environment.NewLine.ToCharArray());
                        }

                        // A message is counted here whichever destination it went to, as long as
                        // it passed the filter.
                        exportedMessages++;
                        exportedBlocks += message.BlockCount;
                    }

                    // Advancing by the block count jumps to the next message, and the fallback of
                    // one block keeps a count of 0 from repeating the same position forever. For
                    // example, a 3-block message at position 10 moves the walk to 13.
                    if (message.BlockCount > 0)
                    {
                        position += message.BlockCount;
                    }
                    else
                    {
                        position++;
                    }

                    // Progress is reported after every step, including steps over filtered-out
                    // messages, with Possition and Length in block units.
                    if (state != null && state.ChangeExportingState != null)
                    {
                        state.ChangeExportingState(new ExportingChduEventArgs() { Possition = position, Length = length, ExportedBlocks = exportedBlocks, ExportedMessages = exportedMessages });
                    }
                }
                catch (BramelinDrvException)
                {
                    // On a driver error, the single block at the current position is dumped as
                    // text into the export file and the walk moves on by one block, so the next
                    // pass retries message reading at the following block. An exception from this
                    // fallback read is not caught and propagates to the caller.
                    ChduBlockData block = reader.getCHDUBlockData(position);
                    exportWriter.Write(BConvert.BytesToString(block.Data).ToCharArray());
                    exportWriter.Write(Environment.NewLine.ToCharArray());
                    position++;

                    if (state != null && state.ChangeExportingState != null)
                    {
                        state.ChangeExportingState(new ExportingChduEventArgs() { Possition = position, Length = length, ExportedBlocks = exportedBlocks, ExportedMessages = exportedMessages });
                    }
                }
            }
        }

        // The result is always OK with error code 0; driver errors handled inside the loop do not
        // change it.
        return new Exportstate()
        {
            OK = true,
            ErrorCode = 0,
            BlockCount = exportedBlocks,
            MessageCount = exportedMessages,
            Message = StringTable.Get(-1236795302)
        };
    }

    /// <summary>
    /// Keeps the user in a modal Yes/No loop until the reader reports a connection: Yes calls
    /// reconnect and checks again, and No returns false. The message of a failed reconnect is shown
    /// above the prompt text on the next round, separated by a blank line. A reconnect that does
    /// not throw but leaves isConnected false simply prompts again. The export calls this only when
    /// the owner needs no Invoke.
    /// </summary>
    private static Boolean EnsureConnected(ChduMessageReader reader, IWin32Window owner)
    {
        String lastError = String.Empty;
        while (!reader.isConnected())
        {
            if (MessageBox.Show(owner, (!String.IsNullOrEmpty(lastError) ? lastError + Environment.NewLine + Environment.NewLine : String.Empty) +
                StringTable.Get(-1236795278), StringTable.Get(-1236759076), MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    reader.reconnect();
                }
                catch (Exception ex)
                {
                    lastError = ex.Message;
                }
            }
            else
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Extracts the creation date and receipt number used to name stamp files. It first parses
    /// request as a DataMessage and, if that constructor throws, searches the raw text for the two
    /// table keys. DateTime.MinValue and Int32.MinValue are the sentinels for not found, and
    /// callers write a file only when both values differ from them. When the DataMessage parses but
    /// its receipt number is not an integer, only the receipt number falls back to text search, and
    /// the date still comes from the DataMessage.
    /// </summary>
    private static void ParseMessageInfo(String request, ChduMessage message, out DateTime date, out Int32 receiptNumber)
    {
        date = DateTime.MinValue;
        receiptNumber = Int32.MinValue;

        // The outer catch swallows anything the fallbacks throw and keeps whatever was already
        // assigned; a null or empty request returns both sentinels.
        try
        {
            if (!String.IsNullOrEmpty(request))
            {
                try
                {
                    DataMessage dataMessage = new DataMessage(request);
                    if (dataMessage != null)
                    {
                        date = dataMessage.createDateDT;
                        Int32 number;
                        if (Int32.TryParse(dataMessage.receiptNumber, out number))
                        {
                            receiptNumber = number;
                        }
                        else
                        {
                            receiptNumber = ParseReceiptNumber(request, message);
                        }
                    }
                }
                catch (Exception)
                {
                    date = ParseCreateDate(request, message);
                    receiptNumber = ParseReceiptNumber(request, message);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Finds the table key in request, takes the text from just after the key up to the next double
    /// quote, and parses it with getDatetimeFromNormalizedString. For example, a key of length 12
    /// found at index 10 gives start 22, and a quote at index 41 yields the 19 characters from 22
    /// to 40. Only the first occurrence of the key is tried. A missing key, a missing closing
    /// quote, or a parse that throws returns DateTime.MinValue.
    /// </summary>
    private static DateTime ParseCreateDate(String request, ChduMessage message)
    {
        String key = StringTable.Get(-1236794999);

        if (!String.IsNullOrEmpty(request))
        {
            Int32 start = request.IndexOf(key);
            
            if (start != -1)
            {
                start += key.Length;
                Int32 end = request.IndexOf('\"', start);

                if (end != -1)
                {
                    try
                    {
                        return MessageUtils.getDatetimeFromNormalizedString(request.Substring(start, end - start));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        return DateTime.MinValue;
    }

    /// <summary>
    /// Uses the same key-to-quote slice as ParseCreateDate but parses it as an Int32. When that
    /// fails it returns the receipt number from the message's stamp, and Int32.MinValue only when
    /// there is no message or no stamp. An empty slice, as when the quote directly follows the key,
    /// fails TryParse and takes the stamp fallback.
    /// </summary>
    private static Int32 ParseReceiptNumber(String request, ChduMessage message)
    {
        String key = StringTable.Get(-1236794956);

        if (!String.IsNullOrEmpty(request))
        {
            Int32 start = request.IndexOf(key);

            if (start != -1)
            {
                start += key.Length;
                Int32 end = request.IndexOf('\"', start);
                Int32 number;

                if (end != -1 && Int32.TryParse(request.Substring(start, end - start), out number))
                {
                    return number;
                }
            }
        }

        if (message?.Stamp != null)
        {
            return message.Stamp.ReceiptNumber;
        }

        return Int32.MinValue;
    }

    /// <summary>
    /// Folder export that builds each message itself, block by block, and handles read failures
    /// through EnsureConnected or through delegates invoked on the owner's thread, before retrying
    /// or skipping the block. Action and delivery reports are appended to per date and receipt
    /// files, request and Z report types go to a shared requests file, the dil types go raw into
    /// the export file, and other types produce no output. Like ExportToFolder, it returns OK with
    /// error code 0 unless an exception escapes.
    /// </summary>
    public static Exportstate ExportToFolderWithForm(this ChduMessageReader reader, Form owner, String folder, IChduFilter filter, Boolean continueFromCursor, ChangeExportingChduState state)
    {
        // The context carries the reader, the owner form and the cached ready-check delegate; the
        // cursor below holds a reference to it.
        ExportContext context = new ExportContext();
        context.Source = reader;
        context.Owner = owner;
        Int64 exportedMessages = 0;
        Int64 exportedBlocks = 0;
        String stampFolder = null;
        String errorStampFolder = null;
        String exportFile = null;
        String requestsFile = null;
        // errorFile is appended to only when a read fails while connected. Unlike the other
        // outputs, it is neither removed nor recreated here, so its lines accumulate across runs;
        // File.AppendAllText creates it when it is missing.
        String errorFile = null;

        // As in ExportToFolder, both stamp folders, the export file and the requests file are
        // cleared and recreated empty before the walk.
        if (Directory.Exists(folder))
        {
            stampFolder = Path.Combine(folder, StringTable.Get(-1236795182));
            errorStampFolder = Path.Combine(folder, StringTable.Get(-1236795195));
            exportFile = Path.Combine(folder, StringTable.Get(-1236795150));
            requestsFile = Path.Combine(folder, StringTable.Get(-1236795042));
            errorFile = Path.Combine(folder, StringTable.Get(-1236795056));

            if (Directory.Exists(stampFolder))
            {
                Directory.Delete(stampFolder, true);
            }

            if (Directory.Exists(errorStampFolder))
            {
                Directory.Delete(errorStampFolder, true);
            }

            if (File.Exists(exportFile))
            {
                File.Delete(exportFile);
            }

            if (File.Exists(requestsFile))
            {
                File.Delete(requestsFile);
            }

            Directory.CreateDirectory(stampFolder);
            Directory.CreateDirectory(errorStampFolder);
            using (File.Create(exportFile))
            {
            }
            using (File.Create(requestsFile))
            {
            }
        }

        // Set once the user answers Cancel to a retry prompt; from then on, connected read errors
        // are logged and skipped without asking.
        Boolean skipErrorPrompt = false;
        
        using (BinaryWriter exportWriter = new BinaryWriter(File.Open(exportFile, FileMode.OpenOrCreate)))
        {
            using (StreamWriter requestsWriter = new StreamWriter(File.Open(requestsFile, FileMode.OpenOrCreate)))
            {
                // The position lives in this object rather than in a local so that the same
                // instance can be handed to ExportErrorContext, whose prompts then see the live
                // value.
                ExportCursor cursor = new ExportCursor();
                cursor.Context = context;

                if (state != null && state.Cancelation != null)
                {
                    state.Cancelation.ThrowIfCancelationRequested();
                }

                Int64 length = context.Source.getCHDULength();
                Int64 startPosition = 0;

                // When the filter is a MessageFilter2 that is not enabled, the saved cursor is
                // ignored and the walk starts at 0 even with continueFromCursor set. Any other
                // filter, or none, resumes from the cursor's block position when asked. Errors
                // while reading the cursor leave startPosition at 0.
                try
                {
                    BlockCursor lastCursor = context.Source.getExportCursor();
                    MessageFilter2 messageFilter = filter as MessageFilter2;

                    if (messageFilter != null)
                    {
                        if (messageFilter.IsEnabled())
                        {
                            startPosition = continueFromCursor ? (lastCursor == null || lastCursor.getBlockPosition() == -1 ? 0 : lastCursor.getBlockPosition()) : 0;
                        }
                    }
                    else
                    {
                        startPosition = continueFromCursor ? (lastCursor == null || lastCursor.getBlockPosition() == -1 ? 0 : lastCursor.getBlockPosition()) : 0;
                    }
                }
                catch (Exception)
                {
                }

                cursor.Position = startPosition;
                // message and block persist across loop passes: message collects blocks until a
                // stamp block or a change of type closes it, and block caches the last block read
                // so a position is not read twice.
                ChduMessage message = null;
                ChduBlockData block = null;

                while (cursor.Position < length)
                {
                    // exportedBlocks is derived from the distance covered rather than counted, so
                    // it includes blocks skipped on errors; its returned value is the one taken at
                    // the start of the final pass.
                    exportedBlocks = cursor.Position - startPosition;

                    // Cancellation and progress are handled at the top of each pass, so progress
                    // is reported before the block at cursor.Position is read.
                    if (state != null)
                    {
                        if (state.Cancelation != null)
                        {
                            state.Cancelation.ThrowIfCancelationRequested();
                        }

                        if (state.ChangeExportingState != null)
                        {
                            state.ChangeExportingState(new ExportingChduEventArgs() { Possition = cursor.Position, Length = length, ExportedBlocks = cursor.Position - startPosition, ExportedMessages = exportedMessages });
                        }
                    }

                    try
                    {
                        try
                        {
                            // A cached block is reused only when its ID equals the current
                            // position; the error paths set block to null to force a fresh read
                            // after reconnecting or retrying.
                            if (block == null || block.ID != cursor.Position)
                            {
                                block = context.Source.getCHDUBlockData(cursor.Position);
                            }

                            // A new message starts at the current position with that block's
                            // index, which fixes StartBlockIndex and so the type the output switch
                            // uses.
                            if (message == null)
                            {
                                message = new ChduMessage(cursor.Position, block.BlockIndex);
                            }

                            message.AddBlock(block);

                            // A non-stamp block of the same type, or of type Other, continues the
                            // message: the cursor moves on and the next pass adds the following
                            // block. A stamp block ends the message and falls through to output
                            // with the cursor still on it.
                            if (!block.BlockIndex.IsStampMessage)
                            {
                                if (message.StartBlockIndex.MessageType != block.BlockIndex.MessageType && block.BlockIndex.MessageType != EMessageType.Other)
                                {
                                    // A block of a different type also ends the message, even
                                    // though AddBlock has already put it into this message.
                                    // Stepping back one cancels the increment after output, so the
                                    // next pass starts a new message from this same cached block.
                                    // For example, with a message started at 100 and a differing
                                    // block at 103, output happens and the next message begins at
                                    // 103.
                                    cursor.Position--;
                                }
                                else
                                {
                                    cursor.Position++;
                                    continue;
                                }
                            }
                        }
                        catch (Exception readError)
                        {
                            ExportErrorContext errorContext = new ExportErrorContext();
                            errorContext.Cursor = cursor;
                            errorContext.Error = readError;

                            if (!context.Source.isConnected())
                            {
                                // Off the owner's thread, the ready check runs on that thread
                                // through Invoke, and its delegate is created once and cached in
                                // the context. A false result stops the walk, which still returns
                                // normally with the counts so far; any other result clears block
                                // so the same position is read again.
                                if (context.Owner.InvokeRequired)
                                {
                                    Object ready = context.Owner.Invoke(context.ReadyCheck ?? (context.ReadyCheck = new Func<Boolean>(context.CheckReady)));

                                    if (ready is Boolean)
                                    {
                                        if (!(Boolean)ready)
                                        {
                                            break;
                                        }

                                        block = null;
                                        continue;
                                    }
                                }
                                else if (!EnsureConnected(context.Source, context.Owner))
                                {
                                    break;
                                }

                                block = null;
                                continue;
                            }
                            else
                            {
                                // Only a call from another thread prompts here; on the owner's
                                // thread, connected read errors are logged and skipped without a
                                // dialog. Yes retries the same position, Cancel also silences
                                // later prompts, and any other answer falls through to logging and
                                // skipping.
                                if (!skipErrorPrompt && context.Owner.InvokeRequired)
                                {
                                    Object answer = context.Owner.Invoke(new Func<DialogResult>(errorContext.AskRetry));

                                    if (answer is DialogResult)
                                    {
                                        DialogResult result = (DialogResult)answer;

                                        if (result == DialogResult.Yes)
                                        {
                                            block = null;
                                            continue;
                                        }

                                        if (result == DialogResult.Cancel)
                                        {
                                            skipErrorPrompt = true;
                                        }
                                    }
                                }

                                // The failing position is appended to the error file through a
                                // table format that takes the position and a newline; failures
                                // while writing this log are ignored so that the export goes on.
                                try
                                {
                                    if (!String.IsNullOrEmpty(errorFile))
                                    {
                                        File.AppendAllText(errorFile, String.Format(StringTable.Get(-1236795033), errorContext.Cursor.Position, Environment.NewLine));
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // Skipping moves past the unreadable block but leaves message as
                                // it is, so the next readable block is added to any message
                                // already in progress.
                                cursor.Position++;
                                continue;
                            }
                        }

                        // A message reaching this point is complete; it is counted if it passes
                        // the filter, even when writing its output fails.
                        if (message != null)
                        {
                            if (filter == null || filter.IsFilterSuccess(message))
                            {
                                try
                                {
                                    // Write errors for a single message are swallowed, so one
                                    // failing file operation does not stop the export.
                                    switch (message.StartBlockIndex.MessageType)
                                    {
                                        case EMessageType.OK_ActionReport:
                                        case EMessageType.OK_Delivery_Report:
                                            
                                            DateTime stampDate;
                                            Int32 stampReceiptNumber;

                                            // Both a date and a receipt number must be found;
                                            // otherwise the message is still counted, but nothing
                                            // is written for it.
                                            ParseMessageInfo(message.Request, message, out stampDate, out stampReceiptNumber);

                                            if (stampDate != DateTime.MinValue && stampReceiptNumber != Int32.MinValue)
                                            {
                                                String fileName = String.Format(stampDate.ToString(StringTable.Get(-1236795168)), stampReceiptNumber) + StringTable.Get(-1236786282);
                                                String stampFile = Path.Combine(stampFolder, fileName);
                                                String errorStampFile = Path.Combine(errorStampFolder, fileName);

                                                // An existing error stamp file with the same name is
                                                // first moved into the stamp folder, so earlier
                                                // error entries for that receipt end up in the same
                                                // file ahead of the successful one. If both files
                                                // already exist, File.Move throws and the catch
                                                // below drops this message's output.
                                                if (File.Exists(errorStampFile))
                                                {
                                                    File.Move(errorStampFile, stampFile);
                                                }

                                                // Entries append to an existing file or create a new
                                                // one; each entry is the fixed table separator line
                                                // followed by request and response when present, so
                                                // one file collects every message for a date and
                                                // receipt number.
                                                if (File.Exists(stampFile))
                                                {
                                                    using (FileStream appendStream = new FileStream(stampFile, FileMode.Append, FileAccess.Write))
                                                    {
                                                        using (StreamWriter appendWriter = new StreamWriter(appendStream))
                                                        {
                                                            appendWriter.WriteLine(StringTable.Get(-1236795255));
                                                            if (!String.IsNullOrEmpty(message.Request))
                                                            {
                                                                appendWriter.WriteLine(message.Request);
                                                            }

                                                            if (!String.IsNullOrEmpty(message.Response))
                                                            {
                                                                appendWriter.WriteLine(message.Response);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    using (FileStream createStream = new FileStream(stampFile, FileMode.Create, FileAccess.Write))
                                                    {
                                                        using (StreamWriter createWriter = new StreamWriter(createStream))
                                                        {
                                                            createWriter.WriteLine(StringTable.Get(-1236795255));

                                                            if (!String.IsNullOrEmpty(message.Request))
                                                            {
                                                                createWriter.WriteLine(message.Request);
                                                            }

                                                            if (!String.IsNullOrEmpty(message.Response))
                                                            {
                                                                createWriter.WriteLine(message.Response);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                        case EMessageType.Error_ActionReport:
                                        case EMessageType.Error_Delivery_Report:
                                           
                                            DateTime errorDate;
                                            Int32 errorReceiptNumber;

                                            ParseMessageInfo(message.Request, message, out errorDate, out errorReceiptNumber);

                                            // Error reports go only to the error stamp folder
                                            // under the same date and receipt naming, appended in
                                            // journal order; a later OK report for that name moves
                                            // this file over to the stamp folder.
                                            if (errorDate != DateTime.MinValue && errorReceiptNumber != Int32.MinValue)
                                            {
                                                String errorStampFile = Path.Combine(errorStampFolder, String.Format(errorDate.ToString(StringTable.Get(-1236795168)), errorReceiptNumber) + StringTable.Get(-1236786282));

                                                if (File.Exists(errorStampFile))
                                                {
                                                    using (FileStream appendStream = new FileStream(errorStampFile, FileMode.Append, FileAccess.Write))
                                                    {
                                                        using (StreamWriter appendWriter = new StreamWriter(appendStream))
                                                        {
                                                            appendWriter.WriteLine(StringTable.Get(-1236795255));

                                                            if (!String.IsNullOrEmpty(message.Request))
                                                            {
                                                                appendWriter.WriteLine(message.Request);
                                                            }

                                                            if (!String.IsNullOrEmpty(message.Response))
                                                            {
                                                                appendWriter.WriteLine(message.Response);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    using (FileStream createStream = new FileStream(errorStampFile, FileMode.Create, FileAccess.Write))
                                                    {
                                                        using (StreamWriter createWriter = new StreamWriter(createStream))
                                                        {
                                                            createWriter.WriteLine(StringTable.Get(-1236795255));

                                                            if (!String.IsNullOrEmpty(message.Request))
                                                            {
                                                                createWriter.WriteLine(message.Request);
                                                            }

                                                            if (!String.IsNullOrEmpty(message.Response))
                                                            {
                                                                createWriter.WriteLine(message.Response);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                        case EMessageType.OK_ActionRequest:
                                        case EMessageType.Error_ActionReport_Received:
                                        case EMessageType.OK_Zred_Report:
                                        case EMessageType.Error_Zred_Report:
                                            // These types share one requests file. The separator
                                            // line is written only together with a non-empty
                                            // request, so a response without a request follows the
                                            // previous entry directly.
                                            if (!String.IsNullOrEmpty(message.Request))
                                            {
                                                requestsWriter.WriteLine(StringTable.Get(-1236795255));
                                                requestsWriter.WriteLine(message.Request);
                                            }

                                            if (!String.IsNullOrEmpty(message.Response))
                                            {
                                                requestsWriter.WriteLine(message.Response);
                                            }

                                            break;
                                        case EMessageType.dil_RemovedFromFront15:
                                        case EMessageType.dil_RemovedFromFront30:
                                        case EMessageType.dil_StartInactivity15:
                                        case EMessageType.dil_StartInactivity30:
                                        case EMessageType.dil_EndInactivity15:
                                        case EMessageType.dil_EndInactivity30:
                                        case EMessageType.dil_EmergencyEnd15:
                                        case EMessageType.dil_EmergencyEnd30:
                                        case EMessageType.dil_HardwareSeriousProblem30:
                                        case EMessageType.dil_HardwareSeriousProblem15:
                                            // Only the request bytes are exported for these types.
                                            // BinaryWriter.Write(String) writes the newline as a
                                            // length-prefixed string, unlike the character writes
                                            // in ExportToFolder.
                                            if (message.RequestData != null)
                                            {
                                                exportWriter.Write(message.RequestData.ToArray(), 0, message.RequestData.Count);
                                                exportWriter.Write(Environment.NewLine);
                                            }

                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                exportedMessages++;
                            }
                        }

                        // After output, the cursor moves past the last block of the message and
                        // message is cleared, so the next pass starts a new one.
                        cursor.Position++;
                        message = null;
                    }
                    catch (BramelinDrvException)
                    {
                        cursor.Position++;
                        if (state != null && state.ChangeExportingState != null)
                        {
                            state.ChangeExportingState(new ExportingChduEventArgs() { Possition = cursor.Position, Length = length, ExportedBlocks = cursor.Position - startPosition, ExportedMessages = exportedMessages });
                        }
                    }
                    catch (Exception)
                    {
                        cursor.Position++;
                        if (state != null && state.ChangeExportingState != null)
                        {
                            state.ChangeExportingState(new ExportingChduEventArgs() { Possition = cursor.Position, Length = length, ExportedBlocks = cursor.Position - startPosition, ExportedMessages = exportedMessages });
                        }
                    }
                }
            }
        }

        return new Exportstate()
        {
            OK = true,
            ErrorCode = 0,
            BlockCount = exportedBlocks,
            MessageCount = exportedMessages,
            Message = StringTable.Get(-1236795302)
        };
    }

    /// <summary>
    /// Only the SELECTED_BLOCKS mode is handled; for any other mode null is returned instead of an
    /// Exportstate, so callers must check for null.
    /// </summary>
    public static Exportstate ExportBySettings(this ChduMessageReader reader, ChduExportSettings settings)
    {
        if (settings.ExportMode == EFilterMode.SELECTED_BLOCKS)
        {
            return ExportSelectedBlocks(reader, settings.FileName, settings.Filter, settings.StartChdu, settings.MinimalExportBlockCount, settings.ChangeExporting);
        }

        return null;
    }

    /// <summary>
    /// Copies journal blocks to the port named by portName through a BrameLinFilePort and a
    /// ChduDriver, walking from the last position backward to the first. The driver is reset before
    /// the walk and stopped in the finally block even when cancellation or a read error ends it.
    /// MessageCount is -1 because messages are not counted here.
    /// </summary>
    private static Exportstate ExportSelectedBlocks(ChduMessageReader reader, String portName, IChduFilter filter, Boolean startChdu, Int64 minimalBlockCount, ChangeExportingChduState state)
    {
        ChduBlockData block;
        Int64 position;
        BrameLinFilePort port = null;
        Int64 serialNumber;
        Double progress;
        MessageStamp stamp;
        ChduFilterMessages messageFilter;
        // The port gets the reader's serial number when getSN returns an integer string, and uses
        // its parameterless constructor otherwise.
        if (Int64.TryParse(reader.getSN(), out serialNumber))
        {
            port = new BrameLinFilePort(serialNumber);
        }
        else
        {
            port = new BrameLinFilePort();
        }

        port.PortName = portName;
        Int64 exportedBlocks = 0;
        ChduDriver driver = new ChduDriver(port, String.Empty);
        
        try
        {
            driver.ResetDevice();
            // Without a ChduFilterMessages, the whole journal from length - 1 down to 0 is walked,
            // and the date range stays open from MinValue to MaxValue.
            Int64 firstPosition = 0;
            Int64 lastPosition = reader.getCHDULength() - 1;
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;

            if (filter != null && !filter.IsEmpty())
            {
                messageFilter = filter as ChduFilterMessages;

                // With a message filter, the backward walk starts at the end position BlockLocator
                // finds for the filter's date range and stops at StartBlockId, clamped to 0 when
                // negative.
                if (messageFilter != null)
                {
                    lastPosition = BlockLocator.getMessageEndPossition(reader, messageFilter.StartDate, messageFilter.EndDate);
                    startDate = messageFilter.StartDate;
                    endDate = messageFilter.EndDate;
                    firstPosition = messageFilter.StartBlockId;
                    if (firstPosition < 0)
                    {
                        firstPosition = 0;
                    }
                }
            }

            // currentDate follows the date of the last in-range stamp seen and drives progress;
            // starting at endDate makes the first progress value 0.
            DateTime currentDate = endDate;
            Double totalMinutes = (endDate - startDate).TotalMinutes;

            // position is signed so the walk can reach firstPosition 0 and stop at -1; the skip
            // over a rejected message can also carry it below firstPosition, which ends the loop.
            for (position = lastPosition; position >= firstPosition; position--)
            {
                if (state != null && state.Cancelation != null)
                {
                    state.Cancelation.ThrowIfCancelationRequested();
                }

                block = reader.getCHDUBlockData(position);

                if (filter == null || filter.IsFilterSuccess(block))
                {
                    // Only stamp blocks carry a date, so the range check happens there, and the
                    // walk continues while stamps fall inside the range.
                    if (block.BlockIndex.IsStampMessage)
                    {
                        stamp = MessageStamp.CreateMessageStamp(block.Data);
                        if (stamp != null)
                        {
                            // The first stamp outside the range ends the walk. Before stopping,
                            // the identification, authentication and start messages this stamp
                            // refers to are written, each only when its ID is positive and lies
                            // before the current position, and the out-of-range stamp block itself
                            // is not written.
                            if (stamp.Date < startDate || stamp.Date > endDate)//dat nelez rozsahu
                            {
                                Int64 startChduId = stamp.StartChduID;
                                Int64 authentificationId = stamp.AutentificationID;
                                Int64 identificationId = stamp.IdentificationID;

                                // Each referenced message is written from its last block down to
                                // its first, matching the backward walk; an identification ID of
                                // 50 with a 3-block message writes blocks 52, 51 and 50.
                                if (identificationId < position && identificationId > 0)
                                {
                                    ChduMessage identificationMessage = reader.getCHDUMessage(identificationId);

                                    for (Int64 blockId = identificationId + identificationMessage.BlockCount - 1; blockId >= identificationId; blockId--)
                                    {
                                        block = reader.getCHDUBlockData(blockId);
                                        port.DirtyWrite(block.ID, block.BlockIndex.Value, block.Data, block.BlockIndex.IsPrinted);
                                    }
                                }

                                if (authentificationId < position && authentificationId > 0)
                                {
                                    ChduMessage authentificationMessage = reader.getCHDUMessage(authentificationId);

                                    for (Int64 blockId = authentificationId + authentificationMessage.BlockCount - 1; blockId >= authentificationId; blockId--)
                                    {
                                        block = reader.getCHDUBlockData(blockId);
                                        port.DirtyWrite(block.ID, block.BlockIndex.Value, block.Data, block.BlockIndex.IsPrinted);
                                    }
                                }

                                if (startChduId < position && startChduId > 0)
                                {
                                    ChduMessage startMessage = reader.getCHDUMessage(startChduId);

                                    for (Int64 blockId = startChduId + startMessage.BlockCount - 1; blockId >= startChduId; blockId--)
                                    {
                                        block = reader.getCHDUBlockData(blockId);
                                        port.DirtyWrite(block.ID, block.BlockIndex.Value, block.Data, block.BlockIndex.IsPrinted);
                                    }
                                }

                                break;
                            }
                            currentDate = stamp.Date;
                        }
                    }

                    // Every block that passes the filter is written with its own ID, index value,
                    // data and printed flag, and counted.
                    port.DirtyWrite(block.ID, block.BlockIndex.Value, block.Data, block.BlockIndex.IsPrinted);
                    exportedBlocks++;
                }
                else
                {
                    // A rejected block skips back over its whole message: BlockNumber - 1 here
                    // plus the loop's own decrement. This assumes the block reached is the
                    // message's last block.
                    position -= Math.Max(block.BlockIndex.BlockNumber, 1) - 1;
                }

                // Progress is the share of the date range already walked back from endDate: with a
                // range of 1000 minutes and currentDate 750 minutes after startDate, 75 becomes 25
                // percent. The value is clamped to 0..100 and reported through ChangeState, with
                // Length 100 and ExportedMessages -1.
                progress = ((currentDate - startDate).TotalMinutes / totalMinutes) * 100;
                progress = 100 - progress;

                if (progress < 0)
                {
                    progress = 0;
                }
                else if (progress > 100)
                {
                    progress = 100;
                }

                if (state != null)
                {
                    state.ChangeState(new ExportingChduEventArgs() { Possition = (Int64)progress, Length = 100, ExportedBlocks = exportedBlocks, ExportedMessages = -1 });
                }
            }
        }
        finally
        {
            // StopDevice runs whether the walk ends normally, by break, by cancellation or by an
            // exception.
            driver?.StopDevice();
        }

        return new Exportstate()
        {
            OK = true,
            BlockCount = exportedBlocks,
            MessageCount = -1
        };
    }

    /// <summary>
    /// Reports whether data starts with the same first 14 bytes as header; in
    /// ConvertSourceToBramelinFile these are the 12 padding bytes followed by 0x65 and 0. The
    /// serial number bytes after them are not compared, and data of 14 bytes or fewer never
    /// matches.
    /// </summary>
    private static Boolean HasSameHeader(ref Byte[] data, List<Byte> header)
    {
        if (data.Length > 14)
        {
            for (Int32 index = 0; index <= 13; index++)
            {
                if (data[index] != header[index])
                {
                    return false;
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Rewrites a dump file as a sequence of 512-byte blocks preceded by one 512-byte header block.
    /// The source's own header is kept when its first 14 bytes match the generated one; otherwise
    /// the generated header is written and the source is read from offset 0. Invalid arguments and
    /// any failure during conversion are reported in a message box owned by owner and return false;
    /// true is returned only after the target has been written and closed.
    /// </summary>
    public static Boolean ConvertSourceToBramelinFile(IWin32Window owner, String sourceFile, String targetFile)
    {
        if (String.IsNullOrEmpty(sourceFile))
        {
            MessageBox.Show(owner, StringTable.Get(-1236795112), StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        if (String.IsNullOrEmpty(targetFile))
        {
            MessageBox.Show(owner, StringTable.Get(-1236795094), StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        if (!File.Exists(sourceFile))
        {
            MessageBox.Show(owner, StringTable.Get(-1236794631) + sourceFile + StringTable.Get(-1236794645), StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        
        // Every output block, the header included, is exactly blockSize bytes.
        Int32 blockSize = 512;

        // The generated header is 12 padding bytes, the bytes 0x65 and 0, a 4-byte serial number,
        // and then padding up to 512 bytes.
        List<Byte> header = new List<Byte>();
        BlockWriter.PadToLength(header, 12);
        header.Add(0x65);
        header.Add(0);
        Int64 serialNumber;

        // The serial number comes from the string table when it parses as an integer, and
        // 1111111111 is used otherwise; LongToBytes writes it in 4 bytes.
        if (Int64.TryParse(StringTable.Get(-1236794748), out serialNumber))
        {
            header.AddRange(BConvert.LongToBytes(serialNumber, 4));
        }
        else
        {
            header.AddRange(BConvert.LongToBytes(1111111111L, 4));
        }

        BlockWriter.PadToLength(header, blockSize);

        try
        {
            using (Stream output = new FileStream(targetFile, FileMode.Create))
            {
                // The whole source is loaded into memory, and blockId numbers the output data
                // blocks from 0 wherever the source data starts.
                Byte[] data = File.ReadAllBytes(sourceFile);
                List<Byte> outputBlock = new List<Byte>();
                long offset = 0L;
                long blockId = 0L;
                int usedLength = 0;
                // A matching source header is copied unchanged, all 512 bytes of it, and
                // conversion continues after it at offset 512.
                if (!HasSameHeader(ref data, header))
                {
                    output.Write(header.ToArray(), 0, header.Count);
                }
                else
                {
                    header.Clear();
                    for (Int32 index = 0; index < 512; index++)
                    {
                        header.Add(data[index]);
                    }

                    output.Write(header.ToArray(), 0, header.Count);
                    offset = 512;
                }

                // The first data byte decides the source layout: a value of 30 means the data is
                // already in 512-byte blocks, and anything else means 513-byte records.
                if (data[offset] == 30)
                {
                    // In block layout only bytes 4 to 7 of each block change, replaced by the
                    // running block number; the first four bytes and the remaining 504 are copied.
                    // When the data after offset is not a multiple of 512 bytes, the last block's
                    // reads run past the array, and the catch reports that as a failure.
                    for (long position = offset; position < data.Length; position += 512)
                    {
                        outputBlock.Clear();
                        outputBlock.Add(data[position]);
                        outputBlock.Add(data[position + 1L]);
                        outputBlock.Add(data[position + 2L]);
                        outputBlock.Add(data[position + 3L]);
                        outputBlock.AddRange(BConvert.LongToBytes(blockId, 4));
                        for (Int64 index = position + 8L; index < position + 512; index++)
                        {
                            outputBlock.Add(data[index]);
                        }

                        output.Write(outputBlock.ToArray(), 0, outputBlock.Count);
                        blockId++;
                    }
                }
                else
                {
                    // In record layout each 513-byte record becomes one block: bytes 0 to 3 of the
                    // record are kept, bytes 4 to 503 become a 500-byte payload, and bytes 504 to
                    // 512 are not copied.
                    for (long position = offset; position < data.Length; position += 513)
                    {
                        List<Byte> payload = new List<Byte>(500);
                        BlockWriter.PadToLength(payload, 500);

                        usedLength = 0;
                        int payloadIndex = 499;
                        // The payload is filled from its end backward, so the first non-zero byte
                        // met marks the end of the used data: if the last non-zero byte sits at
                        // payload index 120, usedLength becomes 121. An all-zero payload leaves
                        // usedLength at 0.
                        for (long index = position + 503; index > position + 3; index--)
                        {
                            payload[payloadIndex] = data[index];
                            if (data[index] != 0 && usedLength == 0)
                            {
                                usedLength = payloadIndex + 1;
                            }
                            payloadIndex--;
                        }
                        outputBlock.Clear();
                        // The new block header is the byte 30, a 0 byte, the 2-byte used length
                        // and the 4-byte block number. The record's four kept bytes and the
                        // payload follow, adding up to 512 bytes before padding.
                        outputBlock.AddRange(BConvert.LongToBytes(30L, 1));
                        outputBlock.AddRange(BConvert.LongToBytes(0L, 1));
                        outputBlock.AddRange(BConvert.LongToBytes(usedLength, 2));
                        outputBlock.AddRange(BConvert.LongToBytes(blockId, 4));
                        outputBlock.Add(data[position]);
                        outputBlock.Add(data[position + 1L]);
                        outputBlock.Add(data[position + 2L]);
                        outputBlock.Add(data[position + 3L]);
                        outputBlock.AddRange(payload);
                        BlockWriter.PadToLength(outputBlock, blockSize);
                        output.Write(outputBlock.ToArray(), 0, outputBlock.Count);
                        blockId++;
                    }
                }
            }

            return true;
        }
        catch (Exception)
        {
            MessageBox.Show(owner, StringTable.Get(-1236794700) + sourceFile + StringTable.Get(-1236794718), StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        return false;
    }

    private sealed partial class ExportContext
    {
        /// <summary>
        /// Source is the journal being exported and Owner the form whose thread shows dialogs;
        /// ReadyCheck caches the delegate for CheckReady, so repeated reconnect checks reuse one
        /// instance.
        /// </summary>
        public ChduMessageReader Source;
        public Form Owner;
        public Func<Boolean> ReadyCheck;
    }

    /// <summary>
    /// Holds the walk position in a shared object, so error contexts that refer to it read the
    /// current value.
    /// </summary>
    private sealed class ExportCursor
    {
        public Int64 Position;
        public ExportContext Context;
    }

    private sealed partial class ExportErrorContext
    {
        /// <summary>
        /// Error is the read failure, and Cursor is the shared cursor whose Position is logged for
        /// the skipped block.
        /// </summary>
        public Exception Error;
        public ExportCursor Cursor;
    }
}
