#if !COMPACT_FRAMEWORK
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Kolekcia udalostí trasovania.
    /// </summary>
    internal sealed class BramelinDrvAPITraceEventCollection : List<BramelinDrvAPITraceEvent>
    {
        /// <summary>
        /// Metóda zapíše do trasy.
        /// </summary>
        /// <param name="aType">Typ.</param>
        /// <param name="aMsg">Správa.</param>
        public void Zapis(BramelinDrvAPI.BramelinDrvAPITraceEventType aType, String aMsg)
        {
            if (BramelinDrvAPI.Level >= (int)aType)
            {
                BramelinDrvAPITraceEvent a = new BramelinDrvAPITraceEvent();
                a.Sprava = aMsg;
                a.Cas = DateTime.Now;
                Trace.Write(a.ToString());
                Add(a);
            }
        }
    }
}
#endif
