/*
 * Talks to a device over a serial port using request and reply exchanges. Each request is written
 * whole, and each reply starts with an 8-byte frame whose first two bytes are a status code,
 * followed for some commands by a payload whose length is in bytes 2 and 3. Open must be called
 * before any other call, because it creates the port object that the other methods use. The public
 * read methods build a command and pass it through Send, which picks the read timeout and calls
 * Receive; they then take fields from fixed offsets in the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using BramelinDrv;
using BramelinDrv.CHDU;


internal sealed class BramelinClient
{
    /// <summary>
    /// Null until Open creates it. Open chooses either the native implementation or the regular
    /// one, based on the port name.
    /// </summary>
    private IBrameLinPort _serialPort;
    private string _portName;
    /// <summary>
    /// Read timeouts in milliseconds. Reopen sets the short one to 500 and the long one to 5000,
    /// and Send chooses between them for each command.
    /// </summary>
    private int _shortReadTimeOut;
    private int _longReadTimeOut;
    private bool _timing;
    internal BramelinClient(string portName)
    {
        _serialPort = null;
        _portName = portName;
    }


    public bool IsPortOpen()
    {
        return _serialPort.IsOpen;
    }


    /// <summary>
    /// Writes a request and returns the whole reply, whose first 8 bytes are the status frame. The
    /// first two request bytes are decoded as the command name, which decides the read timeout and
    /// whether Receive also reads a payload.
    /// </summary>
    List<byte> Send(List<byte> request)
    {
        // Dropping stale bytes in both directions keeps leftovers from an earlier exchange from
        // being read as this reply's frame.
        _serialPort.DiscardInBuffer();
        _serialPort.DiscardOutBuffer();

        var data = request.ToArray();
        _serialPort.Write(data, 0, data.Length);

        var command = BConvert.BytesToString(request.GetRange(0, 2));

        // Only the write-byte command gets the long timeout, since its reply carries a payload
        // after the frame. The timeout is assigned only when it differs from the current value.
        if (_shortReadTimeOut != _longReadTimeOut)
        {
            if (command == constants.SERIAL_PORT_COMMAND_WRITE_BYTE)
            {
                if (_serialPort.ReadTimeout != _longReadTimeOut)
                {
                    _serialPort.ReadTimeout = _longReadTimeOut;
                }
            }
            else {
                if (_serialPort.ReadTimeout != _shortReadTimeOut)
                {
                    _serialPort.ReadTimeout = _shortReadTimeOut;
                }
            }
        }
        
        var response = Receive(command == constants.SERIAL_PORT_COMMAND_WRITE_BYTE, request);

        // Receive either returns at least the 8-byte frame or throws, so this check guards the two
        // bytes that are later read as the status code.
        if (response.Count < 2)
        {
            throw new BramelinDrvException(4009, Resources.StrErrorReadFromSerialPort);
        }
        return response;
    }

    /// <summary>
    /// Reads a fixed 8-byte frame whose first two bytes are the response code. Any code other than
    /// OK (or OK for a printed block) throws its own error number, and unknown codes throw 4003.
    /// </summary>
    List<byte> Receive(bool isReadResult, List<byte> request)
    {

        var output = new List<byte>(8);
        try
        {
            // The native port reads the whole frame in one Read call. Other ports are read one
            // byte at a time, and each ReadByte can wait up to the read timeout.
            if (_serialPort is BrameLinSerialNativePort)
            {
                var byteData = new byte[8];
                _serialPort.Read(byteData, 0, 8);
                output.AddRange(byteData);
            }
            else
            {
                for (int i = 0; i < 8; i++)
                {
                    int val = _serialPort.ReadByte();
                    output.Add((byte)val);
                }
            }
            

            var responseCode = BConvert.BytesToString(output.GetRange(0, 2));
            switch (responseCode)
            {
                case constants.SERIAL_PORT_RESPONSE_CODE_OK:
                case constants.SERIAL_PORT_RESPONSE_CODE_OK_DUMP:
                    break;
                case constants.SERIAL_PORT_RESPONSE_CODE_ES_BUSY:
                    throw new BramelinDrvException(4004, Resources.StrErrorEsBusyResponse);
                case constants.SERIAL_PORT_RESPONSE_CODE_BAD_COMMAND:
                    throw new BramelinDrvException(4005, Resources.StrErrorBadCommandResponse);
                case constants.SERIAL_PORT_RESPONSE_CODE_BAD_PARAM:
                    throw new BramelinDrvException(4006, Resources.StrErrorBadParamResponse);
                case constants.SERIAL_PORT_RESPONSE_CODE_HARDWARE_ERROR:
                    throw new BramelinDrvException(4007, Resources.StrErrorHardwareResponse);
                case constants.SERIAL_PORT_RESPONSE_CODE_CRC_ERROR:
                    throw new BramelinDrvException(4008, Resources.StrErrorCrcResponse);
                default:
                    throw new BramelinDrvException(4003, Resources.StrErrorUnknownResponseFromSerialPort);
            }

            // For payload replies, bytes 2 and 3 give the payload length, and exactly that many
            // more bytes are appended after the frame.
            if (isReadResult)
            {
                var size = BConvert.BytesToLong(output.GetRange(2, 2));
                if (_serialPort is BrameLinSerialNativePort)
                {
                    var byteData = new byte[size];
                    _serialPort.Read(byteData, 0, (int)size);
                    output.AddRange(byteData);
                }
                else
                {
                    for (int i = 0; i < size; i++)
                    {
                        int val = _serialPort.ReadByte();
                        output.Add((byte)val);
                    }
                }
                
            }
        }
        catch (System.TimeoutException)
        {
            // A timeout during any read, of frame or payload, becomes driver error 4027, so
            // callers only see BramelinDrvException.
            throw new BramelinDrvException(4027, Resources.StrErrorSerialPortTimeout);
        }

        return output;
    }

    /// <summary>
    /// Encodes the command text as the raw request with nothing appended, so any parameters must
    /// already be part of the string.
    /// </summary>
    public List<byte> SendText(string command, Encoding encoding)
    {
        var output = new List<byte>();

        output.AddRange(encoding.GetBytes(command));
        return Send(output);
    }

    public List<byte> SendCommand(string command)
    {
        return SendText(command, Encoding.UTF8);
    }

    /// <summary>
    /// Creates the port object and opens it. A leading asterisk selects the native port and is
    /// removed from the name, so "*COM3" opens COM3 natively while "COM3" uses the regular port. If
    /// nothing remains after removing the asterisk, the port keeps its own default name.
    /// </summary>
    public void Open()
    {
        _timing = true;
        IBrameLinPort port;
        var name = _portName;
        if (_portName.StartsWith("*"))
        {
            port = new BrameLinSerialNativePort();
            name = name.Substring(1);
        }
        else
        {
            port = new BrameLinSerialPort();
        }
        if (!string.IsNullOrEmpty(name))
        {
            port.PortName = name;
        }

        // Reopen replaces this 200 ms value with 500 ms before the port is opened.
        port.ReadTimeout = 200;

        _serialPort = port;
        Reopen();
    }

    /// <summary>
    /// Closes the port if it is open, then applies fixed settings before opening: 115200 baud, 8
    /// data bits, no parity, one stop bit and no write timeout. Any failure other than a driver
    /// exception is wrapped as error 4000 with the port name and the original message.
    /// </summary>
    private void Reopen()
    {
        if (IsPortOpen())
        {
            ClosePort();
        }

        try
        {
            _serialPort.BaudRate = 115200;

            _serialPort.StopBits = StopBits.One;
            _serialPort.Parity = Parity.None;
            _serialPort.DataBits = 8;

            _serialPort.ReadTimeout = 500;
            _shortReadTimeOut = 500;
            _longReadTimeOut = 5000;
            _serialPort.WriteTimeout = -1;

            _serialPort.Open();

        }
        catch (BramelinDrvException ex)
        {
            throw ex;
        }
        catch (Exception ex)
        {
            throw new BramelinDrvException(4000, string.Format(Resources.StrErrorOpenSerialPort, _serialPort.PortName, ex.Message));
        }
    }

    private void ClosePort()
    {
        if (IsPortOpen())
        {
            _serialPort.Close();
        }
    }

    /// <summary>
    /// Unlike ClosePort, this also clears the _timing flag that Open sets.
    /// </summary>
    public void Close()
    {
        _timing = false;
        if (IsPortOpen())
        {
            _serialPort.Close();
        }
    }

    /// <summary>
    /// The serial number is the number in bytes 4 to 7 of the 8-byte reply, returned as decimal
    /// text. A reply of any other length raises error 4011.
    /// </summary>
    public string ReadSerial()
    {
        var ret = SendCommand(constants.SERIAL_PORT_COMMAND_GET_BRAMELIN_NUMBER);
        if (ret.Count == 8)
        {
            return BConvert.BytesToLong(ret.GetRange(4, 4)).ToString();
        }
        else
        {
            throw new BramelinDrvException(4011, Resources.StrErrorReadSerNumber);
        }
    }

    /// <summary>
    /// The version is the number in bytes 2 and 3, with a dot inserted after its first digit, so
    /// 123 becomes "1.23".
    /// </summary>
    public string ReadVersion()
    {
        var ret = SendCommand(constants.SERIAL_PORT_COMMAND_GET_BRAMELIN_VERSION);
        if (ret.Count == 8)
        {
            var version = BConvert.BytesToLong(ret.GetRange(2, 2)).ToString();
            return version.Substring(0, 1) + '.' + version.Substring(1);
        }
        else
        {
            throw new BramelinDrvException(4011, Resources.StrErrorReadVersion);
        }
    }

    /// <summary>
    /// Returns the number in bytes 4 to 7 of the 8-byte reply. A reply of any other length raises
    /// error 4011.
    /// </summary>
    public long ReadCounter()
    {
        var ret = SendCommand(constants.SERIAL_PORT_COMMAND_GET_BRAMELIN_VERSION);
        if (ret.Count == 8)
        {
            return BConvert.BytesToLong(ret.GetRange(4, 4));
        }
        else
        {
            throw new BramelinDrvException(4011, Resources.StrErrorReadDeviceConfig);
        }
    }

    /// <summary>
    /// Requests one block by sending the ASCII command followed by the index as 4 bytes. The
    /// reply's bytes 4 to 7 form the block header, which is flagged by whether the status was the
    /// OK_DUMP code.
    /// </summary>
    public ChduBlockData ReadBlock(long index)
    {
        var request = new List<byte>();
        request.AddRange(System.Text.Encoding.ASCII.GetBytes(constants.SERIAL_PORT_COMMAND_READ_CHDU_BLOCK));

        request.AddRange(BConvert.LongToBytes(index, 4));
        
        var response = Send(request); // response = status + requested block data

        var header = new ChduBlockIndex(response.GetRange(4, 4).ToArray(), BConvert.BytesToString(response.GetRange(0, 2)) == constants.SERIAL_PORT_RESPONSE_CODE_OK_DUMP);

        // Removing the 8-byte frame leaves only the bytes after it, which become the block's data.
        if (response.Count > 0)
            response.RemoveRange(0, 8);

        return new ChduBlockData(index, header, response.ToArray());

    }
}
