/*
 * Discovers devices on IPv4 networks by POSTing to an is_alive REST endpoint on port 8080 at each
 * candidate address and keeping those whose JSON reply carries a non-empty DKP. Candidate
 * addresses come either from the machine's own IPv4 interfaces, expanded through the GetSubnetMask
 * and GetAllAddress extensions, or from a dotted subnet prefix given by the caller. The methods
 * that return sequences are lazy, so no address is generated, validated or probed until the caller
 * enumerates. Probes then run one after another, each waiting up to the timeout.
 * GetIsAliveResponse and GetObjectFromJson turn every failure into null, so hosts that do not
 * answer are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Runtime.Serialization.Json;

namespace brameLin.FindRest
{
    internal class BramelinRestFinder
    {
        /// <summary>
        /// Yields the host's IPv4 addresses from a DNS lookup of its own name, skipping IPv6 ones;
        /// when no network is available it yields nothing.
        /// </summary>
        private IEnumerable<IPAddress> GetLocalIPAddress()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily != AddressFamily.InterNetwork)
                        continue;

                    yield return ip;
                }
            }
            yield break;
        }

        /// <summary>
        /// A null or empty subnet selects the networks of the local interfaces; anything else is
        /// parsed as a dotted prefix.
        /// </summary>
        private IEnumerable<IPAddress> GetIPAddress(string subnet)
        {
            if (string.IsNullOrEmpty(subnet))
                return GetNetworkIPAddress();

            return GetSubnetIPAddress(subnet);
        }

        /// <summary>
        /// Accepts one to four dotted octets, with empty parts dropped so "10..5" reads as "10.5";
        /// more parts, non-numeric or out-of-range parts throw, but only once enumeration starts,
        /// since this is an iterator. Given octets fill both the start address and the upper bound;
        /// the remaining bytes start at 0 in the address and 255 in the bound.
        /// </summary>
        private IEnumerable<IPAddress> GetSubnetIPAddress(string subnet)
        {
            string[] sub = subnet.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (sub.Length < 1 || sub.Length > 4)
                throw new Exception("Nesprávne zadaná podsieť.");

            byte[] networkAddress = new byte[4];
            byte[] networkMask = new byte[] { 255, 255, 255, 255 };
            for (int i = 0; i < sub.Length; i++)
            {
                int ip;
                if (int.TryParse(sub[i], out ip))
                {
                    if (ip < 0 || ip > 255)
                        throw new Exception("Nesprávne zadaná podsieť.");

                    networkAddress[i] = (byte)ip;
                    networkMask[i] = (byte)ip;
                }
                else
                    throw new Exception("Nesprávne zadaná podsieť.");
            }

            // A full four-part address names a single host, so exactly that address is returned.
            if (sub.Length == 4)
            {
                yield return new IPAddress(networkAddress);
                yield break;
            }

            while (networkAddress[0] != networkMask[0] || networkAddress[1] != networkMask[1] || networkAddress[2] != networkMask[2] || networkAddress[3] != networkMask[3])
            {
                yield return new IPAddress(networkAddress);

                // Increments the address as a big-endian 32-bit number, carrying into the next
                // byte whenever a byte wraps to 0; a wrap of the first byte ends the walk.
                networkAddress[3]++;
                if (networkAddress[3] == 0)
                {
                    networkAddress[2]++;
                    if (networkAddress[2] == 0)
                    {
                        networkAddress[1]++;
                        if (networkAddress[1] == 0)
                        {
                            networkAddress[0]++;
                            if (networkAddress[0] == 0)
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expands each local IPv4 address through GetAllAddress and flattens the results into one
        /// sequence.
        /// </summary>
        private IEnumerable<IPAddress> GetNetworkIPAddress()
        {
            IEnumerable<IPAddress> localIPs = GetLocalIPAddress();
            foreach (IPAddress localIP in localIPs)
            {
                IEnumerable<IPAddress> rets = localIP.GetAllAddress();

                foreach (IPAddress ip in rets)
                {
                    yield return ip;
                }
            }
        }

        /// <summary>
        /// Each address from the prefix is paired with its own GetSubnetMask and passed to Find,
        /// whose items are passed through unchanged.
        /// </summary>
        public IEnumerable<BramelinRestItem> FindInSubnet(string subnet, int timeout)
        {
            IEnumerable<IPAddress> subnetIPs = GetSubnetIPAddress(subnet);

            foreach (IPAddress ip in subnetIPs)
            {
                IPAddress networkIP = ip.GetSubnetMask();

                IEnumerable<BramelinRestItem> llp = Find(ip, networkIP, timeout);
                foreach (var item in llp)
                {
                     yield return item;
                }
            }
        }
        /// <summary>
        /// Works like FindInSubnet but starts from the local IPv4 addresses, probing each one's
        /// range in turn.
        /// </summary>
        public IEnumerable<BramelinRestItem> Find(int timeout)
        {
            IEnumerable<IPAddress> localIPs = GetLocalIPAddress();
            foreach (IPAddress localIP in localIPs)
            {
                IPAddress networkIP = localIP.GetSubnetMask();

                IEnumerable<BramelinRestItem> llp = Find(localIP, networkIP, timeout);
                foreach (var item in llp)
                {
                     yield return item;
                }
            }
        }

        /// <summary>
        /// Probes each address that GetAllAddress gives for ip and mask; only replies with a
        /// non-empty DKP become items, and IP holds the probed address as text.
        /// </summary>
        public IEnumerable<BramelinRestItem> Find(IPAddress ip, IPAddress mask, int timeout)
        {
            IEnumerable<IPAddress> rets = ip.GetAllAddress(mask);

            foreach (var act in rets)
            {
                BramelinIsAliveResponse res = GetIsAliveResponse(act, timeout);
                if (res != null && !string.IsNullOrEmpty(res.DKP))
                {
                    yield return new BramelinRestItem()
                    {
                        IP = act.ToString(),
                        DKP = res.DKP,
                        NazovEKasy = res.NazovEKasy,
                        API = res.API
                    };
                }
            }

        }

        /// <summary>
        /// Works like Find but is driven by the task parameters: the cancellation token is checked
        /// before each probe, and the callback reports the address about to be probed plus the
        /// number of devices found so far.
        /// </summary>
        internal IEnumerable<BramelinRestItem> FindAsync(AsyncTaskParam asyncParams)
        {

            IEnumerable<IPAddress> aas = GetIPAddress(asyncParams.TaskParams.FindInSubnet);

            int aktualnyPocetAdries = 0;

            foreach (IPAddress act in aas)
            {
                asyncParams.TaskParams.CancelationToken.ThrowIfCancelationRequested();
                asyncParams.Callback("Dotazujem ip adresu: " + act.ToString() + " " + Environment.NewLine + "Počet spustených REST: " + aktualnyPocetAdries);

                BramelinIsAliveResponse res = GetIsAliveResponse(act, asyncParams.TaskParams.Timeout);
                if (res != null && !string.IsNullOrEmpty(res.DKP))
                {
                    // The count grows only for devices that answer, so the next callback shows it;
                    // after two hits, the third probe's message reads 2.
                    aktualnyPocetAdries++;
                    yield return new BramelinRestItem()
                    {
                        IP = act.ToString(),
                        DKP = res.DKP,
                        NazovEKasy = res.NazovEKasy,
                        API = res.API
                    };
                }
            }
        }

        /// <summary>
        /// Returns the first address whose reply DKP equals dkp by ordinal comparison, and stops
        /// probing there; it returns null when no address matches. Unlike the sequence methods,
        /// this runs at once.
        /// </summary>
        public IPAddress FindIPAddress(string dkp, string findInSubnet, int timeout)
        {
            IEnumerable<IPAddress> ips = GetIPAddress(findInSubnet);

            foreach (IPAddress ip in ips)
            {
                BramelinIsAliveResponse res = GetIsAliveResponse(ip, timeout);

                if (res != null && res.DKP == dkp)
                {
                    return ip;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends one POST with an empty body and parses the JSON reply. Any exception gives null: a
        /// timeout, a refused connection, an error status (GetResponse throws for these) or a body
        /// that cannot be read.
        /// </summary>
        private BramelinIsAliveResponse GetIsAliveResponse(IPAddress ip, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ip.ToString() + ":8080/taxisapi/v1/is_alive");

            // HttpWebRequest.Timeout is in milliseconds and bounds the wait for the response, so a
            // host that never answers costs up to this long.
            request.Timeout = timeout;

            request.ContentType = "application/json; charset=utf-8";
            request.Accept = "application/json";
            request.MediaType = "application/json";

            // The POST is sent with no request body. Its length 0 is stated, as .NET does by itself;
            // Mono sends no Content-Length then and the server answers 411 (Length Required).
            request.Method = "POST";
            request.ContentLength = 0;

            HttpWebResponse httpResponse = null;

            try
            {
                httpResponse = (HttpWebResponse)request.GetResponse();

                string result = string.Empty;
                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                httpResponse.Close();

                BramelinIsAliveResponse jsonResponse = GetObjectFromJson<BramelinIsAliveResponse>(result);
                if (jsonResponse != null)
                {
                    return jsonResponse;
                }

            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Deserializes json into T with DataContractJsonSerializer after encoding the string as
        /// UTF-16 bytes; any failure, a null string included, and any result that is not a T give
        /// null.
        /// </summary>
        public static T GetObjectFromJson<T>(string json) where T : class
        {
            try
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    return serializer.ReadObject(stream) as T;
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }

    /// <summary>
    /// Describes one discovered device: its address as text plus the DKP, NazovEKasy and API values
    /// copied from its is_alive reply.
    /// </summary>
    public class BramelinRestItem
    {
        public string IP { get; set; }
        public string DKP { get; set; }
        public string NazovEKasy { get; set; }
        public string API { get; set; }
    }
}
