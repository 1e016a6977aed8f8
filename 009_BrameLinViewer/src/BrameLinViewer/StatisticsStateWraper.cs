/*
 * Carries a finished Statistic together with an error kind, a numeric code and a message. This is
 * what StatisticalInvoker.ShowStatisticsMessage passes on to the main form.
 */
namespace BrameLinViewer
{
    using BrameLinViewer.Statistics;

    internal class StatisticsStateWraper
    {
        private readonly Statistic statistic;

        private readonly EChduAsyncStateError error;

        private readonly int errorCode;

        private readonly string errorMessage;

        public StatisticsStateWraper(Statistic Statistics, EChduAsyncStateError Error, int ErrorCode, string ErrorMessage)
        {
            statistic = Statistics;
            error = Error;
            errorCode = ErrorCode;
            errorMessage = ErrorMessage;
        }

        public Statistic Statistics
        {
            get { return statistic; }
        }

        /// <summary>
        /// The error members are internal while Statistics is public, and all four are set once in
        /// the constructor and never change.
        /// </summary>
        internal EChduAsyncStateError Error
        {
            get { return error; }
        }

        internal int ErrorCode
        {
            get { return errorCode; }
        }

        internal string ErrorMessage
        {
            get { return errorMessage; }
        }
    }
}
