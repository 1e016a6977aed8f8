#if !COMPACT_FRAMEWORK
using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá predstavuje požiadavok na zapnutie skenéra.
    /// </summary>
    public class BramelinZapniSkenerParams : IRestApiParams
    {
        /// <summary>
        /// Vytvorí nový požiadavok na zapnutie skenéra.
        /// </summary>
        public BramelinZapniSkenerParams()
        {
        }

        public Type GetResponseType() { return typeof(BramelinDajVahuStatus); }
        public string GetRestAction() { return "ZapniSkener"; }
    }
}
#endif
