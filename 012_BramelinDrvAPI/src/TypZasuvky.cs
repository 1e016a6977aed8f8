#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje typy zásuvky.
    /// </summary>
    public enum TypZasuvky
    {
        /// <summary>
        /// Zásuvka X. 
        /// </summary>
        X = 0,
        /// <summary>
        /// Zásuvka A. 
        /// </summary>
        A = 1,
        /// <summary>
        /// Zásuvka B.
        /// </summary>
        B = 2,
        // names the fiscal module (ObneDor.FiscalModul) uses
        Jedna = A, Dve = B
    }
}
#endif
