/*
 * Reports driver status to API callers in one of two modes. When built from a
 * BramelinDrvStatusResult, OK, Message, WarningCode, ErrorCode and PocetNeprihlasenych read
 * through to that result. When built from a BramelinStatus, from an exception or with no
 * arguments, they return locally stored values. Every constructor stamps VerziaAPI, and Verzia is
 * filled only from a status result.
 */
using BramelinDrv;
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API Status
    /// </summary>
    public class BramelinDrvAPIStatus
    {
        private bool mOK;
        private string mMessage = String.Empty;
        private int mWarningCode;
        private int mErrorCode;
        /// <summary>
        /// Set only by the status-result constructor. Because it is private, no other code can
        /// switch the object between modes afterwards.
        /// </summary>
        private BramelinDrvStatusResult mResult;
        private string mUserMessage;
        private string mVerzia;
        private string mVerziaAPI;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIStatus()
        {
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        internal BramelinDrvAPIStatus(BramelinStatus i)
        {
            OK = i.OK;
            ErrorCode = i.ErrorCode;
            WarningCode = i.WarningCode;
            Message = i.Message;
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        internal BramelinDrvAPIStatus(BramelinDrvStatusResult i)
        {
            // Passing null throws a NullReferenceException at i.Version, after Result has already
            // been set.
            Result = i;
            Verzia = i.Version;
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        internal BramelinDrvAPIStatus(Exception i)
        {
            OK = false;
            Message = i.Message;

            // Maps the exception to a code: a BramelinDrvException or BramelinDrvAPIException
            // supplies its own ErrorCode, and any other type gives -1. For example, a
            // BramelinDrvAPIException built from a message alone carries 5000, while an
            // InvalidOperationException gives -1.
            if (i is BramelinDrvException)
            {
                BramelinDrvException i2 = (BramelinDrvException)i;
                ErrorCode = i2.ErrorCode;
            }
            else if (i is BramelinDrvAPIException)
            {
                BramelinDrvAPIException i2 = (BramelinDrvAPIException)i;
                ErrorCode = i2.ErrorCode;
            }
            else
            {
                ErrorCode = -1;
            }

            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        private BramelinDrvStatusResult Result
        {
            get
            {
                return mResult;
            }
            set
            {
                mResult = value;
            }
        }

        /// <summary>
        /// OK
        /// </summary>
        public bool OK
        {
            get
            {
                // When a Result is present, a value assigned through the setter is stored but
                // never returned. The same holds for Message, WarningCode and ErrorCode.
                if (Result != null)
                    return Result.OK;

                return mOK;
            }
            set
            {
                mOK = value;
            }
        }

        /// <summary>
        /// Message string
        /// </summary>
        public string Message
        {
            get
            {
                if (Result != null)
                    return Result.Message;

                // Starts as an empty string, so without a Result it is not null unless null is
                // assigned.
                return mMessage;
            }
            set
            {
                mMessage = value;
            }
        }

        /// <summary>
        /// Warning code
        /// </summary>
        public int WarningCode
        {
            get
            {
                if (Result != null)
                    return Result.WarningCode;

                return mWarningCode;
            }
            set
            {
                mWarningCode = value;
            }
        }

        /// <summary>
        /// Error code
        /// </summary>
        public int ErrorCode
        {
            get
            {
                if (Result != null)
                    return Result.ErrorCode;

                return mErrorCode;
            }
            set
            {
                mErrorCode = value;
            }
        }


        /// <summary>
        /// User messsage
        /// </summary>
        public string UserMessage
        {
            get { return mUserMessage; }
            set { mUserMessage = value; }
        }

        /// <summary>
        /// Verzia portovacej DRV
        /// </summary>
        public string Verzia
        {
            get { return mVerzia; }
            set { mVerzia = value; }
        }

        /// <summary>
        /// Verzia API
        /// </summary>
        public string VerziaAPI
        {
            get { return mVerziaAPI; }
            set { mVerziaAPI = value; }
        }

        /// <summary>
        /// Pocet neodoslanych dokladov
        /// </summary>
        public int PocetNeprihlasenych
        {
            get
            {
                if (Result != null)
                    return Result.OfflineCount;

                // -1 means no status result was wrapped, which tells it apart from a real count of
                // zero.
                return -1;
            }
        }
    }
}
