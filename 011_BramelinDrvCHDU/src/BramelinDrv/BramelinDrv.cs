/*
 * Drives a cash register's protected data store (CHDU) and keeps every piece of driver state in
 * static fields, so all instances share one open store and one settings object. Initialize stores
 * the settings, stops any previous ChduDriver and opens a new one. On an unused store it writes a
 * start message and an initialization message holding the register key. Every other operation
 * reaches the device through driver(), which throws until Initialize has opened it. Authentication
 * data (AU) and identity data (IU) are stored as CHDU messages, and the newest message of each
 * type is the one read back. GetStatus gathers device, key store, last receipt and unsent-message
 * state into one result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrv.Common;
using BramelinDrv.Print;
using BramelinDrv.Print.PrintSettings;
using BramelinDrv.Tools;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

namespace BramelinDrv
{
    /// <summary>
    /// Driver pokladnice eKasa: CHDU (chranene datove ulozisko), autentifikacne a identifikacne
    /// udaje, evidencia dokladov v sluzbe eKasa (online / offline s dodatocnym odoslanim) a tlac.
    /// </summary>
    public partial class BramelinDrv
    {
        #region Trace

        public enum TraceEventType
        {
            Debug,
            Info,
            Warning,
            Error
        }

        public class TraceEventPars
        {
            public TraceEventType EventType { get; set; }
            public string Message { get; set; }
            public Exception Exception { get; set; }
        }

        public delegate void TraceEventHandler(TraceEventPars pars);

        /// <summary>
        /// Udalosti driveru (spolocne pre vsetky instancie)
        /// </summary>
        public static event TraceEventHandler TraceEvent;

        /// <summary>
        /// Sends one event to every subscriber of the static TraceEvent, so any instance's calls
        /// are reported to the same listeners.
        /// </summary>
        private static void trace(TraceEventType type, string message, Exception ex = null)
        {
            // The delegate is copied to a local before the null check, so a subscriber leaving on
            // another thread between the check and the call cannot cause a null invocation.
            TraceEventHandler handler = TraceEvent;
            if (handler != null)
            {
                // Exceptions from subscribers are swallowed, so a failing log handler never turns
                // a successful driver call into a failure.
                try
                {
                    handler(new TraceEventPars() { EventType = type, Message = message, Exception = ex });
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// Filter neodoslanych sprav podla datumu vytvorenia
        /// </summary>
        public class UnsentMessagesFilter
        {
            /// <summary>
            /// MinValue and MaxValue as defaults leave both ends of the date range open, so a new
            /// filter matches every message.
            /// </summary>
            public UnsentMessagesFilter()
            {
                DateFrom = DateTime.MinValue;
                DateTo = DateTime.MaxValue;
            }

            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }

            internal bool Match(DateTime date)
            {
                // A bound is skipped when it equals DateTime.MinValue. For example, DateFrom set
                // to 1 March with DateTo left at MinValue matches every date from 1 March on. With
                // the default DateTo of MaxValue, the upper test always holds.
                return (DateFrom == DateTime.MinValue || date >= DateFrom) && (DateTo == DateTime.MinValue || date <= DateTo);
            }
        }

        // typy sprav dokladov a poloh: odoslane (online) a neodoslane (offline)
        private static readonly EMessageType[] receiptUnsentTypes = new EMessageType[] { EMessageType.SPA_POKLADNICNY_DOKLAD, EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD };
        private static readonly EMessageType[] locationUnsentTypes = new EMessageType[] { EMessageType.SPA_PB, EMessageType.SPA_RNM };
        /// <summary>
        /// GetStatus uses this list both to find the last receipt and to decide whether the last
        /// written block leaves the store locked.
        /// </summary>
        private static readonly EMessageType[] receiptTypes = new EMessageType[] { EMessageType.PD_ODOSLANA, EMessageType.PD_OPRAVA_ODOSLANA, EMessageType.SPA_POKLADNICNY_DOKLAD, EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD };

        /// <summary>
        /// Replaced on every Initialize and exposed read-only through the ChduDriver property, so
        /// all instances talk to the same device.
        /// </summary>
        private static ChduDriver chduDriver;

        // identifikacne udaje nacitane z CHDU (BramelinDrvAPI ich pri zmene identity maze)
        private static IdentityData identityData;

        // stav driveru je spolocny ako ChduDriver: nova instancia pokracuje s otvorenym CHDU a nastaveniami
        private static Settings settings;
        private static PrintDefinitions printDefinitions;
        private static PrinterStandIn printer;
        /// <summary>
        /// driver() also checks chduDriver for null. A reinitialization that fails after the old
        /// driver was cleared leaves this flag true with no driver.
        /// </summary>
        private static bool initialized;
        /// <summary>
        /// Stays empty unless the caller's GetParamValue callback returns a string; GetStatus
        /// reports an empty key as not activated.
        /// </summary>
        private static string licenseKey = string.Empty;

        /// <summary>
        /// Does nothing, because every piece of state lives in static fields set by Initialize.
        /// </summary>
        public BramelinDrv()
        {
        }

        /// <summary>
        /// Ovladac CHDU otvoreny pri inicializacii
        /// </summary>
        public static ChduDriver ChduDriver
        {
            get { return chduDriver; }
        }

        public string GetBramelinDrvVersion()
        {
            // Reports the version of the assembly containing this class, which GetStatus also
            // copies into its result.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        #region Inicializacia a stav

        /// <summary>
        /// Otvori CHDU na nastavenom porte, nacita nastavenia tlace a overi ulozene udaje.
        /// </summary>
        public BramelinDrvInitResult Initialize(Settings settings)
        {
            // The method never throws. Each failure either fills ErrorCode and Message directly,
            // or is turned into an error result by SetError in the catch block.
            BramelinDrvInitResult result = new BramelinDrvInitResult();
            try
            {
                if (settings == null)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Chýbajú nastavenia driveru.");
                // Settings are stored first, because the print definitions loaded next and every
                // later call read them from this static field.
                BramelinDrv.settings = settings;
                // The cached identity data is dropped, so GetIdentityData(true) cannot return data
                // from a previously opened store.
                identityData = null;
                BramelinDrvPovoleneSadzbyDPH.NastavVlastneSadzby(settings.PovoleneSadzbyDPH);
                ReloadPrintDefinitions(false, false);

                // The old driver's StopDevice errors are ignored, so a disconnected device does
                // not block reopening. The field is nulled before the port check, so no stale
                // driver survives if that check throws.
                if (chduDriver != null)
                {
                    try
                    {
                        chduDriver.StopDevice();
                    }
                    catch (Exception)
                    {
                    }
                    chduDriver = null;
                }
                if (settings.ChduSettings == null || string.IsNullOrEmpty(settings.ChduSettings.PortName))
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHDU_NEPRIPOJENE, "Nie je nastavený port CHDU.");
                chduDriver = new ChduDriver(settings.ChduSettings);
                // The serial number is read straight after opening. It confirms the device answers
                // and is also the input for the register key.
                string serial = chduDriver.GetSerialNumber();
                trace(TraceEventType.Info, "CHDU " + serial + " na porte " + settings.ChduSettings.PortName);
                initialized = true;

                // nove CHDU: uvodna sprava a inicializacna sprava s registracnym klucom pokladnice
                if (!chduDriver.IsUsed())
                {
                    // The start message is written before the initialization message, so a fresh
                    // store begins with them in that order.
                    writeMessage(newMessage(EMessageType.StartCHDU), null);
                    InitializationDriverData init = new InitializationDriverData() { Date = DateTime.Now, Mode = 0 };
                    // The register key is derived from the store's serial number. Later
                    // registerKey() reads it back from this message when the stored info has none.
                    init.Key = init.GetRegisterKey(serial);
                    ChduMessage initMessage = newMessage(EMessageType.Init);
                    initMessage.Request = StringSerializer.Serialize(init);
                    writeMessage(initMessage, null);
                }

                // OK is set before the license lookup, so the license result never fails
                // initialization; only the AU checks below can reset OK.
                result.OK = true;

                // licencny kluc si driver vyziada od volajuceho (ten sa pyta licencneho servera)
                licenseKey = string.Empty;
                // Skipped in setup mode and when no callback is supplied, which leaves licenseKey
                // empty.
                if (settings.GetParamValue != null && !settings.IsSetupMode)
                {
                    ChduStoredInfo info = chduDriver.GetChduStoredInfo();
                    KeyStoreInfo ks = readKeyStoreInfo();
                    // The callback receives the register key, store serial, DIC and cash register
                    // code. Any non-string return value is treated as no key.
                    object key = settings.GetParamValue(SettingParamNames.LICENCE_KEY, new LicenseKeySettings()
                    {
                        RegisterKey = registerKey(info),
                        ChduId = info.SerialNumber,
                        Dic = ks.Dic,
                        Dkp = ks.Dkp
                    });
                    licenseKey = key as string ?? string.Empty;
                }

                // The AU checks run in order: present, opens with the configured password, matches
                // the configured DKP, not expired. Because of the else-if chain, only the first
                // failure is reported.
                if (!settings.IsSetupMode)
                {
                    if (getLastMessage(new EMessageType[] { EMessageType.AuthData }) == null)
                    {
                        result.OK = false;
                        result.ErrorCode = BramelinDrvErrorCodes.UDAJE_NEEXISTUJU;
                        result.Message = "Autentifikačné údaje nie sú nahraté.";
                    }
                    else
                    {
                        // quiet is true, so a wrong password or unreadable AU yields null instead
                        // of an exception.
                        BramelinDrvKeyStore ks = GetKeyStore(settings.KeyStorePassword, true);
                        if (ks == null)
                        {
                            result.OK = false;
                            result.ErrorCode = BramelinDrvErrorCodes.CHYBNE_AU;
                            result.Message = "Autentifikačné údaje sa nepodarilo otvoriť heslom.";
                        }
                        else if (!string.IsNullOrEmpty(settings.DKP) && ks.CashRegisterCode != settings.DKP)
                        {
                            result.OK = false;
                            result.ErrorCode = BramelinDrvErrorCodes.CHYBNE_AU;
                            result.Message = "Kód pokladnice v autentifikačných údajoch (" + ks.CashRegisterCode + ") nezodpovedá nastaveniu (" + settings.DKP + ").";
                        }
                        else if (ks.ExpirationDate < DateTime.Now)
                        {
                            result.OK = false;
                            result.ErrorCode = BramelinDrvErrorCodes.AU_EXPIROVANE;
                            result.Message = "Platnosť autentifikačných údajov skončila " + ks.ExpirationDate.ToString("d") + ".";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "Initialize", ex);
                // Exceptions thrown anywhere above, including the explicit missing-settings and
                // missing-port errors, become the result's error here.
                result.SetError(ex);
            }
            return result;
        }

        private ChduDriver driver()
        {
            // Guards every device access. Calls made before a successful Initialize fail with
            // NIE_JE_INICIALIZOVANY instead of a null reference.
            if (!initialized || chduDriver == null)
                throw new BramelinDrvException(BramelinDrvErrorCodes.NIE_JE_INICIALIZOVANY, "Driver nie je inicializovaný.");
            return chduDriver;
        }

        public ChduStoredInfo GetChduStoredInfo()
        {
            return driver().GetChduStoredInfo();
        }

        public BramelinDrvStatusResult GetStatus()
        {
            return GetStatus(null);
        }

        /// <summary>
        /// Stav driveru, CHDU, AU/IU, licencie a neodoslanych sprav; printer: tlaciaren na kontrolu pripravenosti
        /// </summary>
        public BramelinDrvStatusResult GetStatus(string printerName)
        {
            BramelinDrvStatusResult r = new BramelinDrvStatusResult();
            // The version and license state are filled before the try block, so they are reported
            // even when the driver is not initialized.
            r.Version = GetBramelinDrvVersion();
            // licencny kluc od volajuceho sa overit neda (overovaci kluc vydavatela v kniznici nie je)
            r.LicenseState = string.IsNullOrEmpty(licenseKey) ? LicenciaStatus.Neaktivovana : LicenciaStatus.Neplatna;
            r.ExpirationLicense = DateTime.MinValue;
            try
            {
                // When uninitialized, this throws and the catch marks the result as failed,
                // leaving the remaining fields at their defaults.
                ChduDriver drv = driver();
                r.ChduPortName = settings.ChduSettings.PortName;
                r.PrintTemplatesPath = settings.PrintTemplatesPath;
                r.FSServiceUrl = fsServiceUrl();
                // The mode follows only from whether a service URL is configured, not from any
                // connection test.
                r.FSServiceMode = string.IsNullOrEmpty(r.FSServiceUrl) ? EFSServiceMode.Offline : EFSServiceMode.Online;
                r.IsConnectedChdu = drv.IsConnected;

                ChduStoredInfo info = drv.GetChduStoredInfo();
                r.ChduId = info.SerialNumber;
                r.ChduExtSN = info.ExternalSerialNumber;
                r.ChduVersion = drv.GetVersion();
                r.ChduBlocks = drv.GetUsedBlockCount();
                // zamknute, kym sa doklad nedopisal (jeho sprava konci bez bloku priznaku): 012 ho opravi ako poskodeny offline doklad
                ChduBlockIndex lastBlock = r.ChduBlocks > 0 ? drv.ReadBlockIndex(r.ChduBlocks - 1) : null;
                // Locked means the last used block belongs to a receipt message but is not a stamp
                // block. For example, with 10 used blocks, block 9 is read; if it is a data block
                // of PD_ODOSLANA, the store is locked.
                r.IsLockedChdu = lastBlock != null && !lastBlock.IsStampMessage && Array.IndexOf(receiptTypes, lastBlock.MessageType) >= 0;
                r.RegisterKey = registerKey(info);
                r.IsException48 = info.Vynimka48;
                r.LastFinancialStatementDate = info.LastFinancialStatementDT;
                r.Total = info.Total;
                r.Total_P2 = info.Total_P2;
                r.Total_P3 = info.Total_P3;
                r.Total_P4 = info.Total_P4;
                r.Total_P5 = info.Total_P5;
                r.ExistsBramelinMessage = drv.IsUsed();

                KeyStoreInfo ks = readKeyStoreInfo();
                // ExistsAU = AU nacitane (otvorene heslom), WriteAU/WriteIU = AU/IU zapisane v CHDU (012: NacitaneAU, ZapisaneAU)
                r.ExistsAU = ks.Loaded;
                r.DKP = ks.Dkp;
                r.DIC = ks.Dic;
                r.ExpirationDate = ks.Expiration;
                r.ExistsIU = getLastMessage(new EMessageType[] { EMessageType.IdentityData }) != null;
                // WriteAU needs only an AU message in a connected store. It is true even when the
                // password cannot open that AU, which is what ExistsAU reports.
                r.WriteAU = r.IsConnectedChdu && ks.Exists;
                r.WriteIU = r.IsConnectedChdu && r.ExistsIU;
                // registrovane = CHDU ma registracny kluc (inicializacna sprava); 012 (ChduStatus) to overuje pred AU a IU
                r.WriteSU = r.IsConnectedChdu && !string.IsNullOrEmpty(r.RegisterKey);

                ChduMessage lastReceipt = getLastMessage(receiptTypes);
                // The last sent or unsent receipt is parsed only to report its creation date and
                // receipt number.
                DataMessage last = lastReceipt != null ? DataMessage.GetDataMessage(lastReceipt.Request, lastReceipt.Response, null, null) : null;
                if (last != null)
                {
                    r.LastReceiptDate = last.createDateDT;
                    // The receipt number string is converted through a decimal and truncated to
                    // int.
                    r.LastReceiptNumber = (int)MessageUtils.getDecimalFromString(last.receiptNumber);
                }

                // A filter with default bounds matches all dates, so the count covers every unsent
                // message in the store.
                List<UnsentMessage> unsent = getUnsent(new UnsentMessagesFilter());
                r.OfflineCount = unsent.Count;
                r.LastOfflineMessageDate = unsent.Count > 0 ? unsent[0].Data.createDateDT : DateTime.MinValue;
                if (unsent.Count > 0)
                {
                    // cakajuce doklady su upozornenie sluzby (2), ktore FM a API prechadzaju, so spravou pre tych, co ho zobrazia
                    r.WarningCode |= BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA;
                    r.Message = "V CHDU sú neodoslané doklady: " + unsent.Count + ".";
                }
                if (!string.IsNullOrEmpty(printerName))
                    checkPrinter(printerName);
                r.OK = true;
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "GetStatus", ex);
                r.SetError(ex);
            }
            return r;
        }

        #endregion

        /// <summary>
        /// Registracny kluc pokladnice z poslednej inicializacnej spravy CHDU
        /// </summary>
        private string registerKey(ChduStoredInfo info)
        {
            // The key kept in the stored info wins. Only when it is empty is the last Init message
            // deserialized, and any failure there yields an empty string.
            if (!string.IsNullOrEmpty(info.RegisterKey))
                return info.RegisterKey;
            ChduMessage init = getLastMessage(new EMessageType[] { EMessageType.Init });
            if (init == null)
                return string.Empty;
            try
            {
                InitializationDriverData data = StringSerializer.Deserialize(init.Request, typeof(InitializationDriverData)) as InitializationDriverData;
                return data != null ? data.Key : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #region AU a IU

        /// <summary>
        /// Exists means an AU message is in the store. Loaded means it also opened with the
        /// configured password, so Exists can be true while Loaded is false.
        /// </summary>
        private class KeyStoreInfo
        {
            internal bool Exists;
            internal bool Loaded;
            internal string Dic = string.Empty;
            internal string Dkp = string.Empty;
            internal DateTime Expiration = DateTime.MinValue;
        }

        /// <summary>
        /// DIC, kod pokladnice a platnost AU ulozenych v CHDU (otvori ich heslom z nastaveni)
        /// </summary>
        private KeyStoreInfo readKeyStoreInfo()
        {
            // Without an AU message, every field keeps its default: not existing, not loaded,
            // empty DIC and DKP, and MinValue expiration.
            KeyStoreInfo info = new KeyStoreInfo();
            ChduMessage au = getLastMessage(new EMessageType[] { EMessageType.AuthData });
            if (au == null)
                return info;
            info.Exists = true;
            try
            {
                XmlElement root = MessageUtils.LoadXml(au.Request).DocumentElement;
                // DIC and cash register code are read from the plain XML before the password is
                // used, so they are known even when the password is wrong.
                info.Dic = MessageUtils.GetValue(root, "Dic");
                info.Dkp = MessageUtils.GetValue(root, "CashRegisterCode");
                BramelinDrvKeyStore ks = BramelinDrvKeyStore.LoadFromXml(au.Request, settings.KeyStorePassword);
                info.Expiration = ks.ExpirationDate;
                // Loaded is set only after LoadFromXml succeeds. Any exception is swallowed and
                // the partly filled info is returned.
                info.Loaded = true;
            }
            catch (Exception)
            {
            }
            return info;
        }

        /// <summary>
        /// Ulozisko klucov (AU) z CHDU otvorene heslom; quiet: pri chybe alebo chybajucich AU vrati null
        /// </summary>
        public BramelinDrvKeyStore GetKeyStore(string password, bool quiet)
        {
            // Unlike readKeyStoreInfo, this opens the AU with the password passed in, not the one
            // stored in settings.
            try
            {
                ChduMessage au = getLastMessage(new EMessageType[] { EMessageType.AuthData });
                if (au == null)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.UDAJE_NEEXISTUJU, "Autentifikačné údaje nie sú nahraté.");
                return BramelinDrvKeyStore.LoadFromXml(au.Request, password);
            }
            catch (Exception)
            {
                // In quiet mode, a missing AU and a wrong password both return null, so callers
                // cannot tell the two apart.
                if (quiet)
                    return null;
                throw;
            }
        }

        /// <summary>
        /// AU, ktorych platnost skoncila, sa nezapisu ani nepouziju na podpis
        /// </summary>
        private static void checkNotExpired(BramelinDrvKeyStore ks)
        {
            // Compares against local current time; an AU expiring later today still passes.
            if (ks.ExpirationDate < DateTime.Now)
                throw new BramelinDrvException(BramelinDrvErrorCodes.AU_EXPIROVANE, "Platnosť autentifikačných údajov skončila " + ks.ExpirationDate.ToString("d") + ".");
        }

        /// <summary>
        /// Zapise autentifikacne udaje (AU) do CHDU po overeni hesla a zhody s nahratymi udajmi.
        /// </summary>
        public BramelinDrvInitResult SetAuthData(string xml, string password)
        {
            return writeAuthData(xml, password, false);
        }

        /// <summary>
        /// Nahradi autentifikacne udaje novymi (napr. po expiracii) toho isteho podnikatela.
        /// </summary>
        public BramelinDrvInitResult ResetAuthData(string xml, string password)
        {
            return writeAuthData(xml, password, true);
        }

        /// <summary>
        /// Checks run before anything is written: the XML opens with the password, it has not
        /// expired, and its DKP matches settings unless in setup mode or DKP is empty. On reset,
        /// its DIC matches the stored AU; if IU exists, its DIC matches the IU.
        /// </summary>
        private BramelinDrvInitResult writeAuthData(string xml, string password, bool reset)
        {
            BramelinDrvInitResult result = new BramelinDrvInitResult();
            try
            {
                ChduDriver drv = driver();
                BramelinDrvKeyStore ks = BramelinDrvKeyStore.LoadFromXml(xml, password);
                checkNotExpired(ks);
                if (!settings.IsSetupMode && !string.IsNullOrEmpty(settings.DKP) && ks.CashRegisterCode != settings.DKP)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "Kód pokladnice v autentifikačných údajoch (" + ks.CashRegisterCode + ") nezodpovedá nastaveniu (" + settings.DKP + ").");
                KeyStoreInfo old = readKeyStoreInfo();
                // The DIC comparison with the stored AU runs only on reset. old.Dic is read from
                // plain XML, so it works even when the stored AU no longer opens with the current
                // password.
                if (reset && old.Exists && old.Dic != ks.DIC)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "DIČ v autentifikačných údajoch nezodpovedá DIČ uloženému v CHDU: " + old.Dic);
                ChduMessage iu = getLastMessage(new EMessageType[] { EMessageType.IdentityData });
                if (iu != null)
                {
                    IdentityData id = new IdentityData(iu.Request);
                    if (id.getDic() != ks.DIC)
                        throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "DIČ v autentifikačných údajoch nezodpovedá identifikačným údajom: " + id.getDic());
                }

                ChduMessage msg = newMessage(EMessageType.AuthData);
                msg.Request = xml;
                // The AU is written as a new message with a fresh stamp; it becomes the current AU
                // because lookups take the last AuthData block.
                ChduResultWriteBlock w = writeMessage(msg, null);
                trace(TraceEventType.Info, "AU zapísané do bloku " + w.StartBlockID);
                // The password is stored only after a successful write, so Initialize and
                // readKeyStoreInfo can then open the new AU.
                settings.KeyStorePassword = password;
                result.OK = true;
                // A near expiry does not fail the call. For example, an AU expiring in 10 days
                // returns OK together with the AU_EXPIRUJE warning.
                if (ks.ExpirationDate < DateTime.Now.AddDays(30))
                    result.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_AU_EXPIRUJE, "Platnosť autentifikačných údajov končí " + ks.ExpirationDate.ToString("d") + ".");
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "SetAuthData", ex);
                result.SetError(ex);
            }
            return result;
        }

        /// <summary>
        /// Zapise identifikacne udaje (IU) do CHDU; DIC a kod pokladnice musia zodpovedat AU.
        /// </summary>
        public BramelinDrvInitResult SetIdentityData(string xml)
        {
            BramelinDrvInitResult result = new BramelinDrvInitResult();
            try
            {
                // Called only for its guard, so an uninitialized driver fails before the XML is
                // parsed.
                driver();
                IdentityData id;
                try
                {
                    id = new IdentityData(xml);
                }
                catch (BramelinDrvWebClientException ex)
                {
                    // Parse errors from IdentityData are reported as invalid identity data rather
                    // than a web client error.
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_IU, ex.Message);
                }
                KeyStoreInfo ks = readKeyStoreInfo();
                // Only an AU message is required here; it does not have to open with the stored
                // password, because DIC and DKP come from its plain XML.
                if (!ks.Exists)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.UDAJE_NEEXISTUJU, "Pred identifikačnými údajmi je potrebné nahrať autentifikačné údaje.");
                // Both DIC and cash register code must equal the AU values; an AU whose XML could
                // not be read has empty values, so every IU is rejected.
                if (id.getDic() != ks.Dic || id.getCashRegisterCode() != ks.Dkp)
                    throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_IU, "DIČ alebo kód pokladnice v identifikačných údajoch nezodpovedá autentifikačným údajom (" + ks.Dic + ", " + ks.Dkp + ").");

                ChduMessage msg = newMessage(EMessageType.IdentityData);
                msg.Request = xml;
                writeMessage(msg, null);
                // The cache is updated only after the write succeeds, so a failed write leaves the
                // previously cached identity data.
                identityData = id;
                result.OK = true;
            }
            catch (Exception ex)
            {
                trace(TraceEventType.Error, "SetIdentityData", ex);
                result.SetError(ex);
            }
            return result;
        }

        /// <summary>
        /// Identifikacne udaje z CHDU; useCache: pouzit uz nacitane
        /// </summary>
        public IdentityData GetIdentityData(bool useCache)
        {
            // Without the cache, or with nothing cached yet, the last IdentityData message is
            // parsed again and replaces the cache.
            if (useCache && identityData != null)
                return identityData;
            ChduMessage iu = getLastMessage(new EMessageType[] { EMessageType.IdentityData });
            // Unlike most methods here, this throws rather than returning an error result.
            if (iu == null)
                throw new BramelinDrvException(BramelinDrvErrorCodes.UDAJE_NEEXISTUJU, "Identifikačné údaje nie sú nahraté.");
            identityData = new IdentityData(iu.Request);
            return identityData;
        }

        #endregion

        #region Spravy CHDU

        /// <summary>
        /// Every message this driver writes starts from this object; callers fill Request, and
        /// writeMessage attaches the stamp.
        /// </summary>
        private static ChduMessage newMessage(EMessageType type)
        {
            return new ChduMessage(-1, new ChduBlockIndex(type, 0, false));
        }

        /// <summary>
        /// Zapise spravu s priznakom odvodenym z posledneho stavu CHDU (upravi ho stampChange)
        /// </summary>
        private ChduResultWriteBlock writeMessage(ChduMessage msg, Action<MessageStamp> stampChange)
        {
            ChduDriver drv = driver();
            // The stamp comes from the driver's current state. Its date is set to now before the
            // optional callback can adjust it, so a callback that sets Date overrides the current
            // time.
            MessageStamp stamp = drv.CreateMessageStamp();
            stamp.Date = DateTime.Now;
            if (stampChange != null)
                stampChange(stamp);
            msg.Stamp = stamp;
            return drv.WriteMessage(msg, false);
        }

        private ChduMessage getLastMessage(EMessageType[] types)
        {
            // FindLastBlock returns a negative value when no block of the listed types exists,
            // which becomes null here.
            long start = driver().FindLastBlock(types, -1);
            return start < 0 ? null : driver().ReadMessage(start);
        }

        public ChduMessage GetLastMessage(EMessageType[] types)
        {
            return getLastMessage(types);
        }

        public ChduMessage GetLastMessage(EMessageType[] types, EReadMessageMode mode)
        {
            return getLastMessage(types);
        }

        /// <summary>
        /// Poziadavka (XML) poslednej spravy daneho typu, ako ju dal volajuci (poloha: v servisnej casti), prazdna ak ziadna nie je
        /// </summary>
        public string GetLastMessageRequest(EMessageType[] types)
        {
            ChduMessage msg = getLastMessage(types);
            // The service part takes precedence. A message with both a request and a service part
            // returns the service part, and one without a service part returns its request.
            return msg == null ? string.Empty : string.IsNullOrEmpty(msg.ServiceMessage) ? msg.Request : msg.ServiceMessage;
        }

        public ChduMessage GetMessage(long blockId)
        {
            ChduMessage msg = driver().ReadMessage(blockId);
            // Unlike getLastMessage, a missing message here is an error rather than null.
            if (msg == null)
                throw new BramelinDrvException(BramelinDrvErrorCodes.SPRAVA_NEEXISTUJE, "Správa v bloku " + blockId + " neexistuje.");
            // sprava, ktorej zapis skoncil pred blokom priznaku (poskodeny doklad): novy priznak, ktory oprava 012 doplni a zapise
            if (msg.Stamp == null)
                msg.Stamp = driver().CreateMessageStamp();
            return msg;
        }

        /// <summary>
        /// Vsetky spravy CHDU od zaciatku
        /// </summary>
        private IEnumerable<ChduMessage> allMessages()
        {
            ChduDriver drv = driver();
            // The used block count is read once, so messages written while the enumeration runs
            // are not visited.
            long used = drv.GetUsedBlockCount();
            long id = 0;
            while (id < used)
            {
                ChduMessage msg = drv.ReadMessage(id);
                // An unreadable or empty block moves forward by one, so the loop always advances
                // and ends at the used count.
                if (msg == null || msg.BlockCount <= 0)
                {
                    id++;
                    continue;
                }
                yield return msg;
                // Jumps past all blocks of the message; a message starting at block 0 with 3
                // blocks makes the next read happen at block 3.
                id = msg.StartBlockID + msg.BlockCount;
            }
        }

        public List<ChduMessage> GetChduMessages(ChduFilterMessages filter)
        {
            List<ChduMessage> list = new List<ChduMessage>();
            foreach (ChduMessage msg in allMessages())
            {
                // A null filter keeps every message; each message is read in full before
                // filtering, so large stores read every block.
                if (filter == null || filter.IsFilterSuccess(msg))
                    list.Add(msg);
            }
            return list;
        }

        #endregion
    }
}
