/*
 * Exposes a System.IO.Ports.SerialPort through ISerialPort by deriving from it. Each interface
 * member forwards to the matching SerialPort property or method, mostly as explicit
 * implementations. The configuration getters and setters map one-to-one onto PortName, BaudRate,
 * StopBits, Parity, DataBits, DtrEnable and the two timeouts.
 */
using System.IO.Ports;

internal sealed class SerialPortAdapter : SerialPort, ISerialPort{
    public SerialPortAdapter() { }

    public bool IsListening() => this.IsOpen;

    /// <summary>
    /// Always true; unlike IsListening it does not consult the port state.
    /// </summary>
    public bool IsConnected() => true;

  string ISerialPort.GetPortName()
  {
    return this.PortName;
  }

  void ISerialPort.SetPortName(string value)
  {
    this.PortName = value;
  }

  int ISerialPort.GetBaudRate()
  {
    return this.BaudRate;
  }

  void ISerialPort.SetBaudRate(int value)
  {
    this.BaudRate = value;
  }

  StopBits ISerialPort.GetStopBits()
  {
    return this.StopBits;
  }

  void ISerialPort.SetStopBits(StopBits value)
  {
    this.StopBits = value;
  }

  Parity ISerialPort.GetParity()
  {
    return this.Parity;
  }

  void ISerialPort.SetParity(Parity value)
  {
    this.Parity = value;
  }

  int ISerialPort.GetDataBits()
  {
    return this.DataBits;
  }

  void ISerialPort.SetDataBits(int value)
  {
    this.DataBits = value;
  }

  /// <summary>
  /// The DTR accessors read and write DtrEnable.
  /// </summary>
  bool ISerialPort.GetDtrEnable()
  {
    return this.DtrEnable;
  }

  void ISerialPort.SetDtrEnable(bool value)
  {
    this.DtrEnable = value;
  }

  int ISerialPort.GetReadTimeout()
  {
    return this.ReadTimeout;
  }

  void ISerialPort.SetReadTimeout(int value)
  {
    this.ReadTimeout = value;
  }

  int ISerialPort.GetWriteTimeout()
  {
    return this.WriteTimeout;
  }

  void ISerialPort.SetWriteTimeout(int value)
  {
    this.WriteTimeout = value;
  }

  /// <summary>
  /// Maps the interface method onto the SerialPort.IsOpen property of the same name.
  /// </summary>
  bool ISerialPort.IsOpen() => this.IsOpen;

  void ISerialPort.Close() {
        Close();
    }

    /// <summary>
    /// Open2 discards received data waiting in the input buffer, and Close2 discards unsent output;
    /// neither opens nor closes the port.
    /// </summary>
    void ISerialPort.Open2() {
        DiscardInBuffer();
    }

    void ISerialPort.Close2() {
        DiscardOutBuffer();
    }

    /// <summary>
    /// Listen opens the port, so settings should be applied first, because SerialPort rejects some
    /// changes, such as PortName, while open.
    /// </summary>
    void ISerialPort.Listen() {
        Open();
    }

    int ISerialPort.ReadBytes(byte[] buffer, int offset, int count) {
        return Read(buffer, offset, count);
    }

    int ISerialPort.ReadSingleByte() {
        return ReadByte();
    }

    void ISerialPort.WriteBytes(byte[] buffer, int offset, int count) {
        Write(buffer, offset, count);
    }

    /// <summary>
    /// SerialPort.Write(string) sends the text in the port's Encoding without appending NewLine.
    /// </summary>
    void ISerialPort.WriteLine(string s) {
        Write(s);
    }
}
