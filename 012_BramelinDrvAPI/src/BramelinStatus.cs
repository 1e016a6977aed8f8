/*
 * Holds the common outcome that the result types in these files derive from: a success flag, a
 * text message, an error code and an accumulated warning bitmask. The three constructors build a
 * success, a copy of another status with a fixed failure when that status is null, and a failure
 * from an exception.
 */
using System;
using BramelinDrv;

namespace BramelinDrvAPI
{
    public class BramelinStatus
    {
        bool ok;
        string message;
        int errorCode;
        int warningCode;

        /// <summary>
        /// WarningCode is not assigned here and stays at its field default of 0.
        /// </summary>
        public BramelinStatus()
        {
            this.OK = true;
            this.Message = string.Empty;
            this.ErrorCode = 0;
        }

        /// <summary>
        /// A non-null source has OK, Message and ErrorCode copied, and WarningCode stays 0. A null
        /// source becomes a failure with code 9998 and a fixed message.
        /// </summary>
        internal BramelinStatus(BramelinStatus ts)
        {
            if (ts != null)
            {
                this.OK = ts.OK;
                this.Message = ts.Message;
                this.ErrorCode = ts.ErrorCode;
            }
            else
            {
                this.Message = "Neplatná odpoveď Drivera. Skontrolujte, prosíme, či používate správnu verziu Driera pre Bramelin.";
                this.OK = false;
                this.ErrorCode = 9998;
            }
        }

        /// <summary>
        /// OK becomes false and the exception's Message is kept. The code comes from
        /// BramelinDrvException.ErrorCode when e is of that type.
        /// </summary>
        internal BramelinStatus(Exception e)
        {
            this.OK = false;
            this.Message = e.Message;
            BramelinDrv.BramelinDrvException tde = e as BramelinDrv.BramelinDrvException;
            if (tde != null)
            {
                this.ErrorCode = tde.ErrorCode;
            }
            else
            {
                // -1 marks an exception that is not a BramelinDrvException and so carries no driver
                // error code.
                this.ErrorCode = -1;
            }
        }

        public bool OK { get => ok; set => ok = value; }
        public string Message { get => message; set => message = value; }
        public int ErrorCode { get => errorCode; set => errorCode = value; }
        public int WarningCode { get => warningCode; set => warningCode = value; }

        /// <summary>
        /// Codes are combined with OR, so warnings 1 and 4 give 5, and adding 4 again keeps 5. The
        /// text is appended on a new line on every call, even when the code repeats.
        /// </summary>
        public void AddWarning(int code, string message)
        {
            WarningCode |= code;

            if (string.IsNullOrEmpty(this.Message))
                this.Message = message;
            else
                this.Message += Environment.NewLine + message;
        }
    }
}
