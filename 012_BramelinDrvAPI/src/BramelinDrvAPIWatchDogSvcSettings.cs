/*
 * Connection settings for a watchdog web service: address, login, password and a timeout. The
 * constructor presets Timeout to 1000 and Url to a local address. Login and Password stay null
 * until set.
 */
namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda nastavení WatchDog služby
    /// </summary>
    public class BramelinDrvAPIWatchDogSvcSettings
    {
        public string Url { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        private int timeout;

        public int Timeout
        {
            get => timeout;
            set => timeout = value;
        }

        public BramelinDrvAPIWatchDogSvcSettings()
        {
            Timeout = 1000;
            Url = "http://localhost/TalterixAviatickaPlugin/DrvServerWatchdog.asmx";
        }
    }

}
