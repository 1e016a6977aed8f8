/*
 * Finds IPv4 hosts that answer an alive query with a non-empty DKP value and turns each one into a
 * RecordInfo. Candidate addresses come from a dotted prefix, from this machine's IPv4 addresses
 * found through DNS, or from a JSON list in a DiscoveryQuery, and every source is probed with
 * QueryAliveStatus. All methods are iterators, so no address is probed and no prefix error is
 * thrown until the caller starts enumerating.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using brameLin.FindRest;

internal sealed partial class HostDiscovery
{
    public IEnumerable<IPAddress> EnumerateHostAddresses(string prefix)
    {
        // RemoveEmptyEntries drops repeated or trailing dots, so "10..1." counts as two parts.
        string[] parts = prefix.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 1 || parts.Length > 4)
        {
            throw new Exception(StringTable.Get(-1236696129));
        }
        byte[] current = new byte[4];
        byte[] last = new byte[] { 255, 255, 255, 255 };
        for (int i = 0; i < parts.Length; i++)
        {
            int value;
            // Each octet must parse as an integer within 0–255, so text like "300" or "x" throws
            // the same error as a bad part count.
            if (!int.TryParse(parts[i], out value) || value < 0 || value > 255)
            {
                throw new Exception(StringTable.Get(-1236696129));
            }
            current[i] = (byte)value;
            last[i] = (byte)value;
        }
        // A full four-part prefix names a single address, which is yielded alone.
        if (parts.Length == 4)
        {
            yield return new IPAddress(current);
            yield break;
        }
        // The upper bound itself is never yielded.
        while (current[0] != last[0] || current[1] != last[1] || current[2] != last[2] || current[3] != last[3])
        {
            yield return new IPAddress(current);
            // Increments the last octet and carries into the next one only when it wraps to 0. The
            // short-circuit && stops carrying at the first octet that did not wrap, and a wrap of
            // all four octets ends the sequence.
            if (++current[3] == 0 && ++current[2] == 0 && ++current[1] == 0 && ++current[0] == 0)
            {
                yield break;
            }
        }
    }

    public IEnumerable<RecordInfo> EnumerateNodesByIndex(int timeout)
    {
        foreach (IPAddress address in EnumerateAddresses())
        {
            foreach (RecordInfo node in EnumerateNodesInRange(address, NetworkUtil.GetRangeEnd(address), timeout))
            {
                yield return node;
            }
        }
    }

    public IEnumerable<RecordInfo> EnumerateNodesInRange(IPAddress first, IPAddress last, int timeout)
    {
        foreach (IPAddress address in NetworkUtil.EnumerateRange(first, last))
        {
            BramelinIsAliveResponse response = QueryAliveStatus(address, timeout);
            // Hosts that give no response or an empty DKP are skipped without being reported.
            if (response == null || string.IsNullOrEmpty(response.DKP))
            {
                continue;
            }
            yield return new RecordInfo
            {
                Title = address.ToString(),
                Subtitle = response.DKP,
                Path = response.NazovEKasy,
                Notes = response.API
            };
        }
    }

    public IEnumerable<RecordInfo> EnumerateBramelinNodes(string prefix, int timeout)
    {
        foreach (IPAddress address in EnumerateHostAddresses(prefix))
        {
            foreach (RecordInfo node in EnumerateNodesInRange(address, NetworkUtil.GetRangeEnd(address), timeout))
            {
                yield return node;
            }
        }
    }

    public IEnumerable<RecordInfo> EnumerateNodesByQuery(DiscoveryQuery query)
    {
        int found = 0;
        foreach (IPAddress address in DeserializeJson(query.GetOptions().GetAddresses()))
        {
            // Cancellation is checked before each probe, so a stop request takes effect between
            // addresses, not during a pending QueryAliveStatus wait.
            query.GetOptions().GetCancellation().CheckCancelled();
            // The count shown is the number of responders found before this address, since found
            // is only incremented after a successful probe.
            query.GetProgress().Invoke(string.Format(StringTable.Get(-1236696528), address.ToString(), Environment.NewLine, found));
            BramelinIsAliveResponse response = QueryAliveStatus(address, query.GetOptions().GetTimeout());
            if (response == null || string.IsNullOrEmpty(response.DKP))
            {
                continue;
            }
            found++;
            yield return new RecordInfo
            {
                Title = address.ToString(),
                Subtitle = response.DKP,
                Path = response.NazovEKasy,
                Notes = response.API
            };
        }
    }

    public IEnumerable<IPAddress> EnumerateAddresses()
    {
        // When no network is available, nothing is yielded and DNS is not queried.
        if (!NetworkInterface.GetIsNetworkAvailable())
        {
            yield break;
        }
        IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress address in host.AddressList)
        {
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                yield return address;
            }
        }
    }

    public IEnumerable<IPAddress> EnumerateLocalAddresses()
    {
        foreach (IPAddress address in EnumerateAddresses())
        {
            foreach (IPAddress subnetAddress in NetworkUtil.EnumerateSubnet(address))
            {
                yield return subnetAddress;
            }
        }
    }
}
