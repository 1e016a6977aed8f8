/*
 * Sales and refund counts and sums for a payment terminal, as plain properties.
 */
namespace BramelinDrvAPI
{
    public class PosTotals
    {
        private string _Name;
        private int _RefundCount;
        private decimal _RefundSum;
        private int _SalesCount;
        private decimal _SalesSum;

        /// <summary>
        /// Copies the counts and sums from a TalterixPosLib.Totals and sets Name to empty. The
        /// parameterless constructor leaves Name null.
        /// </summary>
        internal PosTotals(TalterixPosLib.Totals totals)
        {
            Name = string.Empty;
            RefundCount = totals.RefundCount;
            RefundSum = totals.RefundSum;
            SalesCount = totals.SalesCount;
            SalesSum = totals.SalesSum;
        }

        public PosTotals()
        {
        }

        public string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public int RefundCount
        {
            set { _RefundCount = value; }
            get { return _RefundCount; }
        }
        public decimal RefundSum
        {
            set { _RefundSum = value; }
            get { return _RefundSum; }
        }
        public int SalesCount
        {
            set { _SalesCount = value; }
            get { return _SalesCount; }
        }
        public decimal SalesSum
        {
            set { _SalesSum = value; }
            get { return _SalesSum; }
        }
    }
}
