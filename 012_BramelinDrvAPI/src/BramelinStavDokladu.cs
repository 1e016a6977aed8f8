#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Stav dokladu
    /// </summary>
    public enum BramelinStavDokladu
    {
        /// <summary>
        /// Doklad nebol odoslaný do systému BRAMELIN.
        /// </summary>
        Neprihlaseny = 0,
        /// <summary>
        /// Doklad bol odoslaný do systému BRAMELIN.
        /// </summary>
        Prihlaseny
    }
}
#endif
