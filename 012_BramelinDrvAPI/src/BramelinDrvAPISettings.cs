/*
 * Holds the API-level configuration for the fiscal driver and turns it into the driver's own
 * Settings object. The constructor fills in defaults, including new CHDU and printer settings
 * objects; ServiceSettings and WatchDogSvcSettings stay null until assigned. GetDrvSettings runs
 * either directly or through getInitializationParameters. It reads these properties at call time,
 * adds the caller's API key, setup flag and callbacks, and builds the VAT rate table for the
 * chosen marking mode. All of this goes into a newly created driver Settings and
 * ChduDriverSettings.
 */
using BramelinDrv;
using System.IO;
using BramelinDrv.Common;
using System;
using System.Collections.Generic;

namespace BramelinDrvAPI
{
    /// <summary>
    /// The Bramelin DRV API base class for settings.
    /// </summary>
    public class BramelinDrvAPISettings
    {
        /// <summary>
        /// Internal, so code in this assembly can read the stored timer directly; the public
        /// WatchDogTimer hides it unless the event is OnTimer.
        /// </summary>
        internal int mWatchDogTimer = 0;
        /// <summary>
        /// Defaults to triggering on receipt send, so WatchDogTimer reads 0 until WatchDogEvent is
        /// switched to OnTimer.
        /// </summary>
        internal BramelinDrvAPIWatchDogEvent mWatchDogEvent = BramelinDrvAPIWatchDogEvent.OnSendReceipt;

        private string mDIC;
        private string mDKP;
        private string mHeslo;
        private string mPrintTemplatesPath;
        private string mNazovEKasy;
        private string mSerialEKasy;
        private string mIdEKasy;
        private string mTraceFile;
        private int mTraceLevel;
        private bool mAutoSetBaudrate;
        private BramelinDrvAPIRestSvcSettings mServiceSettings;
        private BramelinDrvPrintServerSettings mPrinterSettings;
        private BramelinDrvApiChduSettings mChduSettings;
        private BramelinDrvAPIWatchDogMode mWatchDogMode;
        private BramelinDrvAPIWatchDogSvcSettings mWatchDogSvcSettings;
        /// <summary>
        /// Starts at the lowest value the FsServiceTimeout setter accepts.
        /// </summary>
        private int mFsServiceTimeout = 2000;
        private bool mAutoLoginOfflineDocuments;
        private int mMaxTimeDifference;
        private bool mKontrolovatHodnotyPlatidiel;
        private ETypeFinantialStatement mTypDennejUzavierky;
        private bool mVytvoritDennuUzavierku;
        private ETypeCheckAU mKontrolaAu;
        private ESposobZnaceniaDPH mSposobZnaceniaDPH;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPISettings()
        {
            // Created here so that GetDrvSettings can read ChduSettings members without a null
            // check. If null is assigned to ChduSettings later, GetDrvSettings throws a
            // NullReferenceException.
            ChduSettings = new BramelinDrvApiChduSettings();
            PrinterSettings = new BramelinDrvPrintServerSettings();
            AutoLoginOfflineDocuments = true;
            // MaxTimeDifference starts at 4200, and its setter has no range check, unlike
            // FsServiceTimeout.
            MaxTimeDifference = 4200;
            // Goes through the validating setter; 2000 is the lowest value it accepts.
            FsServiceTimeout = 2000;
            KontrolovatHodnotyPlatidiel = true;
            TypDennejUzavierky = ETypeFinantialStatement.Full;
            // Properties not assigned here keep their type defaults (false, 0 or the enum's zero
            // value). These include AutoSetBaudrate, VytvoritDennuUzavierku, TraceLevel,
            // WatchDogMode and SposobZnaceniaDPH.
            KontrolaAu = ETypeCheckAU.Expirating;
        }

        /// <summary>
        /// Daňové identifikačné číslo
        /// </summary>
        public string DIC
        {
            get { return mDIC; }
            set { mDIC = value; }
        }

        /// <summary>
        /// Digitalny kluč slúži na identifikáciu a autorizáziu prevádzkovateľa pokladne pri komunikácii s eKasou. Vydáva DU SR.
        /// </summary>
        public string DKP
        {
            get { return mDKP; }
            set { mDKP = value; }
        }

        /// <summary>
        /// Heslo pre neverejny kluč a certifikát
        /// </summary>
        public string Heslo
        {
            // GetDrvSettings passes this to the driver as KeyStorePassword.
            get { return mHeslo; }
            set { mHeslo = value; }
        }

        /// <summary>
        /// Cesta k šablónam, pokiaľ nebude nastavená budú sa brať z podadresára sablony pri knižnici
        /// </summary>
        public string PrintTemplatesPath
        {
            // When this is null or empty, GetDrvSettings substitutes the sablony folder next to
            // the assembly.
            get { return mPrintTemplatesPath; }
            set { mPrintTemplatesPath = value; }
        }

        /// <summary>
        /// Názov pokladničného zariadenia
        /// </summary>
        public string NazovEKasy
        {
            get { return mNazovEKasy; }
            set { mNazovEKasy = value; }
        }

        /// <summary>
        /// Sériové číslo pokladničného zariadenia.
        /// </summary>
        public string SerialEKasy
        {
            get { return mSerialEKasy; }
            set { mSerialEKasy = value; }
        }

        /// <summary>
        /// Unikátny identifikátor hardware ID eKasy dodaný daňovým úradom.
        /// </summary>
        public string IdEKasy
        {
            get { return mIdEKasy; }
            set { mIdEKasy = value; }
        }

        /// <summary>
        /// Cesta k log súboru pre trasovanie
        /// </summary>
        public string TraceFile
        {
            get { return mTraceFile; }
            set { mTraceFile = value; }
        }

        /// <summary>
        /// Úroveň trasovacích záznamov
        /// </summary>
        public int TraceLevel
        {
            get { return mTraceLevel; }
            set { mTraceLevel = value; }
        }

        /// <summary>
        /// Možnosť nastavenia rýchlosti prenosovej rýchlosti RS232 sériového portu.
        /// </summary>
        public bool AutoSetBaudrate
        {
            get { return mAutoSetBaudrate; }
            set { mAutoSetBaudrate = value; }
        }

        /// <summary>
        /// Rest service settings
        /// </summary>
        public BramelinDrvAPIRestSvcSettings ServiceSettings
        {
            get { return mServiceSettings; }
            set { mServiceSettings = value; }
        }

        /// <summary>
        /// Nastavenia pre tlačovú službu
        /// </summary>
        public BramelinDrvPrintServerSettings PrinterSettings
        {
            get { return mPrinterSettings; }
            set { mPrinterSettings = value; }
        }

        /// <summary>
        /// Nastavenia pre Chdu (hardware pokladčice).
        /// </summary>
        public BramelinDrvApiChduSettings ChduSettings
        {
            get { return mChduSettings; }
            set { mChduSettings = value; }
        }

        /// <summary>
        /// Mód Watchdoga
        /// </summary>
        public BramelinDrvAPIWatchDogMode WatchDogMode
        {
            get { return mWatchDogMode; }
            set { mWatchDogMode = value; }
        }

        /// <summary>
        /// Udalosť, pri ktorej sa spúšťa watchdog (OnSendReceipt, OnTimer).
        /// </summary>
        public BramelinDrvAPIWatchDogEvent WatchDogEvent
        {
            get { return mWatchDogEvent; }
            set { mWatchDogEvent = value; }
        }

        /// <summary>
        /// Watchdog timer
        /// </summary>
        public int WatchDogTimer
        {
            get
            {
                // The stored value is kept whatever the event is. For example, a timer of 60000
                // set while the event is OnSendReceipt reads 0, then reads 60000 once the event
                // becomes OnTimer.
                if (WatchDogEvent == BramelinDrvAPIWatchDogEvent.OnTimer)
                    return mWatchDogTimer;

                return 0;
            }
            set { mWatchDogTimer = value; }
        }

        /// <summary>
        /// Watchdog settings
        /// </summary>
        public BramelinDrvAPIWatchDogSvcSettings WatchDogSvcSettings
        {
            get { return mWatchDogSvcSettings; }
            set { mWatchDogSvcSettings = value; }
        }

        /// <summary>
        /// Automatické prihlásenie offline dokladov
        /// </summary>
        public bool AutoLoginOfflineDocuments
        {
            get { return mAutoLoginOfflineDocuments; }
            set { mAutoLoginOfflineDocuments = value; }
        }

        /// <summary>
        /// Maximálny časový rozdiel pri tvorbe HMAC (prihlasovací token)
        /// </summary>
        public int MaxTimeDifference
        {
            get { return mMaxTimeDifference; }
            set { mMaxTimeDifference = value; }
        }

        /// <summary>
        /// Kontrolovať hodnoty platidiel
        /// </summary>
        public bool KontrolovatHodnotyPlatidiel
        {
            get { return mKontrolovatHodnotyPlatidiel; }
            set { mKontrolovatHodnotyPlatidiel = value; }
        }

        /// <summary>
        /// Timeout FS DocDataRequest (min 2000)
        /// </summary>
        public int FsServiceTimeout
        {
            get { return mFsServiceTimeout; }
            set
            {
                // Anything below 2000 is rejected with error code 8015, and the previous value
                // stays in place; 2000 itself is accepted.
                if (value < 2000)
                    throw new BramelinDrvAPIException(8015, "Hodnota Timeout FS DocDataRequest musí byť v milisekundách a min 2000 ms!");

                mFsServiceTimeout = value;
            }
        }

        /// <summary>
        /// Určuje typ dennej uzávierky ePKasa
        /// </summary>
        public ETypeFinantialStatement TypDennejUzavierky
        {
            get { return mTypDennejUzavierky; }
            set { mTypDennejUzavierky = value; }
        }

        /// <summary>
        /// Automaticky vytvorí ePkasou dennu uzávierku
        /// </summary>
        public bool VytvoritDennuUzavierku
        {
            get { return mVytvoritDennuUzavierku; }
            set { mVytvoritDennuUzavierku = value; }
        }

        /// <summary>
        /// Spôsob kontroly či ide použiť daňový doklad
        /// </summary>
        public ETypeCheckAU KontrolaAu
        {
            get { return mKontrolaAu; }
            set { mKontrolaAu = value; }
        }

        /// <summary>
        /// Spôsob značenia sadzieb DPH
        /// </summary>
        public ESposobZnaceniaDPH SposobZnaceniaDPH { 
            get => mSposobZnaceniaDPH; 
            set => mSposobZnaceniaDPH = value; }

        /// <summary>
        /// A thin alias of GetDrvSettings; both return a newly built Settings on each call.
        /// </summary>
        internal global::BramelinDrv.Settings getInitializationParameters(string apikey, bool setupMode, GetParamValueHandler getParamValue, global::BramelinDrv.CHDU.CheckPrinterStatusEventHandler checkPrinterStatus)
        {
            return GetDrvSettings(apikey, setupMode, getParamValue, checkPrinterStatus);
        }

        /// <summary>
        /// Builds a new driver Settings from the current property values on each call. apikey and
        /// setupMode are stored as given, and the callbacks are assigned without any check in this
        /// method.
        /// </summary>
        internal global::BramelinDrv.Settings GetDrvSettings(string apikey, bool setupMode, GetParamValueHandler getParamValue, global::BramelinDrv.CHDU.CheckPrinterStatusEventHandler checkPrinterStatus)
        {
            // Stays null for every marking mode except R2025B, so in those cases the driver
            // receives no rate table.
            Dictionary<string, List<PolozkaSadzbyDPH>> mPovoleneSadzbyDPH = null;

            if (SposobZnaceniaDPH == ESposobZnaceniaDPH.R2025B)
            {
                mPovoleneSadzbyDPH = new Dictionary<string, List<PolozkaSadzbyDPH>>();
                mPovoleneSadzbyDPH.Add("R2025B", new List<PolozkaSadzbyDPH>());
                // The R2025B table holds two entries under one key: code A with rate 5 and code B
                // with rate 0, both passed as doubles.
                mPovoleneSadzbyDPH["R2025B"].Add(new PolozkaSadzbyDPH("A", "ZakÙadn· sadzba", (double)5));
                mPovoleneSadzbyDPH["R2025B"].Add(new PolozkaSadzbyDPH("B", "NulovÈ sadzby", (double)0));
            }

            string printTemplatesPath = PrintTemplatesPath;

            // Only the local copy is replaced; the PrintTemplatesPath property itself stays empty.
            if (String.IsNullOrEmpty(printTemplatesPath))
            {
                printTemplatesPath = Path.Combine(BramelinDrvAPI.GetAssemblyPath(), @"sablony");
            }

            // The values are copied into the new driver Settings at this point, so later edits to
            // these properties only affect Settings built by a later call.
            Settings drvSettings = new Settings() { DKP = DKP, KeyStorePassword = Heslo, PrintTemplatesPath = printTemplatesPath, FsServiceTimeout = FsServiceTimeout };

            // Maps the API CHDU settings onto a new driver object. Some names differ:
            // RepairChduMode feeds RestoreFileMode, and PortReadTimeout feeds PortReadTimeOut.
            drvSettings.ChduSettings = new global::BramelinDrv.CHDU.ChduDriverSettings()
            {
                // WriteInvalidHashStamp below is fixed at false rather than taken from
                // ChduSettings.
                ConfigFile = ChduSettings.ConfigFile,
                PortName = ChduSettings.PortName,
                PortReadTimeOut = ChduSettings.PortReadTimeout,
                BackupPath = ChduSettings.BackupPath,
                CreateBackupFiles = ChduSettings.CreateBackupFiles,
                CreateRestoreFile = ChduSettings.CreateRestoreFile,
                BlockWarning = ChduSettings.BlockWarning,
                AutoConnect = ChduSettings.AutoConnect,
                WriteInvalidHashStamp = false,
                RestoreFileMode = ChduSettings.RepairChduMode,
                CheckExecutingCommand = ChduSettings.CheckExecutingCommand,
                PortReadMode = ChduSettings.PortReadMode,
                CheckConnectionMode = ChduSettings.CheckConnectionMode,
                ReconnectConnectionCommand = ChduSettings.ReconnectConnectionCommand,
                ReconnectConnectionCommandTimeout = ChduSettings.ReconnectConnectionCommandTimeout,
                ReconnectConnectionCommandSleep = ChduSettings.ReconnectConnectionCommandSleep
            };


            // The API key, setup flag and both callbacks come from the caller, not from this
            // object.
            drvSettings.ApiKey = apikey;
            drvSettings.IsSetupMode = setupMode;

            drvSettings.GetParamValue = getParamValue;
            drvSettings.CheckPrinterStatus = checkPrinterStatus;
            // Null unless the R2025B table was built above.
            drvSettings.PovoleneSadzbyDPH = mPovoleneSadzbyDPH;

            // This method does not copy PrinterSettings, the trace and watchdog settings, or the
            // remaining flags.
            return drvSettings;
        }
    }
}
