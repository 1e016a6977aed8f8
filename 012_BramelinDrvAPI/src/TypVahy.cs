#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje typy váhy.
    /// </summary>
    public enum TypVahy
    {
        /// <summary>
        /// Váha.
        /// </summary>
        Vaha = 0,
        /// <summary>
        /// Plošina.
        /// </summary>
        Plosina = 1
    }
}
#endif
