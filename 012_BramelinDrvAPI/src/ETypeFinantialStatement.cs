#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Mód tlačenia finančnej uzávierky.
    /// </summary>
    public enum ETypeFinantialStatement
    {
        /// <summary>
        /// Tlačí celú finančnú uzávierku.
        /// </summary>
        Full = 0,

        /// <summary>
        /// Tlačí poslednú, alebo za posledný deň.
        /// </summary>
        LastOrLastDay = 1,

        /// <summary>
        /// Tlačí za posledný deň.
        /// </summary>
        LastDay = 2,

        /// <summary>
        /// Tlač finančnej uzávierky je vypnutá.
        /// </summary>
        Off = 3
    }
}
#endif
