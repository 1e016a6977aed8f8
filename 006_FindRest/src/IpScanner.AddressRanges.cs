/*
 * Produces the IPv4 addresses to scan and probes each one for an online cash register. A range
 * comes either from every up, non-loopback interface's own subnet or from a typed prefix of one to
 * four octets, and in both cases addresses are turned into 32-bit numbers and back so they can be
 * counted through. EnumerateHostsForTarget is lazy: each address is queried only when the caller
 * asks for the next result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using brameLin.FindRest;

/// <summary>
/// Druha cast triedy: rozsahy IP adries na prehladanie a samotne hladanie online pokladnic
/// </summary>
internal sealed partial class IpScanner
{
    /// <summary>
    /// Zoznam vsetkych adries vlastnych podsieti (IPv4 rozhrania okrem loopback), bez adresy siete a broadcastu
    /// </summary>
    private IEnumerable<IPAddress> GetRangeAllValues()
    {
        foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
        {
            if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                continue;

            foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
            {
                if (addr.Address.AddressFamily != AddressFamily.InterNetwork || addr.IPv4Mask == null)
                    continue;

                uint mask = ToUInt32(addr.IPv4Mask);
                uint network = ToUInt32(addr.Address) & mask;
                uint broadcast = network | ~mask;
                for (uint host = network + 1; host < broadcast; host++)
                    yield return ToAddress(host);
            }
        }
    }

    /// <summary>
    /// Zoznam adries so zadanou predponou 1 az 4 oktetov, napr. "192.168.1" = 192.168.1.0 - 192.168.1.255
    /// </summary>
    /// <exception cref="ScanException">predpona nie je 1 az 4 cisla 0 - 255 oddelene bodkou</exception>
    private IEnumerable<IPAddress> GetRangeByMaskValues(string _IpAddr)
    {
        string[] chunks = _IpAddr.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        if (chunks.Length < 1 || chunks.Length > 4)
            throw new ScanException();

        uint first = 0;
        foreach (string item in chunks)
        {
            byte number;
            if (!byte.TryParse(item, out number))
                throw new ScanException();
            first = (first << 8) | number;
        }

        int freeBits = 8 * (4 - chunks.Length);
        first <<= freeBits;
        uint last = first | (uint)((1UL << freeBits) - 1);
        return EnumerateAddresses(first, last);
    }

    private static IEnumerable<IPAddress> EnumerateAddresses(uint first, uint last)
    {
        for (ulong host = first; host <= last; host++)
            yield return ToAddress((uint)host);
    }

    /// <summary>
    /// Prehlada adresy zadane v parametroch ulohy a vrati pokladnice, ktore odpovedali; pred kazdou adresou
    /// kontroluje prerusenie a hlasi priebeh
    /// </summary>
    internal IEnumerable<HostEntry> EnumerateHostsForTarget(AsyncTaskParam target)
    {
        int found = 0;
        foreach (IPAddress ip in this.GetRange(target.TaskParams.FindInSubnet))
        {
            // Checked before every query, so a cancel stops the scan by an exception between
            // addresses, not in the middle of one.
            target.TaskParams.CancelationToken.ThrowIfCancelationRequested();
            if (target.Callback != null)
                target.Callback("Dotazujem IP adresu: " + ip.ToString() + Environment.NewLine + "Počet nájdených pokladníc: " + found);

            BramelinIsAliveResponse response = this.QueryOnlineCash(ip, target.TaskParams.Timeout);
            // A reply without a DKP is not counted as a cash register and is not yielded.
            if (response != null && !string.IsNullOrEmpty(response.DKP))
            {
                found++;
                yield return new HostEntry() { IP = ip.ToString(), DKP = response.DKP, Comment = response.NazovEKasy, APIVersion = response.API };
            }
        }
    }

    private static uint ToUInt32(IPAddress address)
    {
        // An IPv4 address has exactly four bytes, with the first octet put in the highest byte;
        // ToAddress splits the number back in the same order.
        byte[] b = address.GetAddressBytes();
        return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
    }

    private static IPAddress ToAddress(uint address)
    {
        return new IPAddress(new byte[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address });
    }
}
