/*
 * Adapts System.IO.Ports.SerialPort to IBrameLinPort: every member forwards to one SerialPort
 * created in the constructor, and IsHardwarePort returns true, unlike the file port. The derived
 * port overrides only Read, working on the same protected port field.
 */
using System.IO.Ports;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Seriovy port CHDU (System.IO.Ports.SerialPort)
    /// </summary>
    public class BrameLinSerialPort : IBrameLinPort
    {
        /// <summary>
        /// Shared with the derived class, whose Read loops on this same instance.
        /// </summary>
        protected readonly SerialPort port;

        public BrameLinSerialPort()
        {
            port = new SerialPort();
        }

        public string PortName { get { return port.PortName; } set { port.PortName = value; } }
        public int BaudRate { get { return port.BaudRate; } set { port.BaudRate = value; } }
        public StopBits StopBits { get { return port.StopBits; } set { port.StopBits = value; } }
        public Parity Parity { get { return port.Parity; } set { port.Parity = value; } }
        public int DataBits { get { return port.DataBits; } set { port.DataBits = value; } }
        public bool RtsEnable { get { return port.RtsEnable; } set { port.RtsEnable = value; } }
        public int ReadTimeout { get { return port.ReadTimeout; } set { port.ReadTimeout = value; } }
        public int WriteTimeout { get { return port.WriteTimeout; } set { port.WriteTimeout = value; } }
        public bool CDHolding { get { return port.CDHolding; } }
        public bool CtsHolding { get { return port.CtsHolding; } }
        public bool DsrHolding { get { return port.DsrHolding; } }
        public bool IsOpen { get { return port.IsOpen; } }
        public bool IsOpenPort { get { return port.IsOpen; } }
        public bool IsHardwarePort { get { return true; } }

        public void Open()
        {
            port.Open();
        }

        public void Close()
        {
            port.Close();
        }

        /// <summary>
        /// SerialPort.Read may return fewer bytes than count, as soon as some are available.
        /// </summary>
        public virtual int Read(byte[] buffer, int offset, int count)
        {
            return port.Read(buffer, offset, count);
        }

        public int ReadByte()
        {
            return port.ReadByte();
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            port.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            port.Write(text);
        }

        public void DiscardInBuffer()
        {
            port.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            port.DiscardOutBuffer();
        }
    }

    /// <summary>
    /// Seriovy port CHDU, ktory cita cele bloky: Read vrati az po nacitani vsetkych pozadovanych bajtov
    /// (alebo po vyprsani casu citania).
    /// </summary>
    public class BrameLinSerialNativePort : BrameLinSerialPort
    {
        public override int Read(byte[] buffer, int offset, int count)
        {
            int done = 0;
            // Repeats until count bytes have arrived; the loop is left early only when
            // SerialPort.Read throws, for example TimeoutException after ReadTimeout, and then no
            // count is returned.
            while (done < count)
            {
                done += port.Read(buffer, offset + done, count - done);
            }
            return done;
        }
    }
}
