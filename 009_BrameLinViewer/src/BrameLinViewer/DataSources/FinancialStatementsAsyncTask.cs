using System;
using BrameLinViewer.Core;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrvAPI;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Holds the block and date range and the main form for one run, plus the cancellation token
    /// for that run.
    /// </summary>
    internal class GenerateServiceMessageParams
    {
        /// <summary>
        /// Inicializuje novú inštanciu triedy GenerateServiceMessageParams.
        /// </summary>
        /// <param name="fromBlock">blok od ktorého sa začína import dát.</param>
        /// <param name="fromDate">dátum od ktorého sa začína import dát.</param>
        /// <param name="toDate">dátum do ktorého sa končí import dát.</param>
        /// <param name="mainForm">inštancia hlavného formu</param>
        public GenerateServiceMessageParams(long fromBlock, DateTime fromDate, DateTime toDate, FormMain mainForm)
        {
            this.FromBlock = fromBlock;
            this.FromDate = fromDate;
            this.ToDate = toDate;
            this.MainForm = mainForm;
            this.CancelationToken = this.CancelationToken;
        }
        /// <summary>
        /// Inicializuje novú inštanciu triedy GenerateServiceMessageParams.
        /// </summary>
        /// <param name="prms">inštancia s parametrami pre AsyncTask</param>
        /// <param name="cancelationToken">CancelationToken pre AsyncTask</param>
        public GenerateServiceMessageParams(GenerateServiceMessageParams prms, CancelationTokenChdu cancelationToken)
        {
            // Copies the range and form from the given instance and attaches the token for the new
            // run. Only the token differs from the source.
            this.FromBlock = prms.FromBlock;
            this.FromDate = prms.FromDate;
            this.ToDate = prms.ToDate;
            this.MainForm = prms.MainForm;
            this.CancelationToken = cancelationToken;
        }
        /// <summary>
        /// Vráti CancelationToken pre AsyncTask
        /// </summary>
        public CancelationTokenChdu CancelationToken { get; private set; }
        /// <summary>
        /// Vráti, blok od ktorého sa začína import dát.
        /// </summary>
        public long FromBlock { get; private set; }
        /// <summary>
        /// Vráti dátum od ktorého sa začína import dát.
        /// </summary>
        public DateTime FromDate { get; private set; }
        /// <summary>
        /// Vráti dátum do ktorého sa končí import dát.
        /// </summary>
        public DateTime ToDate { get; private set; }
        /// <summary>
        /// Vráti inštanciu hlavného formu
        /// </summary>
        public FormMain MainForm { get; private set; }
    }

    /// <summary>
    /// Has no members. Constructing it has no effect.
    /// </summary>
    public class ServiceMessages
    {
        /// <summary>
        /// Inicializuje novú inštanciu triedy ServiceMessages.
        /// </summary>
        public ServiceMessages()
        {

        }
        
    }

}
