/*
 * Serves CHDU requests from a file, so driver code can talk to it as it would to a serial device.
 * Write copies a request, runs it through Process and keeps the whole reply in outBuffer,
 * replacing any earlier one; Read and ReadByte then drain that buffer and throw TimeoutException
 * once it is empty. Open must come first: it creates or checks the image header and loads
 * storedSerial and usedBlocks, which Process and WriteBlock share with the file. The write command
 * appends a block at slot usedBlocks, DirtyWrite puts one at any slot, and WriteBlock keeps the
 * header count in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Zariadenie CHDU emulovane nad obrazom v subore (PortName = cesta k suboru). Hovori rovnakym protokolom
    /// ako zariadenie na seriovom porte: Write posle poziadavku, odpoved sa cita cez Read/ReadByte.
    /// Obraz: blok 0 je hlavicka (12 B vyplne, 0x65, 0, seriove cislo 4 B, seriove cislo ako 10 cislic, pocet
    /// zapisanych blokov 4 B), blok i zariadenia lezi na pozicii (i + 1) * 512: index 4 B, priznaky 1 B
    /// (1 = zapisany, 2 = vytlaceny), dlzka dat 2 B, data.
    /// </summary>
    public class BrameLinFilePort : IBrameLinPort, IDisposable
    {
        /// <summary>Seriove cislo noveho obrazu, ak nie je zadane</summary>
        public const long DEFAULT_SERIAL_NUMBER = 1111111111;
        /// <summary>
        /// Header byte offsets: the 0x65 mark at 12, the 4-byte serial at 14 and the 4-byte block
        /// count at 28; the 10 ASCII digits of the serial fill 18 to 27 between them.
        /// </summary>
        private const int HEADER_MARK_POSITION = 12;
        private const int HEADER_SERIAL_POSITION = 14;
        private const int HEADER_USED_POSITION = 28;
        /// <summary>
        /// Bits of the flags byte at offset 4 of each stored block.
        /// </summary>
        private const byte FLAG_WRITTEN = 1;
        private const byte FLAG_PRINTED = 2;

        /// <summary>
        /// Serial the image must carry; null accepts any image.
        /// </summary>
        private readonly long? serialNumber;
        private FileStream file;
        /// <summary>
        /// Reply bytes of the last Write not yet read, consumed from the front by Read and
        /// ReadByte.
        /// </summary>
        private readonly List<byte> outBuffer = new List<byte>();
        /// <summary>
        /// Number of block slots in use, kept equal to the header count at offset 28; the write
        /// command stores its block at this slot.
        /// </summary>
        private long usedBlocks;
        /// <summary>
        /// Serial read from or written to the header, returned by the serial number command.
        /// </summary>
        private long storedSerial;

        /// <summary>
        /// Port nad existujucim obrazom; novy obraz dostane seriove cislo DEFAULT_SERIAL_NUMBER
        /// </summary>
        public BrameLinFilePort()
        {
            serialNumber = null;
            BaudRate = 115200;
            DataBits = 8;
            StopBits = StopBits.One;
            Parity = Parity.None;
        }

        /// <summary>
        /// Port zariadenia s danym seriovym cislom: novy obraz dostane toto cislo, existujuci obraz ho musi mat
        /// </summary>
        public BrameLinFilePort(long serialNumber) : this()
        {
            this.serialNumber = serialNumber;
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public bool RtsEnable { get; set; }
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public bool CDHolding { get { return false; } }
        public bool CtsHolding { get { return false; } }
        public bool DsrHolding { get { return false; } }
        /// <summary>
        /// The port counts as open exactly while a FileStream is held, and Open sets it only after
        /// the header has been checked.
        /// </summary>
        public bool IsOpen { get { return file != null; } }
        public bool IsOpenPort { get { return IsOpen; } }
        public bool IsHardwarePort { get { return false; } }

        /// <summary>Pocet bajtov odpovede, ktore este neboli precitane</summary>
        public int BytesToRead { get { return outBuffer.Count; } }

        /// <summary>
        /// Otvori obraz; chybajuci subor vytvori s prazdnou hlavickou
        /// </summary>
        public void Open()
        {
            if (IsOpen)
            {
                return;
            }
            // Checked before the FileStream is made, because FileMode.OpenOrCreate creates the
            // file and it would always exist afterwards.
            bool exists = File.Exists(PortName);
            FileStream stream = new FileStream(PortName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
            try
            {
                // A new file, or one shorter than one block, gets a fresh header; SetLength(0)
                // below drops any partial content.
                if (!exists || stream.Length < ChduProtocol.BLOCK_SIZE)
                {
                    storedSerial = serialNumber ?? DEFAULT_SERIAL_NUMBER;
                    List<byte> header = new List<byte>();
                    // Zero padding up to the mark position 12.
                    BlockWriter.dwf(header, HEADER_MARK_POSITION);
                    header.Add(0x65);
                    header.Add(0);
                    header.AddRange(BConvert.LongToBytes(storedSerial, 4));
                    // The serial also goes in as text padded to 10 digits, so 42 is written as
                    // "0000000042".
                    header.AddRange(Encoding.ASCII.GetBytes(storedSerial.ToString("D10")));
                    header.AddRange(BConvert.LongToBytes(0, 4));
                    BlockWriter.dwf(header, ChduProtocol.BLOCK_SIZE);
                    stream.SetLength(0);
                    stream.Write(header.ToArray(), 0, header.Count);
                    stream.Flush();
                    usedBlocks = 0;
                }
                else
                {
                    byte[] header = new byte[ChduProtocol.BLOCK_SIZE];
                    stream.Seek(0, SeekOrigin.Begin);
                    ReadFully(stream, header);
                    // ArraySegment is an IList<byte>, so the 4-byte fields are read in place from
                    // the header array.
                    storedSerial = BConvert.BytesToLong(new ArraySegment<byte>(header, HEADER_SERIAL_POSITION, 4));
                    usedBlocks = BConvert.BytesToLong(new ArraySegment<byte>(header, HEADER_USED_POSITION, 4));
                    // An image without the mark, or one carrying a different serial than this port
                    // was built with, raises TDS_CONFIG_ERROR.
                    if (header[HEADER_MARK_POSITION] != 0x65 || (serialNumber != null && serialNumber.Value != storedSerial))
                    {
                        throw new BramelinDrvException(StateCode.TDS_CONFIG_ERROR, "Configuration error. Storage is not initialized by write application.");
                    }
                }
            }
            catch
            {
                // On any failure the stream is closed and file stays null, so the port remains
                // closed.
                stream.Dispose();
                throw;
            }
            file = stream;
            outBuffer.Clear();
        }

        public void Close()
        {
            if (file != null)
            {
                file.Dispose();
                file = null;
            }
            outBuffer.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        public void DiscardInBuffer()
        {
        }

        public void DiscardOutBuffer()
        {
            outBuffer.Clear();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            // Returns at most the pending bytes; asking for more gives a shorter count instead of
            // waiting.
            int n = Math.Min(count, outBuffer.Count);
            if (n == 0 && count > 0)
            {
                // No reply is pending, which is reported the way a serial port reports a read that
                // ran out of time; ReadTimeout itself plays no part here.
                throw new TimeoutException();
            }
            outBuffer.CopyTo(0, buffer, offset, n);
            outBuffer.RemoveRange(0, n);
            return n;
        }

        public int ReadByte()
        {
            if (outBuffer.Count == 0)
            {
                throw new TimeoutException();
            }
            int value = outBuffer[0];
            outBuffer.RemoveAt(0);
            return value;
        }

        /// <summary>
        /// Spracuje poziadavku a pripravi odpoved
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("Port must be opened first.");
            }
            byte[] request = new byte[count];
            Array.Copy(buffer, offset, request, 0, count);
            // Any unread reply to the previous request is dropped. Each request must arrive whole
            // in one Write call, because Process sees only this buffer.
            outBuffer.Clear();
            outBuffer.AddRange(Process(request));
        }

        public void Write(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Write(data, 0, data.Length);
        }

        /// <summary>
        /// Dlzka poziadavky podla jej zaciatku, pre zariadenie, ktore cita prud bajtov (0 = poziadavka este nie je
        /// cela, -1 = neznamy prikaz)
        /// </summary>
        public static int GetRequestLength(IList<byte> request)
        {
            return ChduProtocol.GetRequestLength(request);
        }

        /// <summary>
        /// Zapise blok priamo na danu poziciu obrazu (kopia bloku z ineho CHDU)
        /// </summary>
        public void DirtyWrite(long id, long blockIndex, byte[] data, bool isPrinted)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("Port must be opened first.");
            }
            // id is the slot in the image and blockIndex goes into the stored index field; a null
            // data array stores an empty block, and a slot at or beyond usedBlocks raises the
            // count to id + 1.
            WriteBlock(id, (uint)blockIndex, isPrinted, data ?? new byte[0]);
        }

        /// <summary>
        /// Nastavi velkost obrazu aspon na blockCount blokov (prazdne bloky)
        /// </summary>
        internal void Reserve(long blockCount)
        {
            // Slot 0 of the file is the header, so n blocks need n + 1 block sizes; the file is
            // only extended here, never shrunk, and usedBlocks does not change, so reserved slots
            // still count as unused for reading.
            long length = (blockCount + 1) * ChduProtocol.BLOCK_SIZE;
            if (file.Length < length)
            {
                file.SetLength(length);
            }
        }

        private List<byte> Process(byte[] request)
        {
            // The command is the first two ASCII bytes; a shorter request maps to an empty string
            // and falls to the default branch.
            string command = request.Length >= 2 ? Encoding.ASCII.GetString(request, 0, 2) : string.Empty;
            switch (command)
            {
                case ChduProtocol.COMMAND_GET_VERSION:
                    // The version reply carries VERSION in the 2-byte word and the used block
                    // count in the 4-byte value.
                    return Reply(ChduProtocol.RESPONSE_OK, ChduProtocol.VERSION, usedBlocks);
                case ChduProtocol.COMMAND_GET_SERIAL_NUMBER:
                    return Reply(ChduProtocol.RESPONSE_OK, 0, storedSerial);
                case ChduProtocol.COMMAND_READ_BLOCK:
                    {
                        // A read request needs the command plus a 4-byte slot number at offset 2.
                        if (request.Length < 6)
                        {
                            return Reply(ChduProtocol.RESPONSE_BAD_PARAM, 0, 0);
                        }
                        long id = BConvert.BytesToLong(new ArraySegment<byte>(request, 2, 4));
                        byte flags;
                        uint index;
                        byte[] data = ReadStoredBlock(id, out index, out flags);
                        if (data == null)
                        {
                            return Reply(ChduProtocol.RESPONSE_BAD_PARAM, 0, 0);
                        }
                        // A printed block is answered with RESPONSE_OK_DUMP; the word holds the
                        // data length, the value the block's stored index, and the data follows
                        // the reply header.
                        List<byte> reply = Reply((flags & FLAG_PRINTED) != 0 ? ChduProtocol.RESPONSE_OK_DUMP : ChduProtocol.RESPONSE_OK, data.Length, index);
                        reply.AddRange(data);
                        return reply;
                    }
                case ChduProtocol.COMMAND_WRITE_BLOCK:
                    {
                        int length = ChduProtocol.GetRequestLength(request);
                        // Data starts at offset 9, after the command, the 4-byte index at 2 and
                        // the printed byte at 6; the request must be exactly the length worked out
                        // from its start and carry at most BLOCK_DATA data bytes.
                        if (length <= 0 || request.Length != length || length - 9 > ChduProtocol.BLOCK_DATA)
                        {
                            return Reply(ChduProtocol.RESPONSE_BAD_PARAM, 0, 0);
                        }
                        // Slot numbers travel as 4 bytes, so the count stops at uint.MaxValue.
                        if (usedBlocks >= uint.MaxValue)
                        {
                            return Reply(ChduProtocol.RESPONSE_FULL, 0, 0);
                        }
                        uint index = (uint)BConvert.BytesToLong(new ArraySegment<byte>(request, 2, 4));
                        byte[] data = new byte[length - 9];
                        Array.Copy(request, 9, data, 0, data.Length);
                        // The block goes into the next free slot, and that slot number is returned
                        // as the reply value.
                        long id = usedBlocks;
                        WriteBlock(id, index, request[6] != 0, data);
                        return Reply(ChduProtocol.RESPONSE_OK, 0, id);
                    }
                default:
                    return Reply(ChduProtocol.RESPONSE_BAD_COMMAND, 0, 0);
            }
        }

        private static List<byte> Reply(string status, long word, long value)
        {
            // Every reply starts with the status text, then a 2-byte word and a 4-byte value, both
            // little-endian.
            List<byte> reply = new List<byte>(ChduProtocol.HEADER_LENGTH);
            reply.AddRange(Encoding.ASCII.GetBytes(status));
            reply.AddRange(BConvert.LongToBytes(word, 2));
            reply.AddRange(BConvert.LongToBytes(value, 4));
            return reply;
        }

        private byte[] ReadStoredBlock(long id, out uint index, out byte flags)
        {
            index = 0;
            flags = 0;
            // Negative slots and slots at or beyond usedBlocks are rejected.
            if (id < 0 || id >= usedBlocks)
            {
                return null;
            }
            byte[] block = new byte[ChduProtocol.BLOCK_SIZE];
            // Slot id lies one block after the header.
            file.Seek((id + 1) * ChduProtocol.BLOCK_SIZE, SeekOrigin.Begin);
            ReadFully(file, block);
            // ReadFully leaves zeros where the file ends, so a slot past the end reads as
            // unwritten and returns null.
            flags = block[4];
            if ((flags & FLAG_WRITTEN) == 0)
            {
                return null;
            }
            index = (uint)BConvert.BytesToLong(new ArraySegment<byte>(block, 0, 4));
            // The stored length is capped at BLOCK_DATA, so the copy never runs past the block.
            int length = Math.Min((int)BConvert.BytesToLong(new ArraySegment<byte>(block, 5, 2)), ChduProtocol.BLOCK_DATA);
            byte[] data = new byte[length];
            Array.Copy(block, ChduProtocol.BLOCK_HEADER, data, 0, length);
            return data;
        }

        private void WriteBlock(long id, uint index, bool isPrinted, byte[] data)
        {
            // Longer data would not fit beside the block header within one block.
            if (data.Length > ChduProtocol.BLOCK_DATA)
            {
                throw new BramelinDrvException(StateCode.TDS_MESSAGE_TOO_LONG, "Block data is too long.");
            }
            List<byte> block = new List<byte>(ChduProtocol.BLOCK_SIZE);
            block.AddRange(BConvert.LongToBytes(index, 4));
            // Stored layout: index, flags with the written bit always set, data length, data, then
            // zero padding to a full block.
            block.Add((byte)(FLAG_WRITTEN | (isPrinted ? FLAG_PRINTED : 0)));
            block.AddRange(BConvert.LongToBytes(data.Length, 2));
            block.AddRange(data);
            BlockWriter.PadToLength(block, ChduProtocol.BLOCK_SIZE);
            file.Seek((id + 1) * ChduProtocol.BLOCK_SIZE, SeekOrigin.Begin);
            file.Write(block.ToArray(), 0, block.Count);
            // Writing at or past the count raises it to id + 1 and rewrites the count in the
            // header; rewriting a lower slot leaves the count alone, so DirtyWrite can leave
            // unwritten slots below it.
            if (id >= usedBlocks)
            {
                usedBlocks = id + 1;
                file.Seek(HEADER_USED_POSITION, SeekOrigin.Begin);
                // LongToBytes returns a byte array, so the cast gives that array itself.
                file.Write(BConvert.LongToBytes(usedBlocks, 4) as byte[], 0, 4);
            }
            file.Flush();
        }

        private static void ReadFully(Stream stream, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                // Stops at end of stream; the rest of the buffer keeps what it held, which is
                // zeros for a newly allocated array.
                if (n <= 0)
                {
                    break;
                }
                done += n;
            }
        }
    }
}
