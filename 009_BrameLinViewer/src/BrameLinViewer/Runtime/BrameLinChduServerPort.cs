/*
 * Carries a framed byte protocol over a TCP connection to a server, whose address is IpAddress and
 * whose TCP port number is parsed from PortName. Open connects and marks the port open. Each Write
 * first calls TryOpen, which reconnects if the connection has dropped, then sends the bytes behind
 * a three-digit ASCII length prefix. Read and ReadByte use the same client's stream, so only a
 * Write restores a lost connection before reading resumes. The three holding-line properties
 * always report true.
 */
namespace BrameLinViewer.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;
    using BramelinDrv.CHDU;

    public class BrameLinChduServerPort : IBrameLinPort, IDisposable
    {
        /// <summary>
        /// The single connection shared by Open, TryOpen, Close and the stream reads and writes;
        /// null before Open and after Close.
        /// </summary>
        private TcpClient _tcpClient;
        /// <summary>
        /// Set by Open and cleared by Close; TryOpen reconnects without changing it.
        /// </summary>
        private bool isOpen = false;

        public string IpAddress { get; set; }

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public StopBits StopBits { get; set; }

        public Parity Parity { get; set; }

        public int DataBits { get; set; }

        public bool RtsEnable { get; set; }

        public int ReadTimeout { get; set; }

        public int WriteTimeout { get; set; }

        public bool CDHolding => true;

        public bool CtsHolding => true;

        public bool DsrHolding => true;

        public bool IsOpen { get => this.isOpen; set => this.isOpen = value; }

        /// <summary>
        /// True only when a client exists, reports Connected, and has not been closed by the peer;
        /// any exception while checking counts as not alive.
        /// </summary>
        private bool IsConnectionAlive
        {
            get
            {
                bool connected = true;
                if (TcpClient == null)
                {
                    connected = false;
                }
                else
                {
                    try
                    {
                        if (!TcpClient.Connected)
                        {
                            connected = false;
                        }
                        // Detect if client disconnected
                        else if (TcpClient.Client.Poll(0, SelectMode.SelectRead))
                        {
                            byte[] buff = new byte[1];
                            // Poll reports readable both when data is waiting and when the peer
                            // has closed; a peek that returns 0 bytes tells the two apart without
                            // consuming data.
                            if (TcpClient.Client.Receive(buff, SocketFlags.Peek) == 0)
                            {
                                connected = false;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        connected = false;
                    }
                }

                return connected;
            }
        }

        public bool IsOpenPort => IsOpen;

        public bool IsHardwarePort => true;

        private TcpClient TcpClient { get => this._tcpClient; set => this._tcpClient = value; }

        /// <summary>
        /// Fetches the client's stream on every access; null when no client exists.
        /// </summary>
        protected NetworkStream Stream
        {
            get
            {
                if (TcpClient == null)
                {
                    return null;
                }

                return TcpClient.GetStream();
            }
        }

        /// <summary>
        /// Marks the port closed before closing the client, then drops the client so a later Open
        /// or TryOpen builds a new one; errors while closing are ignored.
        /// </summary>
        public void Close()
        {
            try
            {
                this.IsOpen = false;

                TcpClient?.Close();
                TcpClient = null;
            }
            catch (Exception e)
            {
            }
        }

        public void DiscardInBuffer()
        {

        }

        public void DiscardOutBuffer()
        {
        }

        /// <summary>
        /// Closes the client but leaves IsOpen unchanged; any exception, including the one raised
        /// when there is no client, is swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                TcpClient.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Always connects a fresh client; throws if PortName is not a number or the server cannot
        /// be reached, and IsOpen is set only after the connection succeeds.
        /// </summary>
        public void Open()
        {
            // A client left over from a closed state is closed before it is replaced.
            if (TcpClient != null && !this.IsOpen)
            {
                TcpClient?.Close();
                TcpClient = null;
            }
           
            TcpClient = new TcpClient();
            TcpClient.Connect(this.IpAddress, Convert.ToInt32(this.PortName));

            this.IsOpen = true;
        }

        /// <summary>
        /// Reconnects only when IsConnectionAlive is false, with Nagle's delay turned off so short
        /// frames go out at once; a SocketException is swallowed, so Write still goes ahead with
        /// whatever client exists.
        /// </summary>
        private void TryOpen()
        {
            try
            {
                if (!IsConnectionAlive)
                {
                    TcpClient?.Close();
                    TcpClient = new TcpClient();

                    TcpClient.NoDelay = true;
                    TcpClient.Connect(this.IpAddress, Convert.ToInt32(this.PortName));
                }
            }
            catch(SocketException ex)
            {
            }
        }

        /// <summary>
        /// Applies ReadTimeout to the socket before each read, so a change to the property takes
        /// effect on the next call; returns the count actually read, which may be less than count.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            TcpClient.ReceiveTimeout = ReadTimeout;
            return Stream.Read(buffer, offset, count);
        }

        /// <summary>
        /// Waits 10 ms before reading one byte, which is -1 at end of stream.
        /// </summary>
        public int ReadByte()
        {
            try
            {
                System.Threading.Thread.Sleep(10);
                return Stream.ReadByte();
            }
            catch (Exception ex)
            {
            }

            // If the first read threw, one more read is made outside the try, so a second failure
            // reaches the caller.
            return Stream.ReadByte();
        }

        /// <summary>
        /// Frames each send as a zero-padded three-digit ASCII length followed by the payload: a
        /// count of 5 gives the prefix "005" and then the five bytes starting at offset.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            TryOpen();

            var length = count;

            // A payload that starts with the ASCII letters R and D always gets the prefix "508",
            // whatever its real length; for example, a 2-byte "RD" sends "508RD".
            if (buffer != null && count >= 2)
            {
                if (buffer[offset] == 'R' && buffer[offset + 1] == 'D')
                {
                    length = 508;
                }
            }

            // PadLeft only widens, so a length of 1000 or more gives a four-digit prefix.
            var laz = length.ToString().PadLeft(3, '0');

            List<byte> finalBuffer = Encoding.ASCII.GetBytes(laz).ToList();
            finalBuffer.AddRange(buffer.Skip(offset).Take(count));
            
            // The prefix is followed by the count bytes taken from offset.
            Stream.Write(finalBuffer.ToArray(), 0, finalBuffer.Count);
        }

        public void Write(string text)
        {
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(text);
            this.Write(buffer, 0, buffer.Length);
        }
    }
}
