/*
 * Holds the read-only inputs of a statistics run: a starting block, a date range, the main form
 * and a cancellation token. The second constructor copies every value from an existing instance
 * except the token, which it replaces with the one passed in. This lets one set of run settings be
 * paired with a new token.
 */
namespace BrameLinViewer
{
    using System;
    using BramelinDrv.CHDU;

    internal class StatisticsParams
    {
        /// <summary>
        /// No check that fromDate comes before toDate is made here.
        /// </summary>
        private readonly long fromBlock;

        private readonly DateTime fromDate;

        private readonly DateTime toDate;

        private readonly FormMain mainForm;

        private readonly CancelationTokenChdu cancelationToken;

        public StatisticsParams(long fromBlock, DateTime fromDate, DateTime toDate, FormMain mainForm)
        {
            this.fromBlock = fromBlock;
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.mainForm = mainForm;
            this.cancelationToken = CancelationToken;
        }

        /// <summary>
        /// The source is dereferenced without a check, so a null source throws
        /// NullReferenceException.
        /// </summary>
        public StatisticsParams(StatisticsParams StatisticsParams, CancelationTokenChdu CancelationToken)
        {
            this.fromBlock = StatisticsParams.FromBlock;
            this.fromDate = StatisticsParams.FromDate;
            this.toDate = StatisticsParams.ToDate;
            this.mainForm = StatisticsParams.MainForm;
            this.cancelationToken = CancelationToken;
        }

        public CancelationTokenChdu CancelationToken
        {
            get { return cancelationToken; }
        }

        public long FromBlock
        {
            get { return fromBlock; }
        }

        public DateTime FromDate
        {
            get { return fromDate; }
        }

        public DateTime ToDate
        {
            get { return toDate; }
        }

        public FormMain MainForm
        {
            get { return mainForm; }
        }
    }
}
