#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Enum reprezentujúci stav vytvorenia uzávierky.
    /// </summary>
    public enum EStavVytvoreniaUzavierky
    {
        /// <summary>
        /// Uzávierka nebola vytvorená.
        /// </summary>
        Nevytvorena = 0,
        /// <summary>
        /// Uzávierka bola vytvorená.
        /// </summary>
        Vytvorena = 1,
        /// <summary>
        /// Uzávierka nemôže byť vytvorená nakoľko neexistujú doklady.
        /// </summary>
        NieSuDoklady = 2,
        /// <summary>
        /// Uzávierka nemôže byť vytvorená nakoľko je vypnutá.
        /// </summary>
        Vypnuta = 3
    }
}
#endif
