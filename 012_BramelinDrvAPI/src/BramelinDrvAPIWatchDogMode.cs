#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Mód watchdog-u
    /// </summary>
    public enum BramelinDrvAPIWatchDogMode
    {
        /// <summary>
        /// Neaktívny.
        /// </summary>
        Off = 0,

        /// <summary>
        /// Systém testuje BRAMELIN URL.
        /// </summary>
        BramelinUrl = 1,

        /// <summary>
        /// Systém testuje vlastnú URL.
        /// </summary>
        CustomUrl = 2,
        None = Off
    }
}
#endif
