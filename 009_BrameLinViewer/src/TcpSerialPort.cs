/*
 * Presents a TcpClient through the serial-port interface: the host comes from SetHost and the TCP
 * port number is parsed from PortName. Line settings are stored but have no effect, and the
 * modem-line properties report true. Write reconnects if the peer seems gone, then sends each
 * chunk behind an ASCII length prefix of at least three digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using BramelinDrv;
using System.Net.Sockets;
using System.IO.Ports;

/// <summary>
/// Kapselt eine Socket-Verbindung und stellt diese so nach aussen dar, als handele es sich um ein Serial Port Objekt, welches im Code normalerweise verwendet wird.
/// </summary>
public sealed class TcpSerialPort : BramelinDrv.CHDU.IBrameLinPort, IDisposable
{
    /// <summary>
    /// Set by Open and cleared by Close or SetIsOpen. It is not updated when the connection drops,
    /// so it can differ from isConnected.
    /// </summary>
    private bool _isOpen = false;
    #region member vars
    /// <summary>
    /// Die Socketverbindung
    /// </summary>
    private TcpClient _Port;
    /// <summary>
    /// Ziel
    /// </summary>
    private string _address;
    private string _Name;
    private int _BaudRate;
    private StopBits _StopBits;
    private Parity _Parity;
    private int _DataBits;
    private bool _RtsEnable;
    private int _ReadTimeout;
    private int _WriteTimeout;
    #endregion
    public TcpSerialPort()
    {
    }

    /// <summary>
    /// Die Socket-Adresse
    /// </summary>
    public string GetHost()
    {
        return this._address;
    }

    public void SetHost(string value)
    {
        this._address = value;
    }


    /// <summary>
    /// Versucht zu ermitteln, ob die Verbindung noch offen ist.
    /// </summary>
    /// <returns>true, wenn die Verbindung noch offen ist</returns>
    private bool isConnected()
    {
        bool ret = true;

        if (this._Port == null)
        {
            return false;
        }

        try
        {
            if (!this._Port.Connected)
            {
                return false;
            }
            else if (this._Port.Client.Poll(0, SelectMode.SelectRead))
            {
                // A zero-timeout Poll reports readable both when data is waiting and when the peer
                // has closed. Peeking one byte and getting 0 means closed, and Peek leaves any
                // data for the next read.
                byte[] buff = new byte[1];
                if (this._Port.Client.Receive(buff, SocketFlags.Peek) == 0)
                {
                    ret = false;
                }
            }
        }
        catch (Exception)
        {
            ret = false;
        }
        return ret;
    }

    public string PortName
    {
        get
        {
            return this._Name;
        }
        set
        {
            this._Name = value;
        }
    }

    public int BaudRate { get { return this._BaudRate; } set { this._BaudRate = value; } }
    public StopBits StopBits { get { return this._StopBits; } set { this._StopBits = value; } }
    public Parity Parity { get { return this._Parity; } set { this._Parity = value; } }
    public int DataBits { get { return this._DataBits; } set { this._DataBits = value; } }
    public bool RtsEnable { get { return this._RtsEnable; } set { this._RtsEnable = value; } }
    public int ReadTimeout { get { return this._ReadTimeout; } set { this._ReadTimeout = value; } }
    public int WriteTimeout { get { return this._WriteTimeout; } set { this._WriteTimeout = value; } }

    /// <summary>
    /// TCP has no modem lines, so these always report true.
    /// </summary>
    public bool CDHolding { get { return true; } }
    public bool CtsHolding { get { return true; } }
    public bool DsrHolding { get { return true; } }
    public bool IsOpen { get { return this._isOpen; } }

    public void SetIsOpen(bool value)
    {
        this._isOpen = value;
    }

    public bool IsOpenPort
    {
        get
        {
            return this.IsOpen;
        }
    }

    public bool IsHardwarePort
    {
        get 
        { 
            return true;
        }
    }


    /// <summary>
    /// Stream, falls die Verbindung offen ist
    /// </summary>
    protected NetworkStream GetStream2()
    {
        if (this._Port == null)
        {
            return null;
        }
        return this._Port.GetStream();
    }

    public void Close()
    {
        try
        {
            _isOpen = false;
            // The null-conditional call makes Close harmless before Open or when it is called
            // twice, and closing errors are swallowed.
            this._Port?.Close();
            this._Port = null;
        }
        catch (Exception)
        {
            // now why would one care at all?
        }
    }

    public void DiscardInBuffer()
    {
    }

    public void DiscardOutBuffer()
    {
    }


    /// <summary>
    /// Die Verbindung wird geschlossen
    /// </summary>
    public void Dispose()
    {
        try
        {
            this._Port.Close();
        }
        catch (Exception)
        {
            // now why would one care at all?
        }
    }

    public void Open()
    {
        if (this._Port != null && !this.IsOpen)
        {
            this._Port?.Close();
            this._Port = null;
        }
        this._Port = new TcpClient();
        // PortName must hold a decimal number such as "5000", otherwise Convert.ToInt32 throws. If
        // Connect fails, _isOpen stays unset.
        this._Port.Connect(this._address, System.Convert.ToInt32(this.PortName));
        _isOpen = true;
    }

    private void checkConnection()
    {
        try
        {
            // Reconnects with Nagle disabled whenever the socket looks closed. A SocketException
            // is swallowed, so Write goes on with the unconnected client.
            if (!this.isConnected())
            {
                this._Port?.Close();
                this._Port=new TcpClient();
                this._Port.NoDelay = true;
                this._Port.Connect(this._address, System.Convert.ToInt32(this.PortName));
            }
        }
        catch (SocketException)
        {

        }

    }

    public int Read(byte[] buffer, int offset, int count)
    {
        // The timeout is reapplied on every read so that ReadTimeout changes take effect. It is in
        // milliseconds, and 0 waits indefinitely.
        this._Port.Client.ReceiveTimeout = this._ReadTimeout;
        return this.GetStream2().Read(buffer, offset, count);
    }

    public int ReadByte()
    {
        try
        {
            // Waits 10 ms before reading. If this read throws, a second attempt follows whose
            // exception reaches the caller.
            System.Threading.Thread.Sleep(10);
            return this.GetStream2().ReadByte();

        }
        catch (Exception) { }

        return this.GetStream2().ReadByte();
    }
    
    

    public void Write(byte[] buffer, int offset, int count)
    {

        checkConnection();

        //mit Länge beginnen:
        int len = count;
        // A chunk starting with "RD" announces 508 instead of its own length: "RD" plus 4 bytes
        // still sends the prefix "508".
        if (buffer != null && count >= 2 && buffer[offset] == 'R' && buffer[offset + 1] == 'D')
            len = 508;

        // Count 7 gives "007" and count 42 gives "042". Lengths of 1000 or more produce four or
        // more digits.
        string str = len.ToString().PadLeft(3, '0');
        List<byte> datas = Encoding.ASCII.GetBytes(str).ToList();
        datas.AddRange(buffer.Skip(offset).Take(count));

        // Prefix followed by count payload bytes from offset, e.g. 10 + 3 = 13 bytes.
        this.GetStream2().Write(
            datas.ToArray(), 
            0, 
            datas.Count);
    }

    public void Write(string text)
    {
        // ASCII encoding turns characters above 127 into '?' before the bytes are framed by the
        // byte overload.
        byte [] temp = Encoding.ASCII.GetBytes(text);
        this.Write(temp, 0, temp.Length);
    }
}
