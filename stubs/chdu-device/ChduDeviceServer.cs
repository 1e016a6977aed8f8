// Part of the stand-in CHDU device (see Program.cs): serves the CHDU device protocol of an image file over
// TCP (127.0.0.1 only) and over a pseudo-terminal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using BramelinDrv.CHDU;

namespace ChduDevice
{
    public sealed class ChduDeviceServer : IDisposable
    {
        private readonly BrameLinFilePort device;
        private readonly object sync = new object();
        private TcpListener listener;
        private int ptyMaster = -1;
        private string ptyLink;
        private volatile bool stopped;

        public ChduDeviceServer(string imageFile, long? serialNumber)
        {
            device = serialNumber.HasValue ? new BrameLinFilePort(serialNumber.Value) : new BrameLinFilePort();
            device.PortName = imageFile;
            device.Open();
        }

        /// <summary>
        /// One request to the device, its whole reply
        /// </summary>
        public byte[] Handle(byte[] request)
        {
            lock (sync)
            {
                device.DiscardOutBuffer();
                device.Write(request, 0, request.Length);
                byte[] reply = new byte[device.BytesToRead];
                device.Read(reply, 0, reply.Length);
                return reply;
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1:port (0 = any free port); returns the port
        /// </summary>
        public int StartTcp(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            StartThread(AcceptLoop);
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                StartThread(() => ServeTcp(client));
            }
        }

        /// <summary>
        /// Request = its length as ASCII digits (three; four for 1000 bytes and more) and the request bytes
        /// </summary>
        private void ServeTcp(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    while (!stopped)
                    {
                        byte[] digits = ReadExact(stream, 3);
                        if (digits == null)
                        {
                            return;
                        }
                        int length = int.Parse(Encoding.ASCII.GetString(digits));
                        byte[] request = ReadExact(stream, length);
                        if (request == null)
                        {
                            return;
                        }
                        byte[] reply = Handle(request);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                }
                catch (FormatException)
                {
                }
            }
        }

        private static byte[] ReadExact(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                {
                    return null;
                }
                done += n;
            }
            return buffer;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)]
        private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string link);

        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;

        /// <summary>
        /// Opens a pseudo-terminal for serial clients; link (if given) becomes a symbolic link to it.
        /// Returns the name of its serial side (/dev/pts/N).
        /// </summary>
        public string StartPty(string link)
        {
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                throw new IOException("Cannot open a pseudo-terminal.");
            }
            ptyMaster = master;
            string name = Marshal.PtrToStringAnsi(ptsname(master));
            if (!string.IsNullOrEmpty(link))
            {
                File.Delete(link);
                symlink(name, link);
                ptyLink = link;
            }
            StartThread(ServePty);
            return name;
        }

        /// <summary>
        /// Reads the byte stream of the serial side; a request ends where its command says
        /// </summary>
        private void ServePty()
        {
            byte[] buffer = new byte[1024];
            List<byte> request = new List<byte>();
            while (!stopped)
            {
                long n = (long)read(ptyMaster, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    // No program has the serial side open (EIO): wait for one.
                    request.Clear();
                    Thread.Sleep(20);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    request.Add(buffer[i]);
                    int length = BrameLinFilePort.GetRequestLength(request);
                    if (length != 0 && (length < 0 || request.Count >= length))
                    {
                        byte[] reply = Handle(request.ToArray());
                        write(ptyMaster, reply, (IntPtr)reply.Length);
                        request.Clear();
                    }
                }
            }
        }

        private static void StartThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            stopped = true;
            if (listener != null)
            {
                listener.Stop();
            }
            if (ptyMaster >= 0)
            {
                close(ptyMaster);
                ptyMaster = -1;
            }
            if (ptyLink != null)
            {
                File.Delete(ptyLink);
            }
            lock (sync)
            {
                device.Close();
            }
        }
    }
}
