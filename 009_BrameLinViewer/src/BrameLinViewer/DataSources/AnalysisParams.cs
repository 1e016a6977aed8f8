namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Trieda uchováva parametre pre analýzu CHDU
    /// </summary>
    internal class AnalysisParams
    {
        /// <summary>
        /// Od ktorého bloku analyzovať CHDU
        /// </summary>
        private readonly long fromBlock;
        /// <summary>
        /// Od ktorého dátumu analyzovať CHDU
        /// </summary>
        private readonly System.DateTime fromDate;
        /// <summary>
        /// Do ktorého dátumu analyzovať CHDU
        /// </summary>
        private readonly System.DateTime toDate;
        /// <summary>
        /// Inštancia formu dátového modelu
        /// </summary>
        private readonly FormMain mainForm;
        /// <summary>
        /// Typ analýzy správy na CHDU
        /// </summary>
        private readonly EAnalysisType analysisType;
        /// <summary>
        /// Identifikátor zrušenia v spracovaní
        /// </summary>
        private readonly BramelinDrv.CHDU.CancelationTokenChdu cancelationToken;

        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>AnalysisParams</c>
        /// </summary>
        /// <param name="fromBlock">Od ktorého bloku analyzovať CHDU</param>
        /// <param name="fromDate">Od ktorého dátumu analyzovať CHDU</param>
        /// <param name="toDate">Do ktorého dátumu analyzovať CHDU</param>
        /// <param name="mainForm">Inštancia formu dátového modelu</param>
        /// <param name="analysisType">Typ analýzy správy na CHDU</param>
        /// <param name="cancelationTokenChdu">Identifikátor zrušenia v spracovaní</param>
        public AnalysisParams(long fromBlock, System.DateTime fromDate, System.DateTime toDate, FormMain mainForm, EAnalysisType analysisType, BramelinDrv.CHDU.CancelationTokenChdu cancelationTokenChdu = null)
        {
            this.fromBlock = fromBlock;
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.mainForm = mainForm;
            this.analysisType = analysisType;
            // The token may be null here, but both analysis loops call IsCancelationRequested on
            // it without a check, so a run needs a token.
            this.cancelationToken = cancelationTokenChdu;
        }
        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>AnalysisParams</c>
        /// </summary>
        /// <param name="AnalysisParams">Parametre pre analýzu CHDU</param>
        /// <param name="CancelationToken">Identifikátor zrušenia v spracovaní</param>
        public AnalysisParams(AnalysisParams AnalysisParams, BramelinDrv.CHDU.CancelationTokenChdu CancelationToken)
        {
            // Copies every setting from the given parameters but takes the new cancelation token,
            // so one set of parameters can be reused for another run.
            fromBlock = AnalysisParams.FromBlock;
            fromDate = AnalysisParams.FromDate;
            toDate = AnalysisParams.ToDate;
            mainForm = AnalysisParams.MainForm;
            analysisType = AnalysisParams.AnalysisType;
            cancelationToken = CancelationToken;
        }


        /// <summary>
        /// Získa Identifikátor zrušenia v spracovaní
        /// </summary>
        public BramelinDrv.CHDU.CancelationTokenChdu CancelationToken
        {
            get { return cancelationToken; }
        }
        /// <summary>
        /// Získa od ktorého bloku analyzovať CHDU
        /// </summary>
        public long FromBlock
        {
            get { return fromBlock; }
        }
        /// <summary>
        /// Získa od ktorého dátumu analyzovať CHDU
        /// </summary>
        public System.DateTime FromDate
        {
            get { return fromDate; }
        }
        /// <summary>
        /// Získa do ktorého dátumu analyzovať CHDU
        /// </summary>
        public System.DateTime ToDate
        {
            get { return toDate; }
        }
        /// <summary>
        /// Získa inštanciu formu dátového modelu
        /// </summary>
        public FormMain MainForm
        {
            get { return mainForm; }
        }
        /// <summary>
        /// Získa typ analýzy správy na CHDU
        /// </summary>
        public EAnalysisType AnalysisType
        {
            get { return analysisType; }
        }
    }
}
