/*
 * Drives a CHDU device over an IBrameLinPort. Every command goes through Send, which holds the
 * shared lock, opens the port on demand, writes an ASCII command with binary parameters and turns
 * the status in the response header into a BramelinDrvException. A message is a run of consecutive
 * blocks numbered from 1, and only its first block carries the start flag. ReadMessage rebuilds
 * such runs, and the backward searches walk from the last used block toward 0 by message starts.
 * WriteParts splits message parts into such blocks and fills the stamp's pointers before hashing
 * it. ResetDevice and StopDevice change the cached serial and the stopped flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Ovladac chraneneho dátoveho ulozista (CHDU): cita a zapisuje bloky a spravy cez port zariadenia
    /// (seriovy port, TCP server CHDU alebo obraz v subore), ktory hovori protokolom ChduProtocol.
    /// </summary>
    public partial class ChduDriver
    {
        /// <summary>
        /// Fallback read timeout, which OpenPort applies only when the port has no positive timeout
        /// of its own.
        /// </summary>
        private const int SHORT_READ_TIMEOUT = 500;

        private readonly IBrameLinPort port;
        private readonly string configFile;
        /// <summary>
        /// Guards every device exchange. C# locks are reentrant, so WriteParts can hold this lock
        /// across its many Send calls.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Set by GetSerialNumber and read by ov; only ResetDevice clears it.
        /// </summary>
        private string serialNumber;
        // port zatvoreny volajucim (StopDevice) zostane zatvoreny az do dalsieho pripojenia (ResetDevice)
        private bool stopped;
        private int baudRateRS232;
        private int printerBaudRate;
        private bool printerCheckReady;

        public ChduDriver(IBrameLinPort port) : this(port, null)
        {
        }

        public ChduDriver(IBrameLinPort port, string configFile)
        {
            this.port = port;
            this.configFile = configFile;
        }

        /// <summary>
        /// Ovladac nad portom z nastavenia: subor *.chdu = obraz CHDU, "*" alebo "$" na zaciatku = nativny seriovy port
        /// </summary>
        public ChduDriver(ChduDriverSettings settings) : this(CreatePort(settings), settings.ConfigFile)
        {
        }

        private static IBrameLinPort CreatePort(ChduDriverSettings settings)
        {
            string name = settings.PortName ?? string.Empty;
            IBrameLinPort result;
            // The .chdu check comes first, so a '*'-prefixed name ending in .chdu still becomes a
            // file port and keeps its '*'. Examples: 'data.chdu' gives a file port, '*COM3' gives
            // a native serial port named 'COM3', and 'COM3' gives a BrameLinSerialPort. An empty
            // name leaves the port's default PortName.
            if (name.EndsWith(".chdu", StringComparison.OrdinalIgnoreCase))
            {
                result = new BrameLinFilePort();
            }
            else if (name.StartsWith("*") || name.StartsWith("$"))
            {
                result = new BrameLinSerialNativePort();
                name = name.Substring(1);
            }
            else
            {
                result = new BrameLinSerialPort();
            }
            if (name.Length > 0)
            {
                result.PortName = name;
            }
            int timeout;
            // A non-numeric or non-positive PortReadTimeOut leaves the port's default timeout.
            if (int.TryParse(settings.PortReadTimeOut, out timeout) && timeout > 0)
            {
                result.ReadTimeout = timeout;
            }
            return result;
        }

        public bool IsConnected
        {
            get { return port != null && port.IsOpen; }
        }

        #region connection

        /// <summary>
        /// Znovu otvori port zariadenia (115200 8N1)
        /// </summary>
        public void ResetDevice()
        {
            lock (sync)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                OpenPort();
                // Clearing the cache makes ov query the device again after reconnecting.
                serialNumber = null;
                // Clearing stopped lets Send reopen the port by itself after any later close.
                stopped = false;
            }
        }

        /// <summary>
        /// Zatvori port zariadenia
        /// </summary>
        public void StopDevice()
        {
            lock (sync)
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                stopped = true;
            }
        }

        private void OpenPort()
        {
            try
            {
                port.BaudRate = 115200;
                port.StopBits = StopBits.One;
                port.Parity = Parity.None;
                port.DataBits = 8;
                // A positive timeout that is already set, for example from PortReadTimeOut in
                // CreatePort, is kept.
                port.ReadTimeout = port.ReadTimeout > 0 ? port.ReadTimeout : SHORT_READ_TIMEOUT;
                port.WriteTimeout = -1;
                port.Open();
            }
            catch (BramelinDrvException)
            {
                // Driver exceptions pass through with their own code; any other failure becomes
                // TDS_OPEN_ERROR with the port name.
                throw;
            }
            catch (Exception ex)
            {
                throw new BramelinDrvException(StateCode.TDS_OPEN_ERROR, string.Format("Cannot open port {0}: {1}", port.PortName, ex.Message));
            }
        }

        /// <summary>
        /// Posle poziadavku a precita odpoved (8 B hlavicka, pri citani bloku aj data)
        /// </summary>
        private byte[] Send(string command, IEnumerable<byte> parameters)
        {
            lock (sync)
            {
                // A closed port is reopened lazily, except after StopDevice.
                if (!port.IsOpen)
                {
                    if (stopped)
                    {
                        throw new BramelinDrvException(StateCode.TDS_NOT_CONNECTED, string.Format("Port {0} is closed.", port.PortName));
                    }
                    OpenPort();
                }
                // The request is the ASCII command followed by the raw parameters; no framing or
                // checksum is added here.
                List<byte> request = new List<byte>(Encoding.ASCII.GetBytes(command));
                if (parameters != null)
                {
                    request.AddRange(parameters);
                }
                try
                {
                    // Leftover bytes from an earlier exchange, such as one that timed out, are
                    // dropped so they cannot be read as this response's header.
                    port.DiscardInBuffer();
                    port.DiscardOutBuffer();
                    byte[] data = request.ToArray();
                    port.Write(data, 0, data.Length);

                    byte[] header = ReadExact(ChduProtocol.HEADER_LENGTH);
                    // The first two header bytes are an ASCII status. RESPONSE_OK_DUMP also counts
                    // as success, and ReadBlock reads it as the printed flag.
                    string status = Encoding.ASCII.GetString(header, 0, 2);
                    switch (status)
                    {
                        case ChduProtocol.RESPONSE_OK:
                        case ChduProtocol.RESPONSE_OK_DUMP:
                            break;
                        case ChduProtocol.RESPONSE_ES_BUSY:
                            throw new BramelinDrvException(StateCode.TDS_BUSY, "CHDU is busy.");
                        case ChduProtocol.RESPONSE_BAD_COMMAND:
                            throw new BramelinDrvException(StateCode.TDS_BAD_COMMAND, "CHDU: bad command.");
                        case ChduProtocol.RESPONSE_BAD_PARAM:
                            throw new BramelinDrvException(StateCode.TDS_BAD_PARAM, "CHDU: bad parameter.");
                        case ChduProtocol.RESPONSE_HARDWARE_ERROR:
                            throw new BramelinDrvException(StateCode.TDS_HARDWARE_ERROR, "CHDU: hardware error.");
                        case ChduProtocol.RESPONSE_CRC_ERROR:
                            throw new BramelinDrvException(StateCode.TDS_CRC_ERROR, "CHDU: CRC error.");
                        case ChduProtocol.RESPONSE_FULL:
                            throw new BramelinDrvException(StateCode.TDS_FULL, "CHDU is full.");
                        default:
                            throw new BramelinDrvException(StateCode.TDS_UNKNOWN_RESPONSE, "Unknown response from CHDU.");
                    }
                    // Only the read-block command carries a payload; for every other command the
                    // header alone is the answer.
                    if (command != ChduProtocol.COMMAND_READ_BLOCK)
                    {
                        return header;
                    }
                    // Header bytes 2–3 hold the payload length; exactly that many bytes are read
                    // and appended after the header.
                    int length = (int)BConvert.BytesToLong(new ArraySegment<byte>(header, 2, 2));
                    byte[] result = new byte[ChduProtocol.HEADER_LENGTH + length];
                    Array.Copy(header, result, header.Length);
                    Array.Copy(ReadExact(length), 0, result, ChduProtocol.HEADER_LENGTH, length);
                    return result;
                }
                catch (TimeoutException)
                {
                    throw new BramelinDrvException(StateCode.TDS_TIMEOUT, "CHDU: timeout.");
                }
            }
        }

        /// <summary>
        /// Loops because one Read may return fewer bytes than asked for. A zero or negative count
        /// throws TDS_READ_ERROR instead of spinning.
        /// </summary>
        private byte[] ReadExact(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = port.Read(buffer, done, count - done);
                if (n <= 0)
                {
                    throw new BramelinDrvException(StateCode.TDS_READ_ERROR, "CHDU: read error.");
                }
                done += n;
            }
            return buffer;
        }

        #endregion

        #region device info

        /// <summary>
        /// Verzia zariadenia, napr. "1.00"
        /// </summary>
        public string GetVersion()
        {
            // Bytes 2–3 of the header form a number whose first digit becomes the major part: 100
            // gives '1.00' and 12 gives '1.2'.
            string version = BConvert.BytesToLong(new ArraySegment<byte>(Send(ChduProtocol.COMMAND_GET_VERSION, null), 2, 2)).ToString();
            return version.Substring(0, 1) + '.' + version.Substring(1);
        }

        public string GetSerialNumber()
        {
            // The serial is bytes 4–7 of the header as a decimal string; each call queries the
            // device and refreshes the cache.
            serialNumber = BConvert.BytesToLong(new ArraySegment<byte>(Send(ChduProtocol.COMMAND_GET_SERIAL_NUMBER, null), 4, 4)).ToString();
            return serialNumber;
        }

        /// <summary>
        /// Seriove cislo bez dotazu na zariadenie, ak uz bolo raz precitane
        /// </summary>
        public string ov()
        {
            // Queries the device only when nothing is cached, that is before the first read or
            // after ResetDevice.
            return serialNumber ?? GetSerialNumber();
        }

        public long GetUsedBlockCount()
        {
            // WriteParts takes this count as the position of the message it is about to write when
            // it fills the stamp pointers.
            return BConvert.BytesToLong(new ArraySegment<byte>(Send(ChduProtocol.COMMAND_GET_VERSION, null), 4, 4));
        }

        /// <summary>
        /// CHDU uz obsahuje nejaku spravu
        /// </summary>
        public bool IsUsed()
        {
            return GetUsedBlockCount() > 0;
        }

        /// <summary>
        /// Zariadenie na porte ma ine seriove cislo, nez ake konci dany nazov (CHDU bolo vymenene)
        /// </summary>
        public bool li(string name, string dic)
        {
            string current = GetSerialNumber();
            // Also refreshes the cached serial. A null or empty name returns true, and the
            // comparison is ordinal; for example, name 'ABC1234' with serial '1234' returns false.
            return string.IsNullOrEmpty(name) || !name.EndsWith(current, StringComparison.Ordinal);
        }

        public void SetBaudRateRS232(int baudRate)
        {
            baudRateRS232 = baudRate;
        }

        public void SetPrinterBaudRate(int baudRate)
        {
            printerBaudRate = baudRate;
        }

        public void SetPrinterCheckReady(bool check)
        {
            printerCheckReady = check;
        }

        #endregion

        #region reading

        public ChduBlockData ReadBlock(long blockId)
        {
            // TDS_BAD_PARAM from Send is thrown from here; FindLastBlock, FindLastStampBlock and
            // the export loop catch it and skip that position.
            byte[] response = Send(ChduProtocol.COMMAND_READ_BLOCK, BConvert.LongToBytes(blockId, 4));
            bool printed = Encoding.ASCII.GetString(response, 0, 2) == ChduProtocol.RESPONSE_OK_DUMP;
            // Header bytes 4–7 carry the block index value, and the block data follows the header.
            ChduBlockIndex index = new ChduBlockIndex((uint)BConvert.BytesToLong(new ArraySegment<byte>(response, 4, 4)), printed);
            byte[] data = new byte[response.Length - ChduProtocol.HEADER_LENGTH];
            Array.Copy(response, ChduProtocol.HEADER_LENGTH, data, 0, data.Length);
            return new ChduBlockData(blockId, index, data);
        }

        public ChduBlockIndex ReadBlockIndex(long blockId)
        {
            // Reads the whole block, data included, only to return its index.
            return ReadBlock(blockId).BlockIndex;
        }

        public ChduMessage ReadMessage(long blockId)
        {
            return ReadMessage(blockId, EReadMessageMode.Normal);
        }

        /// <summary>
        /// Precita spravu, do ktorej patri blok blockId
        /// </summary>
        public ChduMessage ReadMessage(long blockId, EReadMessageMode mode)
        {
            long used = GetUsedBlockCount();
            ChduBlockData block = ReadBlock(blockId);
            // BlockNumber counts from 1, so the start lies that many blocks back: block 10 with
            // number 3 gives start 8. A number of 0 is treated as 1, so the block becomes its own
            // start.
            long start = blockId - Math.Max(block.BlockIndex.BlockNumber, 1) + 1;
            if (start != blockId)
            {
                // A negative start means the number points before block 0, and the message is
                // treated as having no start block.
                block = start >= 0 ? ReadBlock(start) : null;
            }
            if (block == null || !block.BlockIndex.IsStartMessage)
            {
                // NoCheckConsistent falls back to a message that starts at blockId itself, even
                // without the start flag.
                if (mode != EReadMessageMode.NoCheckConsistent)
                {
                    throw new BramelinDrvException(StateCode.TDS_NO_MESSAGE, string.Format("No message starts at block {0}.", blockId));
                }
                block = ReadBlock(blockId);
                start = blockId;
            }
            ChduMessage message = new ChduMessage(start, block.BlockIndex);
            message.AddBlock(block);
            // Following blocks are added while they continue the numbering without a new start
            // flag; the scan never goes past the last used block.
            for (long i = start + 1; i < used; i++)
            {
                ChduBlockData next = ReadBlock(i);
                if (next.BlockIndex.IsStartMessage || next.BlockIndex.BlockNumber != message.BlockCount + 1)
                {
                    break;
                }
                message.AddBlock(next);
            }
            return message;
        }

        /// <summary>
        /// Sprava podla identifikatora (seriove cislo CHDU, oddelovac, prvy blok spravy)
        /// </summary>
        public ChduMessage ReadMessage(string chduIdentifikator)
        {
            // The identifier is split at the last occurrence of this string, and the text after it
            // is the block ID.
            string separator = BramelinDrv.az.kn(1855532531);
            int position = chduIdentifikator == null ? -1 : chduIdentifikator.LastIndexOf(separator, StringComparison.Ordinal);
            long blockId;
            // Throws TDS_NO_MESSAGE for a null identifier, a missing separator, a non-numeric
            // block part, or a serial that differs from ov(). WriteParts returns identifiers in
            // this same layout.
            if (position < 0 || !long.TryParse(chduIdentifikator.Substring(position + separator.Length), out blockId)
                || chduIdentifikator.Substring(0, position) != ov())
            {
                throw new BramelinDrvException(StateCode.TDS_NO_MESSAGE, "Unknown message identifier.");
            }
            return ReadMessage(blockId);
        }

        /// <summary>
        /// Posledna sprava s priznakom, ktora ma dane cislo dokladu v danom mesiaci; null ak nie je
        /// </summary>
        public ChduMessage ReadMessage(int receiptNumber, int year, int month)
        {
            // Checks messages of every type from newest to oldest and reads each one whole, so a
            // miss costs a full backward pass over the CHDU.
            return FindMessageBackward(null, message => message.Stamp != null && message.Stamp.ReceiptNumber == receiptNumber
                && message.Stamp.Date.Year == year && message.Stamp.Date.Month == month);
        }

        public ChduMessage ReadLastMessage(params EMessageType[] types)
        {
            return ReadLastMessage(types, EReadMessageMode.Normal);
        }

        /// <summary>
        /// Posledna sprava danych typov (null alebo prazdne pole = lubovolny typ); ak nie je, BramelinDrvException 4002
        /// </summary>
        public ChduMessage ReadLastMessage(EMessageType[] types, EReadMessageMode mode)
        {
            long start = FindLastBlock(types, -1);
            if (start < 0)
                throw new BramelinDrvException(StateCode.TDS_MESSAGE_NOT_FOUND, "Správa typu " + (types != null && types.Length > 0 ? string.Join(", ", types) : "*") + " v CHDU nie je.");
            return ReadMessage(start, mode);
        }

        /// <summary>
        /// Posledna sprava danych typov, ktorej priznak ma dane externe ID; null ak nie je
        /// </summary>
        public ChduMessage ReadMessageFromExternalId(string externalId, EMessageType[] types)
        {
            // Null types search every type, as in FindLastBlock.
            return FindMessageBackward(types, message => message.Stamp != null && message.Stamp.CompareExternalId(externalId));
        }

        /// <summary>
        /// Prvy blok poslednej spravy danych typov pred blokom fromBlock (vratane; -1 = od konca); -1 ak nie je
        /// </summary>
        public long FindLastBlock(EMessageType[] types, long fromBlock)
        {
            // Example: with 10 used blocks, -1 starts at 9. If block 9 has number 3, its start 7
            // is checked, and on a type miss the search goes on at 6, so each message costs one
            // read of its last block and one of its first.
            long position = fromBlock < 0 ? GetUsedBlockCount() - 1 : fromBlock;
            while (position >= 0)
            {
                long start = position;
                try
                {
                    ChduBlockIndex index = ReadBlockIndex(position);
                    start = position - Math.Max(index.BlockNumber, 1) + 1;
                    if (start != position)
                    {
                        index = ReadBlockIndex(start);
                    }
                    if (index.IsStartMessage && (types == null || types.Length == 0 || types.Contains(index.MessageType)))
                    {
                        return start;
                    }
                }
                catch (BramelinDrvException ex)
                {
                    // An unreadable position steps back by one block only.
                    if (ex.ErrorCode != StateCode.TDS_BAD_PARAM)
                    {
                        throw;
                    }
                    start = position;
                }
                position = Math.Min(start, position) - 1;
            }
            return -1;
        }

        /// <summary>
        /// Alternates FindLastBlock and ReadMessage; after a miss the search continues just before
        /// the rejected message's first block, so no message is read twice.
        /// </summary>
        private ChduMessage FindMessageBackward(EMessageType[] types, Func<ChduMessage, bool> match)
        {
            long position = GetUsedBlockCount() - 1;
            while (position >= 0)
            {
                long start = FindLastBlock(types, position);
                if (start < 0)
                {
                    return null;
                }
                ChduMessage message = ReadMessage(start);
                if (match(message))
                {
                    return message;
                }
                position = start - 1;
            }
            return null;
        }

        /// <summary>
        /// Priznak spravy, do ktorej patri blok (-1 = posledny priznak); null ak sprava nema priznak
        /// </summary>
        public MessageStamp ReadMessageStamp(long blockId)
        {
            // -1 picks the newest stamp block on the device and parses that block's data alone,
            // without reading its message.
            if (blockId < 0)
            {
                long last = FindLastStampBlock();
                return last < 0 ? null : MessageStamp.CreateMessageStamp(ReadBlock(last).Data);
            }
            // Otherwise the stamp comes from the message that contains blockId; ReadMessage throws
            // if that message has no start block.
            return ReadMessage(blockId).Stamp;
        }

        /// <summary>
        /// Blok priznaku spravy, do ktorej patri blok (-1 = posledny priznak)
        /// </summary>
        public MessageStampBlock ReadStampBlock(long blockId)
        {
            long stampBlock;
            ChduMessage message = null;
            if (blockId < 0)
            {
                stampBlock = FindLastStampBlock();
            }
            else
            {
                message = ReadMessage(blockId);
                // WriteParts adds the stamp part last, so when the message's index reports a stamp
                // part, the stamp sits in its final block: a message starting at 50 with 4 blocks
                // has it at 53.
                stampBlock = message.BlockIndex.IsStampMessage ? message.StartBlockID + message.BlockCount - 1 : -1;
            }
            if (stampBlock < 0)
            {
                // Both the no-stamp case and an empty CHDU end here.
                throw new BramelinDrvException(StateCode.TDS_NO_MESSAGE, "Message has no stamp.");
            }
            MessageStampBlock result = new MessageStampBlock(ReadBlock(stampBlock));
            if (message != null && result.Stamp != null)
            {
                // datum z udajov spravy (ChduMessage.Stamp)
                result.Stamp.Date = message.Stamp.Date;
            }
            return result;
        }

        private long FindLastStampBlock()
        {
            // Unlike FindLastBlock, this scans every position one at a time, because a stamp is
            // recognised by the part bits of any block.
            for (long position = GetUsedBlockCount() - 1; position >= 0; position--)
            {
                try
                {
                    if (ReadBlockIndex(position).IsStampMessage)
                    {
                        return position;
                    }
                }
                catch (BramelinDrvException ex)
                {
                    if (ex.ErrorCode != StateCode.TDS_BAD_PARAM)
                    {
                        throw;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Udaje CHDU podla posledneho priznaku spravy a poslednej inicializacnej spravy
        /// </summary>
        public ChduStoredInfo GetChduStoredInfo()
        {
            MessageStamp last = ReadMessageStamp(-1);
            DateTime financialStatementDate = DateTime.MinValue;
            // LastFinancialStatement is a pointer filled by SetStampBlockId; a negative pointer
            // leaves the date at DateTime.MinValue.
            if (last != null && last.LastFinancialStatement >= 0)
            {
                MessageStamp statement = ReadMessageStamp(last.LastFinancialStatement);
                if (statement != null)
                {
                    financialStatementDate = statement.Date;
                }
            }
            // datum posledneho dokladu (alebo opravy cisla dokladu, vymeny CHDU) z udajov spravy (ChduMessage.Stamp)
            long receiptBlock = FindLastBlock(new EMessageType[] { EMessageType.PD_ODOSLANA, EMessageType.SPA_POKLADNICNY_DOKLAD, EMessageType.PD_OPRAVA_ODOSLANA,
                EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD, EMessageType.SetLastReceiptId, EMessageType.ChduExchange }, -1);
            // If none of these types is present, the receipt date stays DateTime.MinValue.
            MessageStamp receipt = receiptBlock < 0 ? null : ReadMessage(receiptBlock).Stamp;
            string registerKey = null;
            string externalSerialNumber = null;
            long initBlock = FindLastBlock(new EMessageType[] { EMessageType.Init }, -1);
            ChduMessage init = initBlock < 0 ? null : ReadMessage(initBlock);
            if (init != null)
            {
                // KEY and ESN come from the request XML of the newest Init message; each is null
                // when the element is missing or the XML does not parse.
                registerKey = GetXmlValue(init.RequestData, "KEY");
                externalSerialNumber = GetXmlValue(init.RequestData, "ESN");
            }
            // GetUsedBlockCount()-1 is the position of the last used block, which is -1 on an
            // empty CHDU; the serial is queried from the device again here.
            return new ChduStoredInfo(GetSerialNumber(), GetUsedBlockCount() - 1, last, financialStatementDate, receipt != null ? receipt.Date : DateTime.MinValue, registerKey, externalSerialNumber);
        }

        private static string GetXmlValue(List<byte> xml, string name)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document loads no external DTD or entity.
                document.XmlResolver = null;
                document.LoadXml(BConvert.BytesToString(xml));
                XmlNodeList nodes = document.GetElementsByTagName(name);
                // Takes the first element with that name anywhere in the document; text that is
                // not XML returns null through the XmlException handler.
                return nodes.Count > 0 ? nodes[0].InnerText : null;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        #endregion

        #region writing

        /// <summary>
        /// Novy priznak spravy so stavom podla posledneho priznaku v CHDU
        /// </summary>
        public MessageStamp CreateMessageStamp()
        {
            // Seeds the new stamp from the newest stamp on the device, which FindLastStampBlock
            // finds by scanning backward, so each call costs a device pass.
            return new MessageStamp(new m(ReadMessageStamp(-1), DateTime.MinValue, -1));
        }

        /// <summary>
        /// Zapise spravu (jej casti a priznak) ako novu spravu na koniec CHDU
        /// </summary>
        public ChduResultWriteBlock WriteMessage(ChduMessage message, bool isPrinted)
        {
            // A parsed stamp is rewritten with fresh pointers and a new hash; without one, the
            // message's raw stamp bytes are written unchanged.
            MessageStamp stamp = message.Stamp;
            return WriteParts(message.StartBlockIndex.MessageType, message.RequestData.ToArray(), message.ResponseData.ToArray(),
                message.PrintMessageData.ToArray(), message.ServiceMessageData.ToArray(), stamp, stamp == null ? message.StampData.ToArray() : null, isPrinted);
        }

        /// <summary>
        /// Zapise data ako spravu daneho typu s priznakom (priznak moze byt null)
        /// </summary>
        public ChduResultWriteBlock WriteBytes(EMessageType messageType, byte[] data, MessageStamp stamp, bool isPrinted)
        {
            return WriteParts(messageType, data, null, null, null, stamp, null, isPrinted);
        }

        private ChduResultWriteBlock WriteParts(EMessageType messageType, byte[] request, byte[] response, byte[] print, byte[] service, MessageStamp stamp, byte[] rawStamp, bool isPrinted)
        {
            // The lock spans the whole write, so the blocks of two messages cannot interleave and
            // the predicted start stays valid.
            lock (sync)
            {
                // The used count serves as the first block's position for the stamp pointers; the
                // returned result uses the ID the device reports instead.
                long start = GetUsedBlockCount();
                byte[] stampBytes = rawStamp;
                // a shift closure written without a stamp still gets one, so later stamps carry the pointer to it
                if (stamp == null && rawStamp == null && messageType == EMessageType.TurnsFinancialStatement)
                {
                    stamp = CreateMessageStamp();
                }
                if (stamp != null)
                {
                    // Pointers are set before hashing so that the hash covers them.
                    SetStampBlockId(stamp, messageType, start);
                    stampBytes = stamp.GetHashedBytes(stamp.MessageStampType);
                }
                // Parts are added in this fixed order with the stamp last, which ReadStampBlock
                // depends on.
                List<KeyValuePair<EMessagePart, byte[]>> blocks = new List<KeyValuePair<EMessagePart, byte[]>>();
                AddPart(blocks, EMessagePart.Request, request);
                AddPart(blocks, EMessagePart.MpResponse, response);
                AddPart(blocks, EMessagePart.MpPrint, print);
                AddPart(blocks, EMessagePart.MpService, service);
                AddPart(blocks, EMessagePart.MpStamp, stampBytes);
                // A message with no data still needs one block to carry the start flag, so an
                // empty request block is written.
                if (blocks.Count == 0)
                {
                    blocks.Add(new KeyValuePair<EMessagePart, byte[]>(EMessagePart.Request, new byte[0]));
                }
                long first = -1;
                for (int i = 0; i < blocks.Count; i++)
                {
                    // Block numbers run from 1 across all parts, and only the first block gets the
                    // start flag; ReadMessage and the export loop regroup blocks by this layout.
                    // Example: a request of BLOCK_DATA+1 bytes and a one-block stamp give blocks 1
                    // and 2 as Request and block 3 as MpStamp.
                    ChduBlockIndex index = new ChduBlockIndex(i == 0, messageType, blocks[i].Key, i + 1, isPrinted);
                    List<byte> parameters = new List<byte>(index.Bytes);
                    // The write parameters are the 4 index bytes, a printed-flag byte, a 2-byte
                    // data length and the data.
                    parameters.Add((byte)(isPrinted ? 1 : 0));
                    parameters.AddRange(BConvert.LongToBytes(blocks[i].Value.Length, 2));
                    parameters.AddRange(blocks[i].Value);
                    // Header bytes 4–7 of the reply carry the ID the device assigned to the block.
                    long id = BConvert.BytesToLong(new ArraySegment<byte>(Send(ChduProtocol.COMMAND_WRITE_BLOCK, parameters), 4, 4));
                    if (i == 0)
                    {
                        first = id;
                    }
                }
                // The identifier is the serial, the separator string and the first block ID, the
                // form that ReadMessage(string) accepts.
                return new ChduResultWriteBlock(first, blocks.Count, ov() + BramelinDrv.az.kn(1855532531) + first);
            }
        }

        private static void AddPart(List<KeyValuePair<EMessagePart, byte[]>> blocks, EMessagePart part, byte[] data)
        {
            if (data == null)
            {
                return;
            }
            // Splits the data into BLOCK_DATA-sized chunks, the last one possibly shorter; an
            // empty array adds no block, the same as null.
            for (int offset = 0; offset < data.Length; offset += ChduProtocol.BLOCK_DATA)
            {
                byte[] chunk = new byte[Math.Min(ChduProtocol.BLOCK_DATA, data.Length - offset)];
                Array.Copy(data, offset, chunk, 0, chunk.Length);
                blocks.Add(new KeyValuePair<EMessagePart, byte[]>(part, chunk));
            }
        }

        /// <summary>
        /// Priznak spravy odkazuje na posledne spravy niektorych typov: zapisovana sprava taky typ sa stava tou poslednou
        /// </summary>
        private static void SetStampBlockId(MessageStamp stamp, EMessageType messageType, long start)
        {
            // Only these six types move a pointer, each to the start position of the message being
            // written; every other type leaves the stamp unchanged.
            switch (messageType)
            {
                case EMessageType.StartCHDU:
                    stamp.StartChduID = start;
                    break;
                case EMessageType.AuthData:
                    stamp.AutentificationID = start;
                    break;
                case EMessageType.IdentityData:
                    stamp.IdentificationID = start;
                    break;
                case EMessageType.FinancialStatement:
                    stamp.LastFinancialStatement = start;
                    break;
                case EMessageType.TurnsFinancialStatement:
                    stamp.LastTurnsFinancialStatement = start;
                    break;
                case EMessageType.SendLogo:
                    stamp.Logo = start;
                    break;
            }
        }

        #endregion
    }
}
