/*
 * Presents a TCP connection through the ISerialPort interface by deriving from TcpClient. PortName
 * holds the host address, and GetPortName/SetPortName hold the TCP port as text. Listen connects
 * to that pair, so both must be set before it is called. Baud rate, stop bits, parity, data bits,
 * DTR and the timeouts are only stored and returned; nothing here applies them to the socket.
 * Reads and writes go through EnsureStream, which fetches the network stream once connected and
 * caches it.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;

internal sealed class NetworkSerialPort : TcpClient, ISerialPort{
    private NetworkStream _tcpStream;
    private string _ipAddress;
    private string _port;
    private int _baudRate;
    private StopBits _stopBits;
    private Parity _parity;
    private int _dataBits;
    private bool _dtrEnable;
    private int _readTimeout;
    private int _writeTimeout;

    public NetworkSerialPort() {
    }

    public string PortName() {
        return this._ipAddress;
    }

    /// <summary>
    /// This PortName overload takes a string and sets the host address that Listen passes to
    /// Connect.
    /// </summary>
    public void PortName(string value) {
        this._ipAddress = value;
    }

    public string GetPortName() {
        return this._port;
    }

    public void SetPortName(string value) {
        this._port = value;
    }

    public int GetBaudRate() {
        return this._baudRate;
    }

    public void SetBaudRate(int value) {
        this._baudRate = value;
    }

    public StopBits GetStopBits() {
        return this._stopBits;
    }

    public void SetStopBits(StopBits value) {
        this._stopBits = value;
    }

    public Parity GetParity() {
        return this._parity;
    }

    public void SetParity(Parity value) {
        this._parity = value;
    }

    public int GetDataBits() {
        return this._dataBits;
    }

    public void SetDataBits(int value) {
        this._dataBits = value;
    }

    public bool GetDtrEnable() {
        return this._dtrEnable;
    }

    public void SetDtrEnable(bool value) {
        this._dtrEnable = value;
    }

    public int GetReadTimeout() {
        return this._readTimeout;
    }

    public void SetReadTimeout(int value) {
        this._readTimeout = value;
    }

    public int GetWriteTimeout() {
        return this._writeTimeout;
    }

    public void SetWriteTimeout(int value) {
        this._writeTimeout = value;
    }

    public bool IsOpen() {
        return Connected;
    }

    public bool IsListening() {
        return this.IsOpen();
    }

    public bool IsConnected() {
        // Always true, whatever the socket state; IsOpen and IsListening are the members that
        // reflect TcpClient.Connected.
        return true;
    }

    /// <summary>
    /// Returns the cached stream if there is one. Otherwise, if connected, it takes the stream from
    /// GetStream and keeps it; if not connected, it returns null and the callers below cannot use
    /// it.
    /// </summary>
    protected NetworkStream EnsureStream()
    {
        if (this._tcpStream != null)
            return this._tcpStream;
        else if (IsOpen())
            this._tcpStream = GetStream();

        return this._tcpStream;
    }

    /// <summary>
    /// Open2 and Close2 do nothing for a network connection.
    /// </summary>
    public void Open2() { }

    public void Close2() { }

    public void Listen() {
        // The port text goes through Convert.ToInt32, e.g. "502" becomes 502; non-numeric text
        // throws FormatException.
        Connect(PortName(), Convert.ToInt32(GetPortName()));
    }

    public int ReadBytes(byte[] buffer, int offset, int count) {
        return EnsureStream().Read(buffer, offset, count);
    }

    public int ReadSingleByte() {
        return EnsureStream().ReadByte();
    }

    public void WriteBytes(byte[] buffer, int offset, int count) {
        EnsureStream().Write(buffer, offset, count);
    }

    public void WriteLine(string s) {
        // ASCII encoding turns characters above 127 into '?', and no line terminator is appended
        // despite the method name.
        byte[] temp = System.Text.Encoding.ASCII.GetBytes(s);
        EnsureStream().Write(temp, 0, temp.Length);
    }

    void ISerialPort.Close() {
        Close();
    }
}
