/*
 * Serves the driver API over HTTP in two ways: as web-service methods that forward to the api
 * field, and as a REST handler in which ProcessRequest passes each non-DELETE request to
 * DoRestCall. DoRestCall reads the action parameter and resolves credentials from a Basic header,
 * from the static token issued by authorize, or from the authorize body. It then gets the driver
 * or device object through GetApi and checks DKP and password against it. Driver actions run under
 * a lock on api and device actions under BramelinDevices locks. Queue actions fetch work from the
 * shared ServiceManager and acknowledge it afterwards, and WriteResponse serializes and traces
 * every result or error.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Configuration;
using System.Xml;
using System.IO;
using System.Text;
using BramelinDrv;
using BramelinDrv.Tools;
using TalterixPosLib.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BramelinDrvAPI;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Summary description for BramelinDrvAPISvc
    /// </summary>
    [WebService(Namespace = "http://www.pos-driver.example/")]
    public class BramelinDrvAPISvc : IHttpHandler
    {
        /// <summary>
        /// Driver object for the current request. GetApi assigns it, and so does the init action.
        /// DoRestCall then uses it as the lock that serializes driver actions. The web-service
        /// methods below forward to it directly, without any check of their own.
        /// </summary>
        private BramelinDrvAPI api;
        /// <summary>
        /// Device facade that GetApi sets only for the card-terminal, scale and scanner actions. It
        /// stays null for other actions, and when GetCurrentDevices yields null, GetApi leaves api
        /// null as well.
        /// </summary>
        private BramelinDevices devices;
        /// <summary>
        /// Set by GetApi when it has already written an error response, so DoRestCall returns as
        /// soon as it sees it instead of writing a second body. Because IsReusable is false, each
        /// request gets a fresh handler with this flag back at false.
        /// </summary>
        private bool apiError = false;
        /// <summary>
        /// Static, so a single token is shared by all requests and merchants. Each authorize call
        /// replaces it, and only the most recently issued access_token passes the token comparison
        /// in DoRestCall.
        /// </summary>
        private static BramelinDrvAPIAuthorizationToken AuthToken = null;
        /// <summary>
        /// Static one-shot flag for GetBramelinManager. Once it is set, the service settings are
        /// not read again for the life of the process, even when the first attempt created no
        /// ServiceManager.
        /// </summary>
        private static bool initDone = false;
        /// <summary>
        /// Key under which the API version is kept in HttpContext.Items, so the value lives only as
        /// long as the current request.
        /// </summary>
        private const string _ver = "BramelinDrvAPISvc.ApiVer";
        /// <summary>
        /// Per-request version value. The getter yields null when there is no current HttpContext
        /// or nothing is stored, while the setter needs a current context. When it equals "2",
        /// DoRestCall writes the registering and copy actions as HTML instead of JSON or XML.
        /// </summary>
        public static string ApiVer { get => HttpContext.Current?.Items[_ver] as string; set => HttpContext.Current.Items[_ver] = value; }
        /// <summary>
        /// No setup happens here; DoRestCall fills all per-request state.
        /// </summary>
        public BramelinDrvAPISvc()
        {
        }

        /// <summary>
        /// Passes the XML payload and password to the driver and returns its init result unchanged.
        /// Like every web-service method here, it relies on api having been assigned before it
        /// runs.
        /// </summary>
        [WebMethod(Description = "Nahratie autentifikačných údajov")]
        public BramelinDrvAPIInitResult NahrajAU(string xml, string password)
        {
            return api.NahrajAU(xml, password);
        }

        /// <summary>
        /// Passes the XML payload to the driver and returns its init result as is.
        /// </summary>
        [WebMethod(Description = "Nahratie identifikačných údajov")]
        public BramelinDrvAPIInitResult NahrajIU(string xml)
        {
            return api.NahrajIU(xml);
        }

        /// <summary>
        /// Unlike the REST path for the same action, this forward does no duplicate check by ExtId
        /// and takes no lock on api.
        /// </summary>
        [WebMethod(Description = "Zaevidovanie úhrady faktúry")]
        public BramelinDrvAPISendStatus UhradaFaktury(UhradaFakturyParams ufParams)
        {
            return api.UhradaFaktury(ufParams);
        }

        /// <summary>
        /// Direct forward to the driver, without the ExtId duplicate check that DoRestCall runs for
        /// this action.
        /// </summary>
        [WebMethod(Description = "Zaevidovanie vkladu")]
        public BramelinDrvAPISendStatus Vklad(VkladParams vkParams)
        {
            return api.Vklad(vkParams);
        }

        /// <summary>
        /// Same direct forward as Vklad, again without the ExtId duplicate check used on the REST
        /// path.
        /// </summary>
        [WebMethod(Description = "Zaevidovanie výberu")]
        public BramelinDrvAPISendStatus Vyber(VyberParams vyParams)
        {
            return api.Vyber(vyParams);
        }

        /// <summary>
        /// Direct forward; the REST path adds the ExtId duplicate check and the optional HTML
        /// output for this action.
        /// </summary>
        [WebMethod(Description = "Zaevidovanie pokladničného dokladu")]
        public BramelinDrvAPISendStatus PokladnicnyDoklad(PokladnicnyDokladParams pdParams)
        {
            return api.PokladnicnyDoklad(pdParams);
        }

        /// <summary>
        /// Hands the raw XML document and the chosen print output to the driver and returns its
        /// send status.
        /// </summary>
        [WebMethod(Description = "Zaevidovanie dokladu cez xml")]
        public BramelinDrvAPISendStatus XmlDoklad(string xmlDoklad, TlacVystup tlacVystup)
        {
            return api.XmlDoklad(xmlDoklad, tlacVystup);
        }

        /// <summary>
        /// Prints plain text; whatever the driver call returns is not passed back to the client
        /// here.
        /// </summary>
        [WebMethod(Description = "Tlač textu")]
        public void TlacTextu(BramelinDrvAPITlacTextParams pars)
        {
            api.TlacTextu(pars);
        }

        /// <summary>
        /// This method calls the template print unconditionally, whereas the REST path chooses
        /// between template and plain printing by SablonaId.
        /// </summary>
        [WebMethod(Description = "Tlač textu s využitím šablony")]
        public string TlacTextuSablona(BramelinDrvAPITlacTextParams pars)
        {
            return api.TlacTextuSablona(pars);
        }

        /// <summary>
        /// Returns the driver's array of send statuses unchanged.
        /// </summary>
        [WebMethod(Description = "Odoslanie neodoslaných dokladov")]
        public BramelinDrvAPISendStatus[] OdosliNeodoslane(BramelinDrvAPIOdosliNeodoslaneParams pars)
        {           
            return api.OdosliNeodoslane(pars);
        }


        /// <summary>
        /// Returns the driver status without the lock and without the trace filtering that
        /// DoRestCall applies.
        /// </summary>
        [WebMethod(Description = "Status driveru")]
        public BramelinDrvAPIStatus GetStatus()
        {
            return api.GetStatus();
        }

        /// <summary>
        /// Returns the driver's copy status as an object; the REST path can instead return only its
        /// HTML when ApiVer is "2".
        /// </summary>
        [WebMethod(Description = "Vytlačiť kópiu dokladu")]
        public BramelinDrvAPIKopiaStatus KopiaDokladu(BramelinDrvAPIKopiaPars kopiaPars)
        {
            return api.KopiaDokladu(kopiaPars);
        }

        /// <summary>
        /// Takes the same parameter type as OdosliNeodoslane but calls the driver method that
        /// yields a single status.
        /// </summary>
        [WebMethod(Description = "Odoslanie posl. neodoslanej správy")]
        public BramelinDrvAPISendStatus OdosliPoslNeodoslany(BramelinDrvAPIOdosliNeodoslaneParams pars)
        {
            return api.OdosliPoslNeodoslany(pars);
        }

        /// <summary>
        /// Forwards the position report and returns the driver's send status.
        /// </summary>
        [WebMethod(Description = "Hlásenie polohy")]
        public BramelinDrvAPISendStatus HlaseniePolohy(HlaseniePolohyParams polohaPars)
        {
            return api.HlaseniePolohy(polohaPars);
        }

        [WebMethod(Description = "Report neodoslaných správ")]
        public Boolean ReportNeodoslanych()
        {
            // The driver's return value is dropped, and true is returned once the call completes;
            // a failure reaches the client only as an exception.
            api.ReportNeodoslanych();
            return true;
        }

        /// <summary>
        /// Returns the last reported position as the driver holds it.
        /// </summary>
        [WebMethod(Description = "Info o poslednej nahlásenej polohe")]
        public HlaseniePolohyParams DajPoslednuPolohu()
        {
            return api.DajPoslednuPolohu();
        }

        /// <summary>
        /// Direct forward of the invalid-document request to the driver.
        /// </summary>
        [WebMethod(Description = "Odoslanie neplatného dokladu")]
        public BramelinDrvAPISendStatus NeplatnyDoklad(NeplatnyDokladParams npPars)
        {
            return api.NeplatnyDoklad(npPars);
        }

        /// <summary>
        /// Direct forward of the drawer request to the driver.
        /// </summary>
        [WebMethod(Description = "Otvorenie zásuvky")]
        public OtvorZasuvkuStatus OtvorZasuvku(OtvorZasuvkuPars otPars)
        {
            return api.OtvorZasuvku(otPars);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler for each request, which keeps the
        /// per-request fields api, devices and apiError from carrying over between requests.
        /// </summary>
        public Boolean IsReusable
        {
            get { return false; }
        }
        /// <summary>
        /// Entry point for REST requests. Every method except DELETE goes to DoRestCall; a DELETE
        /// gets an empty response, because nothing is written for it.
        /// </summary>
        public void ProcessRequest(System.Web.HttpContext context)
        {

            if (context.Request.HttpMethod == HttpMethods.Delete)
                return;


            DoRestCall(context);

        }

        /// <summary>
        /// Rewinds the body stream to the start if something has already moved it, such as an
        /// earlier Request[...] lookup that read the form body. It then reads the whole body as
        /// text in the request's declared encoding. Disposing the reader closes the input stream
        /// too, so the body can be read only once this way.
        /// </summary>
        private string ReadContent(HttpContext context)
        {
            string requestData = string.Empty;
            long backupStreamPosition = context.Request.InputStream.Position;
            if (backupStreamPosition > 0)
                context.Request.InputStream.Position = 0;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
                requestData = reader.ReadToEnd();
            return requestData;
        }

        /// <summary>
        /// Turns the body text into the requested parameter type, using Json.NET for JSON and
        /// StringSerializer for XML. Any other content type (Html) gives null, and the caller's
        /// cast then yields a null parameter object. Malformed text throws, and the caller's catch
        /// turns that into an API error.
        /// </summary>
        private static object Deserialize(string requestData, Type type, RestContentType contentType)
        {
            if (contentType == RestContentType.Json)
                return JsonConvert.DeserializeObject(requestData, type);
            else if (contentType == RestContentType.Xml)
                return StringSerializer.Deserialize(requestData, type);
            else
                return null;
        }

        /// <summary>
        /// Issues a new token: a fresh GUID string as access_token, an expiry 24 hours from local
        /// time, and api.DKP as the merchant. Storing it in the static AuthToken replaces any
        /// earlier token, which then stops matching in DoRestCall.
        /// </summary>
        private static BramelinDrvAPIAuthorizationToken CreateAuthToken(BramelinDrvAPI api)
        {
            BramelinDrvAPIAuthorizationToken authT = new BramelinDrvAPIAuthorizationToken();
            authT.access_token = Guid.NewGuid().ToString();
            authT.SetExpireTime(DateTime.Now.AddHours(24));
            authT.SetMerchantPK(api.DKP);
            AuthToken = authT;
            return AuthToken;
        }

        /// <summary>
        /// Reads ServisUrl, ServisTimeout and ServisIdleTimeout once per process and returns
        /// BramelinDrvAPI.ServiceManager. This method leaves that property unset when ServisUrl is
        /// empty or missing, and later calls go straight to the return.
        /// </summary>
        private BramelinServiceManager GetBramelinManager(string dkp)
        {
            // Monitor locks are re-entrant, so when DoRestCall calls this while already holding
            // lock(api), the thread does not wait on itself.
            lock (api)
            {
                if (!initDone)
                {
                    // The flag is set before the settings are read, so a missing URL or an
                    // unparsable timeout is not retried on a later request.
                    initDone = true;
                    string url = System.Configuration.ConfigurationSettings.AppSettings["ServisUrl"] ?? string.Empty;
                    // The timeout stays 0 when ServisTimeout is absent or is not an integer.
                    int timeout = 0;
                    if (!string.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["ServisTimeout"]))
                    {
                        if (int.TryParse(System.Configuration.ConfigurationSettings.AppSettings["ServisTimeout"], out timeout))
                        {
                            // The setting is in seconds and the manager receives milliseconds; for
                            // example, ServisTimeout "30" becomes 30000.
                            timeout *= 1000;
                        }
                        else
                        {
                            timeout = 0;
                        }
                    }

                    if (!string.IsNullOrEmpty(url))
                    {
                        // The manager is built with the dkp of whichever request happens to
                        // trigger initialization.
                        BramelinDrvAPI.ServiceManager = new BramelinServiceManager(url, dkp, timeout);
                        if (!string.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings["ServisIdleTimeout"]))
                        {
                            int idleTimeout = 0;
                            if (int.TryParse(System.Configuration.ConfigurationSettings.AppSettings["ServisIdleTimeout"], out idleTimeout))
                            {
                                // Passed on as configured, with no scaling from seconds. A value
                                // that does not parse is simply not applied.
                                BramelinDrvAPI.ServiceManager.SetIdleTimeout(idleTimeout);
                            }
                        }
                    }
                }
            }
            return BramelinDrvAPI.ServiceManager;
        }

        /// <summary>
        /// Static dispatcher that maps an action name to the matching driver or device call,
        /// deserializing the body into that action's parameter type first. Unlike DoRestCall, it
        /// takes no locks, runs no ExtId duplicate check, writes no trace, handles no queue actions
        /// and has no init case. Names are compared exactly as given, and exceptions from the calls
        /// propagate to the caller.
        /// </summary>
        public static object ExecuteAction(BramelinDrvAPI api, string action, string requestData, RestContentType contentType, BramelinDevices devices)
        {
            object response = null;
            switch (action)
            {
                case RestActions.PokladnicnyDokladA:
                case RestActions.PokladnicnyDokladB:
                    // Each case follows the same pattern: deserialize the body into the action's
                    // own parameter type, call the target, and keep its result as the response. A
                    // null from Deserialize casts to null and is passed on as is.
                    PokladnicnyDokladParams pdparams = (PokladnicnyDokladParams)Deserialize(requestData, typeof(PokladnicnyDokladParams), contentType);
                    response = api.PokladnicnyDoklad(pdparams);
                    break;
                case RestActions.Vklad:
                    VkladParams vparams = (VkladParams)Deserialize(requestData, typeof(VkladParams), contentType);
                    response = api.Vklad(vparams);
                    break;
                case RestActions.Vyber:
                    VyberParams viparams = (VyberParams)Deserialize(requestData, typeof(VyberParams), contentType);
                    response = api.Vyber(viparams);
                    break;
                case RestActions.UhradaFakturyA:
                case RestActions.UhradaFakturyB:
                    UhradaFakturyParams ufparams = (UhradaFakturyParams)Deserialize(requestData, typeof(UhradaFakturyParams), contentType);
                    response = api.UhradaFaktury(ufparams);
                    break;
                case RestActions.TlacTextuA:
                case RestActions.TlacTextuB:
                    BramelinDrvAPITlacTextParams ttparams = (BramelinDrvAPITlacTextParams)Deserialize(requestData, typeof(BramelinDrvAPITlacTextParams), contentType);
                    // A non-empty SablonaId selects the template print; otherwise the plain text
                    // print is used.
                    if (!String.IsNullOrEmpty(ttparams.SablonaId))
                        response = api.TlacTextuSablona(ttparams); 
                    else
                        response = api.TlacTextu(ttparams);
                    break;
                case RestActions.TlacDokladuA:
                case RestActions.TlacDokladuB:
                    BramelinDrvAPITlacDokladParams tdparams = (BramelinDrvAPITlacDokladParams)Deserialize(requestData, typeof(BramelinDrvAPITlacDokladParams), contentType);
                    // Only a request with a SablonaId is printed. Without one, nothing is called
                    // and the response stays null.
                    if (!String.IsNullOrEmpty(tdparams.SablonaId))
                        response = api.TlacDokladuSablona(tdparams);

                    break;
                case RestActions.OdosliNeodoslaneA:
                case RestActions.OdosliNeodoslaneB:
                    BramelinDrvAPIOdosliNeodoslaneParams onparams = (BramelinDrvAPIOdosliNeodoslaneParams)Deserialize(requestData, typeof(BramelinDrvAPIOdosliNeodoslaneParams), contentType);
                    response = api.OdosliNeodoslane(onparams);
                    break;
                case RestActions.KopiaDokladuA:
                case RestActions.KopiaDokladuB:
                    BramelinDrvAPIKopiaPars kopiaPars = (BramelinDrvAPIKopiaPars)Deserialize(requestData, typeof(BramelinDrvAPIKopiaPars), contentType);
                    response = api.KopiaDokladu(kopiaPars);
                    break;
                case RestActions.DokladInfoA:
                case RestActions.DokladInfoB:
                    BramelinDrvAPIDokladInfoPars diparams = (BramelinDrvAPIDokladInfoPars)Deserialize(requestData, typeof(BramelinDrvAPIDokladInfoPars), contentType);
                    response = api.GetDokladInfo(diparams);
                    break;
                case RestActions.OdosliPoslNeodoslanyA:
                case RestActions.OdosliPoslNeodoslanyB:
                    BramelinDrvAPIOdosliNeodoslaneParams ponparams = (BramelinDrvAPIOdosliNeodoslaneParams)Deserialize(requestData, typeof(BramelinDrvAPIOdosliNeodoslaneParams), contentType);
                    response = api.OdosliPoslNeodoslany(ponparams);
                    break;
                case RestActions.HlaseniePolohyA:
                case RestActions.HlaseniePolohyB:
                    HlaseniePolohyParams hpparams = (HlaseniePolohyParams)Deserialize(requestData, typeof(HlaseniePolohyParams), contentType);
                    response = api.HlaseniePolohy(hpparams);
                    break;
                case RestActions.TlacNeodoslaneA:
                case RestActions.TlacNeodoslaneB:
                    // The result of TlacNeodoslane is not used, so the case reports true once the
                    // call returns without throwing.
                    api.TlacNeodoslane();
                    response = true;
                    break;
                case RestActions.DennaUzavierkaA:
                case RestActions.DennaUzavierkaB:
                    DennaUzavierkaPars duparams = (DennaUzavierkaPars)Deserialize(requestData, typeof(DennaUzavierkaPars), contentType);
                    
                    response = api.DennaUzavierka(duparams);
                    break;
                case RestActions.PredbeznaUzavierkaA:
                case RestActions.PredbeznaUzavierkaB:
                    PredbeznaUzavierkaPars puparams = (PredbeznaUzavierkaPars)Deserialize(requestData, typeof(PredbeznaUzavierkaPars), contentType);

                    response = api.PredbeznaUzavierka(puparams);
                    break;
                case RestActions.VytvorDennuUzavierkuA:
                case RestActions.VytvorDennuUzavierkuB:
                    VytvorDennuUzavierkuPars vuparams = (VytvorDennuUzavierkuPars)Deserialize(requestData, typeof(VytvorDennuUzavierkuPars), contentType);

                    response = api.VytvorDennuUzavierku(vuparams);
                    break;
                case RestActions.IntervalovaUzavierkaA:
                case RestActions.IntervalovaUzavierkaB:
                    IntervalovaUzavierkaPars iuparams = (IntervalovaUzavierkaPars)Deserialize(requestData, typeof(IntervalovaUzavierkaPars), contentType);

                    response = api.IntervalovaUzavierka(iuparams);
                    break;
                case RestActions.VytlacDennuUzavierkuA:
                case RestActions.VytlacDennuUzavierkuB:
                    TlacUzavierkyPars vduparams = (TlacUzavierkyPars)Deserialize(requestData, typeof(TlacUzavierkyPars), contentType);

                    response = api.VytlacDennuUzavierku(vduparams);
                    break;
                case RestActions.ReportNeodoslanychA:
                case RestActions.ReportNeodoslanychB:
                    response = api.ReportNeodoslanych();
                    break;
                case RestActions.GetStatusA:
                case RestActions.GetStatusB:
                    response = api.GetStatus();
                    break;
                case RestActions.BramelinInfoA:
                case RestActions.BramelinInfoB:
                    BramelinInfoStatus tis = api.BramelinInfo();
                    response = tis;
                    break;
                case RestActions.ChduInfoA:
                case RestActions.ChduInfoB:
                case RestActions.ChduInfoC:
                    // All three spellings, including the mixed-case ChduInfoC, reach the same
                    // call, because this switch compares the action exactly as given.
                    ChduInfoStatus chduStatus = api.ChduInfo();
                    response = chduStatus;
                    break;
                case RestActions.DajPoslednuPolohuA:
                case RestActions.DajPoslednuPolohuB:
                    response = api.DajPoslednuPolohu();
                    break;
                case RestActions.NeplatnyDokladA:
                case RestActions.NeplatnyDokladB:
                    NeplatnyDokladParams npparams = (NeplatnyDokladParams)Deserialize(requestData, typeof(NeplatnyDokladParams), contentType);
                    response = api.NeplatnyDoklad(npparams);
                    break;
                case RestActions.OtvorZasuvkuA:
                case RestActions.OtvorZasuvkuB:
                    OtvorZasuvkuPars opars = (OtvorZasuvkuPars)Deserialize(requestData, typeof(OtvorZasuvkuPars), contentType);
                    response = api.OtvorZasuvku(opars);
                    break;
                case RestActions.ZobrazStatus:
                case RestActions.TlacStatus:
                    // Both actions share one driver call; the flag is true only for tlac_status.
                    bool printStatus = action == RestActions.TlacStatus;
                    response = api.ZobrazStatus(printStatus);
                    break;
                case RestActions.LicenciaInfo:
                    response = api.InfoOLicencii();
                    break;
                case RestActions.IdentifikacneUdaje:
                    response = api.IdentifikacneUdaje();
                    break;
                case RestActions.Authorize:
                    // Issues a new shared token for api.DKP, replacing the previous one.
                    response = CreateAuthToken(api);
                    break;
                case RestActions.DajBlokChduA:
                case RestActions.DajBlokChduB:
                    BramelinBlokChduParams dchbparams = (BramelinBlokChduParams)Deserialize(requestData, typeof(BramelinBlokChduParams), contentType);
                    response = api.DajBlokChdu(dchbparams);
                    break;
                case RestActions.DajSpravuChduA:
                case RestActions.DajSpravuChduB:
                    BramelinSpravaChduParams dchsparams = (BramelinSpravaChduParams)Deserialize(requestData, typeof(BramelinSpravaChduParams), contentType);
                    response = api.DajSpravuChdu(dchsparams);
                    break;
                case RestActions.FileImport:
                    BramelinDrvAPI.ImportujDokladParams importDok = (BramelinDrvAPI.ImportujDokladParams)Deserialize(requestData, typeof(BramelinDrvAPI.ImportujDokladParams), contentType);
                    response = api.ImportujDoklad(importDok);
                    break;
                case RestActions.GetStavDokladuA:
                case RestActions.GetStavDokladuB:
                    BramelinStavDokladuParams stavDokladu = (BramelinStavDokladuParams)Deserialize(requestData, typeof(BramelinStavDokladuParams), contentType);
                    response = api.GetStavDokladu(stavDokladu);
                    break;
                case RestActions.ZamenaPlatidlaA:
                case RestActions.ZamenaPlatidlaB:
                    BramelinZamenaPlatidlaParams zamenaPlatidla = (BramelinZamenaPlatidlaParams)Deserialize(requestData, typeof(BramelinZamenaPlatidlaParams), contentType);
                    response = api.ZamenaPlatidla(zamenaPlatidla);
                    break;
                case RestActions.RekapitulaciaOfflineDokladovA:
                case RestActions.RekapitulaciaOfflineDokladovB:
                    BramelinStavOfflineDoklParams stavOfflineDokl = (BramelinStavOfflineDoklParams)Deserialize(requestData, typeof(BramelinStavOfflineDoklParams), contentType);
                    response = api.RekapitulaciaNeprihlDokladov(stavOfflineDokl);
                    break;
                case RestActions.ZmenovaUzavierkaA:
                case RestActions.ZmenovaUzavierkaB:
                    BramelinZmenovaUzavierkaParams zmenovaUzavierkaParams = (BramelinZmenovaUzavierkaParams)Deserialize(requestData, typeof(BramelinZmenovaUzavierkaParams), contentType);
                    response = api.ZmenovaUzavierka(zmenovaUzavierkaParams);
                    break;
                case RestActions.KopiaZmenovejUzavierkyA:
                case RestActions.KopiaZmenovejUzavierkyB:
                    BramelinKopiaZmenovejUzavierkyParams kopiaZmenovejUzavierkyParams = (BramelinKopiaZmenovejUzavierkyParams)Deserialize(requestData, typeof(BramelinKopiaZmenovejUzavierkyParams), contentType);
                    response = api.KopiaZmenovejUzavierky(kopiaZmenovejUzavierkyParams);
                    break;
                case RestActions.DisplayPortPrint:
                    DisplayPortPrintParams dpppars = (DisplayPortPrintParams)Deserialize(requestData, typeof(DisplayPortPrintParams), contentType);
                    response = api.DisplayPortPrint(dpppars);
                    break;
                case RestActions.PlatbaKartouA:
                case RestActions.PlatbaKartouB:
                    BramelinPlatbaKartouParams tpkp = (BramelinPlatbaKartouParams)Deserialize(requestData, typeof(BramelinPlatbaKartouParams), contentType);
                    // The card, scale and scanner cases call the devices argument instead of the
                    // driver. Unlike DoRestCall, nothing here takes
                    // BramelinDevices.cardTerminalLock or skenerLock.
                    response = devices.PlatbaKartouBarista(tpkp);
                    break;
                case RestActions.StornoPlatbyA:
                case RestActions.StornoPlatbyB:
                    BramelinStornoPlatbyParams tspp = (BramelinStornoPlatbyParams)Deserialize(requestData, typeof(BramelinStornoPlatbyParams), contentType);
                    response = devices.StornoPlatbyBarista(tspp);
                    break;
                case RestActions.VrateniePlatbyA:
                case RestActions.VrateniePlatbyB:
                    BramelinVrateniePlatbyParams tvpp = (BramelinVrateniePlatbyParams)Deserialize(requestData, typeof(BramelinVrateniePlatbyParams), contentType);
                    response = devices.VrateniePlatbyBarista(tvpp);
                    break;
                case RestActions.UzavierkaTerminaluA:
                case RestActions.UzavierkaTerminaluB:
                    BramelinUzavierkaTerminaluParams tutp = (BramelinUzavierkaTerminaluParams)Deserialize(requestData, typeof(BramelinUzavierkaTerminaluParams), contentType);
                    response = devices.UzavierkaTerminaluBarista(tutp);
                    break;
                case RestActions.DajVahuA:
                case RestActions.DajVahuB:
                    BramelinDajVahuParams tspv = (BramelinDajVahuParams)Deserialize(requestData, typeof(BramelinDajVahuParams), contentType);
                    response = devices.DajVahuBarista(tspv);
                    break;
                case RestActions.VynulujVahuA:
                case RestActions.VynulujVahuB:
                    BramelinVynulujVahuParams tspwv = (BramelinVynulujVahuParams)Deserialize(requestData, typeof(BramelinVynulujVahuParams), contentType);
                    // Zeroing the scale and running scale commands both go through
                    // WeighScaleCommandBarista, each with its own parameter type.
                    response = devices.WeighScaleCommandBarista(tspwv);
                    break;
                case RestActions.SpustiPikazyVahyA:
                case RestActions.SpustiPikazyVahyB:
                    BramelinPrikazyPreVahuParams tspwc = (BramelinPrikazyPreVahuParams)Deserialize(requestData, typeof(BramelinPrikazyPreVahuParams), contentType);
                    response = devices.WeighScaleCommandBarista(tspwc);
                    break;
                case RestActions.RegistrujSkenerA:
                case RestActions.RegistrujSkenerB:
                    BramelinRegistrujSkenerParams trsp = (BramelinRegistrujSkenerParams)Deserialize(requestData, typeof(BramelinRegistrujSkenerParams), contentType);
                    response = devices.RegistrujSkener(trsp);
                    break;
                case RestActions.OdregistrujSkenerA:
                case RestActions.OdregistrujSkenerB:
                    BramelinOdregistrujSkenerParams tosp = (BramelinOdregistrujSkenerParams)Deserialize(requestData, typeof(BramelinOdregistrujSkenerParams), contentType);
                    // Unregistering and switching off the scanner both go through
                    // BarcodeScannerCommandBarista, while registering and switching on have
                    // dedicated calls.
                    response = devices.BarcodeScannerCommandBarista(tosp);
                    break;
                case RestActions.ZapniSkenerA:
                case RestActions.ZapniSkenerB:
                    BramelinZapniSkenerParams tzsp = (BramelinZapniSkenerParams)Deserialize(requestData, typeof(BramelinZapniSkenerParams), contentType);
                    response = devices.ZapniSkener(tzsp);
                    break;
                case RestActions.VypniSkenerA:
                case RestActions.VypniSkenerB:
                    BramelinVypniSkenerParams tvsp = (BramelinVypniSkenerParams)Deserialize(requestData, typeof(BramelinVypniSkenerParams), contentType);
                    response = devices.BarcodeScannerCommandBarista(tvsp);
                    break;
                default:
                    // An unknown name yields an error object with code 8000 rather than an
                    // exception.
                    response = new BramelinDrvAPIError(BramelinDrv.Resources.ErrorMessages.APIUnknownRequest);
                    break;
            }
            return response;
        }

        /// <summary>
        /// Checks whether a document with the request's ExtId was already registered, but only when
        /// the request asks for that check and carries an ExtId. On a hit, it returns a successful
        /// status rebuilt from the stored document (QR code, block identifier, receipt id and
        /// number), so the caller does not register again. Otherwise it returns null and the caller
        /// registers normally.
        /// </summary>
        private BramelinDrvAPISendStatus IsAlreadyRegisteredByExtId(RegisterReceiptRequest rec)
        {
            if (rec.OverujDuplicitu && !String.IsNullOrEmpty(rec.ExtId))
            {
                DateTime datumOverenia = rec.DatumOverenia;
                // An unset date widens the search to start at the last closing. For example, a
                // request without DatumOverenia searches from
                // BramelinInfo().DatumPoslednejUzavierky up to DateTime.Now.
                if (datumOverenia == DateTime.MinValue)
                    datumOverenia = this.api.BramelinInfo().DatumPoslednejUzavierky;

                BramelinDrvAPIDokladInfoStatus dokInfo = this.api.GetDokladInfo(new BramelinDrvAPIDokladInfoPars() { ExterneId = rec.ExtId, DatumOd = datumOverenia, DatumDo = DateTime.Now });
                // Only an OK lookup counts as a duplicate; a failed lookup falls through to null.
                if (dokInfo.OK)
                { 
                    // The stored number is converted with ToString because the status carries
                    // ReceiptNumber as text, and the message names the ExtId that matched.
                    BramelinDrvAPISendStatus sendStatus = new BramelinDrvAPISendStatus { QRCode = dokInfo.QRCode, UniqueBlockIdentifier = dokInfo.UniqueBlockIdentifier, OK = true, ReceiptId = dokInfo.ReceiptId, ReceiptNumber = dokInfo.CisloDokladu.ToString(), Message = "Doklad už bol registrovaný: " + rec.ExtId };
                    return sendStatus;
                }
            }
            return null;
        }

        /// <summary>
        /// Picks out the card-terminal, scale and scanner actions, in any casing. For these, GetApi
        /// loads BramelinDevices through GetCurrentDevices instead of the driver, and DoRestCall
        /// runs them outside the api lock. Credential parsing still applies to them, and so do the
        /// DKP and password checks whenever the devices supply a driver.
        /// </summary>
        private bool ActionSkipsAuthenticationCheck(string action)
        {
            switch (action.ToLower())
            {
                case RestActions.PlatbaKartouA:
                case RestActions.PlatbaKartouB:
                case RestActions.StornoPlatbyA:
                case RestActions.StornoPlatbyB:
                case RestActions.VrateniePlatbyA:
                case RestActions.VrateniePlatbyB:
                case RestActions.UzavierkaTerminaluA:
                case RestActions.UzavierkaTerminaluB:
                case RestActions.DajVahuA:
                case RestActions.DajVahuB:
                case RestActions.VynulujVahuA:
                case RestActions.VynulujVahuB:
                case RestActions.SpustiPikazyVahyA:
                case RestActions.SpustiPikazyVahyB:
                case RestActions.RegistrujSkenerA:
                case RestActions.RegistrujSkenerB:
                case RestActions.OdregistrujSkenerA:
                case RestActions.OdregistrujSkenerB:
                case RestActions.ZapniSkenerA:
                case RestActions.ZapniSkenerB:
                case RestActions.VypniSkenerA:
                case RestActions.VypniSkenerB:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Resolves the objects for the action into the api and devices fields. Device actions load
        /// BramelinDevices by password and take the driver from them when found. Other actions load
        /// the driver with GetCurrentAPI. Any exception sets apiError and writes the error response
        /// right here, so the caller must stop when apiError is true.
        /// </summary>
        private void GetApi(string action, string userName, string password, HttpContext context, RestContentType contentType)
        {
            try
            {
                if (ActionSkipsAuthenticationCheck(action.ToLower()))
                {
                    this.devices = BramelinDrvAPICore.GetCurrentDevices(password);
                    if (this.devices != null)
                        this.api = this.devices.GetDriverApi();
                }
                else
                {
                    // Every driver action passes false here; only the init case in DoRestCall
                    // calls the same method with true.
                    this.api = BramelinDrvAPICore.GetCurrentAPI(false, password);
                }
            }
            catch (Exception ex)
            {
                this.apiError = true;
                if (ex is BramelinDrvAPIException)
                {
                    BramelinDrvAPIException apiEx = (BramelinDrvAPIException)ex;
                    // Error 5005 becomes HTTP 403 with a description naming the merchant. The
                    // error body carries code 5005 with that description as its message.
                    if (apiEx.ErrorCode == 5005)
                    {
                        context.Response.StatusCode = 403;
                        context.Response.StatusDescription = "Merchant " + userName + " service url missing";
                        WriteError(context, apiEx.ErrorCode, action, contentType);
                        return;
                    }
                }
                // Any other failure, including other BramelinDrvAPIException codes, becomes HTTP
                // 500 with code 8000 and the exception message as the error text.
                context.Response.StatusCode = 500;
                WriteError(context, string.Empty, ex.Message, contentType);
            }
        }

        /// <summary>
        /// Runs one REST request through content type, action, the is_alive shortcut, credentials,
        /// driver lookup and permission checks. It then dispatches the action, acknowledges queued
        /// work if there was any, and writes the response. Each early exit writes its own error
        /// response and returns.
        /// </summary>
        private void DoRestCall(HttpContext context)
        {
            RestContentType contentType = RestContentType.Json;
            // Any content type containing "/xml", such as application/xml or text/xml, selects XML
            // both for reading the body and for writing the response; everything else is treated
            // as JSON.
            if (context.Request.ContentType.Contains("/xml"))
            {
                contentType = RestContentType.Xml;
            }

            // Request[...] searches the query string, form, cookies and server variables, so the
            // action can arrive through any of them. A missing action gets HTTP 501 with code
            // 8005.
            string action = context.Request[RestParamNames.Action] ?? string.Empty;
            if (String.IsNullOrEmpty(action))
            {
                context.Response.StatusCode = 501;
                context.Response.StatusDescription = BramelinDrv.Resources.ErrorMessages.APIUnknownRequest;
                WriteError(context, 8005, action, contentType);
                return;
            }
            // is_alive is answered before any credential check and without touching the driver,
            // from the DKP and NazovEKasy settings and the assembly version. This comparison is
            // case-sensitive.
            if (action == RestActions.IsAlive)
            {
                BramelinDrvAPIIsAliveResponse iaar = new BramelinDrvAPIIsAliveResponse();
                iaar.DKP = System.Configuration.ConfigurationSettings.AppSettings["DKP"] as string;
                iaar.NazovEKasy = System.Configuration.ConfigurationSettings.AppSettings["NazovEKasy"] as string;
                iaar.API = "BramelinDrvAPI " + BramelinDrvAPI.GetAssemblyVersion();
                WriteResponse(context, action, iaar, contentType);
                return;
            }

            string outDkp = string.Empty;
            string userName = string.Empty;
            string password = string.Empty;
            // The Authorization value may come as a header or, when no such header exists, as a
            // request parameter with the same name.
            string authHeader = context.Request.Headers["Authorization"] ?? context.Request["Authorization"] ?? string.Empty;


            // The body is read before authentication because the authorize action carries its
            // credentials in the body.
            string requestData = this.ReadContent(context);

            try
            {
                // An authorize request without an Authorization value reads UserName and Password
                // from the body, which is parsed as JSON whatever the content type. An empty body
                // deserializes to null, the property access then throws, and the client gets HTTP
                // 401 with code 8002.
                if (String.IsNullOrEmpty(authHeader) && action == RestActions.Authorize)
                {
                    try
                    {
                        AuthorizeParams authParams = (AuthorizeParams)JsonConvert.DeserializeObject(requestData, typeof(AuthorizeParams));
                        userName = authParams.UserName;
                        password = authParams.Password;
                    }
                    catch (Exception ex)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.StatusDescription = "Authorization failed: " + ex.Message + " (Unable to decode autentification data)";
                        WriteError(context, 8002, action, contentType);
                        return;
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(authHeader))
                    {
                        // Basic credentials are the base64 text after the six-character prefix,
                        // decoded with the iso-8859-8 code page and split on ':'. "DKP:12345"
                        // gives userName 12345 and no password, which skips the password
                        // comparison further down; "12345:abc" gives both. Only the first two
                        // fields are used, and text without ':' throws on strs[1] and lands in the
                        // outer catch.
                        if (authHeader.StartsWith("Basic "))
                        {
                            Encoding enc = Encoding.GetEncoding("iso-8859-8");
                            string part = enc.GetString(Convert.FromBase64String(authHeader.Substring(6)));
                            string[] strs = part.Split(new char[] { ':' });
                            if (strs[0] == "DKP")
                            {
                                userName = strs[1];
                            }
                            else
                            {
                                userName = strs[0];
                                password = strs[1];
                            }
                        }
                        else if (AuthToken != null && AuthToken.access_token == authHeader)
                        {
                            userName = AuthToken.GetMerchantPK();
                            if (AuthToken.GetExpireTime() < DateTime.Now)
                            {
                                context.Response.StatusCode = 403;
                                context.Response.StatusDescription = "Forbidden (Password expired or user not valid)";
                                WriteError(context, 8010, action, contentType);
                                return;
                            }
                        }
                        else
                        {
                            context.Response.StatusCode = 403;
                            context.Response.StatusDescription = "Forbidden (Authorization token would not match)";
                            WriteError(context, 8011, action, contentType);
                            return;
                        }
                    }
                    else
                    {
                        // An action other than authorize with no Authorization value at all gets
                        // 401 with code 8001.
                        context.Response.StatusCode = 401;
                        WriteError(context, 8001, action, contentType);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches decoding failures such as invalid base64 or a Basic value without ':',
                // answering 401 with code 8002 and the exception text in the description.
                context.Response.StatusCode = 401;
                context.Response.StatusDescription = "Authorization failed: " + ex.Message + " (Unable to decode autentification data)";
                WriteError(context, 8002, action, contentType);
                return;
            }
            
            // GetApi writes its own error response on failure, so this method only has to stop.
            GetApi(action, userName, password, context, contentType);
            if (this.apiError)
                return;

            // When a driver is present, the caller's merchant must equal api.DKP (403, code 8003),
            // and a supplied password must equal api.Heslo (403, code 8004). An empty password, as
            // with the "DKP:" Basic form or the token, skips the second check. When api is null,
            // neither check runs.
            if (api != null)
            {
                if (api.DKP != userName)
                {
                    context.Response.StatusCode = 403;
                    context.Response.StatusDescription = "Merchant " + userName + " not permitted";
                    WriteError(context, 8003, action, contentType);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        if (password != api.Heslo)
                        {
                            context.Response.StatusCode = 403;
                            context.Response.StatusDescription = "Merchant " + userName + " authentication failed";
                            WriteError(context, 8004, action, contentType);
                            return;
                        }
                    }
                }
            }

            // obj collects the result or error to be written. pk is set only when queued work was
            // taken from the service manager, and it drives the acknowledgement at the end.
            object obj = null;
            string pk = null;




            // Locals for the device branch below, one for each device parameter type.
            BramelinPlatbaKartouParams pkParams;
            BramelinStornoPlatbyParams sParams;
            BramelinVrateniePlatbyParams vParams;
            BramelinUzavierkaTerminaluParams uParams;
            BramelinDajVahuParams dvParams;
            BramelinVynulujVahuParams vvParams;
            BramelinPrikazyPreVahuParams prvParams;
            BramelinRegistrujSkenerParams rsParams;
            BramelinOdregistrujSkenerParams osParams;
            BramelinZapniSkenerParams zsParams;
            BramelinVypniSkenerParams vsParams;

            // Device actions run here. Card-terminal calls are serialized on
            // BramelinDevices.cardTerminalLock and scanner calls on skenerLock, while scale calls
            // take no lock. The switch lower-cases the action, so any casing of a listed name
            // matches.
            if (ActionSkipsAuthenticationCheck(action))
            {
                try
                {
                    switch (action.ToLower())
                    {
                        case RestActions.PlatbaKartouA:
                        case RestActions.PlatbaKartouB:
                            lock (BramelinDevices.cardTerminalLock)
                            {
                                pkParams = (BramelinPlatbaKartouParams)Deserialize(requestData, typeof(BramelinPlatbaKartouParams), contentType);
                                obj = this.devices.PlatbaKartouBarista(pkParams);
                            }
                            break;
                        case RestActions.StornoPlatbyA:
                        case RestActions.StornoPlatbyB:
                            lock (BramelinDevices.cardTerminalLock)
                            {
                                sParams = (BramelinStornoPlatbyParams)Deserialize(requestData, typeof(BramelinStornoPlatbyParams), contentType);
                                obj = this.devices.StornoPlatbyBarista(sParams);
                            }
                            break;
                        case RestActions.VrateniePlatbyA:
                        case RestActions.VrateniePlatbyB:
                            lock (BramelinDevices.cardTerminalLock)
                            {
                                vParams = (BramelinVrateniePlatbyParams)Deserialize(requestData, typeof(BramelinVrateniePlatbyParams), contentType);
                                obj = this.devices.VrateniePlatbyBarista(vParams);
                            }
                            break;
                        case RestActions.UzavierkaTerminaluA:
                        case RestActions.UzavierkaTerminaluB:
                            lock (BramelinDevices.cardTerminalLock)
                            {
                                uParams = (BramelinUzavierkaTerminaluParams)Deserialize(requestData, typeof(BramelinUzavierkaTerminaluParams), contentType);
                                obj = this.devices.UzavierkaTerminaluBarista(uParams);
                            }
                            break;
                        case RestActions.DajVahuA:
                        case RestActions.DajVahuB:
                            dvParams = (BramelinDajVahuParams)Deserialize(requestData, typeof(BramelinDajVahuParams), contentType);
                            obj = this.devices.DajVahuBarista(dvParams);
                            break;
                        case RestActions.VynulujVahuA:
                        case RestActions.VynulujVahuB:
                            vvParams = (BramelinVynulujVahuParams)Deserialize(requestData, typeof(BramelinVynulujVahuParams), contentType);
                            obj = this.devices.WeighScaleCommandBarista(vvParams);
                            break;
                        case RestActions.SpustiPikazyVahyA:
                        case RestActions.SpustiPikazyVahyB:
                            prvParams = (BramelinPrikazyPreVahuParams)Deserialize(requestData, typeof(BramelinPrikazyPreVahuParams), contentType);
                            obj = this.devices.WeighScaleCommandBarista(prvParams);
                            break;
                        case RestActions.RegistrujSkenerA:
                        case RestActions.RegistrujSkenerB:
                            lock (BramelinDevices.skenerLock)
                            {
                                rsParams = (BramelinRegistrujSkenerParams)Deserialize(requestData, typeof(BramelinRegistrujSkenerParams), contentType);
                                obj = this.devices.RegistrujSkener(rsParams);
                            }
                            break;
                        case RestActions.OdregistrujSkenerA:
                        case RestActions.OdregistrujSkenerB:
                            lock (BramelinDevices.skenerLock)
                            {
                                osParams = (BramelinOdregistrujSkenerParams)Deserialize(requestData, typeof(BramelinOdregistrujSkenerParams), contentType);
                                obj = this.devices.BarcodeScannerCommandBarista(osParams);
                            }
                            break;
                        case RestActions.ZapniSkenerA:
                        case RestActions.ZapniSkenerB:
                            lock (BramelinDevices.skenerLock)
                            {
                                zsParams = (BramelinZapniSkenerParams)Deserialize(requestData, typeof(BramelinZapniSkenerParams), contentType);
                                obj = this.devices.ZapniSkener(zsParams);
                            }
                            break;
                        case RestActions.VypniSkenerA:
                        case RestActions.VypniSkenerB:
                            lock (BramelinDevices.skenerLock)
                            {
                                vsParams = (BramelinVypniSkenerParams)Deserialize(requestData, typeof(BramelinVypniSkenerParams), contentType);
                                obj = this.devices.BarcodeScannerCommandBarista(vsParams);
                            }
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    // Failures become an API error object rather than an HTTP failure. The code is
                    // 6000 by default, or the BramelinDrvAPIException code found on the exception
                    // or its inner exception; in the inner case, the inner message is placed
                    // first. Only code 5001 changes the HTTP status, to 400.
                    string message = ex.Message;
                    int errorCode = 6000;
                    if (ex is BramelinDrvAPIException)
                    {
                        errorCode = ((BramelinDrvAPIException)ex).ErrorCode;
                    }
                    else if (ex.InnerException != null && ex.InnerException is BramelinDrvAPIException)
                    {
                        errorCode = ((BramelinDrvAPIException)ex.InnerException).ErrorCode;
                        message = ((BramelinDrvAPIException)ex.InnerException).Message + Environment.NewLine + message;
                    }
                    if (errorCode == 5001)
                        context.Response.StatusCode = 400;
                    obj = new BramelinDrvAPIError(errorCode, message);
                }
            }
            else if (api != null)
            {
                // Driver actions hold the api lock for the whole dispatch, so requests that share
                // one driver object run one at a time. A non-device action with a null api is not
                // dispatched at all, and obj stays null.
                lock (api)
                {
                    // Traces the request body for every action except the status, info and Chdu
                    // queries and authorize, which keeps the authorize body's UserName and
                    // Password out of the trace. The comparison uses the action as received, so
                    // the mixed-case C spellings are listed too.
                    if (action != RestActions.GetStatusA
                        && action != RestActions.GetStatusB
                        && action != RestActions.GetStatusC
                        && action != RestActions.BramelinInfoA
                        && action != RestActions.BramelinInfoB
                        && action != RestActions.BramelinInfoC
                        && action != RestActions.ChduInfoA
                        && action != RestActions.ChduInfoB
                        && action != RestActions.ChduInfoC
                        && action != RestActions.Authorize)
                    {
                        this.api.AddTrace("[--- request " + action + " content: ---]" + requestData);
                    }
                    try
                    {
                        // Lower-casing makes the rest of the dispatch match the lower-case
                        // constants in any casing. The lowered name is also what WriteResponse
                        // later receives as its trace label.
                        action = action.ToLower();
                        switch (action)
                        {
                            // Queue actions fetch work from the service manager instead of using
                            // the request body. check_remote_queue asks for the key given in the
                            // ExtId parameter, or RestParamNames.DKP followed by the user name
                            // when none is given. check_queue asks without a key and records a new
                            // PK from the manager as outDkp.
                            case RestActions.CheckQueue:
                            case RestActions.CheckRemoteQueue:
                                BramelinServiceManager tm = this.GetBramelinManager(userName);
                                BramelinServiceManager.BramelinCheckQueueCompletedParams tccparams = null;
                                if (action == RestActions.CheckRemoteQueue)
                                {
                                    outDkp = context.Request[RestParamNames.ExtId];
                                    if (string.IsNullOrEmpty(outDkp))
                                    {
                                        outDkp = RestParamNames.DKP + userName;
                                    }
                                    tccparams = tm.SetCheckRequest(outDkp);
                                }
                                else
                                {
                                    outDkp = tm.GetNewPK();
                                    tccparams = tm.SetCheckRequest();
                                }
                                if (this.api != null)
                                {
                                    this.api.AddTrace("[debug] Bramelin service manager: " + Environment.NewLine + StringSerializer.SerializeWithBase64(tccparams));
                                }
                                // A non-zero StateCode means no work was handed out, so the
                                // manager's params object is sent back as is and the trace is
                                // written. State 888 is first reported back to the manager as
                                // ApiRemoteResults.AlreadyRequested.
                                if (tccparams.StateCode != 0)
                                {
                                    if (tccparams.StateCode == 888)
                                    {
                                        tm.SetCompleted(pk, ApiRemoteResults.AlreadyRequested, outDkp);
                                    }
                                    this.WriteResponse(context, action, tccparams, contentType);
                                    if (this.api != null)
                                        this.api.WriteTrace();
                                    return;
                                }
                                // The queued action and body replace the request's own. The queued
                                // action is not lower-cased, so it matches the switch below only
                                // if it already uses a listed lower-case spelling.
                                action = tccparams.Action;
                                requestData = tccparams.Content;

                                // A queued body starting with '<' is parsed as XML, and since
                                // contentType also drives WriteResponse, the reply to the caller
                                // then becomes XML too.
                                if (!string.IsNullOrEmpty(requestData) && requestData[0] == '<')
                                    contentType = RestContentType.Xml;
                                // pk marks this request as queued work that has to be acknowledged
                                // after dispatch.
                                pk = tccparams.PK;

                                // An empty queued action means there is nothing to run, so the
                                // manager's params object goes back to the caller.
                                if (string.IsNullOrEmpty(action))
                                {
                                    this.WriteResponse(context, action, tccparams, contentType);
                                    if (this.api != null)
                                        this.api.WriteTrace();
                                    return;
                                }
                                break;
                        }

                        // Resolves the objects again for the action now in hand, which after a
                        // queue fetch may be a device action that needs devices. GetApi can
                        // reassign api and devices, while the lock above stays on the object that
                        // was in api when it was taken.
                        GetApi(action, userName, password, context, contentType);
                        if (this.apiError)
                            return;

                        switch (action)
                        {
                            case RestActions.PokladnicnyDokladA:
                            case RestActions.PokladnicnyDokladB:
                                // The registering actions first look for an earlier registration
                                // with the same ExtId and return that status instead of
                                // registering again. When ApiVer is "2", the reply is the HTML
                                // carried by the returned send status.
                                PokladnicnyDokladParams pdparams = (PokladnicnyDokladParams)Deserialize(requestData, typeof(PokladnicnyDokladParams), contentType);
                                obj = this.IsAlreadyRegisteredByExtId(pdparams);
                                if (ApiVer == "2")
                                    contentType = RestContentType.Html;

                                if (obj == null)
                                    obj = this.api.PokladnicnyDoklad(pdparams);
                                break;
                            case RestActions.Vklad:
                                VkladParams vparams = (VkladParams)Deserialize(requestData, typeof(VkladParams), contentType);
                                obj = this.IsAlreadyRegisteredByExtId(vparams);
                                if (ApiVer == "2")
                                    contentType = RestContentType.Html;

                                if (obj == null)
                                    obj = this.api.Vklad(vparams);
                                break;
                            case RestActions.Vyber:
                                VyberParams viparams = (VyberParams)Deserialize(requestData, typeof(VyberParams), contentType);
                                obj = this.IsAlreadyRegisteredByExtId(viparams);
                                if (ApiVer == "2")
                                    contentType = RestContentType.Html;

                                if (obj == null)
                                    obj = this.api.Vyber(viparams);
                                break;
                            case RestActions.UhradaFakturyA:
                            case RestActions.UhradaFakturyB:
                                UhradaFakturyParams ufparams = (UhradaFakturyParams)Deserialize(requestData, typeof(UhradaFakturyParams), contentType);
                                obj = this.IsAlreadyRegisteredByExtId(ufparams);
                                if (ApiVer == "2")
                                    contentType = RestContentType.Html;

                                if (obj == null)
                                    obj = this.api.UhradaFaktury(ufparams);
                                break;
                            case RestActions.TlacTextuA:
                            case RestActions.TlacTextuB:
                                BramelinDrvAPITlacTextParams ttparams = (BramelinDrvAPITlacTextParams)Deserialize(requestData, typeof(BramelinDrvAPITlacTextParams), contentType);
                                if (!String.IsNullOrEmpty(ttparams.SablonaId))
                                    obj = this.api.TlacTextuSablona(ttparams);
                                else
                                    obj = this.api.TlacTextu(ttparams);
                                break;
                            case RestActions.TlacDokladuA:
                            case RestActions.TlacDokladuB:
                                BramelinDrvAPITlacDokladParams tdparams = (BramelinDrvAPITlacDokladParams)Deserialize(requestData, typeof(BramelinDrvAPITlacDokladParams), contentType);
                                if (!String.IsNullOrEmpty(tdparams.SablonaId))
                                    obj = this.api.TlacDokladuSablona(tdparams);
                                break;
                            case RestActions.OdosliNeodoslaneA:
                            case RestActions.OdosliNeodoslaneB:
                                BramelinDrvAPIOdosliNeodoslaneParams onparams = (BramelinDrvAPIOdosliNeodoslaneParams)Deserialize(requestData, typeof(BramelinDrvAPIOdosliNeodoslaneParams), contentType);
                                obj = this.api.OdosliNeodoslane(onparams);
                                break;
                            case RestActions.KopiaDokladuA:
                            case RestActions.KopiaDokladuB:
                                BramelinDrvAPIKopiaPars kopiaPars = (BramelinDrvAPIKopiaPars)Deserialize(requestData, typeof(BramelinDrvAPIKopiaPars), contentType);
                                // When ApiVer is "2", the copy is answered with the HTML of the
                                // returned copy status.
                                if (ApiVer == "2")
                                    contentType = RestContentType.Html;

                                obj = this.api.KopiaDokladu(kopiaPars);
                                break;
                            case RestActions.DokladInfoA:
                            case RestActions.DokladInfoB:
                                BramelinDrvAPIDokladInfoPars diparams = (BramelinDrvAPIDokladInfoPars)Deserialize(requestData, typeof(BramelinDrvAPIDokladInfoPars), contentType);
                                obj = this.api.GetDokladInfo(diparams);
                                break;
                            case RestActions.OdosliPoslNeodoslanyA:
                            case RestActions.OdosliPoslNeodoslanyB:
                                BramelinDrvAPIOdosliNeodoslaneParams ponparams = (BramelinDrvAPIOdosliNeodoslaneParams)Deserialize(requestData, typeof(BramelinDrvAPIOdosliNeodoslaneParams), contentType);
                                obj = this.api.OdosliPoslNeodoslany(ponparams);
                                break;
                            case RestActions.HlaseniePolohyA:
                            case RestActions.HlaseniePolohyB:
                                HlaseniePolohyParams hpparams = (HlaseniePolohyParams)Deserialize(requestData, typeof(HlaseniePolohyParams), contentType);
                                obj = this.api.HlaseniePolohy(hpparams);
                                break;
                            case RestActions.TlacNeodoslaneA:
                            case RestActions.TlacNeodoslaneB:
                                // Reported as true once the call returns without throwing.
                                this.api.TlacNeodoslane();
                                obj = true;
                                break;
                            case RestActions.DennaUzavierkaA:
                            case RestActions.DennaUzavierkaB:
                                DennaUzavierkaPars duparams = (DennaUzavierkaPars)Deserialize(requestData, typeof(DennaUzavierkaPars), contentType);
                                obj = this.api.DennaUzavierka(duparams);
                                break;
                            case RestActions.PredbeznaUzavierkaA:
                            case RestActions.PredbeznaUzavierkaB:
                                PredbeznaUzavierkaPars puparams = (PredbeznaUzavierkaPars)Deserialize(requestData, typeof(PredbeznaUzavierkaPars), contentType);
                                obj = this.api.PredbeznaUzavierka(puparams);
                                break;
                            case RestActions.VytvorDennuUzavierkuA:
                            case RestActions.VytvorDennuUzavierkuB:
                                VytvorDennuUzavierkuPars vuparams = (VytvorDennuUzavierkuPars)Deserialize(requestData, typeof(VytvorDennuUzavierkuPars), contentType);
                                obj = this.api.VytvorDennuUzavierku(vuparams);
                                break;
                            case RestActions.IntervalovaUzavierkaA:
                            case RestActions.IntervalovaUzavierkaB:
                                IntervalovaUzavierkaPars iuparams = (IntervalovaUzavierkaPars)Deserialize(requestData, typeof(IntervalovaUzavierkaPars), contentType);
                                obj = this.api.IntervalovaUzavierka(iuparams);
                                break;
                            case RestActions.VytlacDennuUzavierkuA:
                            case RestActions.VytlacDennuUzavierkuB:
                                TlacUzavierkyPars vduparams = (TlacUzavierkyPars)Deserialize(requestData, typeof(TlacUzavierkyPars), contentType);
                                obj = this.api.VytlacDennuUzavierku(vduparams);
                                break;
                            case RestActions.ReportNeodoslanychA:
                            case RestActions.ReportNeodoslanychB:
                                obj = this.api.ReportNeodoslanych();
                                break;
                            case RestActions.GetStatusA:
                            case RestActions.GetStatusB:
                                obj = this.api.GetStatus();
                                break;
                            case RestActions.BramelinInfoA:
                            case RestActions.BramelinInfoB:
                                BramelinInfoStatus tis = this.api.BramelinInfo();
                                obj = tis;
                                break;
                            case RestActions.ChduInfoA:
                            case RestActions.ChduInfoB:
                            case RestActions.ChduInfoC:
                                ChduInfoStatus chduStatus = this.api.ChduInfo();
                                obj = chduStatus;
                                break;
                            case RestActions.DajPoslednuPolohuA:
                            case RestActions.DajPoslednuPolohuB:
                                obj = this.api.DajPoslednuPolohu();
                                break;
                            // init recreates the driver with GetCurrentAPI(true, password) and
                            // answers with its CurrentInitState. A failure here is written as code
                            // 8000 with the exception text, under the current HTTP status. A
                            // driver without an init state gets code 8888 with the current status
                            // description.
                            case RestActions.Init:
                                try
                                {
                                    this.api = BramelinDrvAPICore.GetCurrentAPI(true, password);
                                }
                                catch (Exception ex)
                                {
                                    this.WriteError(context, action, ex.Message, contentType);
                                    return;
                                }
                                if (this.api != null)
                                {
                                    obj = this.api.CurrentInitState;
                                    if (obj == null)
                                    {
                                        this.WriteError(context, 8888, action, contentType);
                                        return;
                                    }
                                }
                                break;
                            case RestActions.NeplatnyDokladA:
                            case RestActions.NeplatnyDokladB:
                                NeplatnyDokladParams npparams = (NeplatnyDokladParams)Deserialize(requestData, typeof(NeplatnyDokladParams), contentType);
                                obj = this.api.NeplatnyDoklad(npparams);
                                break;
                            case RestActions.OtvorZasuvkuA:
                            case RestActions.OtvorZasuvkuB:
                                OtvorZasuvkuPars opars = (OtvorZasuvkuPars)Deserialize(requestData, typeof(OtvorZasuvkuPars), contentType);
                                obj = this.api.OtvorZasuvku(opars);
                                break;
                            case RestActions.ZobrazStatus:
                            case RestActions.TlacStatus:
                                bool printStatus = action == RestActions.TlacStatus;
                                obj = this.api.ZobrazStatus(printStatus);
                                break;
                            case RestActions.LicenciaInfo:
                                obj = this.api.InfoOLicencii();
                                break;
                            case RestActions.IdentifikacneUdaje:
                                obj = this.api.IdentifikacneUdaje();
                                break;
                            // Reached only after the DKP and password checks above, so the token
                            // is issued for the merchant just verified and replaces the shared
                            // AuthToken.
                            case RestActions.Authorize:
                                obj = CreateAuthToken(this.api);
                                break;
                            case RestActions.DajBlokChduA:
                            case RestActions.DajBlokChduB:
                                BramelinBlokChduParams dchbparams = (BramelinBlokChduParams)Deserialize(requestData, typeof(BramelinBlokChduParams), contentType);
                                obj = this.api.DajBlokChdu(dchbparams);
                                break;
                            case RestActions.DajSpravuChduA:
                            case RestActions.DajSpravuChduB:
                                BramelinSpravaChduParams dchsparams = (BramelinSpravaChduParams)Deserialize(requestData, typeof(BramelinSpravaChduParams), contentType);
                                obj = this.api.DajSpravuChdu(dchsparams);
                                break;
                            case RestActions.FileImport:
                                BramelinDrvAPI.ImportujDokladParams importDok = (BramelinDrvAPI.ImportujDokladParams)Deserialize(requestData, typeof(BramelinDrvAPI.ImportujDokladParams), contentType);
                                obj = this.api.ImportujDoklad(importDok);
                                break;
                            case RestActions.GetStavDokladuA:
                            case RestActions.GetStavDokladuB:
                                BramelinStavDokladuParams stavDokladu = (BramelinStavDokladuParams)Deserialize(requestData, typeof(BramelinStavDokladuParams), contentType);
                                obj = this.api.GetStavDokladu(stavDokladu);
                                break;
                            case RestActions.ZamenaPlatidlaA:
                            case RestActions.ZamenaPlatidlaB:
                                BramelinZamenaPlatidlaParams zamenaPlatidla = (BramelinZamenaPlatidlaParams)Deserialize(requestData, typeof(BramelinZamenaPlatidlaParams), contentType);
                                obj = this.api.ZamenaPlatidla(zamenaPlatidla);
                                break;
                            case RestActions.RekapitulaciaOfflineDokladovA:
                            case RestActions.RekapitulaciaOfflineDokladovB:
                                BramelinStavOfflineDoklParams stavOfflineDokl = (BramelinStavOfflineDoklParams)Deserialize(requestData, typeof(BramelinStavOfflineDoklParams), contentType);
                                obj = this.api.RekapitulaciaNeprihlDokladov(stavOfflineDokl);
                                break;
                            case RestActions.ZmenovaUzavierkaA:
                            case RestActions.ZmenovaUzavierkaB:
                                BramelinZmenovaUzavierkaParams zmenovaUzavierkaParams = (BramelinZmenovaUzavierkaParams)Deserialize(requestData, typeof(BramelinZmenovaUzavierkaParams), contentType);
                                obj = this.api.ZmenovaUzavierka(zmenovaUzavierkaParams);
                                break;
                            case RestActions.KopiaZmenovejUzavierkyA:
                            case RestActions.KopiaZmenovejUzavierkyB:
                                BramelinKopiaZmenovejUzavierkyParams kopiaZmenovejUzavierkyParams = (BramelinKopiaZmenovejUzavierkyParams)Deserialize(requestData, typeof(BramelinKopiaZmenovejUzavierkyParams), contentType);
                                obj = this.api.KopiaZmenovejUzavierky(kopiaZmenovejUzavierkyParams);
                                break;
                            case RestActions.DisplayPortPrint:
                                DisplayPortPrintParams dpppars = (DisplayPortPrintParams)Deserialize(requestData, typeof(DisplayPortPrintParams), contentType);
                                obj = this.api.DisplayPortPrint(dpppars);
                                break;
                            // These device cases are reached only for queued work, because a
                            // device action that arrives directly takes the device branch above.
                            // They use the devices field set by the second GetApi call and take
                            // the same locks.
                            case RestActions.PlatbaKartouA:
                            case RestActions.PlatbaKartouB:
                                lock (BramelinDevices.cardTerminalLock)
                                {
                                    BramelinPlatbaKartouParams tpkp = (BramelinPlatbaKartouParams)Deserialize(requestData, typeof(BramelinPlatbaKartouParams), contentType);
                                    obj = this.devices.PlatbaKartouBarista(tpkp);
                                }
                                break;
                            case RestActions.StornoPlatbyA:
                            case RestActions.StornoPlatbyB:
                                lock (BramelinDevices.cardTerminalLock)
                                {
                                    BramelinStornoPlatbyParams tspp = (BramelinStornoPlatbyParams)Deserialize(requestData, typeof(BramelinStornoPlatbyParams), contentType);
                                    obj = this.devices.StornoPlatbyBarista(tspp);
                                }
                                break;
                            case RestActions.VrateniePlatbyA:
                            case RestActions.VrateniePlatbyB:
                                lock (BramelinDevices.cardTerminalLock)
                                {
                                    BramelinVrateniePlatbyParams tspp = (BramelinVrateniePlatbyParams)Deserialize(requestData, typeof(BramelinVrateniePlatbyParams), contentType);
                                    obj = this.devices.VrateniePlatbyBarista(tspp);
                                }
                                break;
                            case RestActions.UzavierkaTerminaluA:
                            case RestActions.UzavierkaTerminaluB:
                                lock (BramelinDevices.cardTerminalLock)
                                {
                                    BramelinUzavierkaTerminaluParams tspp = (BramelinUzavierkaTerminaluParams)Deserialize(requestData, typeof(BramelinUzavierkaTerminaluParams), contentType);
                                    obj = this.devices.UzavierkaTerminaluBarista(tspp);
                                }
                                break;
                            case RestActions.DajVahuA:
                            case RestActions.DajVahuB:
                                BramelinDajVahuParams tspv = (BramelinDajVahuParams)Deserialize(requestData, typeof(BramelinDajVahuParams), contentType);
                                obj = this.devices.DajVahuBarista(tspv);
                                break;
                            case RestActions.VynulujVahuA:
                            case RestActions.VynulujVahuB:
                                BramelinVynulujVahuParams tspwv = (BramelinVynulujVahuParams)Deserialize(requestData, typeof(BramelinVynulujVahuParams), contentType);
                                obj = this.devices.WeighScaleCommandBarista(tspwv);
                                break;
                            case RestActions.SpustiPikazyVahyA:
                            case RestActions.SpustiPikazyVahyB:
                                BramelinPrikazyPreVahuParams tspwc = (BramelinPrikazyPreVahuParams)Deserialize(requestData, typeof(BramelinPrikazyPreVahuParams), contentType);
                                obj = this.devices.WeighScaleCommandBarista(tspwc);
                                break;
                            case RestActions.RegistrujSkenerA:
                            case RestActions.RegistrujSkenerB:
                                lock (BramelinDevices.skenerLock)
                                {
                                    BramelinRegistrujSkenerParams tssp = (BramelinRegistrujSkenerParams)Deserialize(requestData, typeof(BramelinRegistrujSkenerParams), contentType);
                                    obj = this.devices.RegistrujSkener(tssp);
                                }
                                break;
                            case RestActions.OdregistrujSkenerA:
                            case RestActions.OdregistrujSkenerB:
                                lock (BramelinDevices.skenerLock)
                                {
                                    BramelinOdregistrujSkenerParams tssp = (BramelinOdregistrujSkenerParams)Deserialize(requestData, typeof(BramelinOdregistrujSkenerParams), contentType);
                                    obj = this.devices.BarcodeScannerCommandBarista(tssp);
                                }
                                break;
                            case RestActions.ZapniSkenerA:
                            case RestActions.ZapniSkenerB:
                                lock (BramelinDevices.skenerLock)
                                {
                                    BramelinZapniSkenerParams tssp = (BramelinZapniSkenerParams)Deserialize(requestData, typeof(BramelinZapniSkenerParams), contentType);
                                    obj = this.devices.ZapniSkener(tssp);
                                }
                                break;
                            case RestActions.VypniSkenerA:
                            case RestActions.VypniSkenerB:
                                lock (BramelinDevices.skenerLock)
                                {
                                    BramelinVypniSkenerParams tssp = (BramelinVypniSkenerParams)Deserialize(requestData, typeof(BramelinVypniSkenerParams), contentType);
                                    obj = this.devices.BarcodeScannerCommandBarista(tssp);
                                }
                                break;
                            // An unknown action gets HTTP 501 and an error object with code 8000
                            // whose message names the action.
                            default:
                                context.Response.StatusCode = 501;
                                context.Response.StatusDescription = BramelinDrv.Resources.ErrorMessages.APIUnknownRequest + ": " + action;
                                obj = new BramelinDrvAPIError(context.Response.StatusDescription);
                                break;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Same mapping as in the device branch, except that the default code is
                        // 5000 instead of 6000; 5001 still turns into HTTP 400.
                        string message = ex.Message;
                        int errorCode = 5000;
                        if (ex is BramelinDrvAPIException)
                        {
                            errorCode = ((BramelinDrvAPIException)ex).ErrorCode;
                        }
                        else if (ex.InnerException != null && ex.InnerException is BramelinDrvAPIException)
                        {
                            errorCode = ((BramelinDrvAPIException)ex.InnerException).ErrorCode;
                            message = ((BramelinDrvAPIException)ex.InnerException).Message + Environment.NewLine + message;
                        }
                        if (errorCode == 5001)
                            context.Response.StatusCode = 400;
                        obj = new BramelinDrvAPIError(errorCode, message);
                    }
                }
            }

            // Queued work is acknowledged to the service manager with the result object and
            // outDkp, and the exchange is traced with base64-serialized payloads.
            if (!string.IsNullOrEmpty(pk))
            {
                BramelinServiceManager tm = this.GetBramelinManager(userName);
                BramelinServiceManager.SetCompletedResult ok = tm.SetCompleted(pk, obj, outDkp);

                if (this.api != null)
                {
                    this.api.AddTrace("[Ack] Bramelin service manager acknowledgement " + pk
                        + Environment.NewLine + StringSerializer.SerializeWithBase64(obj)
                        + Environment.NewLine + Environment.NewLine + StringSerializer.SerializeWithBase64(ok));
                }

                // An acknowledgement state of 2 is retried up to GetRetryCount more times, and any
                // other state stops the loop. For example, with a retry count of 3 and states 2,
                // 2, 0, SetCompleted runs three times and the loop breaks at i = 2.
                if (tm.GetRetryCount() > 0)
                {
                    for (int i = 0; i < tm.GetRetryCount(); i++)
                    {
                        if (ok.StateCode != 2)
                        {
                            break;
                        }
                        ok = tm.SetCompleted(pk, obj, outDkp);
                        if (this.api != null)
                        {
                            this.api.AddTrace(String.Format("[Ack][try {0}] Bramelin service manager acknowledgement ", i) + pk
                                + Environment.NewLine + StringSerializer.SerializeWithBase64(ok));
                        }
                    }
                }
            }

            // The response goes out after the acknowledgement and is labelled with the action as
            // it stands after any queue substitution.
            this.WriteResponse(context, action, obj, contentType);
        }

        /// <summary>
        /// Builds an error reply whose text is the current StatusDescription, so callers set the
        /// status and description before calling. message is only the trace label handed to
        /// WriteResponse, and callers fill it with the action.
        /// </summary>
        private void WriteError(HttpContext context, int code, string message, RestContentType responseType)
        {
            this.WriteResponse(context, message, new BramelinDrvAPIError(code, context.Response.StatusDescription), responseType);
        }

        /// <summary>
        /// Builds an error reply with code 8000 through BramelinDrvAPIError's message-only
        /// constructor, using errorMessage as the text. message is again only the trace label.
        /// </summary>
        private void WriteError(HttpContext context, string message, string errorMessage, RestContentType responseType)
        {
            this.WriteResponse(context, message, new BramelinDrvAPIError(errorMessage), responseType);
        }

        /// <summary>
        /// Serializes the response in the chosen format, sets the matching content type, writes and
        /// flushes it, then adds the text to the driver trace. Html requires a
        /// BramelinDrvAPIKopiaStatus or a BramelinDrvAPISendStatus; any other object fails the cast
        /// with InvalidCastException.
        /// </summary>
        private void WriteResponse(HttpContext context, string message, object response, RestContentType responseType)
        {
            string jsonResp = string.Empty;
            if (responseType == RestContentType.Json)
            {
                jsonResp = JsonConvert.SerializeObject(response);
                context.Response.ContentType = "application/json; charset=utf-8";
            }
            else if (responseType == RestContentType.Xml)
            {
                jsonResp = StringSerializer.Serialize(response);
                context.Response.ContentType = "text/xml; charset=utf-8";
            }
            else if (responseType == RestContentType.Html)
            {
                if (response is BramelinDrvAPIKopiaStatus)
                    jsonResp = ((BramelinDrvAPIKopiaStatus)response).HTML;
                else
                    jsonResp = ((BramelinDrvAPISendStatus)response).HTML;
                context.Response.ContentType = "text/html; charset=utf-8";
            }
            context.Response.Write(jsonResp);
            // Flushing sends the headers with the body, so StatusCode and StatusDescription must
            // be set before WriteResponse is called.
            context.Response.Flush();

            // As with the request trace, responses to the status, info and Chdu queries and to
            // authorize are not traced, which keeps the issued access_token out of the trace.
            // Nothing is traced when api is null.
            if (this.api != null && message != RestActions.GetStatusA
                && message != RestActions.GetStatusB
                && message != RestActions.GetStatusC
                && message != RestActions.BramelinInfoA
                && message != RestActions.BramelinInfoB
                && message != RestActions.BramelinInfoC
                && message != RestActions.ChduInfoA
                && message != RestActions.ChduInfoB
                && message != RestActions.ChduInfoC
                && message != RestActions.Authorize)
            {
                this.api.AddTrace("[--- response " + message + " content: ---]" + jsonResp);
            }
        }

        /// <summary>
        /// Shape of the JSON body that an authorize request without an Authorization value must
        /// send.
        /// </summary>
        private sealed class AuthorizeParams
        {
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Token returned by authorize. Json.NET writes only its public properties, access_token
        /// and expires_in, so the expiry time and the merchant stay inside the handler.
        /// </summary>
        public class BramelinDrvAPIAuthorizationToken
        {
            private string _access_token;
            private DateTime _Expires;
            private string _PK;
            public BramelinDrvAPIAuthorizationToken()
            {
            }

            /// <summary>
            /// The lower-case property name is the field name clients see in the serialized token.
            /// </summary>
            public string access_token { get => _access_token; set => _access_token = value; }

            /// <summary>
            /// Seconds left until expiry, computed whenever the property is read. It is about 86400
            /// right after CreateAuthToken and negative once the token has expired.
            /// </summary>
            public int expires_in
            {
                get
                {
                    // Convert.ToInt32 rounds the double to the nearest integer, with ties going to
                    // the even value; for example, 86399.6 seconds becomes 86400.
                    return Convert.ToInt32((this.GetExpireTime() - DateTime.Now).TotalSeconds);
                }
            }

            /// <summary>
            /// Compared with DateTime.Now in DoRestCall; both values are local time.
            /// </summary>
            internal DateTime GetExpireTime()
            {
                return _Expires;
            }

            internal void SetExpireTime(DateTime _Expires)
            {
                this._Expires = _Expires;
            }

            /// <summary>
            /// The merchant that DoRestCall copies into userName when the token matches, and which
            /// then has to equal api.DKP.
            /// </summary>
            internal string GetMerchantPK()
            {
                return _PK;
            }

            internal void SetMerchantPK(string _PK)
            {
                this._PK = _PK;
            }
        }

        /// <summary>
        /// Error body sent to clients, holding a numeric code and a message. The parameterless
        /// constructor leaves ErrorCode at 0 and Message null.
        /// </summary>
        public class BramelinDrvAPIError
        {
            private int _ErrorCode;
            private string _Message;
            public BramelinDrvAPIError()
            { }

            public BramelinDrvAPIError(int errorCode, string message)
            {
                ErrorCode = errorCode;
                Message = message;
            }

            /// <summary>
            /// Message-only errors carry the generic code 8000.
            /// </summary>
            public BramelinDrvAPIError(string message)
            {
                Message = message;
                ErrorCode = 8000;

            }

            public int ErrorCode { get => _ErrorCode; set => _ErrorCode = value; }


            public String Message { get => _Message; set => _Message = value; }
        }

        /// <summary>
        /// Body of the is_alive reply, filled from the DKP and NazovEKasy settings and the assembly
        /// version.
        /// </summary>
        public class BramelinDrvAPIIsAliveResponse
        {
            private string _DKP;
            private string _NazovEKasy;
            private string _api;

            public BramelinDrvAPIIsAliveResponse()
            {
            }

            public string DKP { get => _DKP; set => _DKP = value; }
            public string NazovEKasy { get => _NazovEKasy; set => _NazovEKasy = value; }
            public string API { get => _api; set => _api = value; }
        }

        /// <summary>
        /// Action names accepted in the action parameter; most actions have two spellings, with and
        /// without underscores. DoRestCall lower-cases the action before its main switch, so these
        /// lower-case values match any casing there. The mixed-case C values appear in the trace
        /// filters, which see the action as received, and ChduInfoC also appears as a case label.
        /// </summary>
        public struct RestActions
        {
            public const string PokladnicnyDokladA = "pokladnicny_doklad";
            public const string PokladnicnyDokladB = "pokladnicnydoklad";
            public const string Vklad = "vklad";
            public const string Vyber = "vyber";
            public const string UhradaFakturyA = "uhrada_faktury";
            public const string UhradaFakturyB = "uhradafaktury";
            public const string TlacTextuA = "tlactextu";
            public const string TlacTextuB = "tlac_textu";
            public const string TlacDokladuA = "tlacdokladu";
            public const string TlacDokladuB = "tlac_dokladu";
            public const string OdosliNeodoslaneA = "odosli_neodoslane";
            public const string OdosliNeodoslaneB = "odoslineodoslane";
            public const string KopiaDokladuA = "kopia_dokladu";
            public const string KopiaDokladuB = "kopiadokladu";
            public const string DokladInfoA = "get_doklad_info";
            public const string DokladInfoB = "getdokladinfo";
            public const string OdosliPoslNeodoslanyA = "odosli_posl_neodoslany";
            public const string OdosliPoslNeodoslanyB = "odosliposlneodoslany";
            public const string HlaseniePolohyA = "hlasenie_polohy";
            public const string HlaseniePolohyB = "hlaseniepolohy";
            public const string TlacNeodoslaneA = "tlac_neodoslane";
            public const string TlacNeodoslaneB = "tlacneodoslane";
            public const string TlacNeodoslaneSpravyA = "tlacneodoslanespravy";
            public const string TlacNeodoslaneSpravyB = "tlac_neodoslane_spravy";
            public const string DennaUzavierkaA = "denna_uzavierka";
            public const string DennaUzavierkaB = "dennauzavierka";
            public const string VytvorDennuUzavierkuA = "vytvor_dennu_uzavierku";
            public const string VytvorDennuUzavierkuB = "vytvordennuuzavierku";
            public const string PredbeznaUzavierkaA = "predbezna_uzavierka";
            public const string PredbeznaUzavierkaB = "predbeznauzavierka";
            public const string IntervalovaUzavierkaA = "intervalova_uzavierka";
            public const string IntervalovaUzavierkaB = "intervalovauzavierka";
            public const string VytlacDennuUzavierkuA = "vytlac_dennu_uzavierku";
            public const string VytlacDennuUzavierkuB = "vytlacdennuuzavierku";
            public const string ReportNeodoslanychA = "report_neodoslanych";
            public const string ReportNeodoslanychB = "reportneodoslanych";
            public const string GetStatusA = "get_status";
            public const string GetStatusB = "getstatus";
            public const string GetStatusC = "GetStatus";
            public const string BramelinInfoA = "bramelin_info";
            public const string BramelinInfoB = "taxisinfo";
            public const string BramelinInfoC = "BramelinInfo";
            public const string ChduInfoA = "chdu_info";
            public const string ChduInfoB = "chduinfo";
            public const string ChduInfoC = "ChduInfo";
            public const string DajPoslednuPolohuA = "daj_poslednu_polohu";
            public const string DajPoslednuPolohuB = "dajposlednupolohu";
            /// <summary>
            /// Handled only inside DoRestCall's driver branch; ExecuteAction has no case for it.
            /// </summary>
            public const string Init = "init";
            public const string NeplatnyDokladA = "neplatny_doklad";
            public const string NeplatnyDokladB = "neplatnydoklad";
            public const string OtvorZasuvkuA = "otvor_zasuvku";
            public const string OtvorZasuvkuB = "otvorzasuvku";
            public const string ZobrazStatus = "zobraz_status";
            public const string TlacStatus = "tlac_status";
            public const string LicenciaInfo = "licencia_info";
            public const string Authorize = "authorize";
            public const string IdentifikacneUdaje = "identifikacne_udaje";
            /// <summary>
            /// Compared before lower-casing, so only this exact spelling is answered without
            /// credentials.
            /// </summary>
            public const string IsAlive = "is_alive";
            /// <summary>
            /// Both queue actions are matched inside DoRestCall's driver branch, so they need a
            /// driver resolved from credentials like any other driver action.
            /// </summary>
            public const string CheckQueue = "check_queue";
            public const string CheckRemoteQueue = "check_remote_queue";
            public const string DajBlokChduA = "daj_blok_chdu";
            public const string DajBlokChduB = "dajblokchdu";
            public const string DajSpravuChduA = "daj_spravu_chdu";
            public const string DajSpravuChduB = "dajspravuchdu";
            public const string FileImport = "file_import";
            public const string GetStavDokladuA = "get_stav_dokladu";
            public const string GetStavDokladuB = "getstavdokladu";
            public const string ZamenaPlatidlaA = "zamena_platidla";
            public const string ZamenaPlatidlaB = "zamenaplatidla";
            public const string RekapitulaciaOfflineDokladovA = "rekapitulacia_neprihl_dokladov";
            public const string RekapitulaciaOfflineDokladovB = "rekapitulacianeprihldokladov";
            public const string ZmenovaUzavierkaA = "zmenova_uzavierka";
            public const string ZmenovaUzavierkaB = "zmenovauzavierka";
            public const string KopiaZmenovejUzavierkyA = "kopia_zmenovej_uzavierky";
            public const string KopiaZmenovejUzavierkyB = "kopiazmenovejuzavierky";
            public const string DisplayPortPrint = "print";
            public const string IsBramelinReadyA = "is_bramelin_ready";
            public const string IsBramelinReadyB = "istaxisready";
            /// <summary>
            /// The names from here through the scanner names form the set that
            /// ActionSkipsAuthenticationCheck recognizes.
            /// </summary>
            public const string PlatbaKartouA = "platba_kartou";
            public const string PlatbaKartouB = "platbakartou";
            public const string StornoPlatbyA = "storno_platby";
            public const string StornoPlatbyB = "stornoplatby";
            public const string VrateniePlatbyA = "vratenie_platby";
            public const string VrateniePlatbyB = "vratenieplatby";
            public const string UzavierkaTerminaluA = "uzavierka_terminalu";
            public const string UzavierkaTerminaluB = "uzavierkaterminalu";
            public const string DajVahuA = "daj_vahu";
            public const string DajVahuB = "dajvahu";
            public const string VynulujVahuA = "vynuluj_vahu";
            public const string VynulujVahuB = "vynulujvahu";
            public const string SpustiPikazyVahyA = "spusti_prikazy_vahy";
            public const string SpustiPikazyVahyB = "spustiprikazyvahy";
            public const string RegistrujSkenerA = "registruj_skener";
            public const string RegistrujSkenerB = "registrujskener";
            public const string OdregistrujSkenerA = "odregistruj_skener";
            public const string OdregistrujSkenerB = "odregistrujskener";
            public const string ZapniSkenerA = "zapni_skener";
            public const string ZapniSkenerB = "zapniskener";
            public const string VypniSkenerA = "vypni_skener";
            public const string VypniSkenerB = "vypniskener";
        }

        /// <summary>
        /// Xml or Json is chosen from the request content type. Html is set only for ApiVer "2"
        /// replies, and Deserialize returns null for it.
        /// </summary>
        public enum RestContentType
        {
            Xml,
            Json,
            Html            
        }
    }

    /// <summary>
    /// REST action names and XML node names that the parameter classes use as their document type and action.
    /// </summary>
    internal static class BramelinRestAPI
    {
        /// <summary>
        /// FRPredbeznaUzavierka points at RestActions.PredbeznaUzavierkaA, so changing that
        /// constant changes this value too; PokladnicaDoklad takes its value from
        /// Constants.cTYP_RACUN.
        /// </summary>
        internal static class Action
        {
            internal const string PokladnicaDoklad = Constants.cTYP_RACUN;
            internal const string FRPredbeznaUzavierka = BramelinDrvAPISvc.RestActions.PredbeznaUzavierkaA;
        }

        internal static class Node
        {
            /// <summary>
            /// Plain XML node name with no counterpart in RestActions.
            /// </summary>
            internal const string PrintParams = "PrintParams";
        }
    }
}
