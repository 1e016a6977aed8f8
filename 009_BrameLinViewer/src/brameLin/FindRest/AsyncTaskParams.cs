/*
 * Bundles what a search run needs: a callback that maps an object to an object, the DataTable to
 * fill, the subnet text and a timeout, all set only in the constructors. The first constructor
 * leaves the cancellation token null. The second copies another instance and attaches a token, so
 * a run gets its own cancellable copy while the callback and table stay shared.
 */
using System;
using System.Data;
using System.Threading;

namespace brameLin.FindRest
{
    internal class AsyncTaskParams
    {
        private readonly Func<object, object> callback;
        private readonly CancelationToken cancelationToken;

        private DataTable dataSource;
        private string findInSubnet;
        private int timeout;

        public AsyncTaskParams(Func<object, object> callback, DataTable dataSource, string findInSubnet, int timeout)
        {
            this.callback = callback;
            this.dataSource = dataSource;
            this.findInSubnet = findInSubnet;
            this.timeout = timeout;
        }

        /// <summary>
        /// The DataTable reference is copied, not the table, so rows added through either instance
        /// land in the same table.
        /// </summary>
        public AsyncTaskParams(AsyncTaskParams AsyncTaskParams, CancelationToken CancelationToken)
        {
            this.callback = AsyncTaskParams.Callback;
            this.dataSource = AsyncTaskParams.DataSource;
            this.findInSubnet = AsyncTaskParams.FindInSubnet;
            this.timeout = AsyncTaskParams.Timeout;
            this.cancelationToken = CancelationToken;
        }

        public Func<object, object> Callback
        {
            get { return this.callback; }
        }

        public DataTable DataSource
        {
            get { return this.dataSource; }
        }

        public string FindInSubnet
        {
            get { return this.findInSubnet; }
        }

        public int Timeout
        {
            get { return this.timeout; }
        }

        public CancelationToken CancelationToken
        {
            get { return this.cancelationToken; }
        }
    }
}
