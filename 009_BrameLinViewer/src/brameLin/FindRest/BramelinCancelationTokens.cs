/*
 * Lets a worker poll for cancellation: the source holds one flag, and every token from it reads
 * that same flag. Cancel sets it for good, as nothing resets it, and ThrowIfCancelationRequested
 * turns it into a BramelinCancelException.
 */
using System;

namespace brameLin.FindRest
{
    public class CancelationToken
    {
        private CancelationTokenSource tokenSource;

        public CancelationToken(CancelationTokenSource tokenSource)
        {
            this.tokenSource = tokenSource;
        }

        public bool IsCancelationRequested()
        {
            return tokenSource.IsCancel;
        }

        public void ThrowIfCancelationRequested()
        {
            if (IsCancelationRequested()) throw new BramelinCancelException();
        }
    }

    public class BramelinCancelException : Exception
    {
        public BramelinCancelException() : base()
        {
        }
    }

    public class CancelationTokenSource
    {
        public bool IsCancel { get; private set; }

        /// <summary>
        /// Each read builds a new token, but all of them point to this source, so one Cancel is
        /// seen by every token.
        /// </summary>
        public CancelationToken Token
        {
            get
            {
                return new CancelationToken(this);
            }
        }

        public void Cancel()
        {
            IsCancel = true;
        }
    }
}
