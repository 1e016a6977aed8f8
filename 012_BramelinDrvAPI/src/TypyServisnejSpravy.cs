#if !COMPACT_FRAMEWORK
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje typy servisnej správy.
    /// </summary>
    public class TypyServisnejSpravy
    {
        /// <summary>
        /// Konštanta, ktorá reprezentuje servisnú správu pre výmenu CHDU.
        /// </summary>
        public const String VymenaChdu = "@BRAMELIN_CHDU_CHNG";
    }
}
#endif
