using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Konštanty, ktoré reprezentujú typ výstupu pri tlači.
    /// </summary>
    [Flags]
    public enum TlacVystup
    {
        /// <summary>
        /// Netlačí.
        /// </summary>
        Nie = 0,
        /// <summary>
        /// HTML na výstup.
        /// </summary>
        HTML = 1,
        /// <summary>
        /// Poslať na tlačiareň.
        /// </summary>
        Tlacit = 2,
        /// <summary>
        /// Tlačiť aj HTML.
        /// </summary>
        TlacAjHTML = 3
    }
}
