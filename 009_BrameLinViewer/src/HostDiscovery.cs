/*
 * Discovers hosts that answer a "BrameLinIsAlive" check, in two ways: UDP broadcasts on port
 * 50258, or HTTPS GETs to that path on addresses from DNS. Both paths turn each reply's text into
 * a typed record through DeserializeJson, which yields null on any failure, so bad replies are
 * skipped. The enumerating methods are lazy iterators, so sockets, DNS lookups and requests happen
 * only as the caller pulls results. EnumerateNodesByQuery fans out over every up interface address
 * into EnumerateNodesInRange, and FindAliveHost runs QueryAliveStatus over the resolved addresses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using brameLin.FindRest;

internal sealed class HostDiscovery
{
    /// <summary>
    /// Resolves this machine's own host name, so every address family DNS returns is included;
    /// callers filter as needed.
    /// </summary>
    private IEnumerable<IPAddress> EnumerateAddresses()
    {
        IPAddress[] hostAddresses = Dns.GetHostAddresses(Dns.GetHostName());
        return hostAddresses;
    }

    /// <summary>
    /// A null or empty list falls back to local IPv4 addresses; otherwise the comma list is
    /// resolved.
    /// </summary>
    private IEnumerable<IPAddress> ResolveAddresses(string hosts)
    {
        if (!string.IsNullOrEmpty(hosts))
        {
            return this.EnumerateHostAddresses(hosts);
        }

        return this.EnumerateLocalAddresses();
    }

    private IEnumerable<IPAddress> EnumerateHostAddresses(string hosts)
    {
        // Entries are not trimmed, so "a, b" passes " b" to DNS. A lookup that throws ends the
        // enumeration and reaches the caller.
        string[] array = hosts.Split(new char[]
        {
            ','
        });
        for (int i = 0; i < array.Length; i++)
        {
            string hostNameOrAddress = array[i];
            IPAddress[] hostAddresses = Dns.GetHostAddresses(hostNameOrAddress);
            for (int j = 0; j < hostAddresses.Length; j++)
            {
                IPAddress result = hostAddresses[j];
                yield return result;
            }
        }

        yield break;
    }

    private IEnumerable<IPAddress> EnumerateLocalAddresses()
    {
        // An empty host list is looked up in this machine's own IPv4 addresses.
        foreach (IPAddress address in this.EnumerateAddresses())
        {
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                yield return address;
            }
        }

        yield break;
    }

    /// <summary>
    /// Broadcasts the message as UTF-16 text and yields each reply that parses as a RecordInfo. The
    /// stopwatch restarts before each wait, so timeout is the allowed silence before the next
    /// datagram. With timeout 2000 and replies at 0.5 s and 1.2 s, the stream ends about 3.2 s in.
    /// The outer check ends the loop only when one wait plus drain exceeds 10 s. Time the caller
    /// spends between yields counts toward that stopwatch.
    /// </summary>
    public IEnumerable<RecordInfo> EnumerateBramelinNodes(string message, int timeout)
    {
        IPEndPoint broadcastRemote = null;
        using (UdpClient udpClient = new UdpClient())
        {
            udpClient.EnableBroadcast = true;
            // Address reuse lets this socket bind port 50258 while another socket on the machine
            // also holds it.
            udpClient.ExclusiveAddressUse = false;
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, 50258));
            // Non-blocking mode is why Available is polled before Receive rather than blocking in
            // Receive.
            udpClient.Client.Blocking = false;
            byte[] bytes = Encoding.Unicode.GetBytes(message);
            udpClient.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Broadcast, 50258));
            Stopwatch stopwatch = Stopwatch.StartNew();
            do
            {
                stopwatch.Restart();
                while (udpClient.Available <= 0)
                {
                    Thread.Sleep(25);
                    if (stopwatch.Elapsed.TotalMilliseconds >= (double)timeout)
                    {
                        // Leaving here still disposes the UdpClient, because the iterator exits
                        // the using block.
                        yield break;
                    }
                }

                do
                {
                    // Drains every datagram already queued before going back to waiting.
                    bytes = udpClient.Receive(ref broadcastRemote);
                    string text = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
                    RecordInfo aliveResponse = DeserializeJson<RecordInfo>(text);
                    if (aliveResponse != null)
                    {
                        yield return aliveResponse;
                    }
                }
                while (udpClient.Available > 0);
            }
            while (stopwatch.Elapsed.TotalSeconds <= 10.0);
        }

        yield break;
    }

    public IEnumerable<RecordInfo> EnumerateNodesByIndex(int index)
    {
        foreach (IPAddress ipaddress in this.EnumerateLocalAddresses())
        {
            RecordInfo record;
            try
            {
                // Probes each local IPv4 address over HTTPS with a 1 s timeout. The index argument
                // plays no part in this.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("https://" + ipaddress.ToString() + "/vl/BrameLinIsAlive");
                // Registers answer with self-signed certificates, so this request alone accepts any.
                httpWebRequest.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
                {
                    return true;
                };

                httpWebRequest.Timeout = 1000;
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.MediaType = "application/json";
                httpWebRequest.Method = "GET";
                HttpWebResponse httpWebResponse = null;
                try
                {
                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    string text = string.Empty;
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        text = streamReader.ReadToEnd();
                    }

                    httpWebResponse.Close();
                    record = DeserializeJson<RecordInfo>(text);
                }
                catch (Exception)
                {
                    // A timeout, an error status or an unreadable body skips this address without
                    // ending the enumeration.
                    continue;
                }
            }
            catch (Exception)
            {
                // The outer catch also covers failures while the request itself is built.
                continue;
            }

            if (record != null)
            {
                yield return record;
            }
        }

        yield break;
    }

    public IEnumerable<RecordInfo> EnumerateNodesInRange(IPAddress address, IPAddress mask, int timeout)
    {
        byte[] addressBytes = address.GetAddressBytes();
        byte[] maskBytes = mask.GetAddressBytes();
        byte[] networkBytes = new byte[]
        {
            (byte)(addressBytes[0] & maskBytes[0]),
            (byte)(addressBytes[1] & maskBytes[1]),
            (byte)(addressBytes[2] & maskBytes[2]),
            (byte)(addressBytes[3] & maskBytes[3])
        };
        using (UdpClient udpClient = new UdpClient())
        {
            udpClient.EnableBroadcast = true;
            udpClient.ExclusiveAddressUse = false;
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udpClient.Client.Blocking = false;
            byte[] array = Encoding.Unicode.GetBytes("Are You Alive?");
            foreach (IPAddress ipaddress in this.EnumerateAddresses())
            {
                byte[] localBytes = ipaddress.GetAddressBytes();
                if (ipaddress.AddressFamily == AddressFamily.InterNetwork && (localBytes[0] & maskBytes[0]) == networkBytes[0] && (localBytes[1] & maskBytes[1]) == networkBytes[1] && (localBytes[2] & maskBytes[2]) == networkBytes[2] && (localBytes[3] & maskBytes[3]) == networkBytes[3])
                {
                    udpClient.Client.Bind(new IPEndPoint(ipaddress, 50258));
                    break;
                }
            }

            udpClient.Send(array, array.Length, new IPEndPoint(IPAddress.Broadcast, 50258));
            Stopwatch stopwatch = Stopwatch.StartNew();
            IPEndPoint ipep = null;
            do
            {
                stopwatch.Restart();
                while (udpClient.Available <= 0)
                {
                    Thread.Sleep(25);
                    if (stopwatch.Elapsed.TotalMilliseconds >= (double)timeout)
                    {
                        yield break;
                    }
                }

                do
                {
                    // Datagrams that are not valid RecordInfo JSON are dropped through the null
                    // check. This includes a looped-back copy of the query, should one arrive.
                    array = udpClient.Receive(ref ipep);
                    string text = Encoding.Unicode.GetString(array, 0, array.Length);
                    RecordInfo record = DeserializeJson<RecordInfo>(text);
                    if (record != null)
                    {
                        yield return record;
                    }
                }
                while (udpClient.Available > 0);
            }
            while (stopwatch.Elapsed.TotalSeconds <= 10.0);
            // Only the 10 s exit reaches this; the using block disposes the client on every path.
            udpClient.Close();
        }

        yield break;
    }

    /// <summary>
    /// Runs the range scan for every unicast address of every interface that is up, one after
    /// another with a 5000 ms idle timeout each. Total time grows with the address count. Records
    /// seen from several interfaces are yielded again, not merged. The request argument is not
    /// read.
    /// </summary>
    internal IEnumerable<RecordInfo> EnumerateNodesByQuery(JobRequest request)
    {
        foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (networkInterface.OperationalStatus == OperationalStatus.Up)
            {
                IPInterfaceProperties iPProperties = networkInterface.GetIPProperties();
                foreach (UnicastIPAddressInformation unicastIPAddressInformation in iPProperties.UnicastAddresses)
                {
                    foreach (RecordInfo record in this.EnumerateNodesInRange(unicastIPAddressInformation.Address, unicastIPAddressInformation.IPv4Mask, 5000))
                    {
                        yield return record;
                    }
                }
            }
        }

        yield break;
    }

    /// <summary>
    /// Returns the first address whose reply carries a DKP equal to name, by case-sensitive string
    /// comparison. Otherwise it returns null. Because resolution is lazy, later hosts are not
    /// looked up once a match is found.
    /// </summary>
    public IPAddress FindAliveHost(string name, string hosts, int timeout)
    {
        foreach (IPAddress ipaddress in this.ResolveAddresses(hosts))
        {
            BramelinIsAliveResponse response = this.QueryAliveStatus(ipaddress, timeout);
            if (response != null && response.DKP == name)
            {
                return ipaddress;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns null on any exception, which includes timeouts and the WebException GetResponse
    /// raises for error statuses. It also returns null when the body does not parse.
    /// </summary>
    private BramelinIsAliveResponse QueryAliveStatus(IPAddress address, int timeout)
    {
        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("https://" + address.ToString() + "/vl/BrameLinIsAlive");
        // Registers answer with self-signed certificates, so this request alone accepts any.
        httpWebRequest.ServerCertificateValidationCallback = delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return true;
        };

        httpWebRequest.Timeout = timeout;
        httpWebRequest.ContentType = "application/json";
        httpWebRequest.Accept = "application/json";
        httpWebRequest.MediaType = "application/json";
        httpWebRequest.Method = "GET";
        try
        {
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            string text;
            using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                text = streamReader.ReadToEnd();
            }

            httpWebResponse.Close();
            BramelinIsAliveResponse response = DeserializeJson<BramelinIsAliveResponse>(text);
            if (response != null)
            {
                return response;
            }
        }
        catch (Exception)
        {
        }

        return null;
    }

    /// <summary>
    /// Re-encodes the string as UTF-16 bytes, which the JSON reader detects. Empty or malformed
    /// text, and a root that is not a T, all give null instead of throwing.
    /// </summary>
    public static T DeserializeJson<T>(string json) where T : class
    {
        T result;
        try
        {
            DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                result = (dataContractJsonSerializer.ReadObject(memoryStream) as T);
            }
        }
        catch (Exception)
        {
            result = default(T);
        }

        return result;
    }
}
