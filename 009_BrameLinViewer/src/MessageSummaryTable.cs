/// <summary>
/// Table summarizing received messages by message type and receipt type.
/// </summary>
internal sealed class MessageSummaryTable : System.Data.DataTable
{
    /// <summary>
    /// Source read by every Fill; it is null until a non-null value reaches the constructor or
    /// SetSource, and Fill uses it without a null check, so a source must be set before any Fill.
    /// </summary>
    private MessageStatistics statistics;
    /// <summary>
    /// Notified once at the end of each Fill; the field is replaced only through the
    /// compare-and-swap loops in AddChangedHandler and RemoveChangedHandler.
    /// </summary>
    private System.Action changed;

    /// <summary>
    /// Column names used both when InitializeColumns creates the columns and when Fill and GetRowId
    /// index rows, so each value names the same column in all three places.
    /// </summary>
    public static string RowId = StringTable.eba(-1236684463);
    public static string Icon = StringTable.eba(-1236782490);
    public static string Label = StringTable.eba(-1236745455);
    public static string MessageType = StringTable.eba(-1236684480);
    public static string ReceiptType = StringTable.eba(-1236684439);
    public static string ItemCount = StringTable.eba(-1236782574);
    public static string ErrorCount = StringTable.eba(-1236745170);
    public static string FirstNumber = StringTable.eba(-1236782037);
    public static string LastNumber = StringTable.eba(-1236781618);
    public static string FirstDate = StringTable.eba(-1236741780);
    public static string LastDate = StringTable.eba(-1236741506);
    public static string SubCount = StringTable.eba(-1236781825);
    public static string Amount = StringTable.eba(-1236782184);
    public static string Share = StringTable.eba(-1236684530);
    public static string Rate = StringTable.eba(-1236782230);

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="statistics">Message statistics.</param>
    public MessageSummaryTable(MessageStatistics statistics = null) : base()
    {
        InitializeColumns();
        // Passing false only stores the source, so constructing with the default null statistics
        // gives an empty table instead of failing inside Fill.
        SetSource(statistics, false);
    }

    /// <summary>
    /// Adds given handler to "Changed" event.
    /// </summary>
    /// <param name="handler"></param>
    public void AddChangedHandler(System.Action handler)
    {
        // Lock-free subscription: the combined delegate is stored only if the field still holds
        // the snapshot it was built from; otherwise CompareExchange returns the newer value and
        // the loop retries with it, so a handler added at the same time by another thread is not
        // lost.
        System.Action current = changed;
        System.Action previous;
        do
        {
            previous = current;
            System.Action combined = (System.Action)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<System.Action>(ref changed, combined, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removes given handler from "Changed" event.
    /// </summary>
    /// <param name="handler"></param>
    public void RemoveChangedHandler(System.Action handler)
    {
        // Same retry loop as AddChangedHandler; when the handler is not subscribed,
        // Delegate.Remove returns the list unchanged, so the swap stores the same value and the
        // loop ends.
        System.Action current = changed;
        System.Action previous;
        do
        {
            previous = current;
            System.Action remaining = (System.Action)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<System.Action>(ref changed, remaining, previous);
        } while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Initializes table columns.
    /// </summary>
    private void InitializeColumns()
    {
        // The order of these calls is the table's column order; RowId gives a row's level, with
        // Fill writing 0 for a message type row and 1 for a receipt row.
        Columns.Add(new System.Data.DataColumn(RowId, typeof(int)));
        Columns.Add(new System.Data.DataColumn(Icon, typeof(System.Drawing.Image)));
        Columns.Add(new System.Data.DataColumn(Label, typeof(string)));
        Columns.Add(new System.Data.DataColumn(MessageType, typeof(BramelinDrv.CHDU.EMessageType)));
        Columns.Add(new System.Data.DataColumn(ReceiptType, typeof(BramelinDrv.CHDU.EReceiptType)));
        Columns.Add(new System.Data.DataColumn(ItemCount, typeof(int)));
        Columns.Add(new System.Data.DataColumn(SubCount, typeof(int)));
        Columns.Add(new System.Data.DataColumn(ErrorCount, typeof(int)));
        Columns.Add(new System.Data.DataColumn(FirstNumber, typeof(long)));
        Columns.Add(new System.Data.DataColumn(FirstDate, typeof(System.DateTime)));
        Columns.Add(new System.Data.DataColumn(LastNumber, typeof(long)));
        Columns.Add(new System.Data.DataColumn(LastDate, typeof(System.DateTime)));
        Columns.Add(new System.Data.DataColumn(Amount, typeof(double)));
        Columns.Add(new System.Data.DataColumn(Share, typeof(double)));
        Columns.Add(new System.Data.DataColumn(Rate, typeof(double)));
    }

    /// <summary>
    /// Sets provided statistics and optionally reloads table rows.
    /// </summary>
    /// <param name="statistics">Message statistics.</param>
    /// <param name="reloadData">Indicates if the table should be reloaded.</param>
    public void SetSource(MessageStatistics statistics, bool reloadData)
    {
        this.statistics = statistics;
        if (reloadData)
        {
            Fill(true);
        }
    }

    /// <summary>
    /// Reloads statistics and creates new rows.
    /// </summary>
    /// <param name="summary">Indicates if the aggregated view should be loaded.</param>
    public void Fill(bool summary)
    {
        // Previous rows are removed, so each Fill rebuilds the table from the statistics rather
        // than appending to it.
        Clear();
        System.Data.DataRow row;
        double value;
        foreach (BramelinDrv.CHDU.EMessageType messageType in statistics.MessageStats().Keys)
        {
            var typeStats = statistics.MessageStats()[messageType];
            // With summary false every message type gets a row; with summary true only types whose
            // drv() returns false do, which is the view a reload through SetSource builds.
            if (!typeStats.drv()
                || !summary)
            {
                row = NewRow();
                row[RowId] = 0;
                row[Icon] = ImageResources.bzy();
                row[Label] = string.Format(StringTable.eba(-1236781242), (int)messageType, Converter.abu(messageType));
                row[MessageType] = messageType;
                row[ReceiptType] = System.DBNull.Value;
                row[ItemCount] = typeStats.coq();
                row[SubCount] = typeStats.fkj();
                row[ErrorCount] = typeStats.cor();
                row[FirstNumber] = typeStats.fhi();
                row[LastNumber] = typeStats.fhk();
                // DateTime.MinValue is written as DBNull, so the cell is empty rather than showing
                // the minimum date.
                if (typeStats.fhj() == System.DateTime.MinValue)
                {
                    row[FirstDate] = System.DBNull.Value;
                }
                else
                {
                    row[FirstDate] = typeStats.fhj();
                }
                row[LastDate] = typeStats.fhl();
                // Each average that is exactly zero becomes DBNull, so in type rows a zero value
                // and a missing one look the same.
                value = statistics.GetDailyAverage(messageType);
                if (value == 0d)
                {
                    row[Amount] = System.DBNull.Value;
                }
                else
                {
                    row[Amount] = value;
                }
                // Share divides the count of fhg() by Converter.abv of the overall minimum and
                // maximum dates; for example 30 entries and a result of 15 give 2.0. Being double
                // division, a zero divisor yields infinity or NaN, not an exception.
                value = (double)typeStats.fhg().Count / (double)Converter.abv(statistics.GetMinDate(), statistics.GetMaxDate());
                if (value == 0d)
                {
                    row[Share] = System.DBNull.Value;
                }
                else
                {
                    row[Share] = value;
                }
                value = statistics.GetMonthlyAverage(messageType);
                if (value == 0d)
                {
                    row[Rate] = System.DBNull.Value;
                }
                else
                {
                    row[Rate] = value;
                }
                Rows.Add(row);
                // Receipt rows follow the type row only when drw() is false; the type row's icon
                // is then switched from bzy to cai.
                if (!typeStats.drw())
                {
                    row[Icon] = ImageResources.cai();
                    foreach (BramelinDrv.CHDU.EReceiptType receiptType in typeStats.fkk().Keys)
                    {
                        var receiptStats = typeStats.fkk()[receiptType];
                        row = NewRow();
                        row[RowId] = 1;
                        row[Icon] = ImageResources.bzw();
                        row[Label] = Converter.abu(receiptType) ?? string.Empty;
                        row[MessageType] = messageType;
                        row[ReceiptType] = receiptType;
                        row[ItemCount] = receiptStats.coq();
                        row[SubCount] = 0;
                        row[ErrorCount] = receiptStats.cor();
                        // In receipt rows -1 means no number and MinValue means no date; both are
                        // written as DBNull.
                        if (receiptStats.fhi() == -1L)
                        {
                            row[FirstNumber] = System.DBNull.Value;
                        }
                        else
                        {
                            row[FirstNumber] = receiptStats.fhi();
                        }
                        if (receiptStats.fhk() == -1L)
                        {
                            row[LastNumber] = System.DBNull.Value;
                        }
                        else
                        {
                            row[LastNumber] = receiptStats.fhk();
                        }
                        if (receiptStats.fhj() == System.DateTime.MinValue)
                        {
                            row[FirstDate] = System.DBNull.Value;
                        }
                        else
                        {
                            row[FirstDate] = receiptStats.fhj();
                        }
                        if (receiptStats.fhl() == System.DateTime.MinValue)
                        {
                            row[LastDate] = System.DBNull.Value;
                        }
                        else
                        {
                            row[LastDate] = receiptStats.fhl();
                        }
                        // Receipt rows keep zero averages as numbers and always get a Share of 0.
                        row[Amount] = statistics.GetDailyAverageByReceipt(messageType, receiptType);
                        row[Share] = 0;
                        row[Rate] = statistics.GetMonthlyAverageByReceipt(messageType, receiptType);
                        Rows.Add(row);
                    }
                    // After the loop, row refers to the last receipt row added, so that row's icon
                    // becomes cab; if fkk() has no keys, row is still the type row and its cai
                    // icon is replaced by cab.
                    row[Icon] = ImageResources.cab();
                }
            }
        }
        // AcceptChanges marks every loaded row Unchanged, so code reading row states does not see
        // the rebuilt rows as newly added.
        AcceptChanges();
        if (changed != null)
        {
            changed.Invoke();
        }
    }

    /// <summary>
    /// Creates a new receipt context for the given scan request.
    /// </summary>
    public ReceiptContext CreateRequest(ChduMessageReader reader, ScanRequest request, System.Action<object> progress)
    {
        // The context wraps what BlockLocator.bkp returns for the current auth session, the
        // request's block number and date range, and a CallbackAdapter pairing the progress
        // callback with the request's cancellation token; the other arguments are a default
        // ExportOutcome, 0 and an empty string.
        return new ReceiptContext(BlockLocator.bkp(AppState.GetAuthSession(), request.GetBlockNumber(), request.GetStartDate(), request.GetEndDate(), new CallbackAdapter(progress, request.GetCancelationToken())), default(ExportOutcome), 0, string.Empty);
    }

    public int GetRowId(System.Data.DataRow row)
    {
        // Unboxing cast: the cell must hold an int, as it does in every row Fill builds; a DBNull
        // cell would make the cast throw.
        return (int)row[RowId];
    }
}
