#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje návratovú hodnotu tlače sumárnej uzávierky.
    /// </summary>
    public class TlacUzavierkyStatus : BramelinStatus
    {
        /// <summary>
        /// Vráti, alebo nastaví, HTML kód, ktorý reprezentuje uzávierku.
        /// </summary>
        public String HTML { get; set; }

        /// <summary>
        /// Vytvorí novú inštanciu triedy TlacUzavierkyStatus.
        /// </summary>
        public TlacUzavierkyStatus() : base()
        {
        }

        /// <summary>
        /// Vytvorí novú inštanciu triedy TlacUzavierkyStatus.
        /// </summary>
        /// <param name="i">Inštancia.</param>
        internal TlacUzavierkyStatus(BramelinStatus i)
            : base(i)
        {
        }

        /// <summary>
        /// Vytvorí novú inštanciu triedy TlacUzavierkyStatus.
        /// </summary>
        /// <param name="i">Výnimka.</param>
        internal TlacUzavierkyStatus(Exception i)
            : base(i)
        {
        }
    }
}
#endif
