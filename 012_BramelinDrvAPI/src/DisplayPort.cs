/*
 * Sends a hex-encoded byte payload over TCP to a host and port taken from a 'host:port' string.
 * SetDefaultPortUrl parses and stores a shared default, and SendData decodes data_hex into bytes,
 * uses the request's URI instead of the default when one is given, and writes the bytes through a
 * new TcpClient on each call.
 */
using System;
using System.Net.Sockets;

namespace BramelinDrvAPI
{
    public class DisplayPort
    {

        /// <summary>
        /// Shared by all calls to SendData and set only through SetDefaultPortUrl.
        /// </summary>
        private static DisplayPort defaultPort;

        public enum DisplayPortType { Unknown, TcpIp, USB, Disk };
        DisplayPortType typ;

        readonly static char[] NonPorovateSeparators = new char[] { '\\', '/' };

        private string hostname = string.Empty;
        private int tcpip_port;

        public DisplayPort()
        {
        }
        private static DisplayPort Parse(string uri)
        {
            DisplayPort port = new DisplayPort();
            // Parses only when the string has no '/' or '\' after its first character; 'host:9100'
            // gives host 'host', port 9100 and type TcpIp, while a string without ':' becomes the
            // host with port 0.
            if (!string.IsNullOrEmpty(uri) && uri.IndexOfAny(NonPorovateSeparators) <= 0)
            {
                if (uri.IndexOf(':') > 0)
                {
                    string[] str = uri.Split(':');
                    port.hostname = str[0].Trim();
                    port.tcpip_port = Convert.ToInt32(str[1]);

                    port.typ = DisplayPortType.TcpIp;
                }
                else
                {
                    port.hostname = uri;
                }
            }
            return port;
        }

        public static void SetDefaultPortUrl(string uri)
        {
            defaultPort = Parse(uri);
        }

        private static int HexCifra(char c)
        {
            int kod = (int)c;
            // Expects uppercase digits: '7' (code 55) gives 7 and 'C' (code 67) gives 12.
            return kod - (kod < 58 ? 48 : 55);
        }

        private static byte[] HexNaBajty(string s)
        {
            if (s.Length % 2 == 1)
                throw new Exception("neparny pocet cifer v hexadecimalnom stringu");
            byte[] bajty = new byte[s.Length >> 1];

            for (int i = 0; i < s.Length >> 1; ++i)
            {
                // Each byte takes two characters, high nibble first: "1F" gives 1*16 + 15 = 31.
                bajty[i] = (byte)((HexCifra(s[i << 1]) << 4) + (HexCifra(s[(i << 1) + 1])));
            }
            return bajty;
        }

        public static void SendData(DisplayPortPrintParams printParams)
        {
            if (string.IsNullOrEmpty(printParams.data_hex))
            {
                throw new Exception("nebol poslany string udajov [data_hex]");
            }

            byte[] data = null;
            try
            {
                // Uppercased first so lowercase hex decodes too; the odd-length exception is
                // rethrown as a generic one.
                data = HexNaBajty(printParams.data_hex.ToUpper());
            }
            catch (Exception)
            {
                throw new Exception("neober strinng udajov [data_hex] je neplatny");
            }

            DisplayPort port = defaultPort ;
            try
            {
                if (!string.IsNullOrEmpty(printParams.URI))
                {
                    port = Parse(printParams.URI);
                }
            }
            catch (Exception)
            {
                throw new Exception("neplatna adresa Uri: " + printParams.URI);
            }

            Posli(port.hostname, port.tcpip_port, data);
        }

        private static void Posli(string host, int port, byte[] data)
        {
            // The constructor connects; the stream is closed after one write and the client is
            // disposed at the end of the using block.
            using (TcpClient client = new TcpClient(host, port))
            {
                if (client.Connected)
                {
                    NetworkStream stream = client.GetStream();
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
            }
        }
    }
}
