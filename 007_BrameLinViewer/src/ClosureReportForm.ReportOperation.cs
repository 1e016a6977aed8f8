public sealed partial class ClosureReportForm
{
    /// <summary>
    /// Kind of document the closure report lists; the overview's numbered names share the value
    /// of the named kind in the order the report form shows them.
    /// </summary>
    public enum ReportOperation
    {
        All = 0,
        AllDocuments = 0,
        CashReceipt = 1,
        Operation1 = 1,
        Deposit = 2,
        Operation2 = 2,
        Correction = 3,
        Operation3 = 3,
        InvoicePayment = 4,
        Operation4 = 4,
        Withdrawal = 5,
        Operation5 = 5,
        Exchange = 6,
        Operation6 = 6
    }
}
