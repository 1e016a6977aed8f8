public static partial class NetworkUtil
{
    public static System.Net.IPAddress OrWithInvertedMask(this System.Net.IPAddress address, System.Net.IPAddress mask)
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

    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> EnumerateHosts(this System.Net.IPAddress address)
    {
        // The mask is looked up when this is called, so an address not on a local interface throws
        // here and not during enumeration.
        return EnumerateAddresses(address, FindInterfaceMask(address));
    }

    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> EnumerateAddresses(this System.Net.IPAddress address, System.Net.IPAddress mask)
    {
        // Every host address of the network that address and mask give, without the network and
        // the broadcast address: 192.168.1.7/255.255.255.0 gives 192.168.1.1 .. 192.168.1.254.
        byte[] network = address.BitwiseAnd(mask).GetAddressBytes();
        byte[] broadcast = address.OrWithInvertedMask(mask).GetAddressBytes();
        uint first = ((uint)network[0] << 24) | ((uint)network[1] << 16) | ((uint)network[2] << 8) | network[3];
        uint last = ((uint)broadcast[0] << 24) | ((uint)broadcast[1] << 16) | ((uint)broadcast[2] << 8) | broadcast[3];
        for (uint host = first + 1; host < last; host++)
        {
            yield return new System.Net.IPAddress(new byte[] { (byte)(host >> 24), (byte)(host >> 16), (byte)(host >> 8), (byte)host });
        }
    }

    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> GetAllAddress(this System.Net.IPAddress address)
    {
        return EnumerateHosts(address);
    }

    public static System.Collections.Generic.IEnumerable<System.Net.IPAddress> GetAllAddress(this System.Net.IPAddress address, System.Net.IPAddress mask)
    {
        return EnumerateAddresses(address, mask);
    }

    public static System.Net.IPAddress GetSubnetMask(this System.Net.IPAddress address)
    {
        return FindInterfaceMask(address);
    }

    public static System.Net.IPAddress FindInterfaceMask(this System.Net.IPAddress address)
    {
        // Searches every local interface for an IPv4 unicast address equal to address and returns
        // the mask of the first match. With no match it throws ArgumentException.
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
