#if !COMPACT_FRAMEWORK
using BramelinDrv.Commands;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Mód kontroly platnosti AU kódu.
    /// </summary>
    public enum ETypeCheckAU
    {
        /// <summary>
        /// Nikdy.
        /// </summary>
        Never = 0,

        /// <summary>
        /// Len ak platí, že čas do vypršania je kratší, alebo rovný limitu.
        /// </summary>
        Expirating = 1,

        /// <summary>
        /// Vždy.
        /// </summary>
        Always = 2
    }
}
#endif
