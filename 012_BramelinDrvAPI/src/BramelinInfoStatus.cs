/*
 * Status snapshot of the driver service returned to callers. The internal constructor copies a
 * BramelinDrvStatusResult into the properties. It also adds the API version from BramelinDrvAPI,
 * the current Windows account name, and the FM server URL when BramelinDrvAPI.tm exists. JeOnline,
 * DatumServera, WatchDog, Trace, AutoLoginOfflineDocuments, NazovEKasy and IdEKasy are not touched
 * by that constructor and keep their defaults unless a caller sets them. The parameterless
 * constructor leaves this class's fields at their defaults.
 */
using Talterix.BramelinDrvServer.Const;
using Talterix.BramelinLib;
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Objekt pre vrátenie stavu služby BramelinDrv.WebClient
    /// </summary>
    public class BramelinInfoStatus : BramelinStatus
    {
        /// <summary>
        /// Backing fields for the properties below. The DateTime fields default to
        /// DateTime.MinValue, the strings to null and the numbers to zero until something assigns
        /// them.
        /// </summary>
        private ChduInfo chdu;
        private DateTime expiraciaAU;
        private int pocetNeprihlasenych;
        private DateTime datumNajstarsejSpravy;
        private String verzia;
        private String verziaAPI;
        private decimal total;
        private decimal total_P2;
        private decimal total_P3;
        private decimal total_P4;
        private decimal total_P5;
        private int posledneCisloDokladu;
        private DateTime datumPoslednehoDokladu;
        private bool jeVynimka48;
        private bool zapisaneIU;
        private bool zapisaneAU;
        private bool nacitaneIU;
        private bool nacitaneAU;
        private string dic;
        private string dkp;
        private string printTemplatesPath;
        private string urlFS;
        private string rezimFS;
        private DateTime datumPoslednejUzavierky;
        private string identita;
        private bool autoLoginOfflineDocuments;
        /// <summary>
        /// jeOnline and the fields after it are filled only by callers, never by the converting
        /// constructor.
        /// </summary>
        private bool jeOnline;
        private DateTime datumServera;
        private string watchDog;
        private string trace;
        private LicenciaStatus licenciaStatus;
        private DateTime expiraciaLicencie;
        private string nazovEKasy;
        private string idEKasy;
        private string fMServerUrl;

        /// <summary>
        /// konstruktor tejto triedy
        /// </summary>
        public BramelinInfoStatus()
        {

        }

        /// <summary>
        /// Konverzný konštruktor triedy
        /// </summary>
        /// <param name="result"></param>
        internal BramelinInfoStatus(BramelinDrv.BramelinDrvStatusResult result)
        {
            // OK is set to true whatever the result's codes are.
            this.OK = true;
            this.WarningCode = result.WarningCode;
            // ErrorCode is not assigned in this constructor, so the check uses the value the
            // object already holds. For example, ErrorCode 0 with WarningCode 3 copies
            // result.Message, while WarningCode 0 leaves Message unchanged.
            if ((this.ErrorCode == 0) && (this.WarningCode != 0))
            {
                this.Message = result.Message;
            }

            // ChduInfo is built from the whole result, not from a single field.
            this.Chdu = new ChduInfo(result);
            this.ExpiraciaAU = result.ExpirationDate;
            this.Dic = result.DIC;
            this.Dkp = result.DKP;
            this.PocetNeprihlasenych = result.OfflineCount;
            this.Verzia = result.Version;
            // The API version comes from the static BramelinDrvAPI.VerziaAPI, not from the result.
            this.VerziaAPI = BramelinDrvAPI.VerziaAPI;
            this.DatumNajstarsejSpravy = result.LastOfflineMessageDate;
            this.Total = result.Total;
            this.Total_P2 = result.Total_P2;
            this.Total_P3 = result.Total_P3;
            this.Total_P4 = result.Total_P4;
            this.Total_P5 = result.Total_P5;
            this.JeVynimka48 = result.IsException48;
            this.PosledneCisloDokladu = result.LastReceiptNumber;
            this.DatumPoslednehoDokladu = result.LastReceiptDate;
            this.ZapisaneAU = result.WriteAU;
            this.ZapisaneIU = result.WriteIU;
            this.NacitaneAU = result.ExistsAU;
            this.NacitaneIU = result.ExistsIU;
            this.PrintTemplatesPath = result.PrintTemplatesPath;
            // The service mode is stored as text through ToString, so readers compare strings
            // rather than the mode value.
            this.RezimFS = result.FSServiceMode.ToString();
            this.UrlFS = result.FSServiceUrl;
            this.DatumPoslednejUzavierky = result.LastFinancialStatementDate;
            this.Identita = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            this.LicenciaStatus = result.LicenseState;
            this.ExpiraciaLicencie = result.ExpirationLicense;
            //Get FM info
            if (BramelinDrvAPI.tm != null)
                this.FMServerUrl = BramelinDrvAPI.tm.GetFMServerUrl();
            
        }

        /// <summary>
        /// Chdu odpoveď
        /// </summary>
        public ChduInfo Chdu
        {
            // Built by the converting constructor from the full status result.
            get
            {
                return chdu;
            }

            set
            {
                chdu = value;
            }
        }

        /// <summary>
        /// Expirácia AU
        /// </summary>
        public DateTime ExpiraciaAU
        {
            // Filled from result.ExpirationDate.
            get
            {
                return expiraciaAU;
            }

            set
            {
                expiraciaAU = value;
            }
        }

        /// <summary>
        /// Počet neprihlásenych správ
        /// </summary>
        public int PocetNeprihlasenych
        {
            // Filled from result.OfflineCount.
            get
            {
                return pocetNeprihlasenych;
            }

            set
            {
                pocetNeprihlasenych = value;
            }
        }

        /// <summary>
        /// Datum najstaršej neprihlásenej spravy
        /// </summary>
        public DateTime DatumNajstarsejSpravy
        {
            // Filled from result.LastOfflineMessageDate.
            get
            {
                return datumNajstarsejSpravy;
            }

            set
            {
                datumNajstarsejSpravy = value;
            }
        }

        /// <summary>
        /// Verzia bramelin
        /// </summary>
        public String Verzia
        {
            // Filled from result.Version, the service's version, as opposed to VerziaAPI.
            get
            {
                return verzia;
            }
            set
            {
                verzia = value;
            }
        }

        /// <summary>
        /// Verzia API
        /// </summary>
        public String VerziaAPI
        {
            // Filled from BramelinDrvAPI.VerziaAPI on this side, not reported by the service.
            get
            {
                return verziaAPI;
            }

            set
            {
                verziaAPI = value;
            }
        }

        /// <summary>
        /// Celkovy vyratok
        /// </summary>
        public decimal Total
        {
            // Filled from result.Total. Total_P2 through Total_P5 come from the matching result
            // fields.
            get
            {
                return total;
            }

            set
            {
                total = value;
            }
        }

        /// <summary>
        /// Celkovy vyratok DPH P2
        /// </summary>
        public decimal Total_P2
        {
            get
            {
                return total_P2;
            }

            set
            {
                total_P2 = value;
            }
        }

        /// <summary>
        /// Celkovy vyratok DPH P3
        /// </summary>
        public decimal Total_P3
        {
            get
            {
                return total_P3;
            }

            set
            {
                total_P3 = value;
            }
        }

        /// <summary>
        /// Celkovy vyratok DPH P4
        /// </summary>
        public decimal Total_P4
        {
            get
            {
                return total_P4;
            }

            set
            {
                total_P4 = value;
            }
        }

        /// <summary>
        /// Celkovy vyratok DPH P5
        /// </summary>
        public decimal Total_P5
        {
            get
            {
                return total_P5;
            }

            set
            {
                total_P5 = value;
            }
        }

        /// <summary>
        /// Číslo posledného dokladu
        /// </summary>
        public int PosledneCisloDokladu
        {
            // Filled from result.LastReceiptNumber.
            get
            {
                return posledneCisloDokladu;
            }

            set
            {
                posledneCisloDokladu = value;
            }
        }

        /// <summary>
        /// Dátum posledného dokladu
        /// </summary>
        public DateTime DatumPoslednehoDokladu
        {
            // Filled from result.LastReceiptDate.
            get
            {
                return datumPoslednehoDokladu;
            }

            set
            {
                datumPoslednehoDokladu = value;
            }
        }

        /// <summary>
        /// Priznak vynimky 48
        /// </summary>
        public bool JeVynimka48
        {
            // Filled from result.IsException48.
            get
            {
                return jeVynimka48;
            }

            set
            {
                jeVynimka48 = value;
            }
        }

        /// <summary>
        /// Zapísané identifikačné dáta do CHDU
        /// </summary>
        public bool ZapisaneIU
        {
            // Filled from result.WriteIU. NacitaneIU comes from result.ExistsIU, so the written
            // and read flags have separate sources.
            get
            {
                return zapisaneIU;
            }

            set
            {
                zapisaneIU = value;
            }
        }

        /// <summary>
        /// Zapísané autorizačné dáta do CHDU
        /// </summary>
        public bool ZapisaneAU
        {
            // Filled from result.WriteAU.
            get
            {
                return zapisaneAU;
            }

            set
            {
                zapisaneAU = value;
            }
        }

        /// <summary>
        /// Načítané identifikačné dáta z CHDU
        /// </summary>
        public bool NacitaneIU
        {
            // Filled from result.ExistsIU.
            get
            {
                return nacitaneIU;
            }

            set
            {
                nacitaneIU = value;
            }
        }

        /// <summary>
        /// Načítané autorizačné dáta z CHDU
        /// </summary>
        public bool NacitaneAU
        {
            // Filled from result.ExistsAU.
            get
            {
                return nacitaneAU;
            }

            set
            {
                nacitaneAU = value;
            }
        }

        /// <summary>
        /// DIC evidencie
        /// </summary>
        public string Dic
        {
            // Filled from result.DIC.
            get
            {
                return dic;
            }

            set
            {
                dic = value;
            }
        }

        /// <summary>
        /// DKP evidencie
        /// </summary>
        public string Dkp
        {
            // Filled from result.DKP.
            get
            {
                return dkp;
            }

            set
            {
                dkp = value;
            }
        }

        /// <summary>
        /// Aktuálna cesta tlačových šablon
        /// </summary>
        public string PrintTemplatesPath
        {
            // Filled from result.PrintTemplatesPath.
            get
            {
                return printTemplatesPath;
            }

            set
            {
                printTemplatesPath = value;
            }
        }

        /// <summary>
        /// Aktuálna URL služby
        /// </summary>
        public string UrlFS
        {
            // Filled from result.FSServiceUrl.
            get
            {
                return urlFS;
            }

            set
            {
                urlFS = value;
            }
        }

        /// <summary>
        /// Aktuálny režim služby FS
        /// </summary>
        public string RezimFS
        {
            // Holds the ToString text of result.FSServiceMode.
            get
            {
                return rezimFS;
            }

            set
            {
                rezimFS = value;
            }
        }

        /// <summary>
        /// Posledný záverkový doklad
        /// </summary>
        public DateTime DatumPoslednejUzavierky
        {
            // Filled from result.LastFinancialStatementDate.
            get
            {
                return datumPoslednejUzavierky;
            }

            set
            {
                datumPoslednejUzavierky = value;
            }
        }

        /// <summary>
        /// Windows identita taxisu
        /// </summary>
        public string Identita
        {
            // Holds the Windows account name read by the converting constructor at construction
            // time.
            get
            {
                return identita;
            }

            set
            {
                identita = value;
            }
        }

        /// <summary>
        /// Automatický login k odoslaným správam
        /// </summary>
        public bool AutoLoginOfflineDocuments
        {
            // Not set by the converting constructor, so it stays false unless a caller assigns it.
            get
            {
                return autoLoginOfflineDocuments;
            }

            set
            {
                autoLoginOfflineDocuments = value;
            }
        }

		/// <summary>
        /// Je služba online a bol načítaný správny dátum
        /// </summary>
		public bool JeOnline
        {
            // Not set by the converting constructor, so it stays false unless a caller assigns it.
            get
            {
                return jeOnline;
            }

            set
            {
                jeOnline = value;
            }
        }

        /// <summary>
        /// Dátum a čas skutočného času
        /// </summary>
        public DateTime DatumServera
        {
            // Not set by the converting constructor, so it stays DateTime.MinValue unless a caller
            // assigns it.
            get
            {
                return datumServera;
            }

            set
            {
                datumServera = value;
            }
        }

        /// <summary>
        /// Identifikátor WatchDog služby
        /// </summary>
        public string WatchDog
        {
            // Not set by the converting constructor, so it stays null unless a caller assigns it.
            get
            {
                return watchDog;
            }

            set
            {
                watchDog = value;
            }
        }

        /// <summary>
        /// Trace id pre diagnostiku
        /// </summary>
        public string Trace
        {
            // Not set by the converting constructor, so it stays null unless a caller assigns it.
            get
            {
                return trace;
            }

            set
            {
                trace = value;
            }
        }

        /// <summary>
        /// Stav licencie
        /// </summary>
        public LicenciaStatus LicenciaStatus
        {
            // Filled from result.LicenseState.
            get
            {
                return licenciaStatus;
            }

            set
            {
                licenciaStatus = value;
            }
        }

        /// <summary>
        /// Expiracia licencie
        /// </summary>
        public DateTime ExpiraciaLicencie
        {
            // Filled from result.ExpirationLicense.
            get
            {
                return expiraciaLicencie;
            }

            set
            {
                expiraciaLicencie = value;
            }
        }

        /// <summary>
        /// Názov eKasy
        /// </summary>
        public string NazovEKasy
        {
            // Not set by the converting constructor, so it stays null unless a caller assigns it.
            get
            {
                return nazovEKasy;
            }

            set
            {
                nazovEKasy = value;
            }
        }

        /// <summary>
        /// Id pre archiváciu eKasy
        /// </summary>
        public string IdEKasy
        {
            // Not set by the converting constructor, so it stays null unless a caller assigns it.
            get
            {
                return idEKasy;
            }

            set
            {
                idEKasy = value;
            }
        }

        /// <summary>
        /// URL FM servera
        /// </summary>
        public string FMServerUrl
        {
            // Set by the converting constructor only when BramelinDrvAPI.tm is not null, and
            // otherwise left null.
            get
            {
                return fMServerUrl;
            }

            set
            {
                fMServerUrl = value;
            }
        }
    }
}
