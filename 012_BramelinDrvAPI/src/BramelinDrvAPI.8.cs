/*
 * Maps the short and alternative member names onto methods that BramelinDrvAPI already implements,
 * and adds a few behaviours of its own. Those are the status check run before operations, a
 * licence gate, a timestamp cache written after sends, and client-mode dispatch. That dispatch
 * either forwards parameter objects to the remote REST service or runs the local implementation.
 * Most members are one-line forwards, so changing a target changes every alias that calls it. The
 * Vykonaj overloads send each parameter type through vykonaj or vykonajStav. vykonajStav catches
 * exceptions and returns them as a failed status of the expected type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.Common;
using TalterixPosLib.Rest;
using static Talterix.BosConnector;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Druh kontroly licencie.
    /// </summary>
    public enum ETestLicence
    {
        /// <summary>
        /// TestLicence puts this value into its error text through string.Format, so the enum name
        /// itself appears in the message.
        /// </summary>
        DailyFinancialStatement
    }

    /// <summary>
    /// Spojenie troch verzií hlavnej triedy: mená, ktoré volajú časti .3, .6 a .7
    /// (tu, Vykonaj, VolajRest, Daj*, skrátené polia), ukazujú na implementácie,
    /// ktoré v triede už sú (initialize, Release, setAU, SendOrSendSlpServ, do*Uzavierka, Send ...).
    /// </summary>
    public partial class BramelinDrvAPI
    {
        #region Typy dokladov

        /// <summary>
        /// Receipt type codes: "PD" and "VY" are the same codes that DataMessage.GetReceiptTypeEnum
        /// maps to a cash receipt and a withdrawal.
        /// </summary>
        internal const string DKP_POKLADNICNY_DOKLAD = "PD";
        internal const string DKP_POKLADNICNY_DOKLAD_2020 = Constants.cTYP_RACUN;
        internal const string DKP_VYBER = "VY";
        internal const string DKP_VYBER_2020 = "Vyber";
        internal const string DKP_VKLAD_2020 = "Vklad";

        #endregion

        #region Polia pod skrátenými menami

        /// <summary>Úroveň trasovania kolekcie udalostí.</summary>
        internal static int Level = (int)BramelinDrvAPITraceEventType.Info;

        /// <summary>
        /// Read-only aliases from here on just return the existing fields they name.
        /// </summary>
        internal static CultureInfo tg { get { return cultureInfo; } }

        /// <summary>Nastavenia vzdialenej služby; nie null znamená klientský režim.</summary>
        private BramelinDrvAPIRestSvcSettings tj { get { return serviceSettings; } }

        private FileTrace ti { get { return trace; } }

        private bool su { get { return inicialized; } }

        private bool sv { get { return platca; } }

        private bool tc { get { return kontrolovatHodnotyPlatidiel; } }

        private string sw { get { return dkp; } }

        private string sx { get { return dic; } }

        private string sz { get { return heslo; } }

        private bool ta { get { return OfflineAutoLogin; } }

        /// <summary>Povolený rozdiel času v sekundách.</summary>
        private int tb { get { return maxTimeDifference; } }

        private ETypeFinantialStatement tf { get { return typDennejUzavierky; } }

        /// <summary>
        /// Unlike the other aliases, this one can also be assigned, which replaces traceHandler.
        /// </summary>
        private BramelinDrvAPITraceHandler tl
        {
            get { return traceHandler; }
            set { traceHandler = value; }
        }

        /// <summary>Správca frontu vzdialených úloh REST služby.</summary>
        internal static BramelinServiceManager ServiceManager { get; set; }

        /// <summary>Adresa servera FM, ak ju hostiteľ nastavil.</summary>
        internal static IFMServerInfo tm = null;

        /// <summary>Kontrolný súčet dokladov, ak ho hostiteľ nastavil.</summary>
        internal static IReceiptChecksum dmm = null;

        internal interface IFMServerInfo
        {
            string GetFMServerUrl();
        }

        internal interface IReceiptChecksum
        {
            string CalculateChecksum();
        }

        #endregion

        #region Ovládač CHDÚ

        /// <summary>
        /// Three names for the same call; all of them return whatever getDriver returns.
        /// </summary>
        private ChduDriver ajl()
        {
            return getDriver();
        }

        private ChduDriver GetChduDriver()
        {
            return getDriver();
        }

        private ChduDriver ChduDriver()
        {
            return getDriver();
        }

        #endregion

        #region Trasovanie

        /// <summary>
        /// AddTrace writes at info level and WriteToTrace at debug level.
        /// </summary>
        internal void AddTrace(string message)
        {
            this.AddTraceInfo(message);
        }

        private void WriteToTrace(string message)
        {
            this.AddTraceDebug(message);
        }

        /// <summary>
        /// Typ udalosti ovládača ako typ udalosti API (ladiace správy sú informácie).
        /// </summary>
        internal static BramelinDrvAPITraceEventType ToApiTraceType(BramelinDrv.BramelinDrv.TraceEventType type)
        {
            // Error and Warning map one-to-one; any other driver event type is reported as Info.
            switch (type)
            {
                case BramelinDrv.BramelinDrv.TraceEventType.Error:
                    return BramelinDrvAPITraceEventType.Error;
                case BramelinDrv.BramelinDrv.TraceEventType.Warning:
                    return BramelinDrvAPITraceEventType.Warning;
                default:
                    return BramelinDrvAPITraceEventType.Info;
            }
        }

        #endregion

        #region Stav

        /// <summary>
        /// Základný stav pred operáciou: API musí byť inicializované a čas pokladnice v tolerancii.
        /// </summary>
        private BramelinStatus makeGetStatusResponse(bool checkOnline)
        {
            // Before initialization succeeds, the failure from CurrentInitState is reported if
            // there is one. Otherwise the code is 9999 with a default message. Example: an init
            // state with code 0 and an empty message gives 9999 and "BramelinDrvAPI nie je
            // inicializované.".
            if (!inicialized)
            {
                BramelinStatus stat = new BramelinStatus();
                stat.OK = false;
                stat.ErrorCode = (CurrentInitState != null && CurrentInitState.ErrorCode != 0) ? CurrentInitState.ErrorCode : 9999;
                stat.Message = (CurrentInitState != null && !string.IsNullOrEmpty(CurrentInitState.Message)) ? CurrentInitState.Message : "BramelinDrvAPI nie je inicializované.";
                return stat;
            }
            // Once initialized, the result depends only on GetDateStatus with the same online
            // flag.
            return GetDateStatus(checkOnline);
        }

        /// <summary>
        /// Three aliases for makeGetStatusResponse; the online flag is passed through unchanged.
        /// </summary>
        private BramelinStatus akf(bool checkOnline)
        {
            return makeGetStatusResponse(checkOnline);
        }

        private BramelinStatus basicBramelinStatus(bool checkOnline)
        {
            return makeGetStatusResponse(checkOnline);
        }

        private BramelinStatus SkontrolujStav(bool checkOnline)
        {
            return makeGetStatusResponse(checkOnline);
        }

        /// <summary>
        /// Vyhodí výnimku, ak pokladnica nie je pripravená.
        /// </summary>
        private void getBramelinStatus()
        {
            // Always asks for the online check; a failed status becomes a BramelinDrvAPIException
            // with the same code and message.
            BramelinStatus stat = makeGetStatusResponse(true);
            if (!stat.OK)
            {
                throw new BramelinDrvAPIException(stat.ErrorCode, stat.Message);
            }
        }

        private void aju()
        {
            getBramelinStatus();
        }

        private void CheckIfReadyToSend()
        {
            getBramelinStatus();
        }

        private BramelinDrvAPIStatus ajx()
        {
            return doGetBramelinStatus();
        }

        private string ZistiStatus(bool tlac)
        {
            // The flag is inverted: tlac true calls vysledkyChooser(false).
            return vysledkyChooser(!tlac);
        }

        private BramelinDrvAPIWatchDogMode CheckWatchDogMode()
        {
            return getWatchDog();
        }

        private ChduInfoStatus DajChduInfo()
        {
            return GetChduInfo();
        }

        private IdentifikacneUdaje DajIdentifikacneUdaje()
        {
            return GetIdentityData();
        }

        private InfoBramelinStatus NacitajInfoBramelinStatus()
        {
            return ajz();
        }

        private DefiniciaPlatidielStatus DajDefiniciuPlatidiel()
        {
            return ajy();
        }

        private BramelinDrvAPIDokladInfoStatus DajDokladInfo(BramelinDrvAPIDokladInfoPars pars)
        {
            return GetDocumentInfoByNumber(pars);
        }

        private PoskodenyOfflineDokladStatus DajPoskodenyOfflineDoklad()
        {
            return GetMissedOfflineMessage();
        }

        private PoskodenyOfflineDokladStatus ajr()
        {
            return GetMissedOfflineMessage();
        }

        private ReportNeodoslaneStatus DajReportNeodoslanych()
        {
            return ajs();
        }

        private BramelinDrvAPIAktInfo DajInfoOAktualizaciach()
        {
            return InfoOVerzii();
        }

        private BramelinDrvAPILicInfo DajUlozeneInfoOLicencii()
        {
            return InfoOLicencii_v2();
        }

        #endregion

        #region Licencia

        /// <summary>
        /// Kontrola licencie zapísanej v pokladnici. Neaktivovaná, neplatná alebo vypršaná licencia
        /// operáciu odmietne (výnimka s kódom 4030).
        /// </summary>
        private void TestLicence(ETestLicence test)
        {
            BramelinDrvStatusResult status = st.GetStatus();
            // The licence passes unless it is Neaktivovana or Neplatna. An expiration of
            // DateTime.MinValue counts as no expiry; otherwise it is compared with local
            // DateTime.Now. Example: a valid licence whose expiration has already passed throws
            // 4030.
            bool platna = status.LicenseState != LicenciaStatus.Neaktivovana
                && status.LicenseState != LicenciaStatus.Neplatna
                && (status.ExpirationLicense == DateTime.MinValue || status.ExpirationLicense >= DateTime.Now);
            if (!platna)
            {
                throw new BramelinDrvAPIException(4030, string.Format(
                    "Licencia pokladnice ({0}) neumožňuje operáciu {1}.", EnumNazov.Daj(status.LicenseState), test));
            }
        }

        /// <summary>
        /// Nastaví pokladnicu ako pokladnicu tretej strany: zahodí identifikačné údaje načítané ovládačom.
        /// </summary>
        private void ResetIdentity()
        {
            this.tu(this.st);
        }

        #endregion

        #region Inicializácia, AU a IU

        /// <summary>
        /// Both tu overloads here return the result of initialize or setAU unchanged.
        /// </summary>
        private BramelinDrvAPIInitResult tu(BramelinDrvAPISettings settings)
        {
            return initialize(settings);
        }

        private void tw()
        {
            Release();
        }

        private BramelinDrvAPIInitResult tu(string xml, string heslo)
        {
            return setAU(xml, heslo);
        }

        private AuStatus NahrajAU(NahrajAuParams prms)
        {
            return tu(prms);
        }

        private BramelinDrvAPIInitResult akc(string xml)
        {
            try
            {
                // The identity XML is accepted only while the register status is OK. A failed
                // status is returned as the init result rather than thrown.
                BramelinStatus stat = makeGetStatusResponse(true);
                if (!stat.OK)
                {
                    return new BramelinDrvAPIInitResult(stat);
                }
                return new BramelinDrvAPIInitResult(st.SetIdentityData(xml));
            }
            catch (Exception ex)
            {
                // Exceptions from the status check or from setting identity data are returned as
                // an init result instead of propagating.
                return new BramelinDrvAPIInitResult(ex);
            }
        }

        private AuIuStatus NahrajAuIu(AuIuParams prms)
        {
            return tv(prms);
        }

        #endregion

        #region Doklady

        private BramelinDrvAPISendStatus tu(UhradaFakturyParams prms)
        {
            return SendOrSendSlpServ(prms);
        }

        private BramelinDrvAPISendStatus tu(VkladParams prms)
        {
            return SendOrSendSlpServ(prms);
        }

        private BramelinDrvAPISendStatus tu(VyberParams prms)
        {
            return SendOrSendSlpServ(prms);
        }

        private BramelinDrvAPISendStatus tu(PokladnicnyDokladParams prms)
        {
            // The cast makes compile-time overload resolution pick the invalid-receipt path.
            // Without it, a NeplatnyDokladParams object passed as its base type would go through
            // the general receipt path.
            if (prms is NeplatnyDokladParams)
            {
                return SendOrSendSlpServ((NeplatnyDokladParams)prms);
            }
            return SendOrSendSlpServ(prms);
        }

        private BramelinDrvAPISendStatus tu(NeplatnyDokladParams prms)
        {
            return SendOrSendSlpServ(prms);
        }

        private BramelinDrvAPISendStatus tu(string xml, TlacVystup tlacVystup)
        {
            return SendOrSendSlpServ(xml, tlacVystup);
        }

        private bool tu(BramelinDrvAPITlacTextParams pars)
        {
            return TlacTextRemote(pars);
        }

        /// <summary>
        /// akg and TlacJednehoTxt both return the string from
        /// ReprintLastNonFiscalReceiptWithTokenRemote.
        /// </summary>
        private string akg(BramelinDrvAPITlacTextParams pars)
        {
            return ReprintLastNonFiscalReceiptWithTokenRemote(pars);
        }

        private string TlacJednehoTxt(BramelinDrvAPITlacTextParams pars)
        {
            return ReprintLastNonFiscalReceiptWithTokenRemote(pars);
        }

        private BramelinDrvAPISendStatus[] tu(BramelinDrvAPIOdosliNeodoslaneParams pars, bool oneMessageOnly, bool filteredMessages)
        {
            return SendUnsent(pars, oneMessageOnly, filteredMessages);
        }

        private BramelinDrvAPISendStatus[] OdosliNeodoslane(BramelinDrvAPIOdosliNeodoslaneParams pars, bool oneMessageOnly, bool filteredMessages)
        {
            return SendUnsent(pars, oneMessageOnly, filteredMessages);
        }

        private BramelinDrv.BramelinDrvPrintResult TlacKopiePoslednehoDokladu(TlacVystup tlacVystup, string printer)
        {
            // Only the output is set; all other print options keep their defaults, and the printer
            // is passed separately.
            BramelinDrv.BramelinDrvPrintOptions options = new BramelinDrv.BramelinDrvPrintOptions();
            options.Vystup = tlacVystup;
            return tu(options, printer);
        }

        private ChduMessage tu(BramelinDrvAPIDokladInfoPars pars)
        {
            return FindDocument(pars);
        }

        /// <summary>
        /// Pozícia bloku, od ktorej sa CHDÚ prechádza dozadu pre obdobie od - do.
        /// </summary>
        private long tu(ChduDriver driver, DateTime from, DateTime to)
        {
            return getLastChduMessage(driver, from, to);
        }

        private long getLastChduMessage(ChduDriver driver, DateTime from, DateTime to)
        {
            // getLastChduMessage and tu(driver, from, to) both return the block position computed
            // by BinarySearchStartDateMessagePosition for the same driver and period.
            return BinarySearchStartDateMessagePosition(driver, from, to);
        }

        /// <summary>
        /// Po odoslaní dokladu zapamätá čas posledného dokladu (kontrola času pokladnice ho porovnáva s CHDÚ).
        /// </summary>
        private void UpdateDateTimeCache(string key, BramelinDrvAPISendStatus status, bool force)
        {
            // A null status is ignored; a failed send is recorded only when force is set.
            if (status != null && (status.OK || force))
            {
                // Writes lock the dictionary so concurrent sends do not modify it at the same
                // time; each key holds only its latest time.
                lock (dateTimeCache)
                {
                    // Local time is stored, so the value is later compared against local clock
                    // readings.
                    dateTimeCache[key] = DateTime.Now;
                }
            }
        }

        private readonly Dictionary<string, DateTime> dateTimeCache = new Dictionary<string, DateTime>();

        /// <summary>
        /// Hlásenie o sume dokladu na službu watchdog (ak je zapnutý).
        /// </summary>
        private BosSetDataResponse SendBosData(ERequestSide side, double amount, string typDokladu)
        {
            // Forwards the amount and the receipt type to the watchdog check with reason OnTimer.
            return prediehajucaKontrola(WatchDogReason.OnTimer, amount, typDokladu);
        }

        private void AktualizujUserMessage(EZdrojSpravy zdroj)
        {
            BosSetDataResponse response = prediehajucaKontrola(WatchDogReason.OnTimer);
            // UserMessage changes only when a reply arrives with StateCode 0; otherwise the
            // previous text stays.
            if (response != null && response.StateCode == 0)
            {
                this.UserMessage = response.GetValue("UserMessage");
            }
        }

        /// <summary>
        /// Zatvorí spojenie na server po požiadavke klienta. Lokálne pripojené CHDÚ ostáva otvorené.
        /// </summary>
        private void CloseServerConnectionOnRequestedClientSide(ERequestSide side)
        {
        }

        internal object DisplayPortPrint(DisplayPortPrintParams pars)
        {
            return OdosliNaDisplej(pars);
        }

        #endregion

        #region Uzávierky

        /// <summary>
        /// The closure aliases below pass their arguments unchanged to the named builders and
        /// readers.
        /// </summary>
        private DennaUzavierka doDennaUzavierka(DateTime datum)
        {
            return BuildDailyStatement(datum);
        }

        private IEnumerable<ChduMessage> getMessagesFromPeriod(DateTime from, DateTime to)
        {
            return ReadDailyStatements(from, to);
        }

        private EStavVytvoreniaUzavierky BezObsluhy()
        {
            return CreateDailyStatement();
        }

        private IntervalovaUzavierkaStatus tu(IntervalovaUzavierkaPars pars)
        {
            return doIntervalovaUzavierka(pars);
        }

        private IntervalovaUzavierkaStatus tu(IntervalovaUzavierka uzv, TlacVystup tlacVystup, string templateId, PrintParams printParams, string printer)
        {
            return doTlacIntervalovaUzavierka(uzv, tlacVystup, templateId, printParams, printer);
        }

        private BramelinStatus tu(BramelinNastavTlaciarentParams pars)
        {
            return BramelinNastavTlaciarenDriver(pars);
        }

        private BramelinStatus tu(BramelinNastavRS232Params pars)
        {
            return BramelinNastavRS232(pars);
        }

        private BramelinDrvAPIStatus tu(IsBramelinReadyParams pars)
        {
            return doIsBramelinReady(pars);
        }

        #endregion

        #region Vzdialené volanie (klientský režim)

        /// <summary>
        /// Vykoná akciu: v klientskom režime ju pošle na vzdialenú službu.
        /// </summary>
        private object doAction(object prs, string action, Type type)
        {
            // doAction, tu(object, ...) and VolajRest(object, ...) all return Send's result
            // unchanged.
            return Send(prs, action, type);
        }

        private object tu(object data, string action, Type expectedResponseType)
        {
            return Send(data, action, expectedResponseType);
        }

        private object VolajRest(object data, string action, Type expectedResponseType)
        {
            return Send(data, action, expectedResponseType);
        }

        private object VolajRest(IRestApiParams prs)
        {
            // The single-argument forms forward to the doAction overload that takes only the
            // parameter object.
            return doAction(prs);
        }

        private object SendRemote(object prs)
        {
            return doAction(prs);
        }

        private object doCallRestMethod(object prs)
        {
            return doAction(prs);
        }

        /// <summary>
        /// V klientskom režime sa parametre s REST akciou posielajú na službu, inak sa vykoná lokálna implementácia.
        /// </summary>
        private S vykonaj<S>(object prs, Func<S> local)
        {
            // Forwarding happens only when service settings exist and the parameters implement
            // IRestApiParams; otherwise local code runs, even in client mode. A remote reply of
            // another type fails the cast to S with InvalidCastException.
            if (tj != null && prs is IRestApiParams)
            {
                return (S)doAction(prs);
            }
            return local();
        }

        /// <summary>
        /// Ako vykonaj, ale chyba (napr. odmietnutie licenciou) sa vráti ako stav operácie.
        /// </summary>
        private S vykonajStav<S>(object prs, Func<S> local) where S : BramelinStatus, new()
        {
            try
            {
                // The catch covers both the remote call and the local implementation.
                return vykonaj(prs, local);
            }
            catch (Exception ex)
            {
                BramelinStatus e = new BramelinStatus(ex);
                BramelinDrvAPIException apiEx = ex as BramelinDrvAPIException;
                S stav = new S();
                stav.OK = false;
                // The code of a BramelinDrvAPIException is kept; any other exception takes the
                // code that BramelinStatus derives from it. Example: a licence refusal from
                // TestLicence becomes a status with OK false and ErrorCode 4030.
                stav.ErrorCode = apiEx != null ? apiEx.ErrorCode : e.ErrorCode;
                stav.Message = ex.Message;
                return stav;
            }
        }

        #endregion

        #region Vykonaj: verejné operácie na lokálne implementácie

        /// <summary>
        /// Overloads using vykonaj let exceptions reach the caller; only the four closure
        /// operations below use vykonajStav.
        /// </summary>
        private OtvorZasuvkuStatus Vykonaj(OtvorZasuvkuPars p) { return vykonaj(p, () => otvorZasuvku(p)); }
        /// <summary>
        /// Printing unsent messages always runs locally and is never forwarded to the remote
        /// service.
        /// </summary>
        private void Vykonaj(TlacNeodoslaneSpravyPars p) { PrintUnsentLocal(p); }
        private AktivaciaLicencieStatus Vykonaj(AktivaciaLicenciePars p) { return vykonaj(p, () => tu(p)); }
        private NastavenieDokladuStatus Vykonaj(NastavenieDokladuPars p) { return vykonaj(p, () => tu(p)); }
        private NastavenieVynimkyStatus Vykonaj(NastavenieVynimkyPars p) { return vykonaj(p, () => tu(p)); }
        private BramelinStatus Vykonaj(InicializaciaSablonParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinStavDokladuStatus Vykonaj(BramelinStavDokladuParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinZamenaPlatidlaStatus Vykonaj(BramelinZamenaPlatidlaParams p) { return vykonaj(p, () => doZamenaPlatidla(p)); }
        private BramelinStavOfflineDoklStatus Vykonaj(BramelinStavOfflineDoklParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinZmenovaUzavierkaStatus Vykonaj(BramelinZmenovaUzavierkaParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinZmenovaUzavierkaStatus Vykonaj(BramelinKopiaZmenovejUzavierkyParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinBlokChduStatus Vykonaj(BramelinBlokChduParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinSpravaChduStatus Vykonaj(BramelinSpravaChduParams p) { return vykonaj(p, () => tu(p)); }
        private BramelinDrvAPIVerzia Vykonaj(BramelinDrvAPIVerziaParams p) { return vykonaj(p, () => GetVersionAndStatus(p)); }
        /// <summary>
        /// For these closure operations, failures such as a licence refusal come back as a status
        /// object instead of an exception.
        /// </summary>
        private DennaUzavierkaStatus Vykonaj(DennaUzavierkaPars p) { return vykonajStav(p, () => doDennaUzavierka(p)); }
        private PredbeznaUzavierkaStatus Vykonaj(PredbeznaUzavierkaPars p) { return vykonajStav(p, () => doPredbeznaUzavierka(p)); }
        private IntervalovaUzavierkaStatus Vykonaj(IntervalovaUzavierkaPars p) { return vykonajStav(p, () => doIntervalovaUzavierka(p)); }
        private TlacUzavierkyStatus Vykonaj(TlacUzavierkyPars p) { return vykonajStav(p, () => doTlacUzavierky(p)); }
        private ExportChduStatus Vykonaj(ExportChduPars p) { return vykonaj(p, () => tu(p)); }
        private ServisnyZapisStatus Vykonaj(ServisnyZapisPars p) { return vykonaj(p, () => AddServiceData(p)); }
        private OpravaOfflineDokladuStatus Vykonaj(OpravaOfflineDokladuPars p) { return vykonaj(p, () => tu(p)); }
        private OpravaOfflineDokladuStatus Vykonaj(OpravaOfflineDokladuDatumPars p) { return vykonaj(p, () => tu(p)); }
        private VymenaChduStatus Vykonaj(VymenaChduParams p) { return vykonaj(p, () => tu(p)); }
        private OpravaSumyStatus Vykonaj(OpravaSumyPars p) { return vykonaj(p, () => tu(p)); }
        private AuIuStatus Vykonaj(AuIuParams p) { return vykonaj(p, () => tu(p)); }
        private AuStatus Vykonaj(DecodeAuParams p) { return vykonaj(p, () => tu(p)); }
        private IuStatus Vykonaj(DecodeIuParams p) { return vykonaj(p, () => tu(p)); }
        private AuStatus Vykonaj(NahrajAuParams p) { return vykonaj(p, () => tu(p)); }
        private IuStatus Vykonaj(NahrajIuParams p) { return vykonaj(p, () => tu(p)); }

        #endregion

        #region Texty API

        /// <summary>
        /// Texty hlásení a identifikátory šablón API.
        /// </summary>
        internal static class API_MESSAGES
        {
            /// <summary>
            /// {0:d} formats the date with the current culture's short date pattern.
            /// </summary>
            internal const string LastDayClose_DayNotClosed = "Denná uzávierka za deň {0:d} nebola vykonaná.";
            /// <summary>
            /// These three values are template and operation identifiers, not display text.
            /// </summary>
            internal const string Active_Closure = "IntervalovaUzavierka";
            internal const string Close_EOD_Description = "DennaUzavierka";
            internal const string Report_EOD_Description = "PredbeznaUzavierka";
            internal const string TaxislIsReady_DatePrintedIsNotTodayDate = "Posledná denná uzávierka nie je z dnešného dňa.";
            /// <summary>
            /// Each count text starts with a space so it can be appended directly after a preceding
            /// sentence.
            /// </summary>
            internal const string TaxislIsReady_DayCount = " Počet dní: {0}.";
            internal const string TaxislIsReady_HourCount = " Počet hodín: {0}.";
            internal const string TaxislIsReady_MinuteCount = " Počet minút: {0}.";
            internal const string TaxislIsReady_SecondsCount = " Počet sekúnd: {0}.";
            internal const string CKALoan_CurrencyTypesNotMatching = "Meny platidiel sa nezhodujú: {0} a {1}.";
            /// <summary>
            /// Template identifier for the currency exchange print; the names after it are the
            /// field keys that print fills.
            /// </summary>
            internal const string CKALoan_CKATemplateId_1 = "ZamenaPlatidla";
            internal const string CKALoan_Datum = "Datum";
            internal const string CKALoan_Datum2 = "Datum2";
            internal const string CKALoan_Od = "Od";
            internal const string CKALoan_Suma = "Suma";
            internal const string CKALoan_Mena = "Mena";
            internal const string CKALoan_Do = "Do";
            internal const string CKALoan_Suma2 = "Suma2";
            internal const string CKALoan_Mena2 = "Mena2";
            internal const string CKALoan_Dovod = "Dovod";
        }

        #endregion
    }
}
