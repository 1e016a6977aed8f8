using BramelinDrvAPI;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Nastavenie pripojenia CHDU (z nastaveni ovladaca)
    /// </summary>
    public class ChduDriverSettings
    {
        public ChduDriverSettings()
        {
            PortReadTimeOut = string.Empty;
        }

        /// <summary>Port: COMx / cesta k zariadeniu, "*" alebo "$" na zaciatku = nativny port, subor *.chdu = obraz CHDU</summary>
        public string PortName { get; set; }
        public ESerialPortreadMode PortReadMode { get; set; }
        /// <summary>Cas citania v ms (text)</summary>
        public string PortReadTimeOut { get; set; }
        public EAutoConnectChduMode AutoConnect { get; set; }
        public ECheckConnectionMode CheckConnectionMode { get; set; }
        public bool CheckExecutingCommand { get; set; }
        public string ConfigFile { get; set; }
        public string BackupPath { get; set; }
        public bool CreateBackupFiles { get; set; }
        public bool CreateRestoreFile { get; set; }
        public ERepairChduMode RestoreFileMode { get; set; }
        public int BlockWarning { get; set; }
        public string ReconnectConnectionCommand { get; set; }
        public int ReconnectConnectionCommandSleep { get; set; }
        public int ReconnectConnectionCommandTimeout { get; set; }
        public bool WriteInvalidHashStamp { get; set; }
    }
}
