/*
 * Emulates a serial port over a storage file. Callers set PortName to a file path, call Open,
 * write framed byte commands, and read the handler's reply back one byte at a time. Each write
 * copies the request into the in-buffer and picks a handler key from its first two bytes, or "10"
 * for short requests; the handler's result goes into the out-buffer, which ReadByte drains from
 * the front. Open must run first, because IsOpen gates every write: it creates the file with a
 * header or checks an existing one. Alongside the port sit a scan-request holder, a receipt
 * DataTable filled by walking stored blocks backwards, a grid clearer and a type-description
 * provider wrapper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.CHDU;

/// <summary>
/// Port that exchanges data with a storage file in place of a serial device.
/// </summary>
public sealed class FileSerialPort : IBrameLinPort, IDisposable
{
    #region Class Constructors

    /// <summary>
    /// Holds the current request bytes only while a write is dispatched; each byte write clears it
    /// before filling it and again after dispatch.
    /// </summary>
    private IList<byte> inBuffer;
    /// <summary>
    /// Holds the last handler reply, which ReadByte consumes from index 0; every dispatch replaces
    /// it, and each byte write clears it first.
    /// </summary>
    private IList<byte> outBuffer;
    /// <summary>
    /// Only the Read value counts as open in IsOpen; every other value is treated as closed.
    /// </summary>
    private EBinaryHandlerMode mode;
    /// <summary>
    /// Set to 512 by the constructor and never changed; it is passed to every handler request and
    /// to the header padding in Open.
    /// </summary>
    private long mBufferSize;
    /// <summary>
    /// Optional identifier from the constructor. When null, a newly created file gets the default
    /// 1111111111.
    /// </summary>
    private readonly long? mBufferInitSize;
    /// <summary>
    /// Tri-state flag that stays null until Open sets it; GetIsFresh treats null as true.
    /// </summary>
    private bool? FileLocked;

    /// <summary>
    /// Defines the constructors of the object, assigns default values for class variables
    /// and initialize the binaryprocess attribute.
    /// </summary>
    public FileSerialPort() : this((long?)null) { }
    /// <summary>
    /// Wraps the long in a nullable so the private constructor fixes the identifier; the
    /// parameterless overload passes null instead.
    /// </summary>
    public FileSerialPort(long aBufferInitSize) : this((long?)aBufferInitSize) { }
    /// <summary>
    /// The constructor replaces this initial registry, so dispatch uses the object assigned there.
    /// </summary>
    private HandlerRegistry binaryProcess = new HandlerRegistry();

    /// <summary>
    /// Both public constructors end here.
    /// </summary>
    private FileSerialPort(long? aBufferInitSize)
    {
        mBufferSize = 512;
        // The port starts closed, so Write throws until Open has succeeded.
        mode = EBinaryHandlerMode.Close;
        binaryProcess = new jo();
        // Both buffers are List<byte>, which the dispatch relies on when it casts the in-buffer as
        // List<byte> to read its first two bytes.
        SetInBuffer(new List<byte>());
        SetOutBuffer(new List<byte>());
        mBufferInitSize = aBufferInitSize;
    }
    #endregion

    #region public properties

    #region Serial Port Properties


    /// <summary>
    /// Gets or sets the standard number of databits per byte.
    /// </summary>
    [Browsable(true), DefaultValue(8)]
    [MonitoringDescription("DataBits")]
    public int DataBits
    {
        get { return dataBits; }
        set { dataBits = value; }
    }

    /// <summary>
    /// Starts at 0. DefaultValue only informs designers and tools; it does not set the field.
    /// </summary>
    private int dataBits;

    /// <summary>
    /// Gets or Sets the value that enables Request to Send (RTS) during serial communications.
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    [MonitoringDescription("RtsEnable")]
    public bool RtsEnable
    {
        get { return rtsEnable; }
        set { rtsEnable = value; }
    }

    private bool rtsEnable;


    /// <summary>
    /// Gets a value indicating the port is open or closed.
    /// </summary>
    [Browsable(false)]
    public bool IsOpen
    {
        get
        {
            // True only between a successful Open and Close or Dispose, since Open resets the mode
            // on any failure.
            return GetPortState() == EBinaryHandlerMode.Read;
        }
    }
    /// <summary>
    /// Gets carrier detect status.
    /// </summary>
    public bool CDHolding
    {
        get
        {
            // A file has no modem control lines, so this and the other line-status properties are
            // constant false.
            return false;
        }
    }

    /// <summary>
    /// Gets the clear to send (CTS) status.
    /// </summary>
    public bool CtsHolding
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Gets data set ready (DSR) status.
    /// </summary>
    public bool DsrHolding
    {
        get
        {
            return false;
        }
    }
    /// <summary>
    /// Gets the state of the underlying port.
    /// </summary>
    public bool IsOpenPort
    {
        get
        {
            return IsOpen;
        }
    }

    /// <summary>
    /// Gets if the port is a hardware port.
    /// </summary>
    public bool IsHardwarePort
    {
        get
        {
            return false;
        }
    }
    /// <summary>
    /// Gets or sets the port for communications, including but not limited to all available COM ports.
    /// </summary>
    [Browsable(true), DefaultValue("COM1")]
    [MonitoringDescription("PortName")]
    public string PortName
    {
        // Open uses this value as a file path, not a COM port name. It stays null until assigned;
        // then File.Exists returns false and File.Open throws, so Open fails and leaves the port
        // closed.
        get { return portName; }
        set { portName = value; }
    }

    private string portName;


    /// <summary>
    /// Gets or sets the read timeout.
    /// </summary>
    [Browsable(true), DefaultValue(-1)]
    [MonitoringDescription("ReadTimeout")]
    public int ReadTimeout
    {
        get { return readTimeout; }
        set { readTimeout = value; }
    }

    private int readTimeout;


    /// <summary>
    ///  Gets or sets the standard number of stopbits per byte.
    /// </summary>
    [Browsable(true), DefaultValue(StopBits.One)]
    [MonitoringDescription("StopBits")]
    public StopBits StopBits
    {
        get { return stopBits; }
        set { stopBits = value; }
    }

    private StopBits stopBits;



    /// <summary>
    /// Gets or sets the write timeout.
    /// </summary>
    [DefaultValue(-1), Browsable(true)]
    [MonitoringDescription("WriteTimeout")]
    public int WriteTimeout
    {
        get { return writeTimeout; }
        set { writeTimeout = value; }
    }

    private int writeTimeout;

    /// <summary>
    /// Gets or sets the parity-checking protocol.
    /// </summary>
    [Browsable(true), DefaultValue(Parity.None)]
    [MonitoringDescription("Parity")]
    public Parity Parity
    {
        get { return parity; }
        set { parity = value; }
    }

    private Parity parity;

    /// <summary>
    /// Gets or sets the serial baud rate.
    /// </summary>
    [Browsable(true), DefaultValue(9600)]
    [MonitoringDescription("BaudRate")]
    public int BaudRate
    {
        get { return baudRate; }
        set { baudRate = value; }
    }

    private int baudRate;

    #endregion
    #endregion

    #region class properties

    /// <summary>
    /// Returns the live list, not a copy, so callers see and can change the pending bytes.
    /// </summary>
    public IList<byte> GetInBuffer()
    {
        return inBuffer;
    }

    private void SetInBuffer(IList<byte> value)
    {
        inBuffer = value;
    }

    /// <summary>
    /// Returns the live reply list; ReadByte and DiscardOutBuffer both work on it in place.
    /// </summary>
    public IList<byte> GetOutBuffer()
    {
        return outBuffer;
    }

    private void SetOutBuffer(IList<byte> value)
    {
        outBuffer = value;
    }

    public EBinaryHandlerMode GetPortState()
    {
        return mode;
    }

    public long GetBlockSize()
    {
        return mBufferSize;
    }

    /// <summary>
    /// True when FileLocked is null or true. It is false only after Open finds an existing file
    /// whose first byte is 0x1E.
    /// </summary>
    public bool GetIsFresh()
    {
        return FileLocked != null ? (bool)FileLocked : true;
    }

    /// <summary>
    /// Returns the constructor value. Open uses it as the application identifier, both when writing
    /// a new header and when checking an existing file.
    /// </summary>
    public long? GetFixedTimestamp()
    {
        return mBufferInitSize;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Releases port resources if the port is open.
    /// </summary>
    public void Dispose()
    {
        // Open closes its streams in using blocks, so disposing only marks the port closed;
        // Dispose and Close behave the same.
        if (IsOpen)
        {
            mode = EBinaryHandlerMode.Close;
        }
    }

    /// <summary>
    /// Closes the connection to communication port
    /// </summary>
    public void Close()
    {
        if (IsOpen)
        {
            mode = EBinaryHandlerMode.Close;
        }
    }
    /// <summary>
    /// Discards data from the serial driver's receive buffer.
    /// </summary>
    public void DiscardInBuffer()
    {
        // Clears the shared list in place rather than replacing it, so references obtained through
        // GetInBuffer stay valid.
        GetInBuffer().Clear();
    }

    /// <summary>
    /// Discards data from the serial driver's transmit buffer.
    /// </summary>
    public void DiscardOutBuffer()
    {
        GetOutBuffer().Clear();
    }
    /// <summary>
    /// Opens the connection on communication port
    /// </summary>
    public void Open()
    {
        try
        {
            // The mode is set to Read before any file work, so IsOpen is true and
            // GetApplicationIndentifier sends Read as the port state. The catch below sets it back
            // to Close on any failure.
            mode = EBinaryHandlerMode.Read;
            if (!File.Exists(PortName))
            {
                // The file was just found missing, so OpenOrCreate creates it; the using block
                // closes it before any later access.
                using (BinaryWriter w = new BinaryWriter(File.Open(PortName, FileMode.OpenOrCreate)))
                {
                    // With no fixed value the identifier is 1111111111; with a fixed value of 42
                    // it is 42.
                    long lApplicationIndentifier = GetFixedTimestamp() == null ? 1111111111 : (long)GetFixedTimestamp();
                    List<byte> fileList = new List<byte>();
                    BlockWriter.dwf(fileList, 12);
                    fileList.Add(0X65);
                    fileList.Add(0);
                    fileList.AddRange(BConvert.LongToBytes(lApplicationIndentifier, 4));
                    // D10 pads to ten digits: 42 becomes "0000000042". A value with more than ten
                    // digits is written in full.
                    string sApplicationIdentifier = lApplicationIndentifier.ToString("D10");
                    fileList.AddRange(System.Text.Encoding.ASCII.GetBytes(sApplicationIdentifier));
                    // Called with the block size, 512, after the header bytes have been added.
                    BlockWriter.dwf(fileList, (int)GetBlockSize());
                    w.Write(fileList.ToArray(), 0, fileList.Count);
                    // A newly created storage is marked fresh.
                    FileLocked = true;
                }
            }
            else
            {
                try
                {
                    // An empty catch below swallows failures such as a locked or vanished file;
                    // FileLocked then keeps its previous value.
                    using (BinaryReader reader = new BinaryReader(File.Open(PortName, FileMode.Open)))
                    {
                        reader.BaseStream.Seek(0, SeekOrigin.Begin);
                        // A first byte of 0x1E marks the storage as not fresh; any other byte
                        // leaves FileLocked unchanged. An empty file makes ReadByte throw
                        // EndOfStreamException, which the empty catch absorbs.
                        if (reader.ReadByte() == 0x1E)
                        {
                            FileLocked = false;
                        }
                    }
                }
                catch { }

                // With no fixed value, both sides of the comparison come from
                // GetApplicationIndentifier. Error 4015 therefore mainly arises when a fixed value
                // differs from the identifier the storage reports.
                if ((GetFixedTimestamp() == null ? GetApplicationIndentifier() : (long)GetFixedTimestamp()) != GetApplicationIndentifier())
                {
                    throw new BramelinDrvException(4015, "Configuration error. Storage is not initialized by write application.");
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure sets the port back to closed before rethrowing, so IsOpen is false after
            // a failed Open. Failures include creating the file, reading the identifier and an
            // identifier mismatch.
            mode = EBinaryHandlerMode.Close;
            throw ex;
        }
    }

    public int Read(byte[] buffer, int offset, int count)
    {
        // Ignores its arguments, copies nothing and returns 0; replies are read through ReadByte.
        return 0;
    }

    /// <summary>
    /// Returns the front reply byte as a value from 0 to 255 and removes it. An empty reply throws
    /// a plain Exception rather than returning -1.
    /// </summary>
    public int ReadByte()
    {
        int vByte = 0;
        if (GetOutBuffer().Count > 0)
        {
            vByte = GetOutBuffer()[0];
            GetOutBuffer().RemoveAt(0);
        }
        else
        {
            throw new Exception();
        }
        return vByte;
    }

    /// <summary>
    /// Writes a sequence of bytes to the serial port using the
    /// data from a buffer.
    /// </summary>
    /// <param name="buffer">Byte array that contains the data to write to the port.</param>
    /// <param name="offset">The zero-based byte offset in the buffer parameter at which to begin copying bytes to the port.</param>
    /// <param name="count">The number of bytes to write.</param>
    public void Write(byte[] buffer, int offset, int count)
    {
        // Public writes always take the non-atomic path with no extra value.
        Write(buffer, offset, count, false, null);
    }

    /// <summary>
    /// Every byte write ends here: it checks the arguments, loads the request, dispatches it and
    /// keeps only the reply.
    /// </summary>
    private void Write(byte[] buffer, int offset, int count, bool atomicaWrite, uint? znn)
    {
        if (buffer == null)
        {
            throw new ArgumentNullException("Buffer cannot be null.");
        }
        if (!IsOpen)
        {
            throw new InvalidOperationException("Port must be opened first.");
        }

        // Example: a 10-byte buffer with offset 4 and count 6 passes both checks. Count 7 passes
        // this check but fails the next, since 4 + 7 = 11 > 10.
        if (offset < 0 || count < 0 || offset > buffer.Length || count > buffer.Length)
        {
            throw new ArgumentOutOfRangeException("Port must be opened first.");
        }
        if (offset + count > buffer.Length)
        {
            throw new ArgumentException("Offset and length were out of bounds for the buffer.");
        }
        // Both buffers are cleared, so the handler sees only these bytes and no earlier reply
        // remains readable after this write.
        DiscardInBuffer();
        DiscardOutBuffer();
        // Copies exactly count bytes starting at offset; the bounds checks above already keep i
        // inside the buffer.
        for (int i = offset, j = 0; (i < buffer.Length && j < count); i++, j++)
        {
            GetInBuffer().Add(buffer[i]);
        }
        Write(atomicaWrite, znn);
        // Only the request is cleared afterwards; the reply stays in the out-buffer for ReadByte.
        DiscardInBuffer();
    }
    /// <summary>
    /// Writes a string to the communication port.
    /// </summary>
    /// <param name="str">The string to write</param>
    public void Write(string str)
    {
        // Rejects null or empty text before checking whether the port is open.
        if (string.IsNullOrEmpty(str))
        {
            throw new ArgumentNullException("Cannot be empty.");
        }
        else if (!IsOpen)
        {
            throw new InvalidOperationException("Port must be opened first.");
        }
        // UTF-16 little-endian uses two bytes per basic character, so "AB" becomes 41 00 42 00. A
        // string of four or more such characters reaches eight bytes and takes the keyed path.
        var vMessageByte = System.Text.Encoding.Unicode.GetBytes(str);
        Write(vMessageByte, 0, vMessageByte.Length);
    }

    private void Write(bool atomicaWrite, uint? znn)
    {
        // Requests of eight or more bytes are routed by their first two bytes; shorter ones all go
        // to key "10".
        if (GetInBuffer().Count >= 8)
        {
            try
            {
                if (!atomicaWrite)
                {
                    // The first two bytes, decoded as ASCII, become the handler key: a request
                    // starting 0x1E 0x32 yields the key "\x1e2". The as-cast works only because
                    // the buffer is a List<byte>.
                    char[] vValue = System.Text.Encoding.ASCII.GetChars((GetInBuffer() as List<byte>).ToArray(), 0, 2);
                    // The reply is cast with as, so a handler result that is not an IList<byte>
                    // leaves the out-buffer null.
                    SetOutBuffer(binaryProcess.Process(new string(vValue), new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply)) as IList<byte>);
                }
                else
                {
                    char[] vValue = System.Text.Encoding.ASCII.GetChars((GetInBuffer() as List<byte>).ToArray(), 0, 2);
                    // The atomic path uses OptionalValueBinaryHandler with the flag set to true. A
                    // given znn is widened to long?, and a null znn stays null.
                    SetOutBuffer(binaryProcess.Process(new string(vValue), new OptionalValueBinaryHandler(PortName, true, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply, znn != null ? (long?)znn : null)) as IList<byte>);
                }
            }
            catch (Exception)
            {
                // A failing handler reaches the caller of Write, as in the short-request branch
                // below, instead of leaving an empty reply for ReadByte.
                throw;
            }
        }
        else
        {
            // Every request under eight bytes, including an empty one, goes to handler key "10"
            // whatever its content.
            SetOutBuffer(binaryProcess.Process("10", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply)) as IList<byte>);
        }
    }

    /// <summary>
    /// Passed as the reply callback with every request; it always returns null.
    /// </summary>
    private object tryProcessToPrinter_Reply(byte[] buffer, IList<byte> _rawBytes)
    {
        return null;
    }

    #region HARDWARE COMMANDS

    /// <summary>
    /// Chooses one of two two-byte prefixes by prn, then sends through the atomic path with znn as
    /// the extra value.
    /// </summary>
    public void SendFlagCommand(uint znn, bool prn)
    {
        List<byte> vMessageStream = new List<byte>();
        if (prn)
        {
            vMessageStream.AddRange(System.Text.Encoding.ASCII.GetBytes("\x1e\x38"));
        }
        else
        {
            vMessageStream.AddRange(System.Text.Encoding.ASCII.GetBytes("\x1e\x39"));
        }
        Write(vMessageStream.ToArray(), 0, 8, true, znn);
    }

    /// <summary>
    /// Builds a frame of a two-byte prefix, a UInt16 payload length, a UInt32 step and the payload,
    /// in machine byte order from BitConverter. Example: a 3-byte payload gives 2 + 2 + 4 + 3 = 11
    /// bytes, enough for keyed dispatch.
    /// </summary>
    public void WriteRecord(long SP, long AfterText_SP_Step, byte[] bSMS, bool AllowDotsMatrix)
    {
        List<byte> vMessageStream = new List<byte>();
        if (AllowDotsMatrix)
        {
            vMessageStream.AddRange(System.Text.Encoding.ASCII.GetBytes("\x1e\x37"));
        } else
        {
            vMessageStream.AddRange(System.Text.Encoding.ASCII.GetBytes("\x1e\x33"));
        }
        // In the default unchecked context, payloads longer than 65535 bytes wrap in this length
        // field.
        vMessageStream.AddRange(System.BitConverter.GetBytes((System.UInt16)bSMS.Length));
        vMessageStream.AddRange(System.BitConverter.GetBytes((System.UInt32)AfterText_SP_Step));
        vMessageStream.AddRange(bSMS);
        // SP is cast to uint and carried as the atomic value.
        Write(vMessageStream.ToArray(), 0, vMessageStream.Count, true, (uint)SP);
    }

    /// <summary>
    /// Sends a two-byte prefix plus the 8 bytes of the long, 10 bytes in all, through the public
    /// non-atomic Write.
    /// </summary>
    public void WriteLongCommand(long SP)
    {
        List<byte> vMessageStream = new List<byte>();
        vMessageStream.AddRange(System.Text.Encoding.ASCII.GetBytes("\x1e\x32"));
        vMessageStream.AddRange(System.BitConverter.GetBytes(SP));
        Write(vMessageStream.ToArray(), 0, vMessageStream.Count);
    }

    /// <summary>
    /// Runs two handlers in order and discards both results. Both see the current in-buffer, which
    /// is empty outside a write.
    /// </summary>
    public void ResetSession()
    {
        if (!IsOpen)
        {
            throw new InvalidOperationException("Port must be opened first.");
        }
        binaryProcess.Process("\x65", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply));
        binaryProcess.Process("\x66", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply));
    }

    public string GetDeviceName()
    {
        // Returns the handler result as a string, or null when it is not one.
        return binaryProcess.Process("\x66", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply)) as string;
    }

    public string GetSerialNumber()
    {
        return binaryProcess.Process("\x69", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply)) as string;
    }

    public long GetCounterValue()
    {
        long lSP = 0;
        object SP = binaryProcess.Process("\x64", new BinaryHandlerRequest(PortName, GetInBuffer(), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply));
        // Only boxed uint or long results are converted; null or any other type gives 0.
        if (SP is uint || SP is long)
            lSP = Convert.ToInt64(SP);
        return lSP;
    }

    private long GetApplicationIndentifier()
    {
        // Sends the single byte 0x04 as its own request buffer, not the in-buffer, and reads bytes
        // 4 to 7 of the reply. A reply shorter than 8 bytes or not a List<byte> throws, and Open
        // turns that into a closed port.
        return BConvert.BytesToLong((binaryProcess.Process("\x6E", new BinaryHandlerRequest(PortName, Encoding.ASCII.GetBytes("\x04"), GetPortState(), GetBlockSize(), GetIsFresh(), tryProcessToPrinter_Reply)) as List<byte>).GetRange(4, 4));
    }

    private int QueryRange(IList<int> SP_List)
    {
        // The handler result is unboxed to int, so a null result or one of another type throws.
        return (int)binaryProcess.Process("\x72", new r(PortName, SP_List, GetPortState(), GetBlockSize(), true));
    }

    public int QueryRange(long sp1, long sp2)
    {
        IList<int> SP_List = new List<int>();
        // The range is inclusive: 3 to 5 gives [3, 4, 5], and sp1 greater than sp2 gives an empty
        // list.
        for (int i = (int)sp1; i <= sp2; i++)
        {
            SP_List.Add(i);
        }
        return QueryRange(SP_List);
    }

    #endregion

    #endregion
}

/// <summary>
/// Read-only holder of a starting block number, a date range, a form and a cancellation token.
/// </summary>
internal sealed class ScanRequest
{

    #region private properties

    private readonly long m_FromApplIndicator;
    private readonly DateTime m_FromDatetime;
    private readonly DateTime m_ToDatetime;
    private readonly MainForm m_AtomicAction;
    private readonly CancelationTokenChdu m_CancelationToken;
    #endregion
    #region constructor

    public ScanRequest(long aFromApplIndicator, DateTime aFromDatetime, DateTime aToDatetime, MainForm aAtomicAction)
    {
        m_FromApplIndicator = aFromApplIndicator;
        m_FromDatetime = aFromDatetime;
        m_ToDatetime = aToDatetime;
        m_AtomicAction = aAtomicAction;
        // Reads m_CancelationToken before it has been assigned, so the token stays null with this
        // constructor.
        m_CancelationToken = GetCancelationToken();
    }

    /// <summary>
    /// Copies every value from another request through its getters and replaces only the token.
    /// </summary>
    public ScanRequest(ScanRequest aFiscalRepository, CancelationTokenChdu aCancelationToken)
    {
        m_FromApplIndicator = aFiscalRepository.GetBlockNumber();
        m_FromDatetime = aFiscalRepository.GetStartDate();
        m_ToDatetime = aFiscalRepository.GetEndDate();
        m_AtomicAction = aFiscalRepository.GetScanFilter();
        m_CancelationToken = aCancelationToken;
    }

    #endregion

    public CancelationTokenChdu GetCancelationToken()
    {
        return m_CancelationToken;
    }

    /// <summary>
    /// Returns the value given as aFromApplIndicator.
    /// </summary>
    public long GetBlockNumber()
    {
        return m_FromApplIndicator;
    }

    public DateTime GetStartDate()
    {
        return m_FromDatetime;
    }

    public DateTime GetEndDate()
    {
        return m_ToDatetime;
    }

    /// <summary>
    /// Returns the MainForm passed to the constructor.
    /// </summary>
    public MainForm GetScanFilter()
    {
        return m_AtomicAction;
    }
}

/// <summary>
/// DataTable with a fixed column set, filled from a RecordSet; subscribers are called after each
/// load.
/// </summary>
internal sealed class ReceiptTable : System.Data.DataTable
{
    /// <summary>
    /// Multicast delegate that AddChangedHandler and RemoveChangedHandler update without locks.
    /// </summary>
    private Action changedHandlers;
    private RecordSet source;

    #region constructor
    /// <summary>
    /// Columns are created before the source is stored. A null source is accepted here because no
    /// rows are loaded yet.
    /// </summary>
    public ReceiptTable(RecordSet resultData = null)
    {
        CreateColumns();
        SetSource(resultData, false);
    }
    #endregion

    /// <summary>
    /// Column names are fetched from StringTable.eba once, at type initialisation. These static,
    /// writable fields are shared by every instance and used both to create and to fill columns.
    /// </summary>
    public static string ReceiptNumberColumn = StringTable.eba(-1236734048);
    public static string DateTextColumn = StringTable.eba(-1236734099);
    public static string ReceiptKindColumn = StringTable.eba(-1236734199);
    public static string CashierNameColumn = StringTable.eba(-1236734176);
    public static string OperatorNameColumn = StringTable.eba(-1236788293);
    public static string ReceiptDateColumn = StringTable.eba(-1236741995);
    public static string ReceiptTotalColumn = StringTable.eba(-1236741953);
    public static string ItemCountColumn = StringTable.eba(-1236742051);
    public static string ParagonCountColumn = StringTable.eba(-1236742118);
    public static string StartBlockColumn = StringTable.eba(-1236741669);
    public static string EndBlockColumn = StringTable.eba(-1236741829);
    public static string StartDateColumn = StringTable.eba(-1236741726);
    public static string EndDateColumn = StringTable.eba(-1236741448);
    public static string NoteColumn = StringTable.eba(-1236741624);
    public static string TaxFreeSumColumn = StringTable.eba(-1236741170);
    public static string TaxReducedSumColumn = StringTable.eba(-1236741223);
    public static string TaxBasicSumColumn = StringTable.eba(-1236741189);
    public static string VatReducedRateColumn = StringTable.eba(-1236741285);
    public static string VatBasicRateColumn = StringTable.eba(-1236741253);
    public static string VatRateColumn = StringTable.eba(-1236741345);

    #region public methods

    public void AddChangedHandler(Action handler)
    {
        // Compare-and-swap loop: combine with the last seen value and swap it in only if the field
        // still holds that value. Example: the field holds A, and another thread installs B before
        // the swap; CompareExchange returns B, so the loop retries and stores B+handler.
        Action current = changedHandlers;
        Action previous;
        do
        {
            previous = current;
            Action combined = (Action)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref changedHandlers, combined, previous);
        } while (current != previous);
    }

    public void RemoveChangedHandler(Action handler)
    {
        Action current = changedHandlers;
        Action previous;
        do
        {
            previous = current;
            // Delegate.Remove drops the last occurrence of the handler, leaves the list unchanged
            // if the handler is absent, and yields null when nothing remains.
            Action remaining = (Action)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref changedHandlers, remaining, previous);
        } while (current != previous);
    }

    /// <summary>
    /// Creates twenty typed columns. Values assigned later must convert to these types or DataRow
    /// throws.
    /// </summary>
    private void CreateColumns()
    {
        Columns.Add(new DataColumn(ReceiptNumberColumn, typeof(int)));
        Columns.Add(new DataColumn(DateTextColumn, typeof(string)));
        Columns.Add(new DataColumn(ReceiptKindColumn, typeof(string)));
        Columns.Add(new DataColumn(CashierNameColumn, typeof(string)));
        Columns.Add(new DataColumn(OperatorNameColumn, typeof(string)));
        Columns.Add(new DataColumn(ReceiptDateColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(ReceiptTotalColumn, typeof(double)));
        Columns.Add(new DataColumn(ItemCountColumn, typeof(int)));
        Columns.Add(new DataColumn(ParagonCountColumn, typeof(int)));
        Columns.Add(new DataColumn(StartBlockColumn, typeof(long)));
        Columns.Add(new DataColumn(StartDateColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(EndBlockColumn, typeof(long)));
        Columns.Add(new DataColumn(EndDateColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(NoteColumn, typeof(string)));
        Columns.Add(new DataColumn(TaxFreeSumColumn, typeof(double)));
        Columns.Add(new DataColumn(TaxReducedSumColumn, typeof(double)));
        Columns.Add(new DataColumn(TaxBasicSumColumn, typeof(double)));
        Columns.Add(new DataColumn(VatReducedRateColumn, typeof(double)));
        Columns.Add(new DataColumn(VatBasicRateColumn, typeof(double)));
        Columns.Add(new DataColumn(VatRateColumn, typeof(double)));
    }

    /// <summary>
    /// With doRefill false the source is only stored; with true the rows are rebuilt at once.
    /// </summary>
    public void SetSource(RecordSet resultData, bool doRefill)
    {
        source = resultData;
        if (doRefill)
            LoadRows(true);
    }

    public void LoadRows(bool doRefill)
    {
        // Existing rows are cleared, so each load replaces rather than appends. A null source
        // throws at the foreach.
        Clear();
        foreach (ItemFilter Item in source)
        {
            ListItem firstEntry = Item.GetFirstEntry();
            ListItem lastEntry = Item.GetLastEntry();
            DataRow row = NewRow();
            row[ReceiptNumberColumn] = Item.GetCode();
            DateTime hf = DateTime.MinValue;
            // A value that does not match this pattern leaves hf at MinValue, and the row gets
            // DBNull instead of the dd.MM.yyyy. HH:mm:ss text.
            DateTime.TryParseExact(Item.GetSequenceNumber().ToString(), "yyyy-MM-dd h:mm:ss.fff tt", new CultureInfo("en-US"), DateTimeStyles.None, out hf);
            if (hf != DateTime.MinValue)
                row[DateTextColumn] = hf.ToString("dd.MM.yyyy. HH:mm:ss", CultureInfo.InvariantCulture);
            else row[DateTextColumn] = DBNull.Value;
            row[ReceiptKindColumn] = Converter.abu(Item.GetReceiptType());
            row[CashierNameColumn] = Item.GetDescription();
            row[OperatorNameColumn] = Item.GetName();
            row[ReceiptDateColumn] = firstEntry != null ? (object)firstEntry.fhp() : DBNull.Value;
            row[ReceiptTotalColumn] = firstEntry != null ? (object)firstEntry.fho() : DBNull.Value;
            // Zero counts become DBNull, so the grid shows a blank cell rather than 0.
            row[ItemCountColumn] = Item.GetPairedCount() != 0 ? (object)Item.GetPairedCount() : DBNull.Value;
            row[ParagonCountColumn] = Item.GetUnpairedCount() != 0 ? (object)Item.GetUnpairedCount() : DBNull.Value;
            // Start columns come from the first entry and end columns from the last; a missing
            // entry gives DBNull.
            row[StartBlockColumn] = firstEntry != null ? (object)firstEntry.cpi() : DBNull.Value;
            row[EndBlockColumn] = lastEntry != null ? (object)lastEntry.cpi() : DBNull.Value;
            row[StartDateColumn] = firstEntry != null ? (object)firstEntry.cpj() : DBNull.Value;
            row[EndDateColumn] = lastEntry != null ? (object)lastEntry.cpj() : DBNull.Value;
            row[TaxFreeSumColumn] = Item.GetMinimum();
            row[TaxReducedSumColumn] = Item.GetMaximum();
            row[TaxBasicSumColumn] = Item.GetAverage();
            row[VatReducedRateColumn] = Item.GetSum();
            row[VatBasicRateColumn] = Item.GetDeviation();
            row[VatRateColumn] = Item.GetMedian();
            row[NoteColumn] = Item.GetUnit();
            Rows.Add(row);
        }
        // AcceptChanges marks the loaded rows as Unchanged, so they do not appear as pending
        // additions.
        AcceptChanges();
        // Subscribers run after the rows are committed, on the thread that called LoadRows.
        if (changedHandlers != null)
        {
            changedHandlers();
        }
    }

    /// <summary>
    /// Enhanced mode goes through LoadAllReceipts and every other mode through
    /// LoadStampReceiptsOnly. The result is wrapped with a default outcome, zero and an empty
    /// string.
    /// </summary>
    public ReportResult FetchReceipts(ChduMessageReader atomicAction, SearchCriteria parameter, Action<object> showMessage)
    {
        RecordSet CutListData;
        if (parameter.Filter() == EDownloadProcessMode.Enhanced)
        {
            CutListData = LoadAllReceipts(atomicAction, parameter, showMessage);
        }
        else
        {
            CutListData = LoadStampReceiptsOnly(atomicAction, parameter, showMessage);
        }
        return new ReportResult(CutListData, default(ExportOutcome), 0, string.Empty);
    }

    #endregion
    #region private methods

    private bool isStampMessageType(EMessageType messageType)
    {
        // Passes the message type and the six listed values to CollectionHelper.cgu; both scans
        // use the result to decide which stamped blocks to decode.
        return CollectionHelper.cgu<EMessageType>(messageType, new EMessageType[]
        {
            (EMessageType)10, (EMessageType)11, (EMessageType)12, (EMessageType)13, (EMessageType)34, (EMessageType)30
        });
    }

    /// <summary>
    /// Walks block indexes downwards from the one BlockLocator.bkp finds for the date range, adding
    /// a basic record for each matching stamped block.
    /// </summary>
    private RecordSet LoadAllReceipts(ChduMessageReader atomicAction, SearchCriteria aParameter, Action<object> showMessage)
    {
        RecordSet result = new RecordSet();
        atomicAction.GetMe();
        long lastAppId = BlockLocator.bkp(atomicAction, aParameter.From(), aParameter.To());
        aParameter.To();
        // StartBlock is the lowest index visited; a negative value is clamped to 0.
        long finalIdStop = aParameter.StartBlock();
        if (finalIdStop < 0)
        {
            finalIdStop = 0;
        }
        // Cancellation is checked once per block; the loop also ends at the lower bound or at the
        // date break below.
        while ((lastAppId >= finalIdStop) && (!aParameter.CancelationToken().IsCancelationRequested()))
        {
            try
            {
                var itemData = atomicAction.GetBlockReferenceAt(lastAppId);
                BlockRecord itemReceipt = null;
                if (itemData.IsStampMessage)
                {
                    if (isStampMessageType(itemData.MessageType))
                    {
                        itemReceipt = new BlockRecord(atomicAction.GetMessageAt(lastAppId));
                        if (itemReceipt.GetMessageStamp() != null)
                        {
                            if (showMessage != null)
                                showMessage(string.Format("obj.Stamp.ReceiptNumber:{0}"
                                    + Environment.NewLine + "obj.Stamp.Date:{1}" + Environment.NewLine
                                    + "Item.BlockIndex{2}" + Environment.NewLine
                                    , itemReceipt.GetMessageStamp().ReceiptNumber, itemReceipt.GetMessageStamp().Date,
                                    lastAppId));
                            // The first stamp dated before the range start ends the scan, so
                            // blocks below it are not visited.
                            if (itemReceipt.GetMessageStamp().Date < aParameter.From())
                                break;
                            // The second value is GetId minus BlockNumber plus one: GetId 120 with
                            // BlockNumber 5 gives 116.
                            result.Add2(itemReceipt.GetMessageStamp().ReceiptNumber,
                            itemReceipt.GetId() - itemReceipt.GetBlockIndex().BlockNumber + 1,
                            itemReceipt.GetMessageStamp().Date, itemReceipt.GetMessageStamp().Date,
                            itemReceipt.GetBlockIndex().MessageType,
                           (double)itemReceipt.GetMessageStamp().Amount, itemReceipt.GetMessageStamp().GetReceiptType(), itemReceipt.GetMessageStamp().ExternalId);
                        }
                    }
                }
                else
                {
                    // A non-stamp block is reported as a read failure but is still stepped over by
                    // its BlockNumber below.
                    if (showMessage != null)
                        showMessage(string.Format("Read data from fiscal storage failed on SVID={0}", lastAppId));
                }
                // Steps back by the block's length: index 100 with BlockNumber 3 moves to 97. A
                // length of 0 or less steps by 1, so the index always decreases.
                if ((itemData.BlockNumber > 0))
                {
                    lastAppId = (long)lastAppId - itemData.BlockNumber;
                }
                else
                {
                    lastAppId = (long)lastAppId - 1;
                }
            }
            catch (Exception)
            {
                if (showMessage != null)
                    showMessage(string.Format("Read data from fiscal storage failed on SVID={0}", lastAppId));
                // Any failure at an index is reported and the walk moves down by one, so a single
                // bad block does not stop the scan.
                lastAppId = (long)lastAppId - 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Same backward walk as LoadAllReceipts, but decodes each stamped message's request into a
    /// detailed record when possible.
    /// </summary>
    private RecordSet LoadStampReceiptsOnly(ChduMessageReader atomicAction, SearchCriteria aParameter, Action<object> showMessage)
    {
        RecordSet result = new RecordSet();
        atomicAction.GetMe();
        long num = BlockLocator.bkp(atomicAction, aParameter.From(), aParameter.To());
        aParameter.To();
        long lastAppIndicatorStop = aParameter.StartBlock();
        if (lastAppIndicatorStop < 0)
        {
            lastAppIndicatorStop = 0;
        }
        while ((num >= lastAppIndicatorStop) && (!aParameter.CancelationToken().IsCancelationRequested()))
        {
            try
            {
                bool itemDataEmpty = false;
                var ba = atomicAction.GetBlockReferenceAt(num);
                if (ba.IsStampMessage)
                {
                    if (isStampMessageType(ba.MessageType))
                    {
                        var xf = atomicAction.GetMessageAt(num);
                        // A null message is skipped without a record, and the index still steps
                        // back by BlockNumber.
                        if (xf != null)
                        {
                            if (showMessage != null)
                                showMessage(string.Format("obj.Stamp.ReceiptNumber:{0}"
                                    + Environment.NewLine + "obj.Stamp.Date:{1}" + Environment.NewLine
                                    + "Item.BlockIndex{2}" + Environment.NewLine
                                    , xf.Stamp.ReceiptNumber, xf.Stamp.Date, num));
                            if (xf.Stamp.Date < aParameter.From())
                                break;
                            try
                            {
                                // If decoding the request throws, the catch below adds a basic
                                // record built from the stamp alone.
                                var xg = new BramelinDrv.WebClient.DataMessage(xf.Request);
                                if (xg != null)
                                {
                                    // Blank tax amounts become 0; the item count is the size of
                                    // the decoded items list.
                                    result.AddDetailed(Convert.ToInt32(xg.getReceiptNumber()), xf.StartBlockID,
                                    xg.createDateDT, xf.Stamp.Date, xf.StartBlockIndex.MessageType, (double)BramelinDrv.WebClient.MessageUtils.getDecimalFromString(xg.amount),
                                    Converter.abu(xg.getReceiptType()), xf.Stamp.ExternalId, xg.paragonNumber, xg.items.Count,
                                    !string.IsNullOrWhiteSpace(xg.getTaxFreeAmount()) ? (double)BramelinDrv.WebClient.MessageUtils.getDecimalFromString(xg.getTaxFreeAmount()) : 0,
                                    !string.IsNullOrWhiteSpace(xg.getTaxBaseReduced()) ? (double)BramelinDrv.WebClient.MessageUtils.getDecimalFromString(xg.getTaxBaseReduced()) : 0,
                                    !string.IsNullOrWhiteSpace(xg.getTaxBaseBasic()) ? (double)BramelinDrv.WebClient.MessageUtils.getDecimalFromString(xg.getTaxBaseBasic()) : 0,
                                    xg.getVatRateReduced(),
                                    xg.getVatRateBasic()
                                    );
                                }
                                else
                                {
                                    result.Add2(xf.Stamp.ReceiptNumber,
                                    xf.StartBlockID,
                                    xf.Stamp.Date, xf.Stamp.Date, xf.StartBlockIndex.MessageType,
                                   (double)xf.Stamp.Amount, xf.Stamp.GetReceiptType(), xf.Stamp.ExternalId);
                                }
                            }
                            catch (Exception)
                            {
                                result.Add2(xf.Stamp.ReceiptNumber,
                                xf.StartBlockID,
                                xf.Stamp.Date, xf.Stamp.Date, xf.StartBlockIndex.MessageType,
                               (double)xf.Stamp.Amount, xf.Stamp.GetReceiptType(), xf.Stamp.ExternalId);
                            }
                        }
                    }
                }
                else
                {
                    if (showMessage != null)
                        showMessage(string.Format("Read data from fiscal storage failed on SVID={0}", num));
                    // Non-stamp blocks are flagged so the walk steps back by 1 instead of
                    // BlockNumber, unlike LoadAllReceipts.
                    itemDataEmpty = true;
                }

                // Example: index 50 with BlockNumber 4 moves to 46, while a flagged or zero-length
                // block moves to 49.
                if ((ba.BlockNumber > 0) && !itemDataEmpty)
                {
                    num = (long)num - ba.BlockNumber;
                }
                else
                {
                    num = (long)num - 1;
                }
            }
            catch (Exception)
            {
                if (showMessage != null)
                    showMessage(string.Format("Read data from fiscal storage failed on SVID={0}", num));
                num = (long)num - 1;
            }
        }
        return result;
    }
    #endregion
}

/// <summary>
/// Clears the DataTable bound to a results grid, from any thread.
/// </summary>
internal sealed class ReceiptGridClearer : ProxyBase
{

    public ReceiptGridClearer(MainForm atomicAction, ChduMessageReader aParameter, ClientState aHandleBinary) : base(atomicAction, aParameter, aHandleBinary)
    {

    }

    #region public methods


    public void ClearGrid(ExtendedDataGridView aGridResult)
    {
        // Invoke runs the clear on the grid's UI thread and blocks until it finishes. A data
        // source that is not a DataTable is left untouched.
        if (aGridResult.InvokeRequired)
        {
            aGridResult.Invoke(new MethodInvoker(delegate
            {
                System.Data.DataTable resultData = aGridResult.DataSource as System.Data.DataTable;
                if (resultData != null)
                    resultData.Clear();
            }));
        }
        else
        {
            System.Data.DataTable resultData = aGridResult.DataSource as System.Data.DataTable;
            if (resultData != null)
                resultData.Clear();
        }
    }
    #endregion
}

/// <summary>
/// Type-description provider that wraps every descriptor it hands out in a ControlTypeDescriptor.
/// </summary>
internal sealed class TypeDescriptorProxy : TypeDescriptionProvider
{
    public TypeDescriptorProxy(Type type) : base(GetParentProvider(type))
    { }
    private static TypeDescriptionProvider GetParentProvider(Type type)
    {
        // The parent is the provider registered for the type when this object is constructed;
        // providers added later are not seen.
        return TypeDescriptor.GetProvider(type);
    }
    public override ICustomTypeDescriptor GetTypeDescriptor(Type type, object instance)
    {
        // Each descriptor from the parent is wrapped together with the instance it was requested
        // for.
        return new ControlTypeDescriptor(base.GetTypeDescriptor(type, instance), instance);
    }
}
