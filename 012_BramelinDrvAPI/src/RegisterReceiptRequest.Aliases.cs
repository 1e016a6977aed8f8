using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Members of the receipt request that the API, the parameter classes and the XML import call:
    /// rounding rules, validation and generation of the document handed to the driver.
    /// </summary>
    public partial class RegisterReceiptRequest
    {
        /// <summary>
        /// Number of decimal places of money amounts.
        /// </summary>
        internal static int RoundDec
        {
            get { return decimalSeps; }
        }

        internal static int pz
        {
            get { return decimalSeps; }
        }

        /// <summary>
        /// Number of decimal places of quantities, taken from the driver's print settings at initialisation.
        /// </summary>
        internal static int RoundDecimals
        {
            get { return getNumsDecimals(); }
            set { setNumsDecimals(value); }
        }

        internal static int FormattedQuantityDec
        {
            get { return getNumsDecimals(); }
        }

        /// <summary>
        /// Checks that the value has at most the given number of decimal places (see protectRoundedNumber).
        /// </summary>
        internal static double RoundValue(double value, int decimals, string name)
        {
            return protectRoundedNumber(value, decimals, name);
        }

        protected string fTypDokladu
        {
            get { return getDocType(); }
            set { setDocType(value); }
        }

        public double GetAmount()
        {
            return getTotalAmount();
        }

        public void SetAmount(double amount)
        {
            setTotalAmount(protectRoundedNumber(amount, decimalSeps, "Suma"));
        }

        public string GetTypDokladu()
        {
            return getDocType();
        }

        /// <summary>
        /// Amount of a document with a single rate (deposit, withdrawal, invoice payment).
        /// </summary>
        protected double GetSumaVStupnejSadzbe()
        {
            return getTotalAmount();
        }

        protected void SetSumaVStupnejSadzbe(double suma)
        {
            setTotalAmount(protectRoundedNumber(suma, decimalSeps, "Suma"));
        }

        protected double getSuma()
        {
            return getTotalAmount();
        }

        protected void setSuma(double suma)
        {
            setTotalAmount(protectRoundedNumber(suma, decimalSeps, "Suma"));
        }

        internal double aji()
        {
            return getTotalAmount();
        }

        internal void qz(double suma)
        {
            setTotalAmount(suma);
        }

        /// <summary>
        /// Validates the request for the cash register (VAT payer or not) and completes its payments.
        /// </summary>
        internal virtual void Validate(bool validateCashRegister, bool validateElektronickaPokladnica, BramelinDrv.Print.PrintSettings.PaymentDefs paymentDefs)
        {
            protectAmounts(validateCashRegister, validateElektronickaPokladnica, paymentDefs);
        }

        /// <summary>
        /// Fills the request with the register's data before it is generated: validation against
        /// the VAT payer flag, the payment check flag and the payment definitions of the driver.
        /// </summary>
        internal void FillData(bool platca, bool kontrolovatPlatidla, BramelinDrv.Print.PrintSettings.PaymentDefs paymentDefs)
        {
            Validate(platca, kontrolovatPlatidla, paymentDefs);
        }

        /// <summary>
        /// The document for the fiscal memory (the PD element).
        /// </summary>
        internal virtual string PrepareFiskalPamat()
        {
            return toXmlString();
        }

        internal string GenerateDocument()
        {
            return PrepareFiskalPamat();
        }
    }
}
