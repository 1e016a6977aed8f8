/*
 * Wraps a BramelinDrv driver instance behind one object that keeps the configured DKP, DIC, key
 * store password and watchdog state in fields. The settings constructor runs initialize, which
 * sets up tracing, copies the settings, then either stops early in service mode or initializes the
 * driver and runs a chain of checks: key store expiry, identity data, DKP match, licence state, AU
 * refresh, API version, clock drift and watchdog setup. Every check adds a warning to one shared
 * init result, and CurrentInitState is rebuilt from it at the end. All trace helpers funnel into
 * driverOnTrace, which writes the file trace and raises OnTrace. The AU and licence methods check
 * device status and DIC or DKP against the key XML before they change anything, then report the
 * outcome to BramelinSite.
 */
using System;
using System.Text;
using BramelinDrv;
using System.Globalization;
using System.Xml;
using System.IO;
using static Talterix.BosConnector;
using BramelinDrvAPI.Common;
using BramelinDrv.Common;
using BramelinDrv.WebClient;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Web;
using System.Linq;
using System.Timers;
using System.Net;
using System.Reflection;


namespace BramelinDrvAPI
{
  [ComVisible(true)]
  public partial class BramelinDrvAPI 
  {
    
    /// <summary>
    /// Replaced by a new BramelinDrv instance in initNetFxSettings and again in resetAU after a
    /// device reset, so a reference to it captured earlier can go stale.
    /// </summary>
    internal BramelinDrv.BramelinDrv st;

    /// <summary>
    /// Filled from the identity data that initialize reads; it stays false when that data is
    /// missing.
    /// </summary>
    private bool platca;
    /// <summary>
    /// True when the configured DKP equals Constants.StornoDKP. It relaxes initialization: a failed
    /// result with no code or message counts as OK, a missing-data identity error is tolerated, and
    /// the DKP match, AU refresh and watchdog setup are skipped.
    /// </summary>
    private bool makeAU;

    private int maxTimeDifference = 0;
    /// <summary>
    /// Static, so all instances share it; each initialize that enables the timer replaces the
    /// reference with a new timer.
    /// </summary>
    private static Timer watchDogTimer;

    /// <summary>
    /// DateTime.MinValue means no key store was loaded, and initialize then skips the AU refresh
    /// check.
    /// </summary>
    private DateTime expiracieAU = DateTime.MinValue;
    private ETypeFinantialStatement typDennejUzavierky;
        
    /// <summary>
    /// Stays null unless a trace file or a trace level above zero is configured; driverOnTrace
    /// checks it before writing.
    /// </summary>
    internal FileTrace trace;

    private BramelinDrvAPIRestSvcSettings serviceSettings;
    private BramelinDrvPrintServerSettings printerSettings;
        
    private string  nazovEKasy = null;
    private string serialEKasy = null;
    private string  idEKasy = null;

    private string dkp = string.Empty;
    private string dic = string.Empty;
    /// <summary>
    /// Key store password; initialize also passes it as both the new and the old password when it
    /// loads a newer AU downloaded from the service.
    /// </summary>
    private string heslo = string.Empty;

    private bool OfflineAutoLogin = true;
    private BramelinDrvAPITraceHandler traceHandler;
    private bool kontrolovatHodnotyPlatidiel = true;
    

    internal static WatchDogSite watchDogSite = null;
    /// <summary>
    /// Updated only after a successful send through prediehajucaKontrola; the init-time send does
    /// not update it, so the first timer tick after initialize always sends.
    /// </summary>
    internal DateTime watchDogLastSend = DateTime.MinValue;
    /// <summary>
    /// Set to true by the service-mode shortcut or when the fixed driver init result is OK; Release
    /// clears it.
    /// </summary>
    private bool inicialized = false;

    private string userMessage = null;

    private BramelinDrvAPIInitResult initState;

    private static Comparison<BramelinDokladInfo> defaultBramelinDokladInfoSort;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public BramelinDrvAPI()
    {
      // Runs no initialization, so every setting keeps its field default until initialize runs.
      initNetFxSettings();
    }

    public BramelinDrvAPI(BramelinDrvAPISettings settings)
    {
      initNetFxSettings();
      
      // The returned result is not used here; initialize also stores it, so it can be read through
      // CurrentInitState.
      this.initialize(settings);
    }

    /// <summary>
    /// Starts Off, so prediehajucaKontrola and the finalizer send nothing until initialize picks a
    /// mode.
    /// </summary>
    private BramelinDrvAPIWatchDogMode UseWatchDog =
      BramelinDrvAPIWatchDogMode.Off;

    private BramelinDrvAPIWatchDogMode getWatchDog()
    {
      return UseWatchDog;
    }

    private void setWatchDog(BramelinDrvAPIWatchDogMode i) 
    {
      UseWatchDog = i;
    }

    private void initNetFxSettings() 
    {
      st = new BramelinDrv.BramelinDrv();
    }

    /// <summary>
    /// Identifikator globalizacie
    /// </summary>
    internal static readonly CultureInfo cultureInfo = new CultureInfo(1033);

    /// <summary>
    /// Reads the Win32 file version resource of the executing assembly file on every call, not the
    /// AssemblyVersion attribute.
    /// </summary>
    public static string VerziaAPI
    {
      get
      {
        Assembly assembly = Assembly.GetExecutingAssembly();
        System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
        return fileVersionInfo.FileVersion;
      }
    }


#region "Inicializacia..."

    public DateTime DatumExpiracieAU
    {
     get { return expiracieAU; }
    }

    public string NazovEKasy 
    {
      get { return nazovEKasy; } 
      set { nazovEKasy = value; }
    }

    public string SerialEKasy
    {
      get { return serialEKasy; }
      set { serialEKasy = value; }
    }

    public string IdEKasy 
    {
      get { return idEKasy; } 
      set { idEKasy = value; }
    }
    public DateTime WatchDogLastSend
    {
      get { return watchDogLastSend; }
    }

    public string UserMessage 
    {
      get { return userMessage; }
      set { userMessage = value; }
    }


    /// <summary>
    /// Priebezne sledovanie stavu poc. registracnej kasy
    /// </summary>
    /// <returns></returns>
    private BosSetDataResponse prediehajucaKontrola(WatchDogReason reason)
    {
      // Convenience overload for events that carry no payment: it sends amount 0 and an empty
      // variable symbol.
      return prediehajucaKontrola(reason, (double)0, string.Empty);
    }

    private BosSetDataResponse prediehajucaKontrola(
        WatchDogReason reason, double amount, string varSym)
    {
      // Callers get null rather than a response when the watchdog is off, so they must handle
      // both.
      if (this.getWatchDog() == BramelinDrvAPIWatchDogMode.Off)
      {
        return null;
      }

      this.AddTraceInfo("Prediehajuca kontrola poc. registracnej kasy (watchdog)");

      BosSetDataResponse response = null;

      try
      {
        response = BramelinSite.SendWatchDog(this.getWatchDog(), this, this.st.GetChduStoredInfo(),
                                          reason, amount, varSym);

        // Stamped only after the send returns, so the timer handler measures elapsed time from the
        // last successful send.
        watchDogLastSend = DateTime.Now;

        // A non-null response overwrites UserMessage with its "UserMessage" value.
        this.UserMessage = response.GetValue("UserMessage");

        return response;
      }
      catch (Exception exc)
      {
        // Any failure becomes a synthetic response with StateCode 999 and the exception text, so
        // the exception does not reach the caller.
        response = new BosSetDataResponse();
        response.StateCode = 999;
        response.Message = exc.Message;

        return response;
      }
    }
    #endregion

    public BramelinDrvAPIInitResult CurrentInitState
    {
      get
      {
        return this.initState;
      }
    }

    internal void setInitResult(BramelinDrvAPIInitResult i)
    {
      initState = i;
    }
    
    /// <summary>
    /// Destruktor
    /// </summary>
    ~BramelinDrvAPI()
    {
      // Runs on the finalizer thread and sends a Stop watchdog event; when the mode is Off it
      // returns at once.
      this.prediehajucaKontrola(WatchDogReason.Stop);
    }

    private void fixInitResult(BramelinDrv.BramelinDrvInitResult i)
    {
      // In makeAU mode, a failure that has ErrorCode 0 and an empty message is turned into success
      // by changing the passed result in place. For example, OK=false, ErrorCode=0, Message=""
      // becomes OK=true, but OK=false with ErrorCode 5 stays failed.
      if (makeAU && !i.OK && i.ErrorCode == 0 && string.IsNullOrEmpty(i.Message)) 
      {
        i.OK = true;
      }
    }

    /// <summary>
    /// Inicializacia driveru
    /// </summary>
    private BramelinDrvAPIInitResult initialize(BramelinDrvAPISettings i)
    {
      // The file trace is created when either a path is given or the level is positive. The target
      // directory is created first; a bare file name such as "log.txt" has an empty directory
      // part, so nothing is created.
      if (!string.IsNullOrEmpty(i.TraceFile) || i.TraceLevel > 0)
      {
        if (!string.IsNullOrEmpty(i.TraceFile))
        {
          var logDir = Path.GetDirectoryName(i.TraceFile);
          if (!string.IsNullOrEmpty(logDir) && !Directory.Exists(logDir))
          {
            Directory.CreateDirectory(logDir);
          }
        }

        trace = new FileTrace(i.TraceFile, i.TraceLevel);
      }

      // Before trace exists this still raises OnTrace, because driverOnTrace always fires the
      // event.
      this.AddTraceInfo("Initialize");

      this.dkp = i.DKP;
      this.dic = i.DIC;  
      this.nazovEKasy = i.NazovEKasy;  
      this.serialEKasy = i.SerialEKasy;
      this.idEKasy = i.IdEKasy;

      this.OfflineAutoLogin = i.AutoLoginOfflineDocuments;
      
      this.maxTimeDifference = i.MaxTimeDifference;

      this.makeAU = i.DKP == Constants.StornoDKP;
      this.heslo = i.Heslo;

      kontrolovatHodnotyPlatidiel = i.KontrolovatHodnotyPlatidiel;
      typDennejUzavierky = i.TypDennejUzavierky;

      // Service mode: the driver is not initialized, no trace subscription, checks or watchdog are
      // set up, and the result is a plain OK.
      if (i.ServiceSettings != null)
      {
        serviceSettings = i.ServiceSettings;
        inicialized = true;

        BramelinDrvInitResult InitResult = new BramelinDrvInitResult();
        InitResult.OK = true;
        this.setInitResult(new BramelinDrvAPIInitResult(InitResult));
        this.AddTraceInfo("Dobehol initialize");
        return this.CurrentInitState;
      }

      // Subscribes to a static event; Release removes the handler, and until then the static event
      // keeps this instance reachable.
      BramelinDrv.BramelinDrv.TraceEvent += this.driverOnTrace;

      // Only passed to the driver when a printer URL is configured; otherwise the driver receives
      // null.
      BramelinDrv.CHDU.CheckPrinterStatusEventHandler printerChecker = null;
      if (i.PrinterSettings != null && !string.IsNullOrEmpty(i.PrinterSettings.Url))
      {
        printerSettings = i.PrinterSettings;
        printerChecker = checkPrinterStatus;
      }

      var code = this.st;
      // Passes getParamValue as the callback the driver can use to get parameter values such as
      // the licence key, together with the makeAU flag and the optional printer checker.
      BramelinDrv.BramelinDrvInitResult ir = st.Initialize(
        i.getInitializationParameters(code.ToString(), 
          makeAU, getParamValue, printerChecker));

      WriteTrace();
      this.AddTraceInfo("Dobehol st.Initialize");

      // Stores the result as it came from the driver; the warnings added below are published only
      // when the result is rebuilt at the end.
      this.setInitResult(new BramelinDrvAPIInitResult(ir));

      
      // Skipped only in makeAU mode with an empty password; in every other case the key store's
      // expiration date is loaded.
      if (!makeAU || (!string.IsNullOrEmpty(heslo)))
      {
        BramelinDrv.WebClient.BramelinDrvKeyStore ks = st.GetKeyStore(heslo, true);
        if (ks != null)
        {
          expiracieAU = ks.ExpirationDate;
        }
      }
      
      fixInitResult(ir);


      // Follows the result after fixInitResult, so a makeAU result with no code and no message
      // marks the instance as initialized.
      inicialized = ir.OK;

      try
      {
        BramelinDrv.WebClient.IdentityData identityData = st.GetIdentityData(true);
        if (identityData != null)
        {
          platca = identityData.JePlatca;
        }
      }
      catch (BramelinDrvException exc)
      {
        // A missing-data error is tolerated only in makeAU mode; any other BramelinDrvException
        // ends initialization by rethrowing.
        if (!makeAU || exc.ErrorCode != (int)BramelinDrvErrorCodes.UDAJE_NEEXISTUJU) 
        {
          throw exc;
        }
      }

      // Static setting, so the quantity precision of the last initialized instance applies to
      // every RegisterReceiptRequest.
      RegisterReceiptRequest.RoundDecimals =
        st.GetPrintSettings().QuantityPrecision;

      BramelinDrv.BramelinDrvStatusResult authRegData = null;

      // Outside makeAU mode, a device that already has a DKP must match the configured one,
      // otherwise initialization throws. authRegData also stays null in makeAU mode, which later
      // skips the watchdog setup.
      if (!makeAU)
      {
        authRegData = st.GetStatus();
        if (!string.IsNullOrEmpty(authRegData.DKP)
            && authRegData.DKP != i.DKP)
        {
          throw new BramelinDrvAPIException("Autentifikacia pokladne: Došlo k pokusu" +
            " inicializovat pokladnicu s autentifikačnými údajmi so zlým kódom ODP! " +
            " Tento kód nemá s touto pokladnicou nič spoločné. Prevádzkovateľ požiadal" +
            " BramelinDrvAPI o autentifikáciu pokladnice pomocou kódu ODP '" + i.DKP + "'!");
        }
      }

     

      // When the version of the last message stored on the CHDU is older than the driver version,
      // for example 2.1.0 against 2.2.0, the licence state is queried. Tp1 resets the identity and
      // returns a failed result at once, skipping the remaining checks; Blokada only adds a
      // warning.
      BramelinDrv.CHDU.ChduStoredInfo storedInfo = this.st.GetChduStoredInfo();
      if (storedInfo != null)
      {
        Version msgVer2 = storedInfo.GetLastMessageVersion();
        if (msgVer2 != null)
        {
          Version usedVer = BramelinDrv.CHDU.BConvert.StringToVersion(st.GetBramelinDrvVersion());
          if (usedVer != null && msgVer2 < usedVer) // nastala zmena niekde v BramelinDrv
          {
            BramelinDrvAPILicInfo lInfo = this.InfoOLicencii();
            if (lInfo != null)
            {
              if (lInfo.StateCode == (int)BramelinDrvAPILicInfo.LicInfoStates.Tp1)
              {
                //nastavit pokladnicu ako tretie strany
                this.ResetIdentity();
                BramelinDrvAPIInitResult r = new BramelinDrvAPIInitResult();
                r.Message = lInfo.Message;
                r.OK = false;
                r.ErrorCode = (int)BramelinDrvAPILicInfo.LicInfoStates.Tp1;

                return r;
              }
              else if (lInfo.StateCode == (int)BramelinDrvAPILicInfo.LicInfoStates.Blokada)
              {
                ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_UPOZORNENIE_TKZ_BLOKADA, lInfo.Message);
              }
            }
          }
        }
      }

      // AU refresh check. Always forces it. Expirating forces it when fewer than 30 whole days
      // remain; ts.Days truncates, so 29 days and 23 hours gives 29 and triggers it, as does an
      // already passed date.
      if (!makeAU && DatumExpiracieAU != DateTime.MinValue)
      {
        bool kontrolaAu = i.KontrolaAu == ETypeCheckAU.Always;
        if (i.KontrolaAu == ETypeCheckAU.Expirating)
        {
          TimeSpan ts = this.DatumExpiracieAU - DateTime.Now;
          if (ts.Days < 30)
          {
            kontrolaAu = true;
          }
        }

        if (kontrolaAu)
        {
            try
            {
              BramelinDrvStatusResult status = st.GetStatus();

              if (!status.IsConnectedChdu)
              {
                throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ChybaPrepojeniaNaCHDU);
              }

              // A server AU with a different DKP only adds a warning. A matching AU is opened with
              // the current password, and only a later expiration than the loaded one is
              // installed.
              BosSetDataResponse response =
                BramelinSite.DownloadAU(status.RegisterKey, status.ChduId, GetAssemblyVersion());

              if (response != null)
              {
                BramelinDrvAPIServerAU serverAu = new BramelinDrvAPIServerAU(response);
                if (serverAu != null)
                {
                  if (serverAu.DKP != this.DKP)
                  {
                    ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA,
                      BramelinDrvAPIConsts.PreNahradneDKP);
                  }
                  else
                  {
                    var ks = BramelinDrv.WebClient.BramelinDrvKeyStore.LoadFromXml(serverAu.AU, this.heslo);
                    if (ks.ExpirationDate > this.expiracieAU)
                    {
                      NahrajAuParams prms = new NahrajAuParams();
                      prms.au = serverAu.AU;
                      prms.pass = this.heslo;
                      prms.passOld = this.heslo;
                      var state = this.NahrajAU(prms);
                      if (state != null)
                      {
                        // Changes the caller's settings object to Never before the recursive call,
                        // so the whole initialization reruns with the new AU at most one more
                        // time.
                        i.KontrolaAu = ETypeCheckAU.Never;
                        return initialize(i);
                      }
                    }
                    else
                    {
                      ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA,
                        BramelinDrvAPIConsts.MaPlatnuAU);
                    }
                  }
                }
              }
            }
            catch (BramelinDrvSvcException exc)
            {
              // Service errors whose message starts with Skusobnost are dropped without a warning;
              // all other failures of the refresh become warnings, so this block never fails
              // initialization.
              if (!exc.Message.StartsWith(BramelinDrvAPIConsts.Skusobnost))
                ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA,
                  Constants.ProblemWithSvcConnection + exc.Message);
            }
            catch (Exception exc)
            {
              ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_SLUZBA_VYPNUTA,
                  Constants.ProblemWithSvcConnection + exc.Message);
            }
        }
      }

      try
      {
        Version thisMyApiVer = new Version(GetAssemblyVersion());
        Version firstApiVer = new Version(st.GetBramelinDrvVersion());

        if (thisMyApiVer.Major != firstApiVer.Major
          || thisMyApiVer.Minor != firstApiVer.Minor
          || thisMyApiVer.Build != firstApiVer.Build)
        {
          ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_VERZIA_API_NEODPOVEDA,
            BramelinDrvAPIConsts.NeodpovedajuceVerzieApi);
        }
      }
      catch(Exception)
      {}
      
      // Kontrola casu
      DateTime timeNetworkTime = NetworkTime.GetNetworkTime();
      // MinValue means the network time could not be read, so the check is skipped. Otherwise the
      // absolute drift is truncated to whole seconds, so 100.9 seconds gives 100 and no warning,
      // while 101 gives a warning.
      if (timeNetworkTime > DateTime.MinValue)
      {
        int diff = (int)Math.Abs((timeNetworkTime - DateTime.Now).TotalSeconds);
        if (diff > 100)
        {
          ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_WATCHDOG_CHYBA,
           BramelinDrvAPIConsts.NespravnyLokalnyCas + 
            DateTime.Now.ToString(@"HH:mm:ss dd.MM.yyyy"));
        }
      }
      string xUserMessage = string.Empty;

      // Watchdog setup runs only outside makeAU mode, because authRegData is only filled there.
      if (authRegData != null)
      {
        this.setWatchDog(i.WatchDogMode);
        // A custom URL equal to the built-in service URL switches the watchdog off and drops its
        // settings. BramelinUrl mode is switched off as well.
        if (this.getWatchDog() == BramelinDrvAPIWatchDogMode.CustomUrl
          && i.WatchDogSvcSettings != null
          && i.WatchDogSvcSettings.Url == Constants.BramelinServiceUrl)
        {
            this.setWatchDog(BramelinDrvAPIWatchDogMode.Off);
            i.WatchDogSvcSettings = null;
        }

        if (this.getWatchDog() == BramelinDrvAPIWatchDogMode.BramelinUrl)
        {
          this.setWatchDog(BramelinDrvAPIWatchDogMode.Off);
        }

        // The timer is created only for an active mode with the OnTimer event and a positive
        // interval in seconds; for example 60 becomes 60000 ms. It repeats, and Elapsed is raised
        // on a thread-pool thread.
        if (this.getWatchDog() != BramelinDrvAPIWatchDogMode.Off
         && i.WatchDogEvent == BramelinDrvAPIWatchDogEvent.OnTimer
         && i.WatchDogTimer > 0)
        {
          watchDogTimer = new Timer(i.WatchDogTimer*1000);
          watchDogTimer.AutoReset = true;
          watchDogTimer.Enabled = true;
          watchDogTimer.Elapsed += this.onWatchDogTimerElapsed;
        }

        // Assigned even when the mode ended up Off, so it becomes null after the custom URL case
        // above cleared it.
        BramelinSite.WatchDogSvcSettings = i.WatchDogSvcSettings;

        try
        {
          if (this.getWatchDog() != BramelinDrvAPIWatchDogMode.Off)
          {
            BosSetDataResponse response = BramelinSite.SendWatchDog(this.getWatchDog(), this, 
              st.GetChduStoredInfo(), WatchDogReason.Init, 0, string.Empty);
            
            // A positive StateCode is recorded as a warning, but initialization still continues.
            if (response != null && response.StateCode > 0)
            {
              ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_WATCHDOG_CHYBA,
                "[" + response.StateCode.ToString() + " - " + response.Message);
            }

            xUserMessage = response.GetValue("UserMessage");
          }
        }
        catch (Exception exc)
        {
          ir.AddWarning(BramelinDrvWarningCode.TAXISDRVAPI_WATCHDOG_CHYBA,
            "[" + exc.Message); 
        }
      }

      // Rebuilt after all checks so CurrentInitState carries every warning added to ir; the user
      // message is attached afterwards so this rebuild does not overwrite it.
      this.setInitResult(new BramelinDrvAPIInitResult(ir));
      CurrentInitState.UserMessage = xUserMessage;

      // BramelinInfo is called only for its side effects here. Its result is discarded.
      if (i.VytvoritDennuUzavierku)
      {
        BramelinInfo();
      }

      // The final state is always traced, even when it is OK.
      this.AddTraceStatus("Initialize", CurrentInitState, true);

      WriteTrace();
      return CurrentInitState;
    }

    public BramelinDrv.WebClient.BramelinDrvKeyStore GetKeyStore(string keyStorePassword)
    {
      return this.st.GetKeyStore(keyStorePassword, true);
    }
  
    /// <summary>
    /// Returns the fields to their constructor defaults, detaches the trace handler and stops the
    /// CHDU device when a driver instance exists.
    /// </summary>
    private void Release() 
    {
      dkp = string.Empty;
      dic = string.Empty;
      nazovEKasy = string.Empty;
      idEKasy = string.Empty;

      OfflineAutoLogin = true;
      
      maxTimeDifference = 0;

      makeAU = false;
      heslo = string.Empty;

      kontrolovatHodnotyPlatidiel = true;
      typDennejUzavierky = ETypeFinantialStatement.Full;

      BramelinDrv.BramelinDrv.TraceEvent -= this.driverOnTrace;

      printerSettings = null;
      
      inicialized = false;

      if (st != null)
      {
        this.stopCHDU();
      }
    }

    /// <summary>
    /// Posts a JSON body holding the printer id to the printer URL plus the controller path and
    /// copies the reply into the event args. A Timeout of zero or less keeps the default
    /// HttpWebRequest timeout of 100 seconds.
    /// </summary>
    private void checkPrinterStatus(
      object sender, BramelinDrv.CHDU.CheckPrinterStatusEventArgs e) 
    {
      if (this.printerSettings != null)
      {
        string url = printerSettings.Url + BramelinDrvAPIConsts.PrinterController;
        HttpWebRequest webRequest = (HttpWebRequest)HttpWebRequest.Create(url);
        if (printerSettings.Timeout > 0)
        {
          webRequest.Timeout = printerSettings.Timeout;
        }

        PrinterPars pars = new PrinterPars();
        pars.id = e.Printer;

        string requestString = pars.ToJson();
        string responseString = string.Empty;
        PrinterStatus pstatus = null;

        webRequest.Method = "POST";
        HttpWebResponse httpResponse = null;
          try
          {
            byte[] requestbytes = Encoding.UTF8.GetBytes(requestString);

            webRequest.ContentType = "application/json; charset=UTF-8";
            webRequest.ContentLength = requestbytes.Length;

            using (Stream requestStream = webRequest.GetRequestStream())
            {
              requestStream.Write(requestbytes, 0, requestbytes.Length);
            }

            httpResponse = (HttpWebResponse)webRequest.GetResponse();

            using (var sr = new StreamReader(httpResponse.GetResponseStream()))
            {
              responseString = sr.ReadToEnd();
            }

            pstatus = BDeserialize.FromJson(responseString, typeof(PrinterStatus)) as PrinterStatus;
          }
          catch (Exception exc)
          {
            // Any transport or parsing failure reports the printer as not ready with code -1, and
            // the message carries the exception text and stack trace.
            pstatus = new PrinterStatus();
            pstatus.code = -1;
            pstatus.isReady = false;
            pstatus.message = exc.Message + Environment.NewLine + exc.StackTrace;
          }
          finally
          {
            WriteTrace();
          }

        // If the reply does not deserialize into a PrinterStatus, pstatus is null and the event
        // args keep the values the caller set.
        if (pstatus != null)
        {
          e.IsReady = pstatus.isReady;
          e.Message = pstatus.message;
          e.StatusCode = pstatus.code;
        }
      }
    }

    /// <summary>
    /// Sends only when more than one interval has passed since the last successful send. For
    /// example, with a 60000 ms interval and a send 30 s ago this tick does nothing.
    /// </summary>
    private void onWatchDogTimerElapsed(object sender, ElapsedEventArgs e) 
    {
      DateTime endTime = DateTime.Now;
      TimeSpan td = endTime - watchDogLastSend;

      if (td.TotalMilliseconds > watchDogTimer.Interval) 
      {
        prediehajucaKontrola(WatchDogReason.OnTimer);
      }
    }

    /// <summary>
    /// Vratenie instancie driveru
    /// </summary>
    /// <returns>Vracia instanciu triedy BramelinDrv.CHDU.ChduDriver</returns>
    private BramelinDrv.CHDU.ChduDriver getDriver()
    {
      // Reads a static property of the BramelinDrv type, not of the instance in st, so it is
      // unaffected when resetAU replaces st.
      return BramelinDrv.BramelinDrv.ChduDriver;
    }

    /// <summary>
    /// Callback handed to the driver during initialization. Only LICENCE_KEY is supported; it asks
    /// BramelinSite for a licence id and returns an empty string when customPar is not
    /// LicenseKeySettings or the request fails. Any other parameter throws NotImplementedException.
    /// </summary>
    private object getParamValue(SettingParamNames param, object customPar)
    {
      if (param == SettingParamNames.LICENCE_KEY)
      {
        BramelinDrv.LicenseKeySettings settings =
          customPar as BramelinDrv.LicenseKeySettings;

        if (settings != null)
        {
          try
          {
            BramelinDrvLicencia response = BramelinSite.DajLicencnyKluc(
                settings.RegisterKey, settings.ChduId,
                settings.Dic, settings.Dkp, string.Empty, GetAssemblyVersion());

            return response.LicenciaId;
          }
          catch (Exception)
          {
            return string.Empty;
          }
        }
        else
        {
          return string.Empty;
        }
      }
      else
      {
        throw new NotImplementedException(
          string.Format(BramelinDrvAPIConsts.NiesNaimplSetting, param));
      }
    }

    /// <summary>
    /// Routes API messages through driverOnTrace so they share the file trace and OnTrace path with
    /// events raised by the driver.
    /// </summary>
    internal void AddTraceError(string Message)
    {
      BramelinDrv.BramelinDrv.TraceEventPars xpars = new BramelinDrv.BramelinDrv.TraceEventPars();
      xpars.Message = Message;
      xpars.EventType = BramelinDrv.BramelinDrv.TraceEventType.Error;
      this.driverOnTrace(xpars);
    }

    internal void AddTraceWarning(string Message)
    {
      BramelinDrv.BramelinDrv.TraceEventPars xpars = new BramelinDrv.BramelinDrv.TraceEventPars();
      xpars.Message = Message;
      xpars.EventType = BramelinDrv.BramelinDrv.TraceEventType.Warning;
      this.driverOnTrace(xpars);
    }
        
    /// <summary>
    /// Error code takes precedence over warning code. For example, ErrorCode 0 with WarningCode 3
    /// logs a warning such as "Initialize ErrorCode: 0 - 3 - text"; with both at zero, info is
    /// logged only if traceIfOK is set.
    /// </summary>
    internal void AddTraceStatus(string function, BramelinStatus status, bool traceIfOK)
    {
        if (status == null)
            return;

        if (status.ErrorCode > 0)
        {
            this.AddTraceError(function + " ErrorCode: " + status.ErrorCode 
                 + " - " + status.WarningCode + " - " + status.Message);
        }
        else if (status.WarningCode > 0)
        {
            this.AddTraceWarning( function + " ErrorCode: " + status.ErrorCode 
                  + " - " + status.WarningCode + " - " + status.Message);
        }
        else
        {
            if(traceIfOK)
                this.AddTraceInfo( function + ": " + status.Message);
        }
    }

    internal void AddTraceInfo(string Message)
    {
      BramelinDrv.BramelinDrv.TraceEventPars xpars = new BramelinDrv.BramelinDrv.TraceEventPars();
      xpars.Message = Message;
      xpars.EventType = BramelinDrv.BramelinDrv.TraceEventType.Info;
      this.driverOnTrace(xpars);
    }

    internal void AddTraceDebug(string Message)
    {
      BramelinDrv.BramelinDrv.TraceEventPars xpars = new BramelinDrv.BramelinDrv.TraceEventPars();
      xpars.Message = Message;
      xpars.EventType = BramelinDrv.BramelinDrv.TraceEventType.Debug;
      this.driverOnTrace(xpars);
    }

    /// <summary>
    /// The file trace receives only non-empty messages, with any exception message appended after "
    /// - ", but OnTrace is raised for every event, including empty ones and ones that arrive when
    /// no trace exists.
    /// </summary>
    private void driverOnTrace(BramelinDrv.BramelinDrv.TraceEventPars pars)
    {
      if (trace != null)
      {
        if (!string.IsNullOrEmpty(pars.Message))
        {
          if (pars.Exception != null)
          {
            trace.Trace(pars.EventType, pars.Message + " - " + pars.Exception.Message);
          }
          else
          {
            trace.Trace(pars.EventType, pars.Message);
          }
        }
      }
      this.OnTrace(new BramelinDrvAPITraceArgs(pars));
    }

    private void stopCHDU()
    {
      BramelinDrv.CHDU.ChduDriver driver = this.getDriver();
      if (driver != null)
        driver.StopDevice();
    }
    #region "Metody: AU, finan. statements, ..."

    /// <summary>
    /// Requires an OK status and a RegisterKey. When the CHDU already holds a DIC, the key store
    /// DIC must match it. After a successful SetAuthData the new expiration is reported to
    /// BramelinSite; a service failure there is rethrown as BramelinDrvAPIException even though the
    /// auth data is already set.
    /// </summary>
    private BramelinDrvAPIInitResult setAU(string AU, string pass)
    {
        var stat = makeGetStatusResponse(true);
        if (!stat.OK)
            return new BramelinDrvAPIInitResult(stat);

        BramelinDrv.BramelinDrvStatusResult BramelinStatus = st.GetStatus();

        if (String.IsNullOrEmpty(BramelinStatus.RegisterKey))
        {
            throw new BramelinDrvAPIException("Ak chcete nastaviť AU, je potrebné aby ste " +
              "mali nastaveny OnLine režim (napr. cez metódu ResetIdentity). Takisto by" +
              " bol korektné aj nastaviť autentifikačné údaje (cez metódu setAuthData)!");
        }

        string dicTest = InitializationDriverDataExt.GetDic(this.getDriver());
        if (!string.IsNullOrEmpty(dicTest))
        {
            BramelinDrv.WebClient.BramelinDrvKeyStore ks = BramelinDrv.WebClient.BramelinDrvKeyStore.LoadFromXml(AU, pass);

            if (ks.DIC != dicTest)
            {
                throw new BramelinDrvAPIException(
                  "DIC podnikatela v kluci sa nezhoduje s DIC podnikatela na CHDU: " + dicTest);
            }
        }

        BramelinDrv.BramelinDrvInitResult r = st.SetAuthData(AU, pass);
        this.fixInitResult(r);

        BramelinDrvAPIInitResult result = new BramelinDrvAPIInitResult(r);

        if (result.OK)
        {
            try
            {
                BramelinStatus = st.GetStatus();

                BramelinSite.PoznacAU(BramelinStatus.RegisterKey,
                  BramelinStatus.ChduId, BramelinStatus.ExpirationDate);
            }
            catch (BramelinDrvSvcException exc)
            {
                throw new BramelinDrvAPIException(exc.Message);
            }
        }

        return result;
    }

    /// <summary>
    /// Takes one of two paths. If the device can write AU, has IU, is in use and the reset is
    /// confirmed, it is stopped and reset, st is replaced with a fresh driver instance and setAU
    /// installs the key. Otherwise the DIC is checked and ResetAuthData is called. Both paths
    /// report a successful result to BramelinSite.
    /// </summary>
    public BramelinDrvAPIInitResult resetAU(ResetAuParams prms)
    {
        var stat = makeGetStatusResponse(true);
        if (!stat.OK)
            return new BramelinDrvAPIInitResult(stat);

        BramelinDrv.BramelinDrvStatusResult BramelinStatus = st.GetStatus();

        if (String.IsNullOrEmpty(BramelinStatus.RegisterKey))
        {
            throw new BramelinDrvAPIException("Ak chcete nastaviť AU, je potrebné aby ste " +
              "mali nastaveny OnLine režim (napr. cez metódu ResetIdentity). Takisto by" +
              " bol korektné aj nastaviť autentifikačné údaje (cez metódu setAuthData)!");
        }

        BramelinDrvAPIInitResult result = null;

        BramelinDrv.CHDU.ChduDriver driver = this.getDriver();
        if (driver != null && BramelinStatus.WriteAU && BramelinStatus.ExistsIU && driver.IsUsed())
        {
            BramelinDrv.WebClient.BramelinDrvKeyStore ks = BramelinDrv.WebClient.BramelinDrvKeyStore.LoadFromXml(prms.Xml, prms.Heslo);

            if (ks.DIC != BramelinStatus.DIC)
            {
                throw new BramelinDrvAPIException("DIC podnikatela v kluci nesedí" +
                  " DIC podnikatela v zariadení!");
            }

            if (InitializationDriverDataExt.ConfirmReset(driver,
                "Bude vymazané pripojenie zariadenia k DKP: ", ks.DIC))
            {
                driver.StopDevice();
                driver.ResetDevice();

                st = new BramelinDrv.BramelinDrv();
                result = this.setAU(prms.Xml, prms.Heslo);
            }
        }

        if (result == null)
        {
            string dicTest = InitializationDriverDataExt.GetDic(driver);
            if (!string.IsNullOrEmpty(dicTest))
            {
                BramelinDrv.WebClient.BramelinDrvKeyStore ks = BramelinDrv.WebClient.BramelinDrvKeyStore.LoadFromXml(prms.Xml, prms.Heslo);
                if (ks.DIC != dicTest)
                {
                    throw new BramelinDrvAPIException(
                      "DIC podnikatela v kluci sa nezhoduje s DIC podnikatela na CHDU: " + dicTest);
                }
            }

            result = new BramelinDrvAPIInitResult(st.ResetAuthData(prms.Xml, prms.Heslo));
        }

        if (result.OK)
        {
            try
            {
                BramelinStatus = st.GetStatus();
                BramelinSite.PoznacAU(BramelinStatus.RegisterKey,
                  BramelinStatus.ChduId, BramelinStatus.ExpirationDate);
            }
            catch (BramelinDrvSvcException exc)
            {
                throw new BramelinDrvAPIException(exc.Message);
            }
        }

        return result;
    }

    /// <summary>
    /// Collects the BramelinInfo status into print parameters and prints them with the result
    /// template, either to a file or to a form. Dates equal to DateTime.MinValue print as blank
    /// instead of year 0001.
    /// </summary>
    private string vysledkyChooser(bool toFile)
    {
        PrintParams printParams = new PrintParams();
        BramelinInfoStatus stat = this.BramelinInfo();
        printParams
            .AddPrintParam(Constants.PocetNeprihlasenychStr, stat.PocetNeprihlasenych.ToString())
            .AddPrintParam(Constants.DatumNajstarsiehoNeprihlasenehoHlSpravyStr,
                stat.DatumNajstarsejSpravy > DateTime.MinValue ?
                    stat.DatumNajstarsejSpravy.ToString(Constants.BramelinDateTimeFormat) : string.Empty)
            .AddPrintParam(Constants.StatusV48, stat.JeVynimka48 ? Constants.InyStatus48 : Constants.DeklaraciaStatus48)
            .AddPrintParam(Constants.ChduVerzia, stat.Chdu.Verzia)
            .AddPrintParam(Constants.ChduSerioveCislo, stat.Chdu.SerioveCislo)
            .AddPrintParam(Constants.ChduExterneSerioveCislo, stat.Chdu.ExterneSerioveCislo)
            .AddPrintParam(Constants.ChduPocetBlokov, stat.Chdu.PocetBlokov.ToString())
            .AddPrintParam(Constants.DodatocnyKodMessage, stat.Message)
            .AddPrintParam(Constants.BramelinDrvVerzia, stat.Verzia)
            .AddPrintParam(Constants.ChduPoslednyDatumDokladu, stat.DatumPoslednehoDokladu > DateTime.MinValue ?
                stat.DatumPoslednehoDokladu.ToString(Constants.BramelinDateTimeFormat) : string.Empty)
            .AddPrintParam(Constants.ChduPoslednyTlcDokladu, stat.PosledneCisloDokladu.ToString())
            .AddPrintParam(Constants.UhrnTrzbyNarastajuceStr, stat.Total.ToString())
            .AddPrintParam(Constants.ChduPoslednyDatumFS,
                stat.DatumPoslednejUzavierky > DateTime.MinValue ?
                    stat.DatumPoslednejUzavierky.ToString(Constants.BramelinDateTimeFormat) : string.Empty);

        return this.TlacJednehoTxt(new BramelinDrvAPITlacTextParams
        {
            SablonaId = Constants.InfOVysledkochSpracovaniaStr,
            PrintParams = printParams,
            TlacVystup = toFile ? TlacVystup.Subor : TlacVystup.Formular,
        });
    }

    /// <summary>
    /// Requires a connected CHDU; the service reply is wrapped as it is returned.
    /// </summary>
    private BramelinDrvAPIAktInfo InfoOVerzii()
    {
        BramelinDrvStatusResult status = this.st.GetStatus();

        if (!status.IsConnectedChdu)
        {
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ChybaPrepojeniaNaCHDU);
        }

        var response = BramelinSite.InfoOVerzii(status.RegisterKey, status.ChduId, GetAssemblyVersion());

        return new BramelinDrvAPIAktInfo(response);
    }

    /// <summary>
    /// Requires a connected CHDU and a configured DKP. In makeAU mode a DKP containing "neudan" is
    /// replaced by the DKP stored on the device before the licence query.
    /// </summary>
    private BramelinDrvAPILicInfo DajInfoOLicencii()
    {
        BramelinDrvStatusResult status = this.st.GetStatus();

        if (!status.IsConnectedChdu)
        {
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ChybaPrepojeniaNaCHDU);
        }

        string dkp = this.dkp;

        if (string.IsNullOrEmpty(this.dkp))
        {
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.DKPJeNull);
        }

        if (this.makeAU)
        {
            if (dkp == null || dkp.Contains("neudan"))
            {
                dkp = status.DKP;
            }
        }

        string verzia = string.Empty;

        if (st != null)
        {
            verzia = st.GetBramelinDrvVersion();
        }

        var response = BramelinSite.InfoOLicencii(status.RegisterKey, status.ChduId, dkp ?? string.Empty, verzia);
        return new BramelinDrvAPILicInfo(response);
    }

    /// <summary>
    /// Same checks and DKP substitution as DajInfoOLicencii, but it queries the second version of
    /// the licence service call.
    /// </summary>
    private BramelinDrvAPILicInfo InfoOLicencii_v2()
    {
        BramelinDrvStatusResult status = this.st.GetStatus();

        if (!status.IsConnectedChdu)
        {
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ChybaPrepojeniaNaCHDU);
        }

        string dkp = this.dkp;

        if (string.IsNullOrEmpty(this.dkp))
        {
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.DKPJeNull);
        }

        if (this.makeAU)
        {
            if (dkp == null || dkp.Contains("neudan"))
            {
                dkp = status.DKP;
            }
        }

        string verzia = string.Empty;

        if (st != null)
        {
            verzia = st.GetBramelinDrvVersion();
        }

        var response = BramelinSite.InfoOLicencii_v2(
            status.RegisterKey, status.ChduId, dkp ?? string.Empty, verzia);
        return new BramelinDrvAPILicInfo(response);
    }

    /// <summary>
    /// Activates a licence from identity XML. It needs an existing AU and an OK status, reads DIC
    /// and DKP from the XML, and requires them to match the values the device already holds. It
    /// then requests a licence key, stores the identity data and either adds a warning or activates
    /// the returned key.
    /// </summary>
    private BramelinDrvAPIInitResult AktivaciaLicencie(string xml)
    {
        BramelinDrvStatusResult status = this.st.GetStatus();

        string dic = string.Empty;
        string dkp = string.Empty;
        if (!status.ExistsAU)
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ChybaIdentifikacnychUdajov);

        BramelinStatus stat = makeGetStatusResponse(true);
        if (!stat.OK)
            return new BramelinDrvAPIInitResult(stat);

        try
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // Cleared so external entities and DTDs are not resolved while the XML loads.
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(xml);

            System.Xml.XmlNamespaceManager manager = new System.Xml.XmlNamespaceManager(xmlDocument.NameTable);
            manager.AddNamespace(BramelinDrvAPIConsts.IxvivikShortName, BramelinDrvAPIConsts.SvcNs);

            System.Xml.XmlNode dicNode = xmlDocument.SelectSingleNode(BramelinDrvAPIConsts.DICXPath, manager);
            System.Xml.XmlNode dkpNode = xmlDocument.SelectSingleNode(BramelinDrvAPIConsts.DKPXPath, manager);

            if (dicNode == null || dkpNode == null 
              || String.IsNullOrEmpty(dicNode.Value) || String.IsNullOrEmpty(dkpNode.Value))
            {
                throw new BramelinDrv.BramelinDrvSvcException(BramelinDrvAPIConsts.ChybaKluca);
            }

            dic = dicNode.Value;
            dkp = dkpNode.Value;
        }
        catch (Exception exc)
        {
            // Also wraps the missing-node exception thrown just above, so that case reaches the
            // caller as this prefix followed by ChybaKluca.
            throw new BramelinDrv.BramelinDrvSvcException(BramelinDrvAPIConsts.ChybaPriListovaniRegCDK + exc.Message);
        }

        if (!String.IsNullOrEmpty(status.DIC) && status.DIC != dic)
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ZleIdentifikacneUdaje);

        if (!String.IsNullOrEmpty(status.DKP) && status.DKP != dkp)
            throw new BramelinDrvAPIException(BramelinDrvAPIConsts.ZleIdentifikacneUdaje);

        BramelinDrvLicencia response = null;
        try
        {
            response = BramelinSite.DajLicencnyKluc(
                status.RegisterKey, status.ChduId, dic, dkp, xml, GetAssemblyVersion());
        }
        catch (BramelinDrvSvcException exc)
        {
            throw new BramelinDrvAPIException(exc.Message);
        }

        // The identity data is stored even when the licence reply carries a nonzero state.
        BramelinDrvAPIInitResult result =
          new BramelinDrvAPIInitResult(st.SetIdentityData(xml));

        // A nonzero state with a message becomes warning 8. A zero state with a licence id
        // triggers activation through the overload. A nonzero state with no message adds nothing.
        if (response.StateCode != 0 && !string.IsNullOrEmpty(response.Message))
        {
            result.AddWarning(8, response.Message);
        }
        else if (response.StateCode == 0
          && !string.IsNullOrEmpty(response.LicenciaId))
        {
            AktivaciaLicenciePars pars = new AktivaciaLicenciePars();
            pars.Dic = dic;
            pars.Dkp = dkp;
            pars.LicencnyKluc = response.LicenciaId;
            this.AktivaciaLicencie(pars);
        }

        return result;
    }

    #endregion

    /// <summary>
    /// Takes the action and the response type from the parameter object and forwards them to the
    /// three-argument overload. A parameter object that does not implement IRestApiParams fails the
    /// cast with InvalidCastException.
    /// </summary>
    private object doAction(object prs)
    {
        var action = ((IRestApiParams)prs).GetRestAction();
        
        var type = ((IRestApiParams)prs).GetResponseType();

        return doAction(prs, action, type);
    }
  }
}
