using BramelinDrv;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ platidla.
    /// </summary>
    public enum TypPlatidla
    {
        /// <summary>
        /// Platidlo 1.
        /// </summary>
        P1 = 1,

        /// <summary>
        /// Platidlo 2.
        /// </summary>
        P2 = 2,

        /// <summary>
        /// Platidlo 3.
        /// </summary>
        P3 = 3,

        /// <summary>
        /// Platidlo 4.
        /// </summary>
        P4 = 4,

        /// <summary>
        /// Platidlo 5.
        /// </summary>
        P5 = 5,
        // names the fiscal module (ObneDor.FiscalModul) uses
        _1 = P1, _2 = P2, _3 = P3, _4 = P4, _5 = P5
    }
}
