/*
 * Holds a snapshot of what a CHDU reports about itself, built from the device serial numbers, the
 * last written block and the most recent message stamp. The constructor is internal, so instances
 * are created by driver code. Counters, totals and identifiers are copied from the stamp, while
 * the receipt and financial statement dates are passed in separately. All properties have private
 * setters, so the values stay fixed after construction.
 */
using System;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Udaje ulozene v CHDU: seriove cislo zariadenia a stav podla posledneho priznaku spravy
    /// </summary>
    public class ChduStoredInfo
    {
        internal ChduStoredInfo(string serialNumber, long lastWriteBlock, MessageStamp last, DateTime lastFinancialStatementDT, DateTime lastReceiptDate, string registerKey, string externalSerialNumber)
        {
            // A null stamp is replaced by a default MessageStamp, so the copies below need no null
            // checks. The date and version fields test last itself and fall back to MinValue and
            // empty text.
            MessageStamp stamp = last ?? new MessageStamp();
            SerialNumber = serialNumber;
            LastWriteBlock = lastWriteBlock;
            LastWriteDate = last != null ? last.Date : DateTime.MinValue;
            // The stamp keeps error codes only, no texts.
            LastMessage = string.Empty;
            LastMessageVersion = last != null ? last.Verzia : string.Empty;
            StartChduID = stamp.StartChduID;
            IdentificationID = stamp.IdentificationID;
            AutentificationID = stamp.AutentificationID;
            LastFailBlock = stamp.LastFailBlock;
            FailCounts = stamp.FailCounts;
            OldestFailBlock = stamp.OldestFailBlock;
            LastReceiptNumber = stamp.LastReceiptNumber;
            LastReceiptDate = lastReceiptDate;
            LastFinancialStatement = stamp.LastFinancialStatement;
            LastFinancialStatementDT = lastFinancialStatementDT;
            LastErrorCode = stamp.ErrorCode;
            // No warning code is taken from the stamp, so it is always zero.
            LastWarningCode = 0;
            Total = stamp.Total_P1;
            Total_P2 = stamp.Total_P2;
            Total_P3 = stamp.Total_P3;
            Total_P4 = stamp.Total_P4;
            Total_P5 = stamp.Total_P5;
            // Any nonzero value becomes true: for example, 2 gives true and 0 gives false.
            Vynimka48 = stamp.Vynimka48 != 0;
            // A null key or external serial becomes an empty string, while serialNumber is stored
            // as given, null included.
            RegisterKey = registerKey ?? string.Empty;
            ExternalSerialNumber = externalSerialNumber ?? string.Empty;
        }

        public string SerialNumber { get; private set; }
        public string ExternalSerialNumber { get; private set; }
        public string RegisterKey { get; private set; }
        public long LastWriteBlock { get; private set; }
        public DateTime LastWriteDate { get; private set; }
        public string LastMessage { get; private set; }
        public string LastMessageVersion { get; private set; }
        public long StartChduID { get; private set; }
        public long IdentificationID { get; private set; }
        public long AutentificationID { get; private set; }
        public long LastFailBlock { get; private set; }
        public int FailCounts { get; private set; }
        public DateTime OldestFailBlock { get; private set; }
        public int LastReceiptNumber { get; private set; }
        public DateTime LastReceiptDate { get; private set; }
        public long LastFinancialStatement { get; private set; }
        public DateTime LastFinancialStatementDT { get; private set; }
        public int LastErrorCode { get; private set; }
        public int LastWarningCode { get; private set; }
        public decimal Total { get; private set; }
        public decimal Total_P2 { get; private set; }
        public decimal Total_P3 { get; private set; }
        public decimal Total_P4 { get; private set; }
        public decimal Total_P5 { get; private set; }
        public bool Vynimka48 { get; private set; }

        /// <summary>
        /// Verzia programu, ktory zapisal poslednu spravu; null ak sa neda urcit
        /// </summary>
        public Version GetLastMessageVersion()
        {
            // Parses LastMessageVersion, which is empty when the snapshot was built without a
            // stamp.
            return BConvert.StringToVersion(LastMessageVersion);
        }
    }
}
