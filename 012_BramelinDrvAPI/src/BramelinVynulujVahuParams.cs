#if !COMPACT_FRAMEWORK
using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá predstavuje požiadavok na vynulovanie váhy.
    /// </summary>
    public class BramelinVynulujVahuParams : IRestApiParams
    {
        /// <summary>
        /// Vráti, alebo nastaví typ váhy.
        /// </summary>
        public TypVahy TypVahy { get; set; }

        /// <summary>
        /// Vytvorí nový požiadavok na vynulovanie váhy.
        /// </summary>
        public BramelinVynulujVahuParams()
        {
            this.TypVahy = TypVahy.Plosina;
        }

        public Type GetResponseType() { return typeof(BramelinDajVahuStatus); }
        public string GetRestAction() { return "VynulujVahu"; }
    }
}
#endif
