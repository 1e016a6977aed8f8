using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda nastavení API pre služby CHDU
    /// </summary>
    public class BramelinDrvApiChduSettings
    {
        public string ConfigFile { get; set; }

        public String PortName { get; set; }

        /// <summary>
        /// ReadTimeout zadefinovaný ako string pre načítanie v programe S12
        /// </summary>
        public string PortReadTimeout { get; set; }

        /// <summary>
        /// Cesta, kde sa budú ukladat zalohy
        /// </summary>
        public string BackupPath { get; set; }

        /// <summary>
        /// Vytvorit zalohy?
        /// </summary>
        public bool CreateBackupFiles { get; set; }

        /// <summary>
        /// Vytvorit subor pre obnovu?
        /// </summary>
        public bool CreateRestoreFile { get; set; }

        /// <summary>
        /// Upozornenie pred zaplnením pamäte v počte blokov
        /// </summary>
        public int BlockWarning { get; set; }

        /// <summary>
        /// Automatické pripojenie na CHDU
        /// </summary>
        public EAutoConnectChduMode AutoConnect { get; set; }

        /// <summary>
        /// Nastavenie opravy CHDU
        /// </summary>
        public ERepairChduMode RepairChduMode { get; set; }

        /// <summary>
        /// Kontrola stavu vykonávania príkazov
        /// </summary>
        public bool CheckExecutingCommand { get; set; }

        /// <summary>
        /// Nastavenie POS serial portu ako sa majú nčítavať dáta z RX buffera
        /// </summary>
        public ESerialPortreadMode PortReadMode { get; set; }

        /// <summary>
        /// Kontrola nastavovania portu
        /// </summary>
        public ECheckConnectionMode CheckConnectionMode { get; set; }

        /// <summary>
        /// Príkaz pri čítaní zo serial portu, ak nejde o LYNX čítanie (toto je iba pri type ESerialPortreadMode.CommandTimeout a pri type ECheckConnectionMode.CommandNotifyEvent)
        /// Príklad wwwww (timeout 100ms)
        /// </summary>
        public string ReconnectConnectionCommand { get; set; }

        /// <summary>
        /// Čas na vykonanie príkazu (toto je iba pri type ESerialPortreadMode.CommandTimeout a pri type ECheckConnectionMode.CommandNotifyEvent)
        /// </summary>
        public int ReconnectConnectionCommandTimeout { get; set; }

        /// <summary>
        /// Čas pauzy medzi po otvorení posrt, pred vykonaním príkazu (toto je iba pri type ESerialPortreadMode.CommandTimeout a pri type ECheckConnectionMode.CommandNotifyEvent)
        /// </summary>
        public int ReconnectConnectionCommandSleep { get; set; }

        /// <summary>
        /// These defaults apply when the settings are created in code. Timeout and sleep values are
        /// taken as milliseconds, going by the example in the comment above.
        /// </summary>
        public BramelinDrvApiChduSettings()
        {
            CreateBackupFiles = true;
            CreateRestoreFile = true;
            // Warns when the number of remaining blocks falls below 30000000.
            BlockWarning = 30000000;
            RepairChduMode = ERepairChduMode.AllMessage;
            CheckExecutingCommand = true;
            PortReadMode = ESerialPortreadMode.PerByte;
            CheckConnectionMode = ECheckConnectionMode.IsOpen;
            // An empty command, so the reconnect command is only sent when a caller sets one. It
            // is used only in CommandTimeout read mode or CommandNotifyEvent check mode.
            ReconnectConnectionCommand = String.Empty;
            ReconnectConnectionCommandTimeout = 1000;
            // Zero means there is no pause between opening the port and sending the reconnect
            // command.
            ReconnectConnectionCommandSleep = 0;
        }
    }
}
