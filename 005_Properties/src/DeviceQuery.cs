/*
 * Queries WMI through System.Management for modem entries (Win32_POTSModem) and USB hub entries
 * (Win32_USBHub). Each returned object becomes a PortDescriptor built from its AttachedTO,
 * DeviceID and ProviderName values. Both methods run the query and dispose the searcher first,
 * then enumerate the result collection and dispose it, so the collection outlives its searcher.
 * They differ only in how properties are read: the modem query casts the values directly, while
 * the hub query goes through GetPropertyOrNull.
 */
using System.Collections.Generic;
using System.Management;

internal static class DeviceQuery {
    /// <summary>
    /// gets list of serial ports
    /// </summary>
    /// <returns>List of descriptors with ports configured</returns>
    public static List<PortDescriptor> QueryDevices() {
        List<PortDescriptor> devices = new List<PortDescriptor>();
        ManagementObjectCollection results;

        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_POTSModem")) {
            results = searcher.Get();
        }

        foreach (ManagementBaseObject queryObj in results) {
            // A direct cast: if the object lacks one of these properties, GetPropertyValue throws
            // ManagementException here and no list is returned.
            devices.Add(new PortDescriptor((string)queryObj.GetPropertyValue("AttachedTO"), (string)queryObj.GetPropertyValue("DeviceID"), (string)queryObj.GetPropertyValue("ProviderName")));
        }

        if (results != null) {
            results.Dispose();
        }

        return devices;
    }

    /// <summary>
    /// gets list of serial ports
    /// </summary>
    /// <returns>List of descriptors with ports configured</returns>
    public static List<PortDescriptor> QueryDriverDevices() {
        List<PortDescriptor> devices = new List<PortDescriptor>();
        ManagementObjectCollection results;

        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_USBHub")) {
            results = searcher.Get();
        }

        foreach (ManagementBaseObject queryObj in results) {
            devices.Add(new PortDescriptor(GetPropertyOrNull(queryObj, "AttachedTO"), GetPropertyOrNull(queryObj, "DeviceID"), GetPropertyOrNull(queryObj, "ProviderName")));
        }

        if (results != null) {
            results.Dispose();
        }

        return devices;
    }

    /// <summary>
    /// Turns only a not-found error into null. Any other ManagementException, or a non-string value
    /// that fails the cast, still propagates.
    /// </summary>
    private static string GetPropertyOrNull(ManagementBaseObject obj, string name) {
        try {
            return (string)obj.GetPropertyValue(name);
        } catch (ManagementException e) when (e.ErrorCode == ManagementStatus.NotFound) {
            return null;
        }
    }
}
