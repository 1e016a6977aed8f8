#if !COMPACT_FRAMEWORK

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ položky pokladničného dokladu.
    /// </summary>
    public enum PokladnicnyDokladTypPolozky
    {
        /// <summary>
        /// K - Kupóna s DPH
        /// </summary>
        K,
        /// <summary>
        /// VO - Sadzba DPH voľná
        /// </summary>
        VO,
        /// <summary>
        /// O - Riadok bez DPH
        /// </summary>
        O,
        /// <summary>
        /// V - Zrážka s DPH v %
        /// </summary>
        V,
        /// <summary>
        /// Z - Prirážka s DPH v %
        /// </summary>
        Z,
        /// <summary>
        /// OZ - Prirážka bez DPH v %
        /// </summary>
        OZ,
        /// <summary>
        /// VP - Suma bez DPH ako $ položka.
        /// </summary>
        VP,
        // name the manager (007) uses
        Ostatna = O
    }
}
#endif
