/*
 * Two small holders for background work. AsyncTaskParam bundles an invoker, task parameters and an
 * optional callback, all fixed at construction. ChangeStatisticsChduState carries a progress
 * action and a cancellation token. CreateStatistics calls the action directly with text and calls
 * ChangeState once at the end.
 */
using System;
using BrameLinViewer.Core;

namespace BrameLinViewer.Task
{
    class AsyncTaskParam
    {
        readonly Invoker invoker;
        readonly AsyncTaskParams taskParams;
        readonly Action<object> callback;

        public AsyncTaskParam(Invoker invoker, AsyncTaskParams taskParams, Action<object> Callback = null)
        {
            this.invoker = invoker;
            this.taskParams = taskParams;
            callback = Callback;
        }

        public Action<object> Callback
        {
            get { return callback; }
        }

        internal Invoker Invoker
        {
            get { return invoker; }
        }

        internal AsyncTaskParams TaskParams
        {
            get { return taskParams; }
        }
    }
    class ChangeStatisticsChduState
    {
        public ChangeStatisticsChduState(Action<object> changeStatisticsState, BramelinDrv.CHDU.CancelationTokenChdu cancelation)
        {
            this.ChangeStatisticsState = changeStatisticsState;
            this.Cancelation = cancelation;
        }
        public Action<object> ChangeStatisticsState { get; private set; }
        public BramelinDrv.CHDU.CancelationTokenChdu Cancelation { get; private set; }
        /// <summary>
        /// Checks for cancellation before reporting, so a cancelled run throws instead of passing
        /// CurrentDate on; either member may be null and is then skipped.
        /// </summary>
        public void ChangeState(DateTime CurrentDate)
        {
            if (Cancelation != null)
            {
                Cancelation.ThrowIfCancelationRequested();
            }
            if (ChangeStatisticsState != null)
            {
                ChangeStatisticsState(CurrentDate);
            }
        }
    }

}
