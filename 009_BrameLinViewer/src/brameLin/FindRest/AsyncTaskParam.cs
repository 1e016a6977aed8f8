/*
 * Pairs a set of search parameters with an optional callback taking an object; both are fixed at
 * construction and only read afterwards.
 */
using System;

namespace brameLin.FindRest
{
    internal class AsyncTaskParam
    {
        private readonly AsyncTaskParams taskParams;
        private readonly Action<object> callback;

        public AsyncTaskParam(AsyncTaskParams taskParams, Action<object> Callback = null)
        {
            this.taskParams = taskParams;
            this.callback = Callback;
        }

        public Action<object> Callback
        {
            get { return this.callback; }
        }

        internal AsyncTaskParams TaskParams
        {
            get { return this.taskParams; }
        }
    }
}
