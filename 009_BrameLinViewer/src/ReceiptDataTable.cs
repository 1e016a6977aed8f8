/*
 * Presents receipt search results as a DataTable with twenty typed columns, and finds receipts by
 * scanning stored blocks backwards. LoadMessages starts from a block located by date and steps
 * down block by block. It parses financial stamp messages, tests them against the search record
 * and collects matches into a new RecordSet. Bind stores such a set, and Fill rebuilds every row
 * from it, commits the rows and raises the change callback. Subscribers to that callback are added
 * and removed with a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;

using BramelinDrv.CHDU;
using BramelinDrv.WebClient;

internal sealed class ReceiptDataTable : DataTable
{
    /// <summary>
    /// A multicast callback raised at the end of each Fill; it is changed only through AddChanged
    /// and RemoveChanged.
    /// </summary>
    private System.Action _changed;
    /// <summary>
    /// The source set for Fill; it is null until Bind stores one.
    /// </summary>
    private RecordSet _records;

    internal ReceiptDataTable()
    {
        // Columns must exist before any Fill, since Fill indexes each row by column name. Binding
        // with false leaves the table without rows.
        CreateColumns();
        Bind(this._records, false);
    }
    /// <summary>
    /// Column names are looked up once through StringTable when the type is initialised.
    /// CreateColumns and Fill both go through these fields, so a name changed here changes in both
    /// places.
    /// </summary>
    public static string ReceiptNumberColumn = StringTable.eba(-1236734048);
    public static string DateTextColumn = StringTable.eba(-1236734099);
    public static string ReceiptTypeColumn = StringTable.eba(-1236734199);
    public static string ExternalIdColumn = StringTable.eba(-1236734176);
    public static string NotesColumn = StringTable.eba(-1236788293);
    public static string StampDateColumn = StringTable.eba(-1236741995);
    public static string StampAmountColumn = StringTable.eba(-1236741953);
    public static string ParagonNumberColumn = StringTable.eba(-1236742051);
    public static string ItemCountColumn = StringTable.eba(-1236742118);
    public static string StartBlockColumn = StringTable.eba(-1236741669);
    public static string EndBlockColumn = StringTable.eba(-1236741829);
    public static string StartTimeColumn = StringTable.eba(-1236741726);
    public static string EndTimeColumn = StringTable.eba(-1236741448);
    public static string StatusColumn = StringTable.eba(-1236741624);
    public static string TaxFreeAmountColumn = StringTable.eba(-1236741170);
    public static string TaxBaseReducedColumn = StringTable.eba(-1236741223);
    public static string TaxBaseBasicColumn = StringTable.eba(-1236741189);
    public static string VatReducedColumn = StringTable.eba(-1236741285);
    public static string VatBasicColumn = StringTable.eba(-1236741253);
    public static string VatRateColumn = StringTable.eba(-1236741345);
    public void AddChanged(Action value)
    {
        // This retry loop takes the current delegate, builds the combined one, and swaps it in
        // only if _changed still holds what was read. If another thread changed it in between,
        // CompareExchange returns that newer value and the loop repeats with it, so no
        // subscription is lost.
        var saveHandler = _changed;
        Action desiredHandler;

        do
        {
            desiredHandler = saveHandler;
            // Combining with a null current delegate simply yields the new handler.
            Action newHandler = (Action)Delegate.Combine(desiredHandler, value);
            // Asnyc-safe update 
            saveHandler = System.Threading.Interlocked.CompareExchange<global::System.Action>(ref this._changed, newHandler, desiredHandler);
        } while (saveHandler != desiredHandler);
    }
    public void RemoveChanged(Action value)
    {
        // Uses the same retry loop as AddChanged. Delegate.Remove drops the last matching
        // occurrence and leaves the list unchanged if the handler is absent; removing the only
        // handler leaves _changed null.
        var saveHandler = _changed;
        Action desiredHandler;

        do
        {
            desiredHandler = saveHandler;
            Action newHandler = (Action)Delegate.Remove(desiredHandler, value);
            // Async-safe update 
            saveHandler = System.Threading.Interlocked.CompareExchange<global::System.Action>(ref this._changed, newHandler, desiredHandler);
        } while (saveHandler != desiredHandler);
    }
    /// <summary>
    /// Column order and types are fixed here; Fill must store values convertible to each type, or
    /// DBNull. StartTime is added before EndBlock, so column order differs from the order of the
    /// name fields.
    /// </summary>
    private void CreateColumns()
    {
        Columns.Add(new DataColumn(ReceiptNumberColumn, typeof(Int32)));
        Columns.Add(new DataColumn(DateTextColumn, typeof(string)));
        Columns.Add(new DataColumn(ReceiptTypeColumn, typeof(string)));
        Columns.Add(new DataColumn(ExternalIdColumn, typeof(string)));
        Columns.Add(new DataColumn(NotesColumn, typeof(string)));
        Columns.Add(new DataColumn(StampDateColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(StampAmountColumn, typeof(Double)));
        Columns.Add(new DataColumn(ParagonNumberColumn, typeof(Int32)));
        Columns.Add(new DataColumn(ItemCountColumn, typeof(Int32)));
        Columns.Add(new DataColumn(StartBlockColumn, typeof(Int64)));
        Columns.Add(new DataColumn(StartTimeColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(EndBlockColumn, typeof(Int64)));
        Columns.Add(new DataColumn(EndTimeColumn, typeof(DateTime)));
        Columns.Add(new DataColumn(StatusColumn, typeof(string)));
        Columns.Add(new DataColumn(TaxFreeAmountColumn, typeof(Double)));
        Columns.Add(new DataColumn(TaxBaseReducedColumn, typeof(Double)));
        Columns.Add(new DataColumn(TaxBaseBasicColumn, typeof(Double)));
        Columns.Add(new DataColumn(VatReducedColumn, typeof(Double)));
        Columns.Add(new DataColumn(VatBasicColumn, typeof(Double)));
        Columns.Add(new DataColumn(VatRateColumn, typeof(Double)));
    }
    public void Bind(RecordSet value, bool refreshV)
    {
        // Only the reference is kept; with refreshV false, rows stay as they are until the next
        // Fill.
        this._records = value;

        if (refreshV)
            this.Fill(true);
    }
    public void Fill(bool onlyView)
    {
        // Clearing first means rows are rebuilt, never appended to those of a previous fill.
        Clear();

        // The foreach casts each element to ItemFilter, so an element of another type throws
        // InvalidCastException.
        foreach (ItemFilter index in _records)
        {
            // Either entry can be null. The first feeds stamp date, amount, start block and start
            // time; the last feeds end block and end time. A null entry leaves its cells as
            // DBNull.
            var smTimeVAT = index.GetFirstEntry();
            var smTimeSAFE = index.GetLastEntry();
            var row = NewRow();

            row[ReceiptNumberColumn] = index.GetCode();

            // TryParseExact leaves MinValue when parsing fails, so MinValue marks an unparsed
            // date. A value that parses exactly to MinValue is also treated as missing.
            DateTime parsedDate = DateTime.MinValue;

            // The sequence number is turned into text and read back as a date, using a fixed
            // format and culture taken from StringTable.
            DateTime.TryParseExact(index.GetSequenceNumber().ToString(), StringTable.eba(-1236788346), new System.Globalization.CultureInfo(StringTable.eba(-1236739224)), System.Globalization.DateTimeStyles.None, out parsedDate);

            if (parsedDate != DateTime.MinValue)
                row[DateTextColumn] = parsedDate.ToString(StringTable.eba(-1236739776), System.Globalization.CultureInfo.InvariantCulture);
            else
                row[DateTextColumn] = DBNull.Value;

            row[ReceiptTypeColumn] = Converter.abu(index.GetReceiptType());
            row[ExternalIdColumn] = index.GetDescription();
            row[NotesColumn] = index.GetName();
            row[StampDateColumn] = smTimeVAT != null ? (object)smTimeVAT.fhp() : DBNull.Value;
            row[StampAmountColumn] = smTimeVAT != null ? (object)smTimeVAT.fho() : DBNull.Value;
            // A count of zero is stored as DBNull, so zero and missing cannot be told apart in
            // these two columns.
            row[ParagonNumberColumn] = index.GetPairedCount() == 0 ? DBNull.Value : (object)index.GetPairedCount();
            row[ItemCountColumn] = index.GetUnpairedCount() == 0 ? DBNull.Value : (object)index.GetUnpairedCount();
            row[StartBlockColumn] = smTimeVAT != null ? (object)smTimeVAT.cpi() : DBNull.Value;
            row[EndBlockColumn] = smTimeSAFE != null ? (object)smTimeSAFE.cpi() : DBNull.Value;
            row[StartTimeColumn] = smTimeVAT != null ? (object)smTimeVAT.cpj() : DBNull.Value;
            row[EndTimeColumn] = smTimeSAFE != null ? (object)smTimeSAFE.cpj() : DBNull.Value;
            // These statistics are written without null checks and must convert to Double.
            row[TaxFreeAmountColumn] = index.GetMinimum();
            row[TaxBaseReducedColumn] = index.GetMaximum();
            row[TaxBaseBasicColumn] = index.GetAverage();
            row[VatReducedColumn] = index.GetSum();
            row[VatBasicColumn] = index.GetDeviation();
            row[VatRateColumn] = index.GetMedian();
            row[StatusColumn] = index.GetUnit();

            Rows.Add(row);
        }

        // Marks every new row unchanged, so the table reports no pending changes after a fill.
        AcceptChanges();

        // Raised only after the rows are committed, so handlers see the complete table.
        if (_changed != null)
            _changed();
    }
    /// <summary>
    /// Scans from the located block down to the serial floor and returns matching receipts.
    /// Cancellation throws out of the method, while a failed block or message only skips that item.
    /// </summary>
    public RecordSet LoadMessages(ChduMessageReader nbyteCommsManager, ReceiptRecord fclFindCriterionsTableData, Action<object> writeLine)
    {
        var result = new RecordSet();

        nbyteCommsManager.__nd0ddde731bd3370e13909a7c();
        // bkp picks the starting block from the date range; -1 means none was found, and bkq is
        // tried instead.
        var last = BlockLocator.bkp(nbyteCommsManager, fclFindCriterionsTableData.GetStartDate(), fclFindCriterionsTableData.GetEndDate());

        fclFindCriterionsTableData.GetEndDate();

        // The lowest block to visit is the serial from the search record, clamped to 0 so a
        // negative value cannot extend the walk below zero.
        long dtStartId = fclFindCriterionsTableData.GetSerial();

        if (dtStartId < 0)
            dtStartId = 0;

        if (last == -1)
            last = BlockLocator.bkq(nbyteCommsManager, fclFindCriterionsTableData.GetStartDate(), fclFindCriterionsTableData.GetEndDate());

        // The floor is included: with last 120 and floor 100, block 100 is still read.
        while (last >= dtStartId)
        {
            // The cancellation check sits outside the try, so a cancel exception leaves the method
            // and the partial result is not returned.
            fclFindCriterionsTableData.GetStatus().fle().ThrowIfCancelationRequested();

            try
            {
                // A failing header read is caught below, logged, and skipped one block at a time.
                ChduBlockIndex readHeader = nbyteCommsManager.__nd0ddde731bd3370e13909a7c(last);

                // Only stamp headers of financial types are parsed; other stamp types are skipped
                // silently, and non-stamp blocks are logged.
                if (readHeader.IsStampMessage)
                {
                    if (isFinBillMessage(readHeader.MessageType))
                    {
                        ChduMessage smParagonCheckbook = nbyteCommsManager.__nd0ddde731bd3370e13909a7c(last);

                        if (smParagonCheckbook != null)
                        {
                            // Progress text goes out only when writeLine was given; it carries the
                            // receipt number, stamp date and block.
                            if (writeLine != null)
                                writeLine(string.Format(StringTable.eba(-1236788385), smParagonCheckbook.Stamp.ReceiptNumber, Environment.NewLine, smParagonCheckbook.Stamp.Date, Environment.NewLine, last, Environment.NewLine));

                            var mdt_s = smParagonCheckbook.Stamp.Date;

                            // The first message dated before the start date ends the whole search
                            // and returns what was gathered, so the walk depends on dates not
                            // rising as block numbers fall.
                            if (mdt_s < fclFindCriterionsTableData.GetStartDate())
                                return result;

                            // Any failure while parsing or testing drops only this message; the
                            // block still advances below.
                            try
                            {
                                var vatFileMessage = new DataMessage(smParagonCheckbook.Request);

                                if (vatFileMessage != null)
                                {
                                    // add marks a match, and haveCriterion records whether any
                                    // criterion is active. Criteria are ORed: each is tried only
                                    // while add is false, and a message whose kind fails
                                    // IsKindMatch is never added.
                                    var add = false;

                                    if (fclFindCriterionsTableData.IsKindMatch(vatFileMessage.getReceiptType()))
                                    {
                                        var haveCriterion = false;

                                        // The stamp criterion is active when foe() is false. It
                                        // matches on receipt number plus the same month and year
                                        // as the creation date.
                                        if (fclFindCriterionsTableData.GetStamp().foe() == false)
                                        {
                                            haveCriterion = true;

                                            if (fclFindCriterionsTableData.GetStamp().foc() == vatFileMessage.receiptNumber)
                                            {
                                                if (fclFindCriterionsTableData.GetStamp().fod().Month == vatFileMessage.createDateDT.Month)
                                                {
                                                    if (fclFindCriterionsTableData.GetStamp().fod().Year == vatFileMessage.createDateDT.Year)
                                                        add = true;
                                                }
                                            }
                                        }

                                        if (!add && fclFindCriterionsTableData.GetCode() != null)
                                        {
                                            haveCriterion = true;

                                            // The null-conditional chain makes a missing stamp or
                                            // ExternalId compare as false, so there is no match.
                                            // The search is case-insensitive under the current
                                            // culture.
                                            if (smParagonCheckbook.Stamp?.ExternalId?.IndexOf(fclFindCriterionsTableData.GetCode(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                                                add = true;
                                        }

                                        if (!add && fclFindCriterionsTableData.GetAmount() != null)
                                        {
                                            haveCriterion = true;

                                            // The parsed total is compared with ekm() using the
                                            // kind from ekn(). Equal uses exact double comparison,
                                            // and any other kind never matches.
                                            switch (fclFindCriterionsTableData.GetAmount().ekn())
                                            {
                                                case ItemKind.Equal:
                                                    if (MessageUtils.getDoubleFromString(vatFileMessage.amount) == fclFindCriterionsTableData.GetAmount().ekm())
                                                        add = true;
                                                    break;
                                                case ItemKind.Less:
                                                    if (MessageUtils.getDoubleFromString(vatFileMessage.amount) < fclFindCriterionsTableData.GetAmount().ekm())
                                                        add = true;
                                                    break;
                                                case ItemKind.Greater:
                                                    if (MessageUtils.getDoubleFromString(vatFileMessage.amount) > fclFindCriterionsTableData.GetAmount().ekm())
                                                        add = true;
                                                    break;
                                            }
                                        }

                                        if (!add && fclFindCriterionsTableData.GetTitle() != null)
                                        {
                                            haveCriterion = true;

                                            // Matches when any item name contains the title text,
                                            // ignoring case.
                                            foreach (var receipt in vatFileMessage.items)
                                            {
                                                if (receipt.name.IndexOf(fclFindCriterionsTableData.GetTitle(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                                                {
                                                    add = true;
                                                    break;
                                                }
                                            }
                                        }

                                        if (!add && fclFindCriterionsTableData.GetCount() != null)
                                        {
                                            haveCriterion = true;

                                            // This and the next two criteria test items one by one
                                            // and stop at the first match: GetCount against
                                            // quantity, GetRate against price, and GetQuantity
                                            // against VAT rate.
                                            foreach (var receipt in vatFileMessage.items)
                                            {
                                                switch (fclFindCriterionsTableData.GetCount().ekn())
                                                {
                                                    case ItemKind.Equal:
                                                        if (MessageUtils.getDoubleFromString(receipt.quantity) == fclFindCriterionsTableData.GetCount().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Less:
                                                        if (MessageUtils.getDoubleFromString(receipt.quantity) < fclFindCriterionsTableData.GetCount().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Greater:
                                                        if (MessageUtils.getDoubleFromString(receipt.quantity) > fclFindCriterionsTableData.GetCount().ekm())
                                                            add = true;
                                                        break;
                                                }

                                                if (add)
                                                    break;
                                            }
                                        }

                                        if (!add && fclFindCriterionsTableData.GetRate() != null)
                                        {
                                            haveCriterion = true;

                                            foreach (var receipt in vatFileMessage.items)
                                            {
                                                switch (fclFindCriterionsTableData.GetRate().ekn())
                                                {
                                                    case ItemKind.Equal:
                                                        if (MessageUtils.getDoubleFromString(receipt.price) == fclFindCriterionsTableData.GetRate().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Less:
                                                        if (MessageUtils.getDoubleFromString(receipt.price) < fclFindCriterionsTableData.GetRate().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Greater:
                                                        if (MessageUtils.getDoubleFromString(receipt.price) > fclFindCriterionsTableData.GetRate().ekm())
                                                            add = true;
                                                        break;
                                                }

                                                if (add)
                                                    break;
                                            }
                                        }

                                        if (!add && fclFindCriterionsTableData.GetQuantity() != null)
                                        {
                                            haveCriterion = true;

                                            foreach (var receipt in vatFileMessage.items)
                                            {
                                                switch (fclFindCriterionsTableData.GetQuantity().ekn())
                                                {
                                                    case ItemKind.Equal:
                                                        if (MessageUtils.getDoubleFromString(receipt.vatRate) == fclFindCriterionsTableData.GetQuantity().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Less:
                                                        if (MessageUtils.getDoubleFromString(receipt.vatRate) < fclFindCriterionsTableData.GetQuantity().ekm())
                                                            add = true;
                                                        break;
                                                    case ItemKind.Greater:
                                                        if (MessageUtils.getDoubleFromString(receipt.vatRate) > fclFindCriterionsTableData.GetQuantity().ekm())
                                                            add = true;
                                                        break;
                                                }

                                                if (add)
                                                    break;
                                            }
                                        }

                                        // The category criterion is active for any nonzero mask.
                                        if (!add && fclFindCriterionsTableData.GetCategory() != 0)
                                        {
                                            haveCriterion = true;

                                            foreach (var receipt in vatFileMessage.items)
                                            {
                                                var riType = ReceiptRecord.CodeToCategory(receipt.itemType);

                                                // An item matches when all bits of its category lie
                                                // within the mask. riType 4 with mask 6 matches,
                                                // riType 5 with mask 6 does not (5 & 6 = 4), and
                                                // riType 0 always matches.
                                                if ((riType & fclFindCriterionsTableData.GetCategory()) == riType)
                                                    add = true;

                                                if (add)
                                                    break;
                                            }
                                        }

                                        // With no active criterion, every message of a matching
                                        // kind is added.
                                        if (haveCriterion == false)
                                            add = true;
                                    }

                                    if (add)
                                    {
                                        // Convert.ToInt32 throws for a non-numeric receipt number,
                                        // which the catch turns into a skipped message. Blank
                                        // amounts become 0; others are parsed as decimal and cast
                                        // to double.
                                        result.AddDetailed(Convert.ToInt32(vatFileMessage.getReceiptNumber()),
                                            smParagonCheckbook.StartBlockID,
                                            vatFileMessage.createDateDT,
                                            smParagonCheckbook.Stamp.Date,
                                            smParagonCheckbook.StartBlockIndex.MessageType,
                                            string.IsNullOrWhiteSpace(vatFileMessage.amount) ? 0 : (double)MessageUtils.getDecimalFromString(vatFileMessage.amount),
                                            Converter.abu(vatFileMessage.getReceiptType()),
                                            smParagonCheckbook.Stamp.ExternalId,
                                            vatFileMessage.paragonNumber,
                                            vatFileMessage.items.Count,
                                            string.IsNullOrWhiteSpace(vatFileMessage.getTaxFreeAmount()) ? 0 : (double)MessageUtils.getDecimalFromString(vatFileMessage.getTaxFreeAmount()),
                                            string.IsNullOrWhiteSpace(vatFileMessage.getTaxBaseReduced()) ? 0 : (double)MessageUtils.getDecimalFromString(vatFileMessage.getTaxBaseReduced()),
                                            string.IsNullOrWhiteSpace(vatFileMessage.getTaxBaseBasic()) ? 0 : (double)MessageUtils.getDecimalFromString(vatFileMessage.getTaxBaseBasic()),
                                            vatFileMessage.getVatRateReduced(),
                                            vatFileMessage.getVatRateBasic());
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
                else
                {
                    // Non-stamp blocks are reported by number through writeLine.
                    if (writeLine != null)
                        writeLine(string.Format(StringTable.eba(-1236788440), last));
                }

                // Steps past the whole message: with last 100 and BlockNumber 3, the next read is
                // block 97. A count of zero or less steps one block, so the loop always moves
                // down.
                if (readHeader.BlockNumber > 0)
                    last -= readHeader.BlockNumber;
                else
                    --last;
            }
            catch (Exception)
            {
                if (writeLine != null)
                    writeLine(string.Format(StringTable.eba(-1236788440), last));

                // Steps one block after a failed read; continue skips the header-based step, which
                // would need readHeader.
                --last;

                continue;
            }
        }

        return result;
    }
    /// <summary>
    /// Returns cgu's result for the type against seven listed message types; LoadMessages parses
    /// only stamps for which this is true.
    /// </summary>
    private bool isFinBillMessage(EMessageType messageType)
    {
        if (CollectionHelper.cgu<EMessageType>(messageType, new EMessageType[] { EMessageType.E_VAT, EMessageType.E_RECEIPT, EMessageType.E_SHIFT_DATA_TRANSFER, EMessageType.E_SELLERDEFINE_1, EMessageType.E_SELLERDEFINE_2, EMessageType.E_EJ, EMessageType.E_EJ_3 }))
            return true;

        return false;
    }
}
