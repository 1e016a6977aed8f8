using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ identifikačnej kategórie pre zákazníka.
    /// </summary>
    public enum TypIdentifikacieZakaznik
    {
        /// <summary>
        /// Prázdne.
        /// </summary>
        NIE_JE,
        /// <summary>
        /// IČO.
        /// </summary>
        ICO,
        /// <summary>
        /// DIČ.
        /// </summary>
        DIC,
        /// <summary>
        /// IČ DPH.
        /// </summary>
        IC_DPH,
        /// <summary>
        /// Akákoľvek iná.
        /// </summary>
        INE
    }
}
