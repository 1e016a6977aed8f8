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
        TlacAjHTML = 3,
        None = Nie, Subor = HTML, Formular = Tlacit,
        // names the fiscal module (ObneDor.FiscalModul) uses
        Tlac = Tlacit, Display = HTML, TlacStandardna = TlacAjHTML, Tlac_DisplayKopia = TlacAjHTML, FiskalnaTlac = Nie,
        // names the manager (007) uses
        Html = HTML, Stdout = Tlacit, MultipleHtmls = TlacAjHTML, Nahlad = TlacAjHTML, Zrusit = Nie, Vypis = Tlacit, Vyber = HTML
    }
}
