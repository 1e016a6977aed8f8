/*
 * Carries the outcome of driver initialisation back to API callers, adding a user message, the
 * driver version and the API version to the shared status. The parameterless, exception and status
 * constructors all stamp VerziaAPI from BramelinDrvAPI.VerziaAPI. The constructor taking a
 * BramelinDrvInitResult copies that result's codes, message and OK flag field by field instead.
 */
using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// BramelinDrvAPI Init result
    /// </summary>
    public class BramelinDrvAPIInitResult : BramelinStatus
    {
        private string mUserMessage;
        private string mVerzia;
        private string mVerziaAPI;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIInitResult()
        {
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        internal BramelinDrvAPIInitResult(Exception i) : base(i)
        {
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        internal BramelinDrvAPIInitResult(BramelinStatus i) : base(i)
        {
            VerziaAPI = BramelinDrvAPI.VerziaAPI;
        }

        /// <summary>
        /// The values are copied once, when the object is built, so later changes to the driver
        /// result do not show up here.
        /// </summary>
        internal BramelinDrvAPIInitResult(BramelinDrvInitResult i)
        {
            ErrorCode = i.ErrorCode;
            WarningCode = i.WarningCode;
            Message = i.Message;
            OK = i.OK;
        }

        /// <summary>
        /// User message     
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
    }
}
