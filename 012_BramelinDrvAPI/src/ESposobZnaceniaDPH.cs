#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Enum reprezentujúci spôsob značenia DPH v doklade.
    /// </summary>
    public enum ESposobZnaceniaDPH
    {
        /// <summary>
        /// Značenie R2025A.
        /// </summary>
        R2025A = 0,

        /// <summary>
        /// Značenie R2025B.
        /// </summary>
        R2025B = 1
    }
}
#endif
