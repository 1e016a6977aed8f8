#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ autorizácie.
    /// </summary>
    public enum EAuthorizationType
    {
        /// <summary>
        /// Základný režim autorizácie.
        /// </summary>
        Basic = 0,

        /// <summary>
        /// DKP mód.
        /// </summary>
        DKP = 1
    }
}
#endif
