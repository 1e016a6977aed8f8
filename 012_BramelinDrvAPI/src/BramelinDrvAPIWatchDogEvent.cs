#if !COMPACT_FRAMEWORK
namespace BramelinDrvAPI
{
    /// <summary>
    /// Dôvod spustenia watchdog-u.
    /// </summary>
    public enum BramelinDrvAPIWatchDogEvent
    {
        /// <summary>
        /// Neaktívny.
        /// </summary>
        Off = 0,

        /// <summary>
        /// Na základe časovača.
        /// </summary>
        OnTimer,

        /// <summary>
        /// Pri odoslaní dokladu.
        /// </summary>
        OnSendReceipt,

        /// <summary>
        /// Pri neodoslaných dokladoch.
        /// </summary>
        OnUnsentReceipts,

        // name the fiscal module (ObneDor.FiscalModul) uses
        WatchDogNone = Off,
    }
}
#endif
