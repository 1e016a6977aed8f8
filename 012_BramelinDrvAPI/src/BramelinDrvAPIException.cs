using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API exception handling class.
    /// </summary>
    public class BramelinDrvAPIException : Exception
    {
        private int mErrorCode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public BramelinDrvAPIException(string message)
            : base(message)
        {
            // A message-only exception always carries error code 5000, so ErrorCode is never left
            // at zero.
            SetErrorCode(5000);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception</param>
        public BramelinDrvAPIException(string message, Exception innerException)
            : base(message, innerException)
        {
            // The same 5000 default applies when only an inner exception is added.
            SetErrorCode(5000);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="message">Message</param>
        /// <param name="innerException">Inner exception</param>
        public BramelinDrvAPIException(int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            // An explicit code is kept as given, with no range check, so zero or negative values
            // pass through.
            SetErrorCode(errorCode);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="message">Message</param>
        public BramelinDrvAPIException(int errorCode, string message)
            : base(message)
        {
            SetErrorCode(errorCode);
        }

        private void SetErrorCode(int errorCode)
        {
            mErrorCode = errorCode;
        }

        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode
        {
            get { return mErrorCode; }
        }
    }
}
