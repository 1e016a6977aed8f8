/*
 * Builds a table of receipt documents found in the stored message blocks read through DriverProxy.
 * LoadData walks block indexes downward from a start index located for the date range. It reads
 * each login or repair message, applies the receipt-type check and the optional filters from
 * GenerateFindDocumentsParams, and collects the matches in a new Analytics. That Analytics is the
 * type BindSource accepts. With refresh set, or on a later RefreshData call, each entry becomes
 * one row in the columns the constructor created. RefreshData clears the table first and raises
 * RefreshSourceData once the new rows are committed.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using static BrameLinViewer.DataSources.DataTableFindDocuments;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// The table keeps its own Analytics reference, and RefreshData always reads whatever
    /// BindSource stored last.
    /// </summary>
    internal class DataTableFindDocuments : DataTable
    {
        /// <summary>
        /// These are the column names, used both as DataColumn names and as keys for row values.
        /// They are public static fields, so other code can read them to locate a column by name.
        /// </summary>
        public static string ColumnDocumentId = "colDocumentId";
        public static string ColumnDocumentMonth = "colDocumentMonth";
        public static string ColumnReceiptType = "colReceiptType";

        public static string ColumnExternalDocumentId = "colExternalDocumentId";

        public static string ColumnDocumentIdentifier = "colDocumentIdentifier";

        public static string ColumnDocumentDate = "colDocumentDate";

        public static string ColumnDocumentPrice = "colDocumentPrice";

        public static string ColumnDocumentSuccessful = "colDocumentSuccessful";

        public static string ColumnDocumentFailed = "colDocumentFailed";

        public static string ColumnFirstDocumentBlock = "colFirstDocumentBlock";

        public static string ColumnLastDocumentBlock = "colLastDocumentBlock";

        public static string ColumnFirstDocumentDate = "colFirstDocumentDate";

        public static string ColumnLastDocumentDate = "colLastDocumentDate";

        public static string ColumnParagonNumner = "colParagonNumner";

        public static string ColumnItemsCount = "colItemsCount";

        public static string ColumnBase0 = "colBase0";

        public static string ColumnBase10 = "colBase10";

        public static string ColumnBase20 = "colBase20";

        public static string ColumnDPH10 = "colDPH10";

        public static string ColumnDPH20 = "colDPH20";

        /// <summary>
        /// Raised with no arguments at the end of RefreshData, after the rows have been added and
        /// accepted.
        /// </summary>
        public event Action RefreshSourceData;

        /// <summary>
        /// Holds the source last passed to BindSource; RefreshData enumerates it entry by entry.
        /// </summary>
        private Analytics analysis;

        internal DataTableFindDocuments()
        {
            // The columns must exist before any row is built, because RefreshData assigns every
            // value by column name.
            CreateColumns();
            BindSource(this.analysis);
        }

        private void CreateColumns()
        {
            Columns.Add(new DataColumn(ColumnDocumentId, typeof(int)));
            Columns.Add(new DataColumn(ColumnDocumentMonth, typeof(string)));
            Columns.Add(new DataColumn(ColumnReceiptType, typeof(string)));
            Columns.Add(new DataColumn(ColumnExternalDocumentId, typeof(string)));
            Columns.Add(new DataColumn(ColumnDocumentIdentifier, typeof(string)));
            Columns.Add(new DataColumn(ColumnDocumentDate, typeof(DateTime)));
            Columns.Add(new DataColumn(ColumnDocumentPrice, typeof(double)));
            Columns.Add(new DataColumn(ColumnDocumentSuccessful, typeof(int)));
            Columns.Add(new DataColumn(ColumnDocumentFailed, typeof(int)));
            Columns.Add(new DataColumn(ColumnFirstDocumentBlock, typeof(long)));
            Columns.Add(new DataColumn(ColumnFirstDocumentDate, typeof(DateTime)));
            Columns.Add(new DataColumn(ColumnLastDocumentBlock, typeof(long)));
            Columns.Add(new DataColumn(ColumnLastDocumentDate, typeof(DateTime)));
            Columns.Add(new DataColumn(ColumnParagonNumner, typeof(string)));
            Columns.Add(new DataColumn(ColumnItemsCount, typeof(double)));
            Columns.Add(new DataColumn(ColumnBase0, typeof(double)));
            Columns.Add(new DataColumn(ColumnBase10, typeof(double)));
            Columns.Add(new DataColumn(ColumnBase20, typeof(double)));
            Columns.Add(new DataColumn(ColumnDPH10, typeof(double)));
            Columns.Add(new DataColumn(ColumnDPH20, typeof(double)));
        }

        /// <summary>
        /// Stores the source. Rows are rebuilt only when refresh is true; otherwise the table keeps
        /// its current rows until RefreshData is called.
        /// </summary>
        public void BindSource(Analytics analysis, bool refresh = false)
        {
            this.analysis = analysis;

            if (refresh)
            {
                this.RefreshData(true);
            }
        }

        /// <summary>
        /// Rebuilds every row from the bound Analytics, one row per entry, in the order the entries
        /// are enumerated.
        /// </summary>
        public void RefreshData(bool onlyExists)
        {
            // Clearing first makes a refresh replace the existing rows instead of appending to
            // them.
            this.Clear();

            foreach (var item in analysis)
            {
                // The oldest and newest document stats supply the date, price, block and timestamp
                // columns. A null oldest stat leaves most of those cells DBNull.
                var docStat = item.OldestDocument;
                var last = item.NewestDocument;

                var row = NewRow();
                row[ColumnDocumentId] = item.DocumentId;

                // DocumentMonth is turned into text and parsed as yyyyMM with the sk-SK culture.
                // On success it is written back as MM/yyyy in invariant format, so the
                // year-then-month digits come out month first with a slash. A failed parse leaves
                // the date at MinValue, and the check below then stores DBNull.
                var date = DateTime.MinValue;
                DateTime.TryParseExact(item.DocumentMonth.ToString(), "yyyyMM", new CultureInfo("sk-SK"), DateTimeStyles.None, out date);
                if (date != DateTime.MinValue)
                {
                    row[ColumnDocumentMonth] = date.ToString("MM/yyyy", CultureInfo.InvariantCulture);
                }
                else
                {
                    row[ColumnDocumentMonth] = DBNull.Value;
                }

                row[ColumnReceiptType] = SFunctions.GetReceiptType(item.ReceiptType);
                row[ColumnExternalDocumentId] = item.ExternalDocumentId;
                row[ColumnDocumentIdentifier] = item.DocumentIdentifier;
                row[ColumnDocumentDate] = docStat == null ? DBNull.Value : (object)docStat.CreateDate;
                row[ColumnDocumentPrice] = docStat == null ? DBNull.Value : (object)docStat.Price;
                // Zero counts are stored as DBNull rather than 0, so the success and fail cells
                // stay empty unless messages were counted.
                row[ColumnDocumentSuccessful] = item.CountSuccessMessage == 0 ? DBNull.Value : (object)item.CountSuccessMessage;
                row[ColumnDocumentFailed] = item.CountFailMessage == 0 ? DBNull.Value : (object)item.CountFailMessage;
                row[ColumnFirstDocumentBlock] = docStat == null ? DBNull.Value : (object)docStat.Idx;
                row[ColumnLastDocumentBlock] = docStat == null ? DBNull.Value : (object)last.Idx;
                row[ColumnFirstDocumentDate] = last == null ? DBNull.Value : (object)docStat.Date;
                row[ColumnLastDocumentDate] = last == null ? DBNull.Value : (object)last.Date;
                // The items count, the Base columns and the DPH columns are copied as they are,
                // with no null handling.
                row[ColumnItemsCount] = item.ItemsCount;
                row[ColumnBase0] = item.Base0;
                row[ColumnBase10] = item.Base10;
                row[ColumnBase20] = item.Base20;
                row[ColumnDPH10] = item.DPH10;
                row[ColumnDPH20] = item.DPH20;
                row[ColumnParagonNumner] = item.ParagonNumner;

                this.Rows.Add(row);
            }

            // AcceptChanges marks the new rows Unchanged, so after a refresh the table reports no
            // pending additions.
            this.AcceptChanges();

            // Subscribers are notified only after the rows have been committed.
            if (this.RefreshSourceData != null)
            {
                this.RefreshSourceData();
            }
        }

        /// <summary>
        /// Searches the blocks from the start index down to FromBlock and returns the matched
        /// documents; it does not touch the table's rows. If a callback is given, it receives
        /// progress and damaged-block messages as text.
        /// </summary>
        public Analytics LoadData(DriverProxy driver, GenerateFindDocumentsParams prms, Action<object> callback)
        {
            Analytics analytics = new Analytics();
            // GetChduStoredInfo is called before the start index is searched for; its return value
            // is not used here.
            driver.GetChduStoredInfo();
            // FindStartingIndex returns -1 when it finds nothing, and then the sequential search
            // is tried. If both give -1, the loop never runs, because fromBlock is at least 0, and
            // an empty Analytics is returned.
            var idxOne = driver.FindStartingIndex(prms.FromDate, prms.EndDate);

            if (idxOne == -1)
            {
                idxOne = driver.FindStartingIndexSequence(prms.FromDate, prms.EndDate);
            }

            var fromBlock = prms.FromBlock;
            // A negative FromBlock is raised to 0, so the walk never reads a negative index.
            if (fromBlock < 0)
            {
                fromBlock = 0;
            }

            // Each pass reads one block index and then moves idxOne down. The loop ends once
            // idxOne falls below fromBlock or once a message older than FromDate is reached.
            while (idxOne >= fromBlock)
            {
                // This call sits before the try, so anything it throws is not caught by the
                // block-level handler below and ends the search.
                prms.TaskParams.CancelationToken.ThrowIfCancelationRequested();
                try
                {
                    var tmp = driver.ReadBlockIndex(idxOne);

                    // Only stamp-message blocks are read further. Any other block is reported to
                    // the callback as damaged and is still stepped over.
                    if (tmp.IsStampMessage)
                    {
                        //stamp_message
                        if (this.IsAnalyticMessage(tmp.MessageType))
                        {
                            // ReadMessage at the same index returns the full message. A null
                            // result is skipped without calling the callback.
                            var message = driver.ReadMessage(idxOne);

                            if (message != null)
                            {
                                if (callback != null)
                                    callback($"Číslo správy: {message.Stamp.ReceiptNumber}{Environment.NewLine}Dátum správy: {message.Stamp.Date}. {Environment.NewLine}Blok: {idxOne} {Environment.NewLine}");
                                var createDate = message.Stamp.Date;

                                // Higher indexes are treated as newer, so the first message older
                                // than FromDate ends the search and returns what has been
                                // collected so far.
                                if (createDate < prms.FromDate)
                                {
                                    return analytics;
                                }

                                try
                                {
                                    // Everything from parsing the request to adding the document
                                    // is inside this try. Any failure therefore drops only this
                                    // message, and the walk goes on.
                                    var dataMessage = new DataMessage(message.Request);
                                    if (dataMessage != null)
                                    {
                                        // add starts false. The receipt type must pass first, and
                                        // then each optional filter runs only while add is still
                                        // false, so the filters combine as OR and the first one
                                        // that matches accepts the document. For example, with
                                        // ExternalId "12" and DocPrice Higher 100, a document with
                                        // external id "A12B" and amount 5 is accepted on the
                                        // external id alone.
                                        bool add = false;
                                        //filtrujeme
                                        if (prms.ValidRecieptType(dataMessage.getReceiptType()))
                                        {
                                            // hasFilter records whether any optional filter was
                                            // set. When none was, every document of a valid
                                            // receipt type is accepted at the end.
                                            bool hasFilter = false;
                                            if (!prms.DocId.IsEmpty)
                                            {
                                                hasFilter = true;
                                                // The id filter matches only when the receipt number
                                                // equals Id and the creation date falls in the same
                                                // month and year as DocId's date; the day is
                                                // ignored.
                                                if (prms.DocId.Id == dataMessage.receiptNumber && prms.DocId.DateTime.Month == dataMessage.createDateDT.Month && prms.DocId.DateTime.Year == dataMessage.createDateDT.Year)
                                                {
                                                    add = true;
                                                }
                                            }

                                            if (!add && prms.ExternalId != null)
                                            {
                                                hasFilter = true;
                                                string extId = message.Stamp?.ExternalId;
                                                // Substring match that ignores case under the
                                                // current culture, so ExternalId "ab" matches a
                                                // stamp id of "xAB9". A message with no stamp
                                                // external id never matches.
                                                if (extId != null && extId.IndexOf(prms.ExternalId, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                                {
                                                    add = true;
                                                }
                                            }

                                            if (!add && prms.DocPrice != null)
                                            {
                                                hasFilter = true;
                                                // The amount string is parsed to double for each
                                                // comparison. An operator other than Equal, Less or
                                                // Higher leaves add false.
                                                switch (prms.DocPrice.ComparisonOperator)
                                                {
                                                    case EComparisonOperator.Equal:
                                                        // Equal compares the parsed double with Value
                                                        // exactly, with no tolerance.
                                                        if (MessageUtils.getDoubleFromString(dataMessage.amount) == prms.DocPrice.Value)
                                                        {
                                                            add = true;
                                                        }
                                                        break;
                                                    case EComparisonOperator.Less:
                                                        if (MessageUtils.getDoubleFromString(dataMessage.amount) < prms.DocPrice.Value)
                                                        {
                                                            add = true;
                                                        }
                                                        break;
                                                    case EComparisonOperator.Higher:
                                                        if (MessageUtils.getDoubleFromString(dataMessage.amount) > prms.DocPrice.Value)
                                                        {
                                                            add = true;
                                                        }
                                                        break;
                                                }
                                            }

                                            if (!add && prms.ItemName != null)
                                            {
                                                hasFilter = true;
                                                // One item whose name contains ItemName, ignoring
                                                // case, is enough to accept the document.
                                                foreach (var ri in dataMessage.items)
                                                {
                                                    if (ri.name.IndexOf(prms.ItemName, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                                    {
                                                        add = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (!add && prms.ItemAmount != null)
                                            {
                                                hasFilter = true;
                                                // Each item's quantity is parsed and compared
                                                // against the int Value, and the loop stops at the
                                                // first item that satisfies the operator.
                                                foreach (var ri in dataMessage.items)
                                                {
                                                    switch (prms.ItemAmount.ComparisonOperator)
                                                    {
                                                        case EComparisonOperator.Equal:
                                                            if (MessageUtils.getDoubleFromString(ri.quantity) == prms.ItemAmount.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Less:
                                                            if (MessageUtils.getDoubleFromString(ri.quantity) < prms.ItemAmount.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Higher:
                                                            if (MessageUtils.getDoubleFromString(ri.quantity) > prms.ItemAmount.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                    }

                                                    if (add)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            if (!add && prms.ItemPrice != null)
                                            {
                                                hasFilter = true;
                                                // Same per-item scheme as the quantity filter,
                                                // applied to each item's price.
                                                foreach (var ri in dataMessage.items)
                                                {
                                                    switch (prms.ItemPrice.ComparisonOperator)
                                                    {
                                                        case EComparisonOperator.Equal:
                                                            if (MessageUtils.getDoubleFromString(ri.price) == prms.ItemPrice.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Less:
                                                            if (MessageUtils.getDoubleFromString(ri.price) < prms.ItemPrice.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Higher:
                                                            if (MessageUtils.getDoubleFromString(ri.price) > prms.ItemPrice.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                    }

                                                    if (add)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            if (!add && prms.ItemDPH != null)
                                            {
                                                hasFilter = true;
                                                // Same per-item scheme, applied to each item's
                                                // vatRate string.
                                                foreach (var ri in dataMessage.items)
                                                {
                                                    switch (prms.ItemDPH.ComparisonOperator)
                                                    {
                                                        case EComparisonOperator.Equal:
                                                            if (MessageUtils.getDoubleFromString(ri.vatRate) == prms.ItemDPH.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Less:
                                                            if (MessageUtils.getDoubleFromString(ri.vatRate) < prms.ItemDPH.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                        case EComparisonOperator.Higher:
                                                            if (MessageUtils.getDoubleFromString(ri.vatRate) > prms.ItemDPH.Value)
                                                            {
                                                                add = true;
                                                            }
                                                            break;
                                                    }

                                                    if (add)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            // The item-type filter is active whenever any type
                                            // flag is selected. Each item's type text is mapped to
                                            // a flag by GetItemType before the bit test.
                                            if (!add && prms.PokladnicnyDokladType != GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.None)
                                            {
                                                hasFilter = true;
                                                foreach (var ri in dataMessage.items)
                                                {
                                                    var tmpType = GenerateFindDocumentsParams.GetItemType(ri.itemType);
                                                    // The item type matches when its bit is in the
                                                    // selected flags; type None (0) matches any
                                                    // non-empty selection.
                                                    if ((tmpType & prms.PokladnicnyDokladType) == tmpType)
                                                    {
                                                        add = true;
                                                    }
                                                    if (add)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            // This is reached only when the receipt type passed;
                                            // with no filter set, the document is accepted.
                                            if (!hasFilter)
                                            {
                                                add = true;
                                            }
                                        }

                                        if (add)
                                        {
                                            // Blank amount and tax-base strings become 0; other
                                            // values are parsed as decimal and cast to double. If
                                            // the receipt number cannot be converted to an int,
                                            // the exception is caught below and the document is
                                            // not added.
                                            analytics.AddDocument(
                                            Convert.ToInt32(dataMessage.getReceiptNumber()),
                                            message.StartBlockID,
                                            dataMessage.createDateDT,
                                            message.Stamp.Date,
                                            message.StartBlockIndex.MessageType,
                                            String.IsNullOrWhiteSpace(dataMessage.amount) ? 0 : (double)MessageUtils.getDecimalFromString(dataMessage.amount),
                                            SFunctions.GetReceiptType(dataMessage.getReceiptType()),
                                            message.Stamp.ExternalId,
                                            dataMessage.paragonNumber,
                                            dataMessage.items.Count,
                                            String.IsNullOrWhiteSpace(dataMessage.taxFreeAmount) ? 0 : (double)MessageUtils.getDecimalFromString(dataMessage.taxFreeAmount),
                                            String.IsNullOrWhiteSpace(dataMessage.taxBaseReduced) ? 0 : (double)MessageUtils.getDecimalFromString(dataMessage.taxBaseReduced),
                                            String.IsNullOrWhiteSpace(dataMessage.taxBaseBasic) ? 0 : (double)MessageUtils.getDecimalFromString(dataMessage.taxBaseBasic),
                                            dataMessage.vatRateReduced,
                                            dataMessage.vatRateBasic);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // A block that is not a stamp message is reported as damaged, but the step
                        // below still moves past it.
                        if (callback != null)
                            callback($"Poškodená správa na bloku: {idxOne}");
                    }

                    // A positive BlockNumber skips back over that many indexes at once; for
                    // example, at index 120 with BlockNumber 3 the next read is at 117. Zero or a
                    // negative value steps back by one, so the loop always moves down.
                    if (tmp.BlockNumber > 0)
                    {
                        idxOne -= tmp.BlockNumber;
                    }
                    else
                    {
                        idxOne--;
                    }
                }
                catch (Exception)
                {
                    // Any exception from reading the block is reported, and the walk steps back by
                    // exactly one index.
                    if (callback != null)
                        callback($"Poškodená správa na bloku: {idxOne}");
                    idxOne--;
                }
            }

            // Reached when idxOne drops below fromBlock without meeting a message older than
            // FromDate.
            return analytics;
        }

        /// <summary>
        /// Returns true only for LoginDocumentSuccess, LoginDocumentFail, ReLoginDocumentSuccess,
        /// ReLoginDocumentFail and RepairFailDocument; LoadData skips blocks of any other message
        /// type.
        /// </summary>
        private bool IsAnalyticMessage(EMessageType type)
        {
            if (type.In(EMessageType.LoginDocumentSuccess, EMessageType.LoginDocumentFail, EMessageType.ReLoginDocumentSuccess, EMessageType.ReLoginDocumentFail, EMessageType.RepairFailDocument))
            {
                return true;
            }

            return false;
        }
    }
}
