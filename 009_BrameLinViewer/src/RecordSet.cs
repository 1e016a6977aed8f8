/*
 * Groups records into ItemFilter entries, one per formation ID and calendar day of the record
 * time, and lets callers iterate over those entries. AddDetailed builds the key, creates the entry
 * the first time it sees that key or passes the newest amounts to the existing entry, then appends
 * the record itself. Add2 makes the same call with no bill number and zero amounts. A separate
 * start and end date pair is kept, with defaults for bounds that are not set.
 */
using System;
using System.Collections.Generic;
using BramelinDrv.CHDU;

internal sealed class RecordSet : IEnumerable<ItemFilter>
{
    /// <summary>
    /// Created lazily by GetItems, so every access goes through that method rather than this field.
    /// </summary>
    private IDictionary<string, ItemFilter> items;
    private DateTime? startDate;
    private DateTime? endDate;

    public RecordSet()
    {
    }

    internal IDictionary<string, ItemFilter> GetItems()
    {
        if (this.items == null)
            this.items = new Dictionary<string, ItemFilter>();

        return this.items;
    }

    public bool IsEmpty()
    {
        return GetItems().Count == 0;
    }

    internal DateTime GetStartDate()
    {
        // Unset bounds read as DateTime.MinValue here and DateTime.MaxValue for the end, so an
        // empty range admits every date.
        return this.startDate.HasValue ? this.startDate.Value : DateTime.MinValue;
    }
    internal DateTime GetEndDate()
    {
        return this.endDate.HasValue ? this.endDate.Value : DateTime.MaxValue;
    }

    /// <summary>
    /// Sets each bound only while it is still unset. Later calls never change a stored bound, and
    /// null arguments leave a bound unset.
    /// </summary>
    internal void ExtendRange(DateTime? start, DateTime? end)
    {
        if (!this.startDate.HasValue && start.HasValue)
            this.startDate = start.Value;
        if (!this.endDate.HasValue && end.HasValue)
            this.endDate = end.Value;
    }

    private string MakeKey(int nFormationID, int ordinal)
    {
        return nFormationID.ToString() + "_" + ordinal.ToString();
    }

    public void Add2(int nFormationID, long lRecordID, DateTime dtRecordTime, DateTime dtUploadPCTime, EMessageType eMessageType, double dTotalMoney, EReceiptType eReceiptType, string strReceiptID)
    {
        this.AddDetailed(nFormationID, lRecordID, dtRecordTime, dtUploadPCTime, eMessageType, dTotalMoney, eReceiptType, strReceiptID, null, 0, 0, 0, 0, 0, 0);
    }

    public void AddDetailed(int nFormationID, long lRecordID, DateTime dtRecordTime, DateTime dtUploadPCTime, EMessageType eMessageType, double dTotalMoney, EReceiptType eReceiptType, string strReceiptID, string strBillNum, double dInvoiceMoney, double dInvoiceTaxMoney, double dBusinessMoney, double dBusinessTaxMoney, double dOilMoney, double dOilTaxMoney)
    {
        ItemFilter m_secone = null;
        // The record time as yyyyMMdd, read as an integer. With formation 7 the key is 7_ followed
        // by those eight digits, so all records of one formation on one day share an entry.
        int ordinal = Convert.ToInt32(dtRecordTime.ToString("yyyyMMdd"));
        string m_SecondID = this.MakeKey(nFormationID, ordinal);
        if (!this.GetItems().ContainsKey(m_SecondID))
        {
            m_secone = new ItemFilter(m_SecondID, nFormationID, ordinal, eReceiptType, strReceiptID, strBillNum, dInvoiceMoney, dInvoiceTaxMoney, dBusinessMoney, dBusinessTaxMoney, dOilMoney, dOilTaxMoney);
            this.GetItems().Add(m_SecondID, m_secone);
        }
        else
        {
            // For an existing entry, the six amounts from this call are handed to its setters;
            // through Add2 they are all zero.
            m_secone = this.GetItems()[m_SecondID];
            m_secone.SetMinimum(dInvoiceMoney);
            m_secone.SetMaximum(dInvoiceTaxMoney);
            m_secone.SetAverage(dBusinessMoney);
            m_secone.SetSum(dBusinessTaxMoney);
            m_secone.SetDeviation(dOilMoney);
            m_secone.SetMedian(dOilTaxMoney);
        }

        m_secone.AddEntry(lRecordID, dtRecordTime, dtUploadPCTime, eMessageType, dTotalMoney);
    }

    /// <summary>
    /// Yields the entries in the dictionary's own order, which is not key order.
    /// </summary>
    public IEnumerator<ItemFilter> GetEnumerator()
    {
        return GetItems().Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
