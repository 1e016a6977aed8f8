using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Bramelin DRV API result after inquiry about the sent receipt.
    /// </summary>
    public class BramelinDrvAPIDokladInfoStatus : BramelinStatus
    {
        /// <summary>
        /// Every field is a plain backing store; the object only carries values that are filled in
        /// from outside.
        /// </summary>
        private string mExterneCislo;
        private decimal mTotal;
        private string mTypDokladu;
        private decimal mHodnotaDokladu;
        private int mCisloDokladu;
        private DateTime mDatum;
        private string mQRCode;
        private string mUniqueBlockIdentifier;
        private string mReceiptId;
        private string mOkp;

        /// <summary>
        /// Constructor
        /// </summary>
        public BramelinDrvAPIDokladInfoStatus()
        {
        }

        /// <summary>
        /// Wraps a failure into a status object so the caller gets a response instead of an
        /// exception.
        /// </summary>
        internal BramelinDrvAPIDokladInfoStatus(Exception i) : base(i)
        {
        }

        /// <summary>
        /// Externé číslo dokladu
        /// </summary>
        public string ExterneCislo
        {
            get { return mExterneCislo; }
            set { mExterneCislo = value; }
        }

        /// <summary>
        /// Celkové tržby dokladu
        /// </summary>
        public decimal Total
        {
            get { return mTotal; }
            set { mTotal = value; }
        }

        /// <summary>
        /// Typ dokladu
        /// </summary>
        public string TypDokladu
        {
            get { return mTypDokladu; }
            set { mTypDokladu = value; }
        }

        /// <summary>
        /// Hodnota dokladu
        /// </summary>
        public decimal HodnotaDokladu
        {
            get { return mHodnotaDokladu; }
            set { mHodnotaDokladu = value; }
        }

        /// <summary>
        /// Číslo dokladu
        /// </summary>
        public int CisloDokladu
        {
            get { return mCisloDokladu; }
            set { mCisloDokladu = value; }
        }

        /// <summary>
        /// Dátum a čas vytvorenia dokladu
        /// </summary>
        public DateTime Datum
        {
            get { return mDatum; }
            set { mDatum = value; }
        }

        /// <summary>
        /// QR kód
        /// </summary>
        public string QRCode
        {
            get { return mQRCode; }
            set { mQRCode = value; }
        }

        /// <summary>
        /// Jedinečný identifikátor bloku dokladu
        /// </summary>
        public string UniqueBlockIdentifier
        {
            get { return mUniqueBlockIdentifier; }
            set { mUniqueBlockIdentifier = value; }
        }

        /// <summary>
        /// Identifikátor dokladu
        /// </summary>
        public string ReceiptId
        {
            get { return mReceiptId; }
            set { mReceiptId = value; }
        }

        /// <summary>
        /// OKP kód
        /// </summary>
        public string Okp
        {
            get { return mOkp; }
            set { mOkp = value; }
        }
    }
}
