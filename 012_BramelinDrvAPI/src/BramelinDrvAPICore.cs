/*
 * Holds one process-wide BramelinDrvAPI and its BramelinDevices companion in static fields, and
 * configures that API from application settings on first use. Both GetCurrentAPI overloads and
 * GetCurrentDevices go through BramelinDrvAPIInit. While the API is Ready it returns the cached
 * init result; otherwise it reads and defaults the settings under a lock, calls Init and caches
 * the result. Callers get null instead of the API when initialization reports failure, while
 * missing required settings raise exceptions.
 */
using System;
using System.Configuration;

using BramelinDrvAPI.Common;

using BramelinDrv;

namespace BramelinDrvAPI {
  #region class BramelinDrvAPICore
  /// <summary>
  /// Class with instance of the main class BramelinDrvAPI (singleton working as a static object inside an application domain)
  /// </summary>

  public class BramelinDrvAPICore {
    /// <summary>
    /// Both static fields are created when the class is first used, so every caller in the
    /// application domain shares one API object and one devices object built over it.
    /// Initialization configures this API rather than creating a new one.
    /// </summary>
    private static BramelinDrvAPI _bramelinDrvAPI = new BramelinDrvAPI();
    private static BramelinDevices _bramelinDevices = new BramelinDevices(_bramelinDrvAPI);
    /// <summary>
    /// Return an instance of the main API
    /// </summary>
    /// <param name="reinitialize">if true it causes reinitialization of app settings</param>
    public static BramelinDrvAPI GetCurrentAPI(bool reinitialize) {
      // The password comes from an application setting. Initialization reads the same setting
      // again and uses the value passed here only when that setting is empty.
      BramelinDrvAPIInitResult rval = BramelinDrvAPIInit(reinitialize, ConfigurationSettings.AppSettings[Retazce.Daj(-527493798)] );
      // A null or failed result yields null instead of the API; exceptions thrown during
      // initialization are not caught here.
      if (rval == null || !rval.OK) return null;
      return _bramelinDrvAPI;
    }

    /// <summary>
    /// Return an instance of the main API
    /// </summary>
    /// <param name="reinitialize">if true it causes reinitialization of app settings</param>
    public static BramelinDrvAPI GetCurrentAPI(bool reinitialize, string heslo) {
      BramelinDrvAPIInitResult rval = BramelinDrvAPIInit(reinitialize, heslo );
      if (rval == null || !rval.OK) return null;
      return _bramelinDrvAPI;
    }

    /// <summary>
    /// The last result returned by Init, shared by all callers. It stays null until the first
    /// initialization finishes and is replaced on every reinit.
    /// </summary>
    private static BramelinDrvAPIInitResult _inicializacia = null;

    public static BramelinDevices GetCurrentDevices(string heslo) {
      // Initialization runs here only when the devices field is null. Its reinit flag is false, so
      // an API that is already Ready is not reconfigured.
      if (_bramelinDevices == null) {
        BramelinDrvAPIInitResult rval = BramelinDrvAPIInit(false, heslo);
        if (rval == null || !rval.OK) return null;
      }
      return _bramelinDevices;
    }

    /// <summary>
    /// Returns the password unchanged; initialization passes the chosen password through here just
    /// before Init.
    /// </summary>
    private static string DajHeslo(string heslo) {
      return heslo;
    }

    private static BramelinDrvAPIInitResult BramelinDrvAPIInit(bool reinit, string heslo) {
      BramelinDrvAPIInitResult rval = _inicializacia;
      // Fast path without locking: unless reinit is requested, a Ready API with a cached result
      // returns that result directly.
      if (_bramelinDrvAPI.Ready && !reinit && rval != null) {
        return rval;
      }
      // The lock is taken on the shared API object, and Ready and the cache are re-read inside it.
      // Two threads that both missed the fast path therefore configure the API once, and a thread
      // that finds it Ready gets the cached value.
      lock(_bramelinDrvAPI) {
        rval = _inicializacia;
        if ( !_bramelinDrvAPI.Ready || reinit) {

          string url = ConfigurationSettings.AppSettings[Retazce.Daj(-527469503)];
          string urlAkt = ConfigurationSettings.AppSettings[Retazce.Daj(-527493970)];

          string urlFs = ConfigurationSettings.AppSettings[Retazce.Daj(-527493964)];
          // Optional URLs fall back to the main URL. Example: an empty urlFs setting makes
          // NazovEKasy equal to DKP in the settings passed to Init.
          if (string.IsNullOrEmpty(urlFs)) urlFs = url;

          string urlFa = ConfigurationSettings.AppSettings[Retazce.Daj(-527494011)];
          if (string.IsNullOrEmpty(urlFa)) urlFa = url;

          string pass = ConfigurationSettings.AppSettings[Retazce.Daj(-527493798)];
          // The configured password takes precedence; the heslo argument is used only when the
          // setting is empty.
          if (string.IsNullOrEmpty(pass)) pass = heslo;

          string trPath = ConfigurationSettings.AppSettings[Retazce.Daj(-527493993)];
          // Both the default template path and FPPath are mapped through
          // System.Web.HttpContext.Current, so initialization needs a current HTTP request
          // context.
          if (string.IsNullOrEmpty(trPath)) trPath = System.Web.HttpContext.Current.Server.MapPath(Retazce.Daj(-527493908));

          string FPPath = System.Web.HttpContext.Current.Server.MapPath(Retazce.Daj(-527493947));

          // A missing main URL or DIC URL raises a plain exception, and a missing password raises
          // BramelinDrvAPIException with code 5005. Each of these leaves the lock before Init and
          // keeps the cache unchanged.
          if (string.IsNullOrEmpty(url)) throw new Exception(Retazce.Daj(-527493923));
          if (string.IsNullOrEmpty(urlAkt)) throw new Exception(Retazce.Daj(-527494137));
          if (string.IsNullOrEmpty(pass)) throw new BramelinDrvAPIException(5005,Retazce.Daj(-527494047));

          string portNameChdu = ConfigurationSettings.AppSettings[Retazce.Daj(-527494071)];
          string backupPath = ConfigurationSettings.AppSettings[Retazce.Daj(-527494056)];
          string traceFile = ConfigurationSettings.AppSettings[Retazce.Daj(-527494231)] ?? string.Empty;

          // Optional settings keep the default shown when empty. A non-empty value that Convert
          // cannot convert, or that names no enum member for the case-sensitive Enum.Parse, throws
          // and aborts initialization.
          int traceLevel = 0;
          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494215)])) {
            traceLevel = Convert.ToInt32(ConfigurationSettings.AppSettings[Retazce.Daj(-527494215)]);
          }

          bool autoLoginOfflineDoc=true;

          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494250)])) {
            autoLoginOfflineDoc = Convert.ToBoolean(ConfigurationSettings.AppSettings[Retazce.Daj(-527494250)]);
          }


          bool kontrolBezObsluhy = true;
          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494154)])) {
            kontrolBezObsluhy = Convert.ToBoolean(ConfigurationSettings.AppSettings[Retazce.Daj(-527494154)]);
          }

          BramelinDrvAPIWatchDogSvcSettings watchdogSvcSettings = null;
          BramelinDrvAPIWatchDogMode watchdogMode = BramelinDrvAPIWatchDogMode.Off;
          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494188)])) {
            watchdogMode = (BramelinDrvAPIWatchDogMode)Enum.Parse(typeof(BramelinDrvAPIWatchDogMode), ConfigurationSettings.AppSettings[Retazce.Daj(-527494188)]);
          }
          BramelinDrvAPIWatchDogEvent watchdogEvent = BramelinDrvAPIWatchDogEvent.Off;
          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494365)])) {
            watchdogEvent = (BramelinDrvAPIWatchDogEvent)Enum.Parse(typeof(BramelinDrvAPIWatchDogEvent), ConfigurationSettings.AppSettings[Retazce.Daj(-527494365)]);
          }
          int watchDogTimer = 0;
          if (!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494337)])) {
            watchDogTimer = Convert.ToInt32(ConfigurationSettings.AppSettings[Retazce.Daj(-527494337)]);
          }
          string watchDogUrl = ConfigurationSettings.AppSettings[Retazce.Daj(-527494389)];
          string watchDogPassword = ConfigurationSettings.AppSettings[Retazce.Daj(-527494375)];
          string watchDogLogin = ConfigurationSettings.AppSettings[Retazce.Daj(-527494288)];

          // A watchdog URL or password forces CustomUrl mode over the configured mode and builds
          // service settings, with null values replaced by empty strings. A login alone changes
          // nothing.
          if (!string.IsNullOrEmpty(watchDogUrl) || !string.IsNullOrEmpty(watchDogPassword)) {
            watchdogMode = BramelinDrvAPIWatchDogMode.CustomUrl;
            watchdogSvcSettings = new BramelinDrvAPIWatchDogSvcSettings();
            watchdogSvcSettings.Url = watchDogUrl ?? string.Empty;
            watchdogSvcSettings.Login = watchDogLogin ?? string.Empty;
            watchdogSvcSettings.Password = watchDogPassword ?? string.Empty;
          }

          // The display port's default URL is set on every initialization attempt, even when Init
          // later fails.
          DisplayPort.SetDefaultPortUrl(ConfigurationSettings.AppSettings[Retazce.Daj(-527494324)]);

          EAutoConnectChduMode autoConnectMode = EAutoConnectChduMode.Disable;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494310)])) {
            autoConnectMode = (EAutoConnectChduMode)Enum.Parse(typeof(EAutoConnectChduMode),ConfigurationSettings.AppSettings[Retazce.Daj(-527494310)]);
          }

          ERepairChduMode repairChduMode = ERepairChduMode.AllMessage;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494476)])) {
            repairChduMode = (ERepairChduMode)Enum.Parse(typeof(ERepairChduMode),ConfigurationSettings.AppSettings[Retazce.Daj(-527494476)]);
          }

          bool checkCommand4Executed = true;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494527)])) {
            checkCommand4Executed = Convert.ToBoolean(ConfigurationSettings.AppSettings[Retazce.Daj(-527494527)]);
          }


          int fsServiceTimeout = 2000;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494427)])) {
            fsServiceTimeout = Convert.ToInt32(ConfigurationSettings.AppSettings[Retazce.Daj(-527494427)]);
            // Configured timeouts below 2000 are raised to 2000: 500 becomes 2000 and 3000 stays.
            // With no setting, 2000 is used.
            if( fsServiceTimeout < 2000) fsServiceTimeout = 2000;
          }

          int maxDateTimeDifference = 4200;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494404)])) {
            maxDateTimeDifference = Convert.ToInt32(ConfigurationSettings.AppSettings[Retazce.Daj(-527494404)]);
          }

          ETypeCheckAU kontrolaAu = ETypeCheckAU.Expirating;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494444)])) {
            kontrolaAu = (ETypeCheckAU)Enum.Parse(typeof(ETypeCheckAU), ConfigurationSettings.AppSettings[Retazce.Daj(-527494444)]);
          }

          ETypeFinantialStatement typDennejUzavierky = ETypeFinantialStatement.Full;
          if(!string.IsNullOrEmpty(ConfigurationSettings.AppSettings[Retazce.Daj(-527494619)])) {
            typDennejUzavierky = (ETypeFinantialStatement)Enum.Parse(typeof(ETypeFinantialStatement), ConfigurationSettings.AppSettings[Retazce.Daj(-527494619)]);
          }

          pass = DajHeslo(pass);
          BramelinDrvAPI drv = _bramelinDrvAPI;
          // A non-empty backup path turns on both backup and restore files. Every value read above
          // ends up in this one settings object.
          rval = drv.Init(new BramelinDrvAPISettings() {            DKP = url,            Heslo = pass, DIC= urlAkt, PrintTemplatesPath = trPath, ChduSettings = new BramelinDrvApiChduSettings() {ConfigFile = FPPath, PortName = portNameChdu, BackupPath = backupPath, CreateBackupFiles = !string.IsNullOrEmpty(backupPath), CreateRestoreFile = !string.IsNullOrEmpty(backupPath),AutoConnect=autoConnectMode,CheckExecutingCommand=checkCommand4Executed,RepairChduMode=repairChduMode  }, WatchDogMode = watchdogMode, WatchDogSvcSettings = watchdogSvcSettings,WatchDogEvent = watchdogEvent,WatchDogTimer = watchDogTimer,TraceFile = traceFile, TraceLevel = traceLevel,AutoLoginOfflineDocuments = autoLoginOfflineDoc, NazovEKasy = urlFs, IdEKasy = urlFa, KontrolovatHodnotyPlatidiel = kontrolBezObsluhy, FsServiceTimeout = fsServiceTimeout,KontrolaAu = kontrolaAu,MaxTimeDifference = maxDateTimeDifference, TypDennejUzavierky = typDennejUzavierky });
          // The result is cached before the Ready check, so a failed attempt stays in the cache.
          // The thrown exception carries its message, and because Ready stays false the next call
          // initializes again.
          _inicializacia = rval;
          if (!_bramelinDrvAPI.Ready) {
            throw new Exception(rval.Message);
          }

          // After initialization, an existing devices object is replaced by a new one built over
          // the same API.
          if (_bramelinDevices != null) {
            _bramelinDevices = new BramelinDevices(_bramelinDrvAPI);
          }
        }
      }
      return rval;
    }

  }
  #endregion
}
