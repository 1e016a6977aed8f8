#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    public class BramelinZmenovaUzavierkaStatus : BramelinStatus
    {
        /// <summary>
        /// Vráti, alebo nastaví, uzávierku.
        /// </summary>
        public IntervalovaUzavierka Uzavierka { get; set; }

        public String UniqueBlockIdentifier { get; set; }


        public String HTML { get; set; }

        public BramelinDokladInfo[] NeprihlaseneDoklady { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, rekapitulácie.
        /// </summary>
        public String HTML_Rekapitulacie { get; set; }

        /// <summary>
        /// Vytvorí novú inštanciu triedy BramelinZmenovaUzavierkaStatus.
        /// </summary>
        public BramelinZmenovaUzavierkaStatus() : base()
        {
        }

        /// <summary>
        /// Vytvorí novú inštanciu triedy BramelinZmenovaUzavierkaStatus.
        /// </summary>
        /// <param name="i">Výnimka.</param>
        internal BramelinZmenovaUzavierkaStatus(Exception i)
            : base(i)
        {
        }
    }
}
#endif
