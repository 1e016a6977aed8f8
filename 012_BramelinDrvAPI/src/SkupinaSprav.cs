#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Skupina správ bezpečnostného modulu.
    /// </summary>
    [Flags]
    public enum SkupinaSprav
    {
        /// <summary>
        /// Neznámy typ správy.
        /// </summary>
        Nezname = 0,

        /// <summary>
        /// Systémové správy.
        /// </summary>
        Systemove = 1,

        /// <summary>
        /// Dátové správy.
        /// </summary>
        Datove = 2,

        /// <summary>
        /// Tlačové správy.
        /// </summary>
        Tlacove = 4,

        /// <summary>
        /// Všetky.
        /// </summary>
        Vsetky = 7
    }
}
#endif
