using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API result of a receipt copy print.
    /// </summary>
    public class BramelinDrvAPIKopiaStatus : BramelinStatus
    {
        private BramelinDrvPrintResult mResult;
        private string mHTML = String.Empty;

        /// <summary>
        /// OK depends only on ErrorCode being zero; warnings do not make the result fail.
        /// </summary>
        internal BramelinDrvAPIKopiaStatus(BramelinDrvPrintResult i)
        {
            mResult = i;
            OK = (i.ErrorCode == 0);
            ErrorCode = i.ErrorCode;
            Message = i.Message;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIKopiaStatus()
        {
        }

        /// <summary>
        /// Duplicitná tlač HTML ak je nastavená voľba TlacVystup REALTLAC na PDF je v tejto HTML
        /// </summary>
        public string HTML
        {
            get
            {
                // When built from a print result, HTML always comes from that result and the
                // setter has no effect.
                if (mResult != null)
                    return mResult.HTML;

                return mHTML;
            }

            set
            {
                mHTML = value;
            }
        }
    }
}
