#if !COMPACT_FRAMEWORK
using System;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje požiadavok na vytvorenie dennej uzávierky.
    /// </summary>
    public class VytvorDennuUzavierkuPars : IRestApiParams
    {
        /// <summary>
        /// Vytvorí novú inštanciu triedy VytvorDennuUzavierkuPars.
        /// </summary>
        public VytvorDennuUzavierkuPars()
        {
        }

        public string GetRestAction() { return "TlacUzavierky"; }
        public Type GetResponseType() { return typeof(VytvorDennuUzavierkuStatus); }
    }

    /// <summary>
    /// Trieda, ktorá reprezentuje výstup operácie VytvorDennuUzavierku.
    /// </summary>
    public class VytvorDennuUzavierkuStatus : BramelinStatus
    {
        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie VytvorDennuUzavierku.
        /// </summary>
        public VytvorDennuUzavierkuStatus() : base()
        {
        }

        /// <summary>
        /// Inicializuje triedu, ktorá reprezentuje výstup operácie VytvorDennuUzavierku, výnimkou.
        /// </summary>
        /// <param name="i">Výnimka.</param>
        internal VytvorDennuUzavierkuStatus(Exception i)
            : base(i)
        {
        }


        /// <summary>
        /// Vráti, alebo nastaví stav vytvorenia uzávierky.
        /// </summary>
        public EStavVytvoreniaUzavierky StavVytvorenia { get; set; }
    }
}
#endif
