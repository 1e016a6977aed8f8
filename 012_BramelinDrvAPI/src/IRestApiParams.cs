using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Rozhranie REST parametrov.
    /// </summary>
    public interface IRestApiParams
    {
        /// <summary>
        /// Vráti Rest akciu.
        /// </summary>
        /// <returns>Rest akcia.</returns>
        string GetRestAction();

        /// <summary>
        /// Result type for this action; typeof(void) when none is returned.
        /// </summary>
        Type GetResponseType();
    }
}
