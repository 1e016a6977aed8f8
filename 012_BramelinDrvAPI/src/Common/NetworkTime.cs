/*
 * Asks one SNTP server for the time over UDP and converts the server's transmit timestamp to local
 * time. The packet is 48 bytes long, with one-second send and receive timeouts. Every failure,
 * including a short reply, yields DateTime.MinValue. Callers must therefore test for that value,
 * since no exception escapes.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;

namespace BramelinDrvAPI.Common
{
    /// <summary>
    /// Čas zo servera času (SNTP, port 123). Server sa berie z nastavenia "NtpServer" (appSettings),
    /// inak z tohto počítača. Ak server neodpovie, vráti DateTime.MinValue.
    /// </summary>
    public static class NetworkTime
    {
        public static DateTime GetNetworkTime()
        {
            string server = null;
            try
            {
                // Errors while reading the configuration are swallowed. A broken config file thus
                // falls back to the local address, just like a missing setting.
                server = ConfigurationManager.AppSettings["NtpServer"];
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(server))
            {
                server = "127.0.0.1";
            }

            try
            {
                byte[] ntpData = new byte[48];
                // LI = 0, verzia 3, režim 3 (klient)
                ntpData[0] = 0x1B;

                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = 1000;
                    client.Client.SendTimeout = 1000;
                    // Connect on a UDP client only fixes the default peer and sends nothing. A
                    // silent server surfaces as a SocketException from Receive after one second,
                    // which the outer catch turns into MinValue.
                    client.Connect(server, 123);
                    client.Send(ntpData, ntpData.Length);
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    ntpData = client.Receive(ref remote);
                }

                // Guards the reads of bytes 40 to 47 below against a reply too short to hold the
                // timestamp.
                if (ntpData.Length < 48)
                {
                    return DateTime.MinValue;
                }

                // Transmit Timestamp začína na bajte 40: sekundy a zlomok sekundy od 1.1.1900.
                ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | ntpData[43];
                ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | ntpData[47];
                // The fraction counts units of 1/2^32 second. For example, 0x80000000 gives
                // 2147483648 × 1000 / 4294967296 = 500 ms. Both products fit in a ulong because
                // each part has at most 32 bits.
                ulong milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

                // The epoch is taken as UTC, so ToLocalTime applies this machine's time zone
                // offset.
                DateTime networkDateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)milliseconds);
                return networkDateTime.ToLocalTime();
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }
    }
}
