#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Výčet popisujúci stav CHDU.
    /// </summary>
    public enum ChduStatus
    {
        /// <summary>
        /// Neregistrované.
        /// </summary>
        Neregistrovane,
        /// <summary>
        /// Nenačítane AU.
        /// </summary>
        NenahrateAU,
        /// <summary>
        /// Nenačítané IU.
        /// </summary>
        NenahrateIU,
        /// <summary>
        /// Inicializované.
        /// </summary>
        Inicializovane,
        /// <summary>
        /// Používané.
        /// </summary>
        PouzivaneBrameLin,
        /// <summary>
        /// Zablokované.
        /// </summary>
        ZablokovaneBrameLin,
        // names the manager (007) uses; the fill states have no counterpart above
        NoCHDU = Neregistrovane, Normal = PouzivaneBrameLin, Err = ZablokovaneBrameLin, Warn = 6, Overflow = 7, OverFull = 8,
        NieJeInicializovane = Neregistrovane
    }
}
#endif
