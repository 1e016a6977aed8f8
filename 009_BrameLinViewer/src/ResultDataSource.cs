/*
 * Fills a DataTable with closure records read from a CHDU message reader, one row per daily or
 * interval closure whose stamp date falls in the requested range. LoadMessages picks a walk by
 * message type; each walk starts at the newest message and moves toward older blocks, reporting
 * progress and checking the request's cancel token when there is one. Rows are built by the two
 * AddRow overloads, which also derive per-category totals. Once a walk returns, the subscribed
 * change handlers are invoked once.
 */
using System;
using System.Data;
using System.Linq;
using BramelinDrvAPI;
using BramelinDrv.CHDU;
using System.Threading;

/**
 * 
 * Represents data table for closures.
 * 
 * **/
internal sealed class ResultDataSource
    : DataTable
{
    /// <summary>
    /// These constants name the columns added in the constructor and are also the indexers AddRow
    /// writes through, so a renamed value changes both at once.
    /// </summary>
    internal static string ColumnStartBlockId = @"ID_UZAV";
    internal static string ColumnClosingDate = @"DTM_UZAV";
    internal static string ColumnCreatedDate = @"DTM_VYT";
    internal static string ColumnFirstBlock = @"ID_BLOKU_PRV";
    internal static string ColumnLastBlock = @"ID_BLOKU_POSL";
    internal static string ColumnPreviousClosing = @"ID_UZAV_PRED";
    internal static string ColumnOpeningBalance = @"POCIATOCNY_ZOSTATOK";
    internal static string ColumnClosingBalance = @"KONECNY_ZOSTATOK";
    internal static string ColumnFirstUnloggedDate = @"DTM_NEPRIHL_PRVY";
    internal static string ColumnLoggedCashVoucherCount = @"POCET_PRIHL_POK_DOKL";
    internal static string ColumnLoggedInvoicePaymentCount = @"POCET_PRIHL_UHR_FAKT";
    internal static string ColumnLoggedDepositCount = @"POCET_PRIHL_VKLAD";
    internal static string ColumnLoggedWithdrawalCount = @"POCET_PRIHL_VYBER";
    internal static string ColumnLoggedCorrectionCount = @"POCET_PRIHL_OPRAVA";
    internal static string ColumnLoggedPositionCount = @"POCET_PRIHL_POLOHA";
    internal static string ColumnUnloggedCashVoucherCount = @"POCET_NEPRIHL_POK_DOKL";
    internal static string ColumnUnloggedInvoicePaymentCount = @"POCET_NEPRIHL_UHR_FAKT";
    internal static string ColumnUnloggedDepositCount = @"POCET_NEPRIHL_VKLAD";
    internal static string ColumnUnloggedWithdrawalCount = @"POCET_NEPRIHL_VYBER";
    internal static string ColumnUnloggedCorrectionCount = @"POCET_NEPRIHL_OPRAVA";
    internal static string ColumnUnloggedPositionCount = @"POCET_NEPRIHL_POLOHA";
    internal static string ColumnLoggedCashVoucherSum = @"SUMA_PRIHL_POK_DOKL";
    internal static string ColumnLoggedInvoicePaymentSum = @"SUMA_PRIHL_UHR_FAKT";
    internal static string ColumnLoggedDepositSum = @"SUMA_PRIHL_VKLAD";
    internal static string ColumnLoggedWithdrawalSum = @"SUMA_PRIHL_VYBER";
    internal static string ColumnLoggedCorrectionSum = @"SUMA_PRIHL_OPRAVA";
    internal static string ColumnUnloggedCashVoucherSum = @"SUMA_NEPRIHL_POK_DOKL";
    internal static string ColumnUnloggedInvoicePaymentSum = @"SUMA_NEPRIHL_UHR_FAKT";
    internal static string ColumnUnloggedDepositSum = @"SUMA_NEPRIHL_VKLAD";
    internal static string ColumnUnloggedWithdrawalSum = @"SUMA_NEPRIHL_VYBER";
    internal static string ColumnUnloggedCorrectionSum = @"SUMA_NEPRIHL_OPRAVA";
    internal static string ColumnTotalCashVoucherCount = @"POCET_POK_DOKL";
    internal static string ColumnTotalInvoicePaymentCount = @"POCET_UHR_FAKT";
    internal static string ColumnTotalDepositCount = @"POCET_VKLAD";
    internal static string ColumnTotalWithdrawalCount = @"POCET_VYBER";
    internal static string ColumnTotalPositionCount = @"POCET_POLOHA";
    internal static string ColumnTotalCashVoucherSum = @"SUMA_POK_DOKL";
    internal static string ColumnTotalInvoicePaymentSum = @"SUMA_UHR_FAKT";
    internal static string ColumnTotalDepositSum = @"SUMA_VKLAD";
    internal static string ColumnTotalWithdrawalSum = @"SUMA_VYBER";
    internal static string ColumnTotalCorrectionSum = @"DTM_REKLAMACIE";

    /// <summary>
    /// Multicast delegate of change subscribers; it is null while nobody is subscribed and is
    /// swapped only through the compare-and-exchange loops below.
    /// </summary>
    private Action changeHandlers;

    /**
     * 
     * Creates the table with its columns.
     * 
     **/
    internal ResultDataSource()
        : base()
    {
        // Column types are fixed here; AddRow assigns values that DataRow must convert to these
        // types, so changing a type here can make those assignments throw.
        this.Columns.Add(ColumnStartBlockId, typeof(long));
        this.Columns.Add(ColumnClosingDate, typeof(DateTime));
        this.Columns.Add(ColumnCreatedDate, typeof(DateTime));
        this.Columns.Add(ColumnFirstBlock, typeof(long));
        this.Columns.Add(ColumnLastBlock, typeof(long));
        this.Columns.Add(ColumnPreviousClosing, typeof(long));
        this.Columns.Add(ColumnOpeningBalance, typeof(decimal));
        this.Columns.Add(ColumnClosingBalance, typeof(decimal));
        this.Columns.Add(ColumnFirstUnloggedDate, typeof(DateTime));
        //talonar prihl
        this.Columns.Add(ColumnLoggedCashVoucherCount, typeof(int));
        this.Columns.Add(ColumnLoggedInvoicePaymentCount, typeof(int));
        this.Columns.Add(ColumnLoggedDepositCount, typeof(int));
        this.Columns.Add(ColumnLoggedWithdrawalCount, typeof(int));
        this.Columns.Add(ColumnLoggedCorrectionCount, typeof(int));
        this.Columns.Add(ColumnLoggedPositionCount, typeof(int));
        //talonov neprihl
        this.Columns.Add(ColumnUnloggedCashVoucherCount, typeof(int));
        this.Columns.Add(ColumnUnloggedInvoicePaymentCount, typeof(int));
        this.Columns.Add(ColumnUnloggedDepositCount, typeof(int));
        this.Columns.Add(ColumnUnloggedWithdrawalCount, typeof(int));
        this.Columns.Add(ColumnUnloggedCorrectionCount, typeof(int));
        this.Columns.Add(ColumnUnloggedPositionCount, typeof(int));
        //suma prihl
        this.Columns.Add(ColumnLoggedCashVoucherSum, typeof(decimal));
        this.Columns.Add(ColumnLoggedInvoicePaymentSum, typeof(decimal));
        this.Columns.Add(ColumnLoggedDepositSum, typeof(decimal));
        this.Columns.Add(ColumnLoggedWithdrawalSum, typeof(decimal));
        this.Columns.Add(ColumnLoggedCorrectionSum, typeof(decimal));
        //suma neprihl
        this.Columns.Add(ColumnUnloggedCashVoucherSum, typeof(decimal));
        this.Columns.Add(ColumnUnloggedInvoicePaymentSum, typeof(decimal));
        this.Columns.Add(ColumnUnloggedDepositSum, typeof(decimal));
        this.Columns.Add(ColumnUnloggedWithdrawalSum, typeof(decimal));
        this.Columns.Add(ColumnUnloggedCorrectionSum, typeof(decimal));
        //celkovy pocet
        this.Columns.Add(ColumnTotalCashVoucherCount, typeof(int));
        this.Columns.Add(ColumnTotalInvoicePaymentCount, typeof(int));
        this.Columns.Add(ColumnTotalDepositCount, typeof(int));
        this.Columns.Add(ColumnTotalWithdrawalCount, typeof(int));
        this.Columns.Add(ColumnTotalPositionCount, typeof(int));
        //celkova suma
        this.Columns.Add(ColumnTotalCashVoucherSum, typeof(decimal));
        this.Columns.Add(ColumnTotalInvoicePaymentSum, typeof(decimal));
        this.Columns.Add(ColumnTotalDepositSum, typeof(decimal));
        this.Columns.Add(ColumnTotalWithdrawalSum, typeof(decimal));
    }

    /**
     * 
     * Subscribes to change of the table.
     * 
     **/
    public void AddChangeHandler(Action handler)
    {
        // Lock-free add: combine with the value last read, then publish only if the field still
        // holds that value; if another thread changed it meanwhile, CompareExchange returns the
        // newer value and the loop retries with it, so no concurrent subscription is lost.
        Action current = this.changeHandlers;
        Action expected;
        do
        {
            expected = current;
            Action combined = (Action)System.Delegate.Combine(expected, handler);
            current = Interlocked.CompareExchange(ref this.changeHandlers, combined, expected);
        }
        while ((object)current != (object)expected);
    }

    /**
     * 
     * Cancels change subscription.
     * 
     **/
    public void RemoveChangeHandler(Action handler)
    {
        Action current = this.changeHandlers;
        Action expected;
        do
        {
            expected = current;
            // Delegate.Remove drops the last occurrence of handler and yields null once the list
            // is empty; a handler that was never added leaves the list unchanged, and the exchange
            // retries just as in AddChangeHandler.
            Action remaining = (Action)System.Delegate.Remove(expected, handler);
            current = Interlocked.CompareExchange(ref this.changeHandlers, remaining, expected);
        }
        while ((object)current != (object)expected);
    }

    /**
     * 
     * Adds row for day closure.
     * 
     **/
    private void AddRow(long startBlockId, DennaUzavierka closing)
    {
        // A null closing adds nothing, which covers BConvert.GetObject results that the as casts
        // in the walks turn into null.
        if (closing != null)
        {
            DataRow row = this.NewRow();
            row[ColumnStartBlockId] = startBlockId;
            row[ColumnClosingDate] = closing.DatumUzavierky;
            row[ColumnCreatedDate] = closing.DatumVytvorenia;
            row[ColumnFirstBlock] = closing.PrvyBlok;
            row[ColumnLastBlock] = closing.PoslednyBlok;
            row[ColumnPreviousClosing] = closing.PredchadzajucaUzavierka;
            row[ColumnOpeningBalance] = closing.PociatocnyZostatok;
            row[ColumnClosingBalance] = closing.KonecnyZostatok;
            row[ColumnFirstUnloggedDate] = closing.DatumPrvehoNeprihlDokladu;
            row[ColumnLoggedCashVoucherCount] = closing.PocetPrihlasene.PokladnicnyDoklad;
            row[ColumnLoggedInvoicePaymentCount] = closing.PocetPrihlasene.UhradaFaktury;
            row[ColumnLoggedDepositCount] = closing.PocetPrihlasene.Vklad;
            row[ColumnLoggedWithdrawalCount] = closing.PocetPrihlasene.Vyber;
            row[ColumnLoggedCorrectionCount] = closing.PocetPrihlasene.Oprava;
            row[ColumnLoggedPositionCount] = closing.PocetPrihlasene.Poloha;
            row[ColumnUnloggedCashVoucherCount] = closing.PocetNeprihlasene.PokladnicnyDoklad;
            row[ColumnUnloggedInvoicePaymentCount] = closing.PocetNeprihlasene.UhradaFaktury;
            row[ColumnUnloggedDepositCount] = closing.PocetNeprihlasene.Vklad;
            row[ColumnUnloggedWithdrawalCount] = closing.PocetNeprihlasene.Vyber;
            row[ColumnUnloggedCorrectionCount] = closing.PocetNeprihlasene.Oprava;
            row[ColumnUnloggedPositionCount] = closing.PocetNeprihlasene.Poloha;
            row[ColumnLoggedCashVoucherSum] = closing.SumaPrihlasene.PokladnicnyDoklad;
            row[ColumnLoggedInvoicePaymentSum] = closing.SumaPrihlasene.UhradaFaktury;
            row[ColumnLoggedDepositSum] = closing.SumaPrihlasene.Vklad;
            row[ColumnLoggedWithdrawalSum] = closing.SumaPrihlasene.Vyber;
            row[ColumnLoggedCorrectionSum] = closing.SumaPrihlasene.Oprava;
            row[ColumnUnloggedCashVoucherSum] = closing.SumaNeprihlasene.PokladnicnyDoklad;
            row[ColumnUnloggedInvoicePaymentSum] = closing.SumaNeprihlasene.UhradaFaktury;
            row[ColumnUnloggedDepositSum] = closing.SumaNeprihlasene.Vklad;
            row[ColumnUnloggedWithdrawalSum] = closing.SumaNeprihlasene.Vyber;
            row[ColumnUnloggedCorrectionSum] = closing.SumaNeprihlasene.Oprava;
            // Totals are logged plus unlogged per category, e.g. 5 logged and 2 unlogged deposits
            // give 7.
            row[ColumnTotalCashVoucherCount] = closing.PocetPrihlasene.PokladnicnyDoklad + closing.PocetNeprihlasene.PokladnicnyDoklad;
            row[ColumnTotalInvoicePaymentCount] = closing.PocetPrihlasene.UhradaFaktury + closing.PocetNeprihlasene.UhradaFaktury;
            row[ColumnTotalDepositCount] = closing.PocetPrihlasene.Vklad + closing.PocetNeprihlasene.Vklad;
            row[ColumnTotalWithdrawalCount] = closing.PocetPrihlasene.Vyber + closing.PocetNeprihlasene.Vyber;
            row[ColumnTotalPositionCount] = closing.PocetPrihlasene.Poloha + closing.PocetNeprihlasene.Poloha;
            row[ColumnTotalCashVoucherSum] = closing.SumaPrihlasene.PokladnicnyDoklad + closing.SumaNeprihlasene.PokladnicnyDoklad;
            row[ColumnTotalInvoicePaymentSum] = closing.SumaPrihlasene.UhradaFaktury + closing.SumaNeprihlasene.UhradaFaktury;
            row[ColumnTotalDepositSum] = closing.SumaPrihlasene.Vklad + closing.SumaNeprihlasene.Vklad;
            row[ColumnTotalWithdrawalSum] = closing.SumaPrihlasene.Vyber + closing.SumaNeprihlasene.Vyber;
            // The row joins the table only after every column is set, so a failed conversion in
            // any assignment above leaves the table unchanged.
            this.Rows.Add(row);
        }
    }

    /**
     * 
     * Adds row for interim closure.
     * 
     **/
    private void AddRow(long startBlockId, IntervalovaUzavierka closing)
    {
        if (closing != null)
        {
            DataRow row = this.NewRow();
            row[ColumnStartBlockId] = startBlockId;
            // An interval closure row leaves the closing date, previous closing and first unlogged
            // date columns as DBNull; the other columns are filled as in the daily overload.
            row[ColumnClosingDate] = DBNull.Value;
            row[ColumnCreatedDate] = closing.DatumVytvorenia;
            row[ColumnFirstBlock] = closing.PrvyBlok;
            row[ColumnLastBlock] = closing.PoslednyBlok;
            row[ColumnPreviousClosing] = DBNull.Value;
            row[ColumnOpeningBalance] = closing.PociatocnyZostatok;
            row[ColumnClosingBalance] = closing.KonecnyZostatok;
            row[ColumnFirstUnloggedDate] = DBNull.Value;
            row[ColumnLoggedCashVoucherCount] = closing.PocetPrihlasene.PokladnicnyDoklad;
            row[ColumnLoggedInvoicePaymentCount] = closing.PocetPrihlasene.UhradaFaktury;
            row[ColumnLoggedDepositCount] = closing.PocetPrihlasene.Vklad;
            row[ColumnLoggedWithdrawalCount] = closing.PocetPrihlasene.Vyber;
            row[ColumnLoggedCorrectionCount] = closing.PocetPrihlasene.Oprava;
            row[ColumnLoggedPositionCount] = closing.PocetPrihlasene.Poloha;
            row[ColumnUnloggedCashVoucherCount] = closing.PocetNeprihlasene.PokladnicnyDoklad;
            row[ColumnUnloggedInvoicePaymentCount] = closing.PocetNeprihlasene.UhradaFaktury;
            row[ColumnUnloggedDepositCount] = closing.PocetNeprihlasene.Vklad;
            row[ColumnUnloggedWithdrawalCount] = closing.PocetNeprihlasene.Vyber;
            row[ColumnUnloggedCorrectionCount] = closing.PocetNeprihlasene.Oprava;
            row[ColumnUnloggedPositionCount] = closing.PocetNeprihlasene.Poloha;
            row[ColumnLoggedCashVoucherSum] = closing.SumaPrihlasene.PokladnicnyDoklad;
            row[ColumnLoggedInvoicePaymentSum] = closing.SumaPrihlasene.UhradaFaktury;
            row[ColumnLoggedDepositSum] = closing.SumaPrihlasene.Vklad;
            row[ColumnLoggedWithdrawalSum] = closing.SumaPrihlasene.Vyber;
            row[ColumnLoggedCorrectionSum] = closing.SumaPrihlasene.Oprava;
            row[ColumnUnloggedCashVoucherSum] = closing.SumaNeprihlasene.PokladnicnyDoklad;
            row[ColumnUnloggedInvoicePaymentSum] = closing.SumaNeprihlasene.UhradaFaktury;
            row[ColumnUnloggedDepositSum] = closing.SumaNeprihlasene.Vklad;
            row[ColumnUnloggedWithdrawalSum] = closing.SumaNeprihlasene.Vyber;
            row[ColumnUnloggedCorrectionSum] = closing.SumaNeprihlasene.Oprava;
            row[ColumnTotalCashVoucherCount] = closing.PocetPrihlasene.PokladnicnyDoklad + closing.PocetNeprihlasene.PokladnicnyDoklad;
            row[ColumnTotalInvoicePaymentCount] = closing.PocetPrihlasene.UhradaFaktury + closing.PocetNeprihlasene.UhradaFaktury;
            row[ColumnTotalDepositCount] = closing.PocetPrihlasene.Vklad + closing.PocetNeprihlasene.Vklad;
            row[ColumnTotalWithdrawalCount] = closing.PocetPrihlasene.Vyber + closing.PocetNeprihlasene.Vyber;
            row[ColumnTotalPositionCount] = closing.PocetPrihlasene.Poloha + closing.PocetNeprihlasene.Poloha;
            row[ColumnTotalCashVoucherSum] = closing.SumaPrihlasene.PokladnicnyDoklad + closing.SumaNeprihlasene.PokladnicnyDoklad;
            row[ColumnTotalInvoicePaymentSum] = closing.SumaPrihlasene.UhradaFaktury + closing.SumaNeprihlasene.UhradaFaktury;
            row[ColumnTotalDepositSum] = closing.SumaPrihlasene.Vklad + closing.SumaNeprihlasene.Vklad;
            row[ColumnTotalWithdrawalSum] = closing.SumaPrihlasene.Vyber + closing.SumaNeprihlasene.Vyber;
            this.Rows.Add(row);
        }
    }

    /**
     * 
     * Fetches data. Delegates to concrete method.
     * 
     **/
    public void LoadMessages(ChduMessageReader reader, StatisticsRequest request,
        Action<object> progress)
    {
        // Only the two closure types load rows; any other type leaves the table as it is, but the
        // handlers below still run.
        if (request.GetMessageType() == BramelinDrv.CHDU.EMessageType.DennaUzavierka)
        {
            this.ReadDailyClosings(reader, request, progress);
        }
        else if (request.GetMessageType() == BramelinDrv.CHDU.EMessageType.IntervalovaUzavierka)
        {
            this.ReadIntervalClosings(reader, request, progress);
        }

        // Handlers run on the calling thread after the walk; if the walk throws, e.g. on
        // cancellation, they are skipped because the exception leaves this method first.
        if (changeHandlers != null)
        {
            changeHandlers();
        }
    }

    /**
     * 
     * Fetches data for day closures.
     * 
     **/
    public void ReadDailyClosings(ChduMessageReader reader, StatisticsRequest request,
        Action<object> progress)
    {
        ChduMessage message = null;

        // If the latest daily closure cannot be found, the walk ends with no rows added and the
        // exception is not passed on.
        try
        {
            message = reader.FindLatestMessage(BramelinDrv.CHDU.EMessageType.DennaUzavierka);
        }
        catch (System.Exception)
        {
            return;
        }

        // Each pass handles one daily closure and then picks the next, older one; a null from
        // FindDailyClosing ends the walk.
        for (; message != null;)
        {
            if (progress != null)
            {
                // Progress receives a string of stamp date, start block ID and current row count,
                // separated by new lines.
                progress(string.Format(@"{0}{1}{2}{3}{4}",
                    message?.Stamp?.Date, System.Environment.NewLine,
                    message.StartBlockID, System.Environment.NewLine,
                    this.Rows.Count));
            }

            // With no token, as in requests built by the first StatisticsRequest constructor, this
            // check is skipped.
            if (request.GetCancelToken() != null)
            {
                request.GetCancelToken()
                    .ThrowIfCancelationRequested();
            }

            // A message without a stamp ends the walk, after its progress report has already gone
            // out with an empty date.
            if (message.Stamp == null)
            {
                break;
            }

            // Dates are compared inclusively at both ends; a closure newer than toDate is not
            // added, but the walk continues past it.
            if ((message.Stamp.Date >= request.GetFromDate()) &&
                (message.Stamp.Date <= request.GetToDate()))
            {
                this.AddRow(message.StartBlockID,
                    BConvert.GetObject(message.RequestData,
                        typeof(DennaUzavierka)) as DennaUzavierka);
            }
            else if ((message.Stamp.Date < request.GetFromDate()) ||
                     (message.StartBlockID < request.GetMinBlockId()))
            {
                // Stops at the first out-of-range message dated before fromDate or starting below
                // the minimum block ID; a message in range is added even if its block is below
                // that minimum.
                break;
            }

            // A stamp link to the previous closure is followed directly; -1 means no link, so the
            // previous daily closure is searched block by block from the block before this one.
            if (message.Stamp.BeforeFinancialStatement != -1)
            {
                message = reader.ReadMessage(
                    message.Stamp.BeforeFinancialStatement);
            }
            else
            {
                message = this.FindDailyClosing(reader,
                    message.StartBlockID - 1, request.GetMinBlockId());
            }
        }
    }

    public ChduMessage FindPreviousMessage(ChduMessageReader reader, long blockId)
    {
        ChduMessage message = null;

        // Tries each block from blockId down to 1, skipping blocks whose read throws, and returns
        // the first message read; block 0 is never tried, and null comes back when nothing is
        // found or blockId is below 1.
        for (long current = blockId; current > 0 && (message == null); current--)
        {
            try
            {
                message = reader.ReadMessage(current);
            }
            catch (System.Exception)
            {
                // no op
            }
        }

        return message;
    }

    /**
     * 
     * Fetches data for interim closures.
     * 
     **/
    public void ReadIntervalClosings(ChduMessageReader reader,
        StatisticsRequest request, Action<object> progress)
    {
        // The walk starts from the newest readable message, searching down from block
        // GetBlockCount() - 1.
        ChduMessage
            message = this.FindPreviousMessage(reader, reader.GetBlockCount() - 1);

        for (; ; )
        {
            if (progress != null)
            {
                // Unlike the daily walk, message may be null here, so both fields use
                // null-conditional access and report as empty text.
                progress(string.Format(@"{0}{1}{2}{3}{4}",
                    message?.Stamp?.Date, System.Environment.NewLine,
                    message?.StartBlockID, System.Environment.NewLine,
                    this.Rows.Count));
            }

            if (request.GetCancelToken() != null)
            {
                request.GetCancelToken()
                    .ThrowIfCancelationRequested();
            }

            // Any message without a stamp, or dated before the range, ends the walk. A record
            // newer than the range is skipped and the walk continues further back.
            if ((message != null) && (message.Stamp != null))
            {
                if (message.Stamp.Date >= request.GetFromDate())
                {
                    // Only interval closures dated up to toDate become rows; newer ones are passed
                    // over, and either way the walk steps to the nearest readable message before
                    // this one.
                    if (message.StartBlockIndex.MessageType ==
                        EMessageType.IntervalovaUzavierka)
                    {
                        if (message.Stamp.Date <= request.GetToDate())
                        {
                            this.AddRow(message.StartBlockID,
                                BConvert.GetObject(message.RequestData,
                                    typeof(IntervalovaUzavierka)) as
                                    IntervalovaUzavierka);
                        }

                        // Steps back from the block before this message's start block, not through
                        // any stamp link.
                        message = this.FindPreviousMessage(reader,
                            message.StartBlockID - 1);
                    }
                    else
                    {
                        // Any other message type is left through its stamp link; a link of -1 ends
                        // the walk.
                        if (message.Stamp.LastTurnsFinancialStatement == -1)
                        {
                            break;
                        }

                        message = reader.ReadMessage(
                            message.Stamp.LastTurnsFinancialStatement);
                    }
                }
                else
                {
                    break;
                }
            }
            else
            {
                break;
            }
        }
    }

    /**
     * 
     * Returns the first day closure found searching back from fromBlockId down to minBlockId. Returns null if nothing found.
     * 
     **/
    private ChduMessage FindDailyClosing(ChduMessageReader reader,
        long fromBlockId, long minBlockId)
    {
        // Scans down while current stays at or above minBlockId, so null is returned once it drops
        // below.
        for (long current = fromBlockId; current >= minBlockId;)
        {
            try
            {
                // Only the block index is read until a daily closure is found; the whole message
                // is then read from that block.
                ChduBlockIndex index = reader.ReadBlockIndex(current);

                if (index.MessageType == BramelinDrv.CHDU.EMessageType.DennaUzavierka)
                {
                    return reader.ReadMessage(current);
                }

                // A non-daily block index with a positive BlockNumber moves the search back by
                // that many blocks, e.g. from 100 with BlockNumber 3 to 97; otherwise, and on any
                // read failure, it moves back one block, so every pass lowers current by at least
                // one.
                if (index.BlockNumber > 0)
                {
                    current -= index.BlockNumber;
                }
                else
                {
                    current--;
                }
            }
            catch (System.Exception)
            {
                current--;
            }
        }

        return null;
    }
}
