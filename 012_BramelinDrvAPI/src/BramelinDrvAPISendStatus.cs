/*
 * Wraps the result of sending a receipt for API callers. When it is built from a driver send
 * result, the codes and message are copied into the base status and the result is kept. HTML, QR
 * code, OKP, receipt id, receipt number, block identifier and Vydavok are then read live from that
 * result. Otherwise those properties fall back to local fields, which start as empty strings, with
 * Vydavok at zero.
 */
using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API result of a sent receipt.
    /// </summary>
    public class BramelinDrvAPISendStatus : BramelinStatus
    {
        private BramelinDrvSendResult mResult;
        private decimal mVydavok;
        private string mUserMessage;
        private string mHTML = String.Empty;
        private string mQRCode = String.Empty;
        private string mOKP = String.Empty;
        private string mReceiptId = String.Empty;
        private string mReceiptNumber = String.Empty;
        private string mUniqueBlockIdentifier = String.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPISendStatus()
        {
        }

        internal BramelinDrvAPISendStatus(BramelinStatus i) : base(i)
        {
        }

        internal BramelinDrvAPISendStatus(Exception i) : base(i)
        {
        }

        /// <summary>
        /// A null result does not throw here; it gives a failed status with error code 9999 and a
        /// fixed message.
        /// </summary>
        internal BramelinDrvAPISendStatus(BramelinDrvSendResult i)
        {
            if (i != null)
            {
                mResult = i;
                WarningCode = i.WarningCode;
                ErrorCode = i.ErrorCode;

                // The error text wins over the warning text. When ErrorMessage is empty, the
                // warning text is used, even if that is empty too.
                if (!String.IsNullOrEmpty(i.ErrorMessage))
                    Message = i.ErrorMessage;
                else
                    Message = i.WarningMessage;

                // Success depends only on an OKP being present, not on ErrorCode. For example,
                // ErrorCode 0 with an empty OKP gives OK false, and a non-empty OKP gives OK true
                // whatever the codes say.
                OK = !String.IsNullOrEmpty(i.OKP);
                return;
            }

            Message = "Výsledok odoslania dokladu nie je k dispozícii.";
            OK = false;
            ErrorCode = 9999;
        }

        /// <summary>
        /// HTML dokladu
        /// </summary>
        public string HTML
        {
            get
            {
                // Each getter of this form prefers the wrapped result. While mResult is set, a
                // value assigned through the setter is stored but not returned.
                if (mResult != null)
                    return mResult.HTML;

                return mHTML;
            }
            set { mHTML = value; }
        }

        /// <summary>
        /// QR kód
        /// </summary>
        public string QRCode
        {
            get
            {
                if (mResult != null)
                    return mResult.QRCode;

                return mQRCode;
            }
            set { mQRCode = value; }
        }

        /// <summary>
        /// OKP kód
        /// </summary>
        public string OKP
        {
            get
            {
                if (mResult != null)
                    return mResult.OKP;

                return mOKP;
            }
            set { mOKP = value; }
        }

        /// <summary>
        /// Identifikátor dokladu
        /// </summary>
        public string ReceiptId
        {
            get
            {
                if (mResult != null)
                    return mResult.ReceiptId;

                return mReceiptId;
            }
            set { mReceiptId = value; }
        }

        /// <summary>
        /// Číslo dokladu
        /// </summary>
        public string ReceiptNumber
        {
            get
            {
                if (mResult != null)
                    return mResult.ReceiptNumber;

                return mReceiptNumber;
            }
            set { mReceiptNumber = value; }
        }

        /// <summary>
        /// Jedinečný identifikátor bloku dokladu
        /// </summary>
        public string UniqueBlockIdentifier
        {
            get
            {
                if (mResult != null)
                    return mResult.UniqueBlockIdentifier;

                return mUniqueBlockIdentifier;
            }
            set { mUniqueBlockIdentifier = value; }
        }

        /// <summary>
        /// Výdavok
        /// </summary>
        public decimal Vydavok
        {
            get
            {
                if (mResult != null)
                    return mResult.Vydavok;

                return mVydavok;
            }
            set { mVydavok = value; }
        }

        /// <summary>
        /// User message
        /// </summary>
        public string UserMessage
        {
            // It is not taken from the send result and stays null unless assigned.
            get { return mUserMessage; }
            set { mUserMessage = value; }
        }
    }
}
