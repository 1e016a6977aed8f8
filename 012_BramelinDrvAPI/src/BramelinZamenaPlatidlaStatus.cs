using System;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje výstup operácie zámeny platidla.
    /// </summary>
    public class BramelinZamenaPlatidlaStatus : BramelinStatus
    {
        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie zámeny platidla.
        /// </summary>
        public BramelinZamenaPlatidlaStatus()
            : base()
        {
        }

        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie zámeny platidla, výnimkou.
        /// </summary>
        /// <param name="i">Výnimka.</param>
        internal BramelinZamenaPlatidlaStatus(Exception i)
            : base(i)
        {
        }

        /// <summary>
        /// Chains to the parameterless base constructor and copies only the block identifier. HTML
        /// stays null until set separately.
        /// </summary>
        internal BramelinZamenaPlatidlaStatus(ChduResultWriteBlock i) 
        {
            // Taken from a successful write result. The exception constructor never sets it, so
            // null signals that no block was written.
            this.IdentifikatorBlokuChdu = i.UniqueBlockIdentifier;
        }

        /// <summary>
        /// Vráti, alebo nastaví, identifikátor úspešné zapísaného bloku, v prípade chyby ostane nenastavený.
        /// </summary>
        public string IdentifikatorBlokuChdu { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví kód HTML, ktorý sa má vytlačiť.
        /// </summary>
        public string HTML { get; set; }
    }
}
