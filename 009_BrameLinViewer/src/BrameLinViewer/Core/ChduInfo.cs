using System;

namespace BrameLinViewer.Core
{
    /// <summary>
    /// What the connection page shows about the connected CHDU: version, serial number, used
    /// blocks, the kind of port and its name.
    /// </summary>
    internal class ChduInfo
    {
        public ChduInfo(string version, string serialNumber, long usedBlocks, EPortType portType, string portName)
        {
            Version = version;
            SerialNumber = serialNumber;
            UsedBlocks = usedBlocks;
            PortType = portType;
            PortName = portName;
        }

        public string Version { get; private set; }

        public string SerialNumber { get; private set; }

        public long UsedBlocks { get; private set; }

        public EPortType PortType { get; private set; }

        public string PortName { get; private set; }
    }
}
