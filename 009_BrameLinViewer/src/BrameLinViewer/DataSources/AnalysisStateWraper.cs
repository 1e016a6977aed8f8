using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Trieda uchováva stav spracovania DataModel-u starých Stamp pokladničných dokladov v CHDU
    /// </summary>
    internal class AnalysisStateWraper
    {
        /// <summary>
        /// Inštanciu triedy <c>Analytics</c>
        /// </summary>
        private readonly Analytics analysis;
        /// <summary>
        /// Stav spracovania CHDU
        /// </summary>
        private readonly EChduAsyncStateError error;
        /// <summary>
        /// Kód chyby pri spracovaní CHDU
        /// </summary>
        private readonly int errorCode;
        /// <summary>
        /// Popis chyby pri spracovaní CHDU
        /// </summary>
        private readonly string errorMessage;

        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>AnalysisStateWraper</c>
        /// </summary>
        /// <param name="Analysis">Inštanciu triedy <c>Analytics</c></param>
        /// <param name="Error">Stav spracovania CHDU</param>
        /// <param name="ErrorCode">Kód chyby pri spracovaní CHDU</param>
        /// <param name="ErrorMessage">Popis chyby pri spracovaní CHDU</param>
        public AnalysisStateWraper(Analytics Analysis, EChduAsyncStateError Error, int ErrorCode, string ErrorMessage)
        {
            // Instances are immutable once built; the wrapper only carries the result of one run
            // together with its error state.
            analysis = Analysis;
            error = Error;
            errorCode = ErrorCode;
            errorMessage = ErrorMessage;
        }

        /// <summary>
        /// Získa inštanciu triedy <c>Analytics</c>
        /// </summary>
        public Analytics Analysis
        {
            get { return analysis; }
        }
        /// <summary>
        /// Získa stav spracovania CHDU
        /// </summary>
        internal EChduAsyncStateError Error
        {
            get { return error; }
        }
        /// <summary>
        /// Získa kód chyby pri spracovaní CHDU
        /// </summary>
        internal int ErrorCode
        {
            get { return errorCode; }
        }
        /// <summary>
        /// Získa popis chyby pri spracovaní CHDU
        /// </summary>
        internal string ErrorMessage
        {
            get { return errorMessage; }
        }
    }
}
