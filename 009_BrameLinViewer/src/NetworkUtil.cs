public static partial class NetworkUtil
{
    public static System.Net.IPAddress OrWithInvertedMask(this System.Net.IPAddress address, System.Net.IPAddress mask)
    {
        byte[] addressBytes = address.GetAddressBytes();
        byte[] maskBytes = mask.GetAddressBytes();
        // Address and mask must be the same family; IPv4 (4 bytes) mixed with IPv6 (16 bytes)
        // throws.
        if (addressBytes.Length != maskBytes.Length)
        {
            throw new System.ArgumentException(StringTable.Lookup(-1236696483));
        }
        byte[] resultBytes = new byte[addressBytes.Length];
        for (int i = 0; i < resultBytes.Length; i++)
        {
            resultBytes[i] = (byte)(addressBytes[i] | (maskBytes[i] ^ 255));
        }
        return new System.Net.IPAddress(resultBytes);
    }

    public static System.Net.IPAddress BitwiseAnd(this System.Net.IPAddress address, System.Net.IPAddress mask)
    {
        byte[] addressBytes = address.GetAddressBytes();
        byte[] maskBytes = mask.GetAddressBytes();
        if (addressBytes.Length != maskBytes.Length)
        {
            throw new System.ArgumentException(StringTable.Lookup(-1236696483));
        }
        byte[] resultBytes = new byte[addressBytes.Length];
        for (int i = 0; i < resultBytes.Length; i++)
        {
            resultBytes[i] = (byte)(addressBytes[i] & maskBytes[i]);
        }
        return new System.Net.IPAddress(resultBytes);
    }

    /// <summary>
    /// `address` must be one of this machine's own IPv4 addresses, or FindInterfaceMask throws.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> EnumerateHosts(this System.Net.IPAddress address)
    {
        return EnumerateAddresses(address, FindInterfaceMask(address));
    }

    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> EnumerateAddresses(this System.Net.IPAddress address, System.Net.IPAddress mask)
    {
        IpRangeEnumerator enumerator = new IpRangeEnumerator(-2)
        {
            Address = address,
            Mask = mask
        };
        return enumerator;
    }

    /// <summary>
    /// Matches against the IPv4 unicast addresses of every local interface and returns the mask of
    /// the first exact match.
    /// </summary>
    public static System.Net.IPAddress FindInterfaceMask(this System.Net.IPAddress address)
    {
        foreach (System.Net.NetworkInformation.NetworkInterface networkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
        {
            foreach (System.Net.NetworkInformation.UnicastIPAddressInformation unicastIPAddressInformation in networkInterface.GetIPProperties().UnicastAddresses)
            {
                if (unicastIPAddressInformation.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && address.Equals(unicastIPAddressInformation.Address))
                {
                    return unicastIPAddressInformation.IPv4Mask;
                }
            }
        }
        throw new System.ArgumentException(string.Format(StringTable.Lookup(-1236696477), address));
    }

    public static bool IsInSameSubnet(this System.Net.IPAddress address, System.Net.IPAddress other, System.Net.IPAddress mask)
    {
        System.Net.IPAddress otherNetwork = other.BitwiseAnd(mask);
        System.Net.IPAddress network = address.BitwiseAnd(mask);
        return otherNetwork.Equals(network);
    }
}
