#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda pre úroveň DPH.
    /// </summary>
    public enum UrovenDPH
    {
        /// <summary>
        /// Základná.
        /// </summary>
        B,

        /// <summary>
        /// Stredná.
        /// </summary>
        H,

        /// <summary>
        /// Dolná.
        /// </summary>
        D1,

        /// <summary>
        /// Superdolná.
        /// </summary>
        D2,

        /// <summary>
        /// OBAL.
        /// </summary>
        OBAL,

        /// <summary>
        /// Bez dane.
        /// </summary>
        INE_MIMO_DPH,
        // name the manager (007) uses
        PrvaSadzba = INE_MIMO_DPH
    }
}
#endif
