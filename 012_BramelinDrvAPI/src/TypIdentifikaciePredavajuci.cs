#if !COMPACT_FRAMEWORK
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ identifikačnej kategórie pre predávajúceho.
    /// </summary>
    public enum TypIdentifikaciePredavajuci
    {
        /// <summary>
        /// Prázdne.
        /// </summary>
        NIE_JE,
        /// <summary>
        /// DIČ.
        /// </summary>
        DIC,
        /// <summary>
        /// IČ DPH.
        /// </summary>
        IC_DPH,
        NEPOUZITE = NIE_JE
    }
}
#endif
