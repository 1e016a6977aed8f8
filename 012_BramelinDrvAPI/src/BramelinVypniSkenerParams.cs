#if !COMPACT_FRAMEWORK
using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá predstavuje požiadavok na vypnutie skenéra.
    /// </summary>
    public class BramelinVypniSkenerParams : IRestApiParams
    {
        /// <summary>
        /// Vytvorí nový požiadavok na vypnutie skenéra.
        /// </summary>
        public BramelinVypniSkenerParams()
        {
        }

        public Type GetResponseType() { return typeof(BramelinDajVahuStatus); }
        public string GetRestAction() { return "VypniSkener"; }
    }
}
#endif
