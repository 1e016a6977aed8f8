/*
 * Wraps the calls this driver API makes to the DataLayer service. Each method that talks to the
 * service builds its own BosConnector, sets authentication and a client identification through
 * SetBID, fills a named request and sends it. Most of them turn a non-zero state code into a
 * BramelinDrvSvcException, and some let chosen codes through. The public methods are thin wrappers
 * that pass the registration key as the user name and the device serial as the password to the
 * private methods in the DatalayerKlient region. The watchdog report reads the static
 * WatchDogSvcSettings in CustomUrl mode, so those settings must be assigned before that mode is
 * used.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using Talterix;
using static Talterix.BosConnector;
using BramelinDrv;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    public class BramelinSite
    {
        /// <summary>
        /// Static, so every caller in the process shares it. Within this class only the CustomUrl
        /// branch of SendDrvlicInfo reads it, and that branch dereferences it with no null check.
        /// </summary>
        static BramelinDrvAPIWatchDogSvcSettings svcSettings;
        /// <summary>
        /// Keeps ASCII letters, digits, space, dot and hyphen. Every other character matches and is
        /// removed, including the combining marks that FormD splits off.
        /// </summary>
        static readonly Regex normalizationRegex = new Regex(@"[^a-zA-Z0-9 .\-]", RegexOptions.Compiled);

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise FormD splits each accented letter
        /// into a base letter and a combining mark, and the regex then deletes the mark together
        /// with any other disallowed character. Example: "Kasa-Č_1" decomposes to "Kasa-C", a
        /// combining caron and "_1", and the replace gives "Kasa-C1" because the underscore is not
        /// allowed either.
        /// </summary>
        static string RemoveDiacritics(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var normalizedText = text.Normalize(NormalizationForm.FormD);
            return normalizationRegex.Replace(normalizedText, string.Empty);// Odstránenie diakritických znakov, len čisté ASCII
        }
        /// <summary>
        /// Every connector in this class passes this as the first SetBID argument, while
        /// SendDrvlicInfo reports the raw Environment.MachineName as drvApiHost.
        /// </summary>
        static string CleanUpFiscalPrinterName() => RemoveDiacritics(Environment.MachineName);

        /// <summary>
        /// Nastavenia pre Drvlic watchdog
        /// </summary>
        public static BramelinDrvAPIWatchDogSvcSettings WatchDogSvcSettings { get => svcSettings; set => svcSettings = value; }

        /// <summary>
        /// Cení licencný kľúč. Súčásťou posielaných údajov musí byť kľúč registrácie-Organizáciu identifikuje.
        /// </summary>
        /// <param name="chduKey">Kľúč registrácie v BRAMELIN-e</param>
        /// <param name="chduId">Externé sériové číslo EKasy.</param>
        /// <param name="dic">Dic odberateľa</param>
        /// <param name="dkp">Číslo licencie pokladne</param>
        /// <param name="iudata">Identifikačné data</param>
        /// <param name="drvVer">Verzia Bramelin Driverov</param>        
        public static BramelinDrvLicencia DajLicencnyKluc(string chduKey, string chduId, string dic, string dkp, string iudata, string drvVer)
        {
            // Arguments map by position onto the six-argument overload. chduKey and chduId become
            // the H-auth user name and password, dic is sent as key, dkp as iud, iudata as
            // devSerial and drvVer as iudata.
            return GetLicenseframKluc(chduKey, chduId, dic, dkp, iudata, drvVer);
        }

        /// <summary>
        /// Poznač, kedy končí audit log
        /// </summary>
        /// <param name="chduKey">Kľúč registrácie v BRAMELIN-e</param>
        /// <param name="chduId">Externé sériové číslo EKasy.</param>
        /// <param name="auexpiration">Dátum do kedy platia údaje v AU</param>
        public static BramelinDrvLicencia PoznacAU(string chduKey, string chduId, DateTime auexpiration)
        {
            // Goes to the DateTime overload, which sends the expiration as iud on the same
            // drvlicinfo.getLicence request. Unlike the six-argument overload, it lets no non-zero
            // state code through.
            return GetLicenseframKluc(chduKey, chduId, auexpiration);
        }

        /// <summary>
        /// Získa informácie o verzii 
        /// </summary>
        /// <param name="chduKey">Kľúč registrácie v BRAMELIN-e</param>
        /// <param name="chduId">Externé sériové číslo EKasy.</param>        
        public static BosSetDataResponse InfoOVerzii(string chduKey, string chduId, string customerVer)
        {
            // Sends drvlicinfo.version with only customer_version. -401 and -403 raise the fixed
            // registration-key message, and any other non-zero code raises "code : message".
            return InfoOVerzii_1(chduKey, chduId, customerVer);
        }

        /// <summary>
        /// Získa informácie o AU 
        /// </summary>
        /// <param name="chduKey">Kľúč registrácie v BRAMELIN-e</param>
        /// <param name="chduId">Externé sériové číslo EKasy.</param>        
        public static BosSetDataResponse DownloadAU(string chduKey, string chduId, string customerVer)
        {
            // Returns the drvlicinfo.auinfo response, with the same error mapping as InfoOVerzii.
            return DownloadAU_1(chduKey, chduId, customerVer);
        }


        public static BosSetDataResponse InfoOLicencii(string chduKey, string chduId, string dkp)
        {
            // Sends an empty string as customer_version, not null. dkp becomes customer_key.
            return InfoOLicencii(chduKey, chduId, dkp, string.Empty);            
        }

        public static BosSetDataResponse InfoOLicencii(string chduKey, string chduId, string dkp, string version)
        {            
            return InfoOLicencii_1(chduKey, chduId, dkp, version);
        }

        public static BosSetDataResponse InfoOLicencii_v2(string chduKey, string chduId, string dkp, string version)
        {
            // drvlicinfo.licence_V2 also lets state code 101 through without an exception, so
            // callers must read StateCode themselves.
            return InfoOLicencii_2(chduKey, chduId, dkp, version);
        }

        /// <summary>
        /// Odošle údaje o stave a datach pokladnice.
        /// </summary>
        internal static BosSetDataResponse SendDrvlicInfo(BramelinDrvAPIWatchDogMode ms, BramelinDrvAPI tm, ChduStoredInfo inf, BramelinDrvAPIWatchDogMode wm, double dtn, string dataStr)
        {
            // A null info object returns null before any connection is made, so callers must
            // handle a null response.
            if (inf == null)
                return null;

            BosConnector bos = null;
            string op = string.Empty;
            // CustomUrl posts addDrvlicInfo to the configured URL and uses K authentication only
            // when a password is set; with no password it sends no credentials. Any other mode
            // posts drvlicinfo.set to the DataLayer SOAP URL with H authentication built from the
            // stored register key and external serial number.
            if (ms == BramelinDrvAPIWatchDogMode.CustomUrl)
            {
                op = "addDrvlicInfo";
                bos = new BosConnector(WatchDogSvcSettings.Url);
                if (!string.IsNullOrEmpty(WatchDogSvcSettings.Password))
                {
                    bos.AuthMethod = BosConnector.BosAuthMethod.K;
                    bos.UserName = WatchDogSvcSettings.Login;
                    bos.Password = WatchDogSvcSettings.Password;
                }
            }
            else
            {
                op = "drvlicinfo.set";
                bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = inf.RegisterKey;
                bos.Password = inf.ExternalSerialNumber;
            }
                        
            // Identifies the client with the cleaned machine name, a fixed product string and the
            // assembly version, the same triple used by every connector in this class.
            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());


            // The error field carries LastErrorCode when it is positive, otherwise
            // LastWarningCode. Error 0 with warning 4 sends 4, and error 7 with warning 4 sends 7.
            // registrationKey is filled from SerialNumber, while the non-CustomUrl authentication
            // uses RegisterKey. Null strings become empty, except SerialNumber, which is passed as
            // it is.
            BosSetDataRequest rd = new BosSetDataRequest(op);
            //Verzia služby, ktorú používame            
            rd.SetValue("drvVersion", BramelinDrvAPI.GetAssemblyVersion())
                .SetValue("hostName", "BramelinDriverAPI")
                .SetValue("registrationKey", inf.SerialNumber) //Jedinečný kľúč registrácie v BRAMELIN-e. Sériové číslo EKasy, do ktorého doklady zapisujeme. 
                .SetValue("sKS", inf.ExternalSerialNumber ?? string.Empty) //Sériové číslo, ktoré je na FIŠ pokladnici
                .SetValue("lastErrorCode", inf.LastErrorCode > 0 ? inf.LastErrorCode : inf.LastWarningCode)//Posledný chybový kód
                .SetValue("lastMessage", inf.LastMessage ?? string.Empty)//Posledná hláška
                .SetValue("lastWriteBlock", inf.LastWriteBlock)//Posledný zapisaný blok (doklad)
                .SetValue("failCount", inf.FailCounts) // Počet chybných pečiatok                                    
                .SetValue("auBlock", inf.OldestFailBlock);// Auditovaný blok - čaká na auditné vytlačenie

            //Doplňujúce nepovinné údaje
            rd.SetValue("total", inf.Total)//Počet Tržieb P1
                .SetValue("totalp2", inf.Total_P2)//Počet Tržieb P2
                .SetValue("totalp3", inf.Total_P3)//Počet Tržieb P3
                .SetValue("totalp4", inf.Total_P4)//Počet Tržieb P4
                .SetValue("totalp5", inf.Total_P5)//Počet Tržieb P5

                .SetValue("lastRcptDate", inf.LastReceiptDate)//Datum posledného vystaveného dokladu
                .SetValue("lastRcptNumber", inf.LastReceiptNumber)//Číslo posledného vystaveného dokdaldu
                .SetValue("lastWriteDate", inf.LastWriteDate)//Dátum zápisu posledného bloku


                .SetValue("ekasyName", tm.NazovEKasy ?? string.Empty)//Názov virtuálnej pokladnice (EKasa)
                .SetValue("ekasyId", tm.IdEKasy ?? string.Empty)//Id virtuálnej pokladnice                
                .SetValue("drvApiHost", Environment.MachineName)//Meno počítača na ktorom bežia Bramelin driver            
                .SetValue("drvApiPrinterStyle", (int)wm)//Štýl práce s printerom a formulárom, ktorý používame
                .SetValue("ausBramelin", tm.DatumExpiracieAU);

            // When BramelinDrvAPI.dmm is null, the checksum key is still sent as an empty string,
            // so the request carries it in both cases.
            if (BramelinDrvAPI.dmm != null)
                 rd.SetValue("actualRcptCheckSum", BramelinDrvAPI.dmm.CalculateChecksum());
            else
                rd.SetValue("actualRcptCheckSum", string.Empty);

            // Tariff fields are sent only for a non-zero value. SendWatchDog routes its amount and
            // variable symbol here, so an amount of exactly 0 leaves out both tarifaVat and
            // tarifaName.
            if (dtn != 0)
            {
                rd.SetValue("tarifaVat", dtn);
                rd.SetValue("tarifaName", dataStr);
            }

            //Odpoveď služby
            BosSetDataResponse rsp = bos.SetData(rd);
            // -401 and -403 produce the fixed registration-key message. Any other non-zero code
            // becomes "code : message", so state -2 with message X gives "-2 : X".
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }
        /// <summary>
        /// Hlásenie watchdog (dôvod: inicializácia, časovač, ukončenie) so sumou a symbolom posledného dokladu.
        /// </summary>
        internal static BosSetDataResponse SendWatchDog(BramelinDrvAPIWatchDogMode ms, BramelinDrvAPI tm, ChduStoredInfo inf, WatchDogReason reason, double amount, string varSym)
        {
            // Passes ms as both the connection mode and the printer-style value. amount and varSym
            // become the tariff value and tariff name.
            return SendDrvlicInfo(ms, tm, inf, ms, amount, varSym);
        }

        /// <summary>
        /// Odošle e-mail cez službu DataLayer v mene pokladnice.
        /// </summary>
        internal static BosSetDataResponse aen(string chduKey, string chduId, string mailTo, string predmet, string text)
        {
            // Authentication is set to H even when chduKey is empty. The response comes back
            // without a StateCode check, so the caller decides how to treat a failure. A null
            // subject or text is sent as an empty string, while mailTo is sent as given.
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            bos.AuthMethod = BosConnector.BosAuthMethod.H;
            bos.UserName = chduKey;
            bos.Password = chduId;
            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("drvlicinfo.mail");
            rd.SetValue("mailTo", mailTo)
                .SetValue("subject", predmet ?? string.Empty)
                .SetValue("text", text ?? string.Empty);
            return bos.SetData(rd);
        }

        /// <summary>
        /// Oznámi službe DataLayer výmenu CHDÚ (nové sériové číslo); chyba služby sa hlási výnimkou.
        /// </summary>
        internal static void aeo(string chduKey, string chduId, string predmet, string text, string noveSerioveCislo)
        {
            // Connects the same way as aen but posts chduinst.exchange. Any non-zero state throws
            // "code : message", with no special text for -401 or -403. Null arguments are sent as
            // empty strings.
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            bos.AuthMethod = BosConnector.BosAuthMethod.H;
            bos.UserName = chduKey;
            bos.Password = chduId;
            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("chduinst.exchange");
            rd.SetValue("subject", predmet ?? string.Empty)
                .SetValue("text", text ?? string.Empty)
                .SetValue("newSerialNumber", noveSerioveCislo ?? string.Empty);
            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
        }

        public static BramelinDrvAPI.BramelinDrvAPIVerzia DajVerziu(string chduKey, string chduId, string verzia)
        {
            return DajVerziu_1(chduKey, chduId, verzia);
        }
        
        public static BramelinStatus NahrajChduData(string chduKey, string chduId, byte[] chduData, string pozn)
        {
            return NahrajChduData_1(chduKey, chduId, chduData, pozn);
        }

                                        
        #region Metody pre DatalayerKlient

        #region Metody, ktore vola Service Drvlic (Prenesene z drvlic manageru)
        /// <summary>
        /// Uploads the raw bytes to drvlicinfo/chdudata.upload with a descriptor string that ends
        /// with the file name. The status is built locally and set to OK once BinaryUpload returns;
        /// nothing from the upload is read into it.
        /// </summary>
        private static BramelinStatus NahrajChduData_1(string username, string password, byte[] dta, string fileName)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            // An empty user name leaves the connector with no AuthMethod or credentials. Every
            // private method below follows the same rule.
            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;                
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            bos.BinaryUpload("drvlicinfo/chdudata.upload", "Application=>BramelinDriverAPI;Version=>" + "FileName=>" + fileName, dta);            
            BramelinStatus rsp = new BramelinStatus();
            rsp.OK = true;
            
            
            return rsp;
        }

        private static BramelinDrvAPI.BramelinDrvAPIVerzia DajVerziu_1(string username, string password, string verzia)
        {
            BramelinDrvAPI.BramelinDrvAPIVerzia tdva = new BramelinDrvAPI.BramelinDrvAPIVerzia();

            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            
            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());


            // Asks for the installation package of the requested version as a binary download
            // rather than a SetData call.
            BosBinaryResponse rsp = bos.BinaryDownload("drvlicinfo/chduinst.get", "Version=>" + verzia, null);
            // ErrorCode and Message are copied whatever the state, and no exception is thrown
            // here, so callers must inspect ErrorCode.
            tdva.ErrorCode = rsp.StateCode;
            tdva.Message = rsp.Message;
            
            // A null or empty payload, or a missing file name, leaves Data and Filename unset and
            // OK at the value the constructor gave it.
            if (rsp.Data != null && !string.IsNullOrEmpty(rsp.FileName) && rsp.Data.Length > 0)
            {
                tdva.Data = rsp.Data;
                tdva.Filename = rsp.FileName;
                tdva.OK = true;
            }
            return tdva;
        }

        /// <summary>
        /// Sends customer_key and customer_version to drvlicinfo.licence. customer_key receives the
        /// dkp argument of the public overloads.
        /// </summary>
        private static BosSetDataResponse InfoOLicencii_1(string username, string password, string customerKey, string customerVersion)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            
            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("drvlicinfo.licence");
            rd.Values.Add("customer_key", customerKey);
            rd.Values.Add("customer_version", customerVersion);
            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }

        /// <summary>
        /// Builds the same request as InfoOLicencii_1, but sends it to drvlicinfo.licence_V2.
        /// </summary>
        private static BosSetDataResponse InfoOLicencii_2(string username, string password, string customerKey, string customerVersion)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("drvlicinfo.licence_V2");
            rd.Values.Add("customer_key", customerKey);
            rd.Values.Add("customer_version", customerVersion);

            BosSetDataResponse rsp = bos.SetData(rd);
            // -401 and -403 are checked first and always throw. After that, 101 falls through and
            // the response is returned, and every other non-zero code throws "code : message".
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else if (rsp.StateCode != 101)
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }

        /// <summary>
        /// Sends only customer_version. An empty user name sends the request with no credentials.
        /// </summary>
        private static BosSetDataResponse InfoOVerzii_1(string username, string password, string customerVersion)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd2 = new BosSetDataRequest("drvlicinfo.version");
            rd2.Values.Add("customer_version", customerVersion);
            BosSetDataResponse rsp = bos.SetData(rd2);
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }

        /// <summary>
        /// The request carries no values, so authentication alone identifies the caller.
        /// </summary>
        private static BosSetDataResponse DownloadAU_1(string username, string password, string customerVersion)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd2 = new BosSetDataRequest("drvlicinfo.auinfo");
            BosSetDataResponse rsp = bos.SetData(rd2);
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }

        /// <summary>
        /// Adds the DateTime itself to Values under iud and leaves its serialization to
        /// BosSetDataRequest. Any non-zero state throws "code : message", with no registration-key
        /// text for -401 or -403.
        /// </summary>
        private static BramelinDrvLicencia GetLicenseframKluc(string username, string password, DateTime dic)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("drvlicinfo.getLicence");
            rd.Values.Add("iud", dic);            
            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return new BramelinDrvLicencia(rsp);
        }

        private static BramelinDrvLicencia GetLicenseframKluc(string username, string password, string cr, string PosDIC, string customerLicNumber, string additionalData)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);

            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosSetDataRequest rd = new BosSetDataRequest("drvlicinfo.getLicence");
            rd.Values.Add("key", cr);
            rd.Values.Add("iud", PosDIC);
            rd.Values.Add("devSerial", customerLicNumber);
            rd.Values.Add("iudata", additionalData);
            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                // Codes 5000 through 5499 are not treated as errors and the response is still
                // wrapped in BramelinDrvLicencia. For 5200 the caller gets a licence built from a
                // response carrying 5200, while 4999 or 5500 throws.
                if (rsp.StateCode < 5000 || rsp.StateCode >= 5500)
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return new BramelinDrvLicencia(rsp);
        }

        /// <summary>
        /// Overload of SendDrvlicInfo picked by its string parameters. It reports one transaction
        /// to drvlicinfo.transakce with the amount, the request and response text, and a fixed
        /// DianaDriverID value of "1".
        /// </summary>
        internal static BosSetDataResponse SendDrvlicInfo(string username, string password, string totalAmount, string requestStr, string responseStr)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosDataRequest rd = new BosSetDataRequest("drvlicinfo.transakce");
            rd.Values.Add("Suma", totalAmount);
            rd.Values.Add("Request", requestStr);
            rd.Values.Add("Response", responseStr);
            rd.Values.Add("DianaDriverID", "1");
            

            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }
        /// <summary>
        /// Sends the same fields as the transakce report except DianaDriverID, posted to
        /// drvlicinfo.transakceforward. Errors map the same way.
        /// </summary>
        internal static BosSetDataResponse SecondChanceSendDrvlicInfo(string username, string password, string totalAmount, string requestStr, string responseStr)
        {
            BosConnector bos = new BosConnector(Talterix.DataLayerSoapService.SoapSvcUrl);
            if (!string.IsNullOrEmpty(username))
            {
                bos.AuthMethod = BosConnector.BosAuthMethod.H;
                bos.UserName = username;
                bos.Password = password;
            }

            bos.SetBID(CleanUpFiscalPrinterName(), "DrvLic Manager", BramelinDrvAPI.GetAssemblyVersion());
            BosDataRequest rd = new BosSetDataRequest("drvlicinfo.transakceforward");
            rd.Values.Add("Suma", totalAmount);
            rd.Values.Add("Request", requestStr);
            rd.Values.Add("Response", responseStr);

            BosSetDataResponse rsp = bos.SetData(rd);
            if (rsp.StateCode != 0)
            {
                if (rsp.StateCode == -401 || rsp.StateCode == -403)
                    throw new BramelinDrvSvcException("Žiadaný registračný kľúč v Datalayer nie je k dispozícii alebo nie je platný pre zariadenie s daným sériovým číslom. Odošlite \"Žiadosť o registraciu\" vašej pokladnice v DATALAYER.");//SerialNumber Not Find.
                else
                    throw new BramelinDrvSvcException(rsp.StateCode + " : " + rsp.Message);
            }
            return rsp;
        }
        #endregion

        #endregion
    }
}
