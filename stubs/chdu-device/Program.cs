// Stand-in CHDU storage device (stubs/chdu-device): not the real device. It answers the CHDU device
// protocol of BramelinDrv.dll (ChduProtocol: 2-character command, 8-byte reply header, block payload) from a
// CHDU image file, through the library's own BrameLinFilePort, over
//   - TCP on 127.0.0.1 (the viewer's "Chdu server" connection: every request is preceded by its length as
//     ASCII digits, at least three), and
//   - a pseudo-terminal (serial ports: BrameLinSerialPort, 005, 008). Mono's SerialPort opens the
//     pseudo-terminal only with the LD_PRELOAD shim ptyshim.c (build-shim.sh).
// Usage: mono ChduDevice.exe IMAGE.chdu [--serial N] [--tcp PORT] [--pty LINK]
//   --serial N  serial number of a new image (an existing image must have it)
//   --tcp PORT  listen on 127.0.0.1:PORT (0 = a free port, printed)
//   --pty LINK  open a pseudo-terminal and make LINK a symbolic link to it (its name is printed)
using System;
using System.Threading;

namespace ChduDevice
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: ChduDevice.exe IMAGE.chdu [--serial N] [--tcp PORT] [--pty LINK]");
                return 2;
            }
            long? serial = null;
            int? tcpPort = null;
            string ptyLink = null;
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--serial":
                        serial = long.Parse(args[i + 1]);
                        break;
                    case "--tcp":
                        tcpPort = int.Parse(args[i + 1]);
                        break;
                    case "--pty":
                        ptyLink = args[i + 1];
                        break;
                }
            }
            using (ChduDeviceServer device = new ChduDeviceServer(args[0], serial))
            {
                if (tcpPort.HasValue)
                {
                    Console.WriteLine("tcp 127.0.0.1:" + device.StartTcp(tcpPort.Value));
                }
                if (ptyLink != null)
                {
                    Console.WriteLine("pty " + device.StartPty(ptyLink));
                }
                Console.Out.Flush();
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
