/*
 * Fills a DataTable with one row per daily or interval closing, reading stored messages through a
 * DriverProxy and walking backward in time from the newest one. LoadData picks a loader from the
 * message type in the parameters. Each loader follows the links kept in message stamps, or scans
 * block indexes, to step back. It keeps records whose stamp date falls in the requested range,
 * decodes their payload with BConvert and appends a row through one of the AddRow overloads.
 * Progress text goes to an optional callback on every step, and cancellation is checked through
 * the parameters' token, which throws to stop the walk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrameLinViewer.Core;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrvAPI;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Carries a closing message type alongside the base AsyncTaskParams, so the message type
    /// survives when the parameters are rebuilt with a cancellation token by the second
    /// constructor.
    /// </summary>
    internal class FinancialStatementsAsyncTaskParams : AsyncTaskParams
    {
        /// <summary>
        /// Set once in a constructor and exposed read-only through MessageType.
        /// </summary>
        private readonly EMessageType messageType;
        /// <summary>
        /// Inicializuje novú inštanciu triedy FinancialStatementsAsyncTaskParams.
        /// </summary>
        /// <param name="callback">callback pre AsyncTask</param>
        /// <param name="messageType">typ správy uzávierky</param>
        public FinancialStatementsAsyncTaskParams(Func<object, object> callback, EMessageType messageType)
            :base(callback)
        {
            this.messageType = messageType;
        }
        /// <summary>
        /// Inicializuje novú inštanciu triedy FinancialStatementsAsyncTaskParams.
        /// </summary>
        /// <param name="AsyncTaskParams">inštancia s parametrami pre AsyncTask</param>
        /// <param name="CancelationToken">CancelationToken pre AsyncTask</param>
        /// <param name="messageType">typ správy uzávierky</param>
        public FinancialStatementsAsyncTaskParams(AsyncTaskParams AsyncTaskParams, CancelationTokenChdu CancelationToken, EMessageType messageType)
            :base(AsyncTaskParams, CancelationToken)
        {
            // The message type is taken from the source instance, not from the messageType
            // argument. If the source is a plain AsyncTaskParams, the messageType argument is used.
            FinancialStatementsAsyncTaskParams prms = AsyncTaskParams as FinancialStatementsAsyncTaskParams;
            if (prms != null)
            {
                this.messageType = prms.messageType;    
            }
            else
            {
                this.messageType = messageType;
            }
        }
        /// <summary>
        /// Read-only access to the message type chosen in the constructor; it has no setter, so it
        /// cannot change after construction.
        /// </summary>
        public EMessageType MessageType { get { return messageType; } }
    }

    /// <summary>
    /// DataTable with a fixed schema built in the constructor; rows are only appended by the AddRow
    /// overloads, never updated or removed here, so repeated loads into the same instance
    /// accumulate rows.
    /// </summary>
    internal class DataTableFinancialStatements : DataTable
    {
        /// <summary>
        /// Column names shared by the schema and the row writers. PP and PN columns take the
        /// PocetPrihlasene and PocetNeprihlasene counts, and SP and SN take the SumaPrihlasene and
        /// SumaNeprihlasene amounts. The P and S columns hold the sum of each pair. P has no Oprava
        /// column, and S has neither Oprava nor Poloha.
        /// </summary>
        internal static string ColumnBlokUzavierky = "colBlokUzavierky";
        internal static string ColumnDatumUzavierky = "colDatumUzavierky";
        internal static string ColumnDatumVytvorenia = "colDatumVytvorenia";
        internal static string ColumnPrvyBlok = "colPrvyBlok";
        internal static string ColumnPoslednyBlok = "colPoslednyBlok";
        internal static string ColumnPredchadzajucaUzavierka = "colPredchadzajucaUzavierka";
        internal static string ColumnPociatocnyZostatok = "colPociatocnyZostatok";
        internal static string ColumnKonecnyZostatok = "colKonecnyZostatok";
        internal static string ColumnDatumPrvehoNeprihlDokladu = "colDatumPrvehoNeprihlDokladu";
        internal static string ColumnPP_PokladnicnyDoklad = "colPP_PokladnicnyDoklad";
        internal static string ColumnPP_UhradaFaktury = "colPP_UhradaFaktury";
        internal static string ColumnPP_Vklad = "colPP_Vklad";
        internal static string ColumnPP_Vyber = "colPP_Vyber";
        internal static string ColumnPP_Oprava = "colPP_Oprava";
        internal static string ColumnPP_Poloha = "colPP_Poloha";
        internal static string ColumnPN_PokladnicnyDoklad = "colPN_PokladnicnyDoklad";
        internal static string ColumnPN_UhradaFaktury = "colPN_UhradaFaktury";
        internal static string ColumnPN_Vklad = "colPN_Vklad";
        internal static string ColumnPN_Vyber = "colPN_Vyber";
        internal static string ColumnPN_Oprava = "colPN_Oprava";
        internal static string ColumnPN_Poloha = "colPN_Poloha";
        internal static string ColumnSP_PokladnicnyDoklad = "colSP_PokladnicnyDoklad";
        internal static string ColumnSP_UhradaFaktury = "colSP_UhradaFaktury";
        internal static string ColumnSP_Vklad = "colSP_Vklad";
        internal static string ColumnSP_Vyber = "colSP_Vyber";
        internal static string ColumnSP_Oprava = "colSP_Oprava";
        internal static string ColumnSN_PokladnicnyDoklad = "colSN_PokladnicnyDoklad";
        internal static string ColumnSN_UhradaFaktury = "colSN_UhradaFaktury";
        internal static string ColumnSN_Vklad = "colSN_Vklad";
        internal static string ColumnSN_Vyber = "colSN_Vyber";
        internal static string ColumnSN_Oprava = "colSN_Oprava";
        internal static string ColumnP_PokladnicnyDoklad = "colP_PokladnicnyDoklad";
        internal static string ColumnP_UhradaFaktury = "colP_UhradaFaktury";
        internal static string ColumnP_Vklad = "colP_Vklad";
        internal static string ColumnP_Vyber = "colP_Vyber";
        internal static string ColumnP_Poloha = "colP_Poloha";
        internal static string ColumnS_PokladnicnyDoklad = "colS_PokladnicnyDoklad";
        internal static string ColumnS_UhradaFaktury = "colS_UhradaFaktury";
        internal static string ColumnS_Vklad = "colS_Vklad";
        internal static string ColumnS_Vyber = "colS_Vyber";
        internal static string ColumnS_Poloha = "colS_Poloha";
        /// <summary>
        /// Raised by LoadData after the chosen loader returns, including when nothing was found; it
        /// is not raised if a loader throws, for example on cancellation.
        /// </summary>
        public event Action RefreshSourceData;
        /// <summary>
        /// Column types must match the values AddRow writes: block ids as long, counts as int,
        /// amounts as decimal. The DateTime columns also accept DBNull, which the interval rows
        /// use.
        /// </summary>
        internal DataTableFinancialStatements()
        {
            // Pridaj stĺpce do DataTable
            this.Columns.Add(ColumnBlokUzavierky, typeof(long));
            this.Columns.Add(ColumnDatumUzavierky, typeof(DateTime));
            this.Columns.Add(ColumnDatumVytvorenia, typeof(DateTime));
            this.Columns.Add(ColumnPrvyBlok, typeof(long));
            this.Columns.Add(ColumnPoslednyBlok, typeof(long));
            this.Columns.Add(ColumnPredchadzajucaUzavierka, typeof(long));
            this.Columns.Add(ColumnPociatocnyZostatok, typeof(decimal));
            this.Columns.Add(ColumnKonecnyZostatok, typeof(decimal));
            this.Columns.Add(ColumnDatumPrvehoNeprihlDokladu, typeof(DateTime));
            this.Columns.Add(ColumnPP_PokladnicnyDoklad, typeof(int));
            this.Columns.Add(ColumnPP_UhradaFaktury, typeof(int));
            this.Columns.Add(ColumnPP_Vklad, typeof(int));
            this.Columns.Add(ColumnPP_Vyber, typeof(int));
            this.Columns.Add(ColumnPP_Oprava, typeof(int));
            this.Columns.Add(ColumnPP_Poloha, typeof(int));
            this.Columns.Add(ColumnPN_PokladnicnyDoklad, typeof(int));
            this.Columns.Add(ColumnPN_UhradaFaktury, typeof(int));
            this.Columns.Add(ColumnPN_Vklad, typeof(int));
            this.Columns.Add(ColumnPN_Vyber, typeof(int));
            this.Columns.Add(ColumnPN_Oprava, typeof(int));
            this.Columns.Add(ColumnPN_Poloha, typeof(int));
            this.Columns.Add(ColumnSP_PokladnicnyDoklad, typeof(decimal));
            this.Columns.Add(ColumnSP_UhradaFaktury, typeof(decimal));
            this.Columns.Add(ColumnSP_Vklad, typeof(decimal));
            this.Columns.Add(ColumnSP_Vyber, typeof(decimal));
            this.Columns.Add(ColumnSP_Oprava, typeof(decimal));
            this.Columns.Add(ColumnSN_PokladnicnyDoklad, typeof(decimal));
            this.Columns.Add(ColumnSN_UhradaFaktury, typeof(decimal));
            this.Columns.Add(ColumnSN_Vklad, typeof(decimal));
            this.Columns.Add(ColumnSN_Vyber, typeof(decimal));
            this.Columns.Add(ColumnSN_Oprava, typeof(decimal));
            this.Columns.Add(ColumnP_PokladnicnyDoklad, typeof(int));
            this.Columns.Add(ColumnP_UhradaFaktury, typeof(int));
            this.Columns.Add(ColumnP_Vklad, typeof(int));
            this.Columns.Add(ColumnP_Vyber, typeof(int));
            this.Columns.Add(ColumnP_Poloha, typeof(int));
            this.Columns.Add(ColumnS_PokladnicnyDoklad, typeof(decimal));
            this.Columns.Add(ColumnS_UhradaFaktury, typeof(decimal));
            this.Columns.Add(ColumnS_Vklad, typeof(decimal));
            this.Columns.Add(ColumnS_Vyber, typeof(decimal));
        }
       
        /// <summary>
        /// Writes one daily-closing row. A null closing, which is also what the `as` cast after
        /// BConvert yields when decoding fails, is skipped without adding a row or raising an
        /// error.
        /// </summary>
        private void AddRow(long blockId, DennaUzavierka du)
        {
            if (du != null)
            {
                DataRow row = this.NewRow();
                row[ColumnBlokUzavierky] = blockId;
                row[ColumnDatumUzavierky] = du.DatumUzavierky;
                row[ColumnDatumVytvorenia] = du.DatumVytvorenia;
                row[ColumnPrvyBlok] = du.PrvyBlok;
                row[ColumnPoslednyBlok] = du.PoslednyBlok;
                row[ColumnPredchadzajucaUzavierka] = du.PredchadzajucaUzavierka;
                row[ColumnPociatocnyZostatok] = du.PociatocnyZostatok;
                row[ColumnKonecnyZostatok] = du.KonecnyZostatok;
                row[ColumnDatumPrvehoNeprihlDokladu] = du.DatumPrvehoNeprihlDokladu;
                row[ColumnPP_PokladnicnyDoklad] = du.PocetPrihlasene.PokladnicnyDoklad;
                row[ColumnPP_UhradaFaktury] = du.PocetPrihlasene.UhradaFaktury;
                row[ColumnPP_Vklad] = du.PocetPrihlasene.Vklad;
                row[ColumnPP_Vyber] = du.PocetPrihlasene.Vyber;
                row[ColumnPP_Oprava] = du.PocetPrihlasene.Oprava;
                row[ColumnPP_Poloha] = du.PocetPrihlasene.Poloha;
                row[ColumnPN_PokladnicnyDoklad] = du.PocetNeprihlasene.PokladnicnyDoklad;
                row[ColumnPN_UhradaFaktury] = du.PocetNeprihlasene.UhradaFaktury;
                row[ColumnPN_Vklad] = du.PocetNeprihlasene.Vklad;
                row[ColumnPN_Vyber] = du.PocetNeprihlasene.Vyber;
                row[ColumnPN_Oprava] = du.PocetNeprihlasene.Oprava;
                row[ColumnPN_Poloha] = du.PocetNeprihlasene.Poloha;
                row[ColumnSP_PokladnicnyDoklad] = du.SumaPrihlasene.PokladnicnyDoklad;
                row[ColumnSP_UhradaFaktury] = du.SumaPrihlasene.UhradaFaktury;
                row[ColumnSP_Vklad] = du.SumaPrihlasene.Vklad;
                row[ColumnSP_Vyber] = du.SumaPrihlasene.Vyber;
                row[ColumnSP_Oprava] = du.SumaPrihlasene.Oprava;
                row[ColumnSN_PokladnicnyDoklad] = du.SumaNeprihlasene.PokladnicnyDoklad;
                row[ColumnSN_UhradaFaktury] = du.SumaNeprihlasene.UhradaFaktury;
                row[ColumnSN_Vklad] = du.SumaNeprihlasene.Vklad;
                row[ColumnSN_Vyber] = du.SumaNeprihlasene.Vyber;
                row[ColumnSN_Oprava] = du.SumaNeprihlasene.Oprava;
                // Totals are computed here rather than read from the record; for example, 3 Vklad
                // counted in PocetPrihlasene plus 2 in PocetNeprihlasene gives P_Vklad 5.
                row[ColumnP_PokladnicnyDoklad] = du.PocetPrihlasene.PokladnicnyDoklad + du.PocetNeprihlasene.PokladnicnyDoklad;
                row[ColumnP_UhradaFaktury] = du.PocetPrihlasene.UhradaFaktury + du.PocetNeprihlasene.UhradaFaktury;
                row[ColumnP_Vklad] = du.PocetPrihlasene.Vklad + du.PocetNeprihlasene.Vklad;
                row[ColumnP_Vyber] = du.PocetPrihlasene.Vyber + du.PocetNeprihlasene.Vyber;
                row[ColumnP_Poloha] = du.PocetPrihlasene.Poloha + du.PocetNeprihlasene.Poloha;
                row[ColumnS_PokladnicnyDoklad] = du.SumaPrihlasene.PokladnicnyDoklad + du.SumaNeprihlasene.PokladnicnyDoklad;
                row[ColumnS_UhradaFaktury] = du.SumaPrihlasene.UhradaFaktury + du.SumaNeprihlasene.UhradaFaktury;
                row[ColumnS_Vklad] = du.SumaPrihlasene.Vklad + du.SumaNeprihlasene.Vklad;
                row[ColumnS_Vyber] = du.SumaPrihlasene.Vyber + du.SumaNeprihlasene.Vyber;
                this.Rows.Add(row);
            }
        }
        /// <summary>
        /// Interval-closing counterpart of the daily AddRow; the record has no closing date,
        /// previous-closing link or first-unregistered-document date, so those cells are set to
        /// DBNull while every other column is filled the same way.
        /// </summary>
        private void AddRow(long blockId, IntervalovaUzavierka iu)
        {
            if (iu != null)
            {
                DataRow row = this.NewRow();
                row[ColumnBlokUzavierky] = blockId;
                row[ColumnDatumUzavierky] = DBNull.Value;
                row[ColumnDatumVytvorenia] = iu.DatumVytvorenia;
                row[ColumnPrvyBlok] = iu.PrvyBlok;
                row[ColumnPoslednyBlok] = iu.PoslednyBlok;
                row[ColumnPredchadzajucaUzavierka] = DBNull.Value;
                row[ColumnPociatocnyZostatok] = iu.PociatocnyZostatok;
                row[ColumnKonecnyZostatok] = iu.KonecnyZostatok;
                row[ColumnDatumPrvehoNeprihlDokladu] = DBNull.Value;
                row[ColumnPP_PokladnicnyDoklad] = iu.PocetPrihlasene.PokladnicnyDoklad;
                row[ColumnPP_UhradaFaktury] = iu.PocetPrihlasene.UhradaFaktury;
                row[ColumnPP_Vklad] = iu.PocetPrihlasene.Vklad;
                row[ColumnPP_Vyber] = iu.PocetPrihlasene.Vyber;
                row[ColumnPP_Oprava] = iu.PocetPrihlasene.Oprava;
                row[ColumnPP_Poloha] = iu.PocetPrihlasene.Poloha;
                row[ColumnPN_PokladnicnyDoklad] = iu.PocetNeprihlasene.PokladnicnyDoklad;
                row[ColumnPN_UhradaFaktury] = iu.PocetNeprihlasene.UhradaFaktury;
                row[ColumnPN_Vklad] = iu.PocetNeprihlasene.Vklad;
                row[ColumnPN_Vyber] = iu.PocetNeprihlasene.Vyber;
                row[ColumnPN_Oprava] = iu.PocetNeprihlasene.Oprava;
                row[ColumnPN_Poloha] = iu.PocetNeprihlasene.Poloha;
                row[ColumnSP_PokladnicnyDoklad] = iu.SumaPrihlasene.PokladnicnyDoklad;
                row[ColumnSP_UhradaFaktury] = iu.SumaPrihlasene.UhradaFaktury;
                row[ColumnSP_Vklad] = iu.SumaPrihlasene.Vklad;
                row[ColumnSP_Vyber] = iu.SumaPrihlasene.Vyber;
                row[ColumnSP_Oprava] = iu.SumaPrihlasene.Oprava;
                row[ColumnSN_PokladnicnyDoklad] = iu.SumaNeprihlasene.PokladnicnyDoklad;
                row[ColumnSN_UhradaFaktury] = iu.SumaNeprihlasene.UhradaFaktury;
                row[ColumnSN_Vklad] = iu.SumaNeprihlasene.Vklad;
                row[ColumnSN_Vyber] = iu.SumaNeprihlasene.Vyber;
                row[ColumnSN_Oprava] = iu.SumaNeprihlasene.Oprava;
                // Same pairwise totals as for daily rows, so P and S columns of both row kinds can
                // be compared directly.
                row[ColumnP_PokladnicnyDoklad] = iu.PocetPrihlasene.PokladnicnyDoklad + iu.PocetNeprihlasene.PokladnicnyDoklad;
                row[ColumnP_UhradaFaktury] = iu.PocetPrihlasene.UhradaFaktury + iu.PocetNeprihlasene.UhradaFaktury;
                row[ColumnP_Vklad] = iu.PocetPrihlasene.Vklad + iu.PocetNeprihlasene.Vklad;
                row[ColumnP_Vyber] = iu.PocetPrihlasene.Vyber + iu.PocetNeprihlasene.Vyber;
                row[ColumnP_Poloha] = iu.PocetPrihlasene.Poloha + iu.PocetNeprihlasene.Poloha;
                row[ColumnS_PokladnicnyDoklad] = iu.SumaPrihlasene.PokladnicnyDoklad + iu.SumaNeprihlasene.PokladnicnyDoklad;
                row[ColumnS_UhradaFaktury] = iu.SumaPrihlasene.UhradaFaktury + iu.SumaNeprihlasene.UhradaFaktury;
                row[ColumnS_Vklad] = iu.SumaPrihlasene.Vklad + iu.SumaNeprihlasene.Vklad;
                row[ColumnS_Vyber] = iu.SumaPrihlasene.Vyber + iu.SumaNeprihlasene.Vyber;
                this.Rows.Add(row);
            }
        }
        /// <summary>
        /// Load content of DataTable from SmartCard
        /// </summary>
        /// <param name="prms">Inštancia s parametrami pre AsyncTask.</param>
        public void LoadData(DriverProxy driver, GenerageFinancialStatementParams prms, Action<object> Callback)
        {
            // Any message type other than Uzavierka or IntervalovaUzavierka loads nothing, but
            // RefreshSourceData is still raised below.
            if (prms.MessageType == EMessageType.Uzavierka)
            {
                LoadFinancialStatementData(driver, prms, Callback);
            }
            else if (prms.MessageType == EMessageType.IntervalovaUzavierka)
            {
                LoadTurnsFinancialStatementData(driver, prms, Callback);
            }
            if (RefreshSourceData != null)
                RefreshSourceData();
        }
        /// <summary>
        /// Load content of DataTable from SmartCard
        /// </summary>
        /// <param name="prms">Inštancia s parametrami pre AsyncTask.</param>
        public void LoadFinancialStatementData(DriverProxy driver, GenerageFinancialStatementParams prms, Action<object> Callback)
        {
            // Walks daily closings from the newest one backward and adds those whose stamp date
            // lies within FromDate..ToDate.
            List<ChduMessage> messages = new List<ChduMessage>();
            ChduMessage nextMessage = null;
            try
            {
                // If reading the newest closing fails, the method returns with no rows added, and
                // the caller still raises RefreshSourceData.
                nextMessage = driver.ReadLastMessage(new EMessageType[] { EMessageType.Uzavierka });
            }
            catch (Exception)
            {
                return;
            }
            while (nextMessage != null)
            {
                // Progress text reports the current closing's date and start block and the number
                // of rows added so far.
                if (Callback != null)
                    Callback(string.Format("Dátum uzávierky: {0}. {1}Blok uzávierky: {2} {1}Počet uzávierok:{3}", nextMessage?.Stamp?.Date, Environment.NewLine, nextMessage.StartBlockID, Rows.Count));
                // Cancellation throws out of the loop; rows already added stay in the table.
                if (prms.CancelationToken != null)
                    prms.CancelationToken.ThrowIfCancelationRequested();
                // A message without a stamp cannot be dated or linked backward, so the walk ends
                // there.
                if (nextMessage.Stamp == null)
                    break;

                // Range bounds are inclusive and compare full DateTime values, so the time of day
                // in FromDate and ToDate matters. Closings newer than ToDate are skipped and the
                // walk continues; the walk stops at the first one dated before FromDate. It also
                // stops at the first out-of-range closing whose start block is below FromBlock.
                if ((nextMessage.Stamp.Date >= prms.FromDate) && (nextMessage.Stamp.Date <= prms.ToDate))
                {
                    DennaUzavierka du = BConvert.GetObject(nextMessage.RequestData, typeof(DennaUzavierka)) as DennaUzavierka;
                    AddRow(nextMessage.StartBlockID, du);
                }
                else if ((nextMessage.Stamp.Date < prms.FromDate) || (nextMessage.StartBlockID < prms.FromBlock))
                    break;
                // A stamp link of -1 means no previous closing is recorded. The search then scans
                // block indexes from the block just below this message down to FromBlock. For
                // example, a closing starting at block 200 with no link scans 199, 198 and so on.
                if (nextMessage.Stamp.BeforeFinancialStatement != -1)
                    nextMessage = driver.ReadMessage(nextMessage.Stamp.BeforeFinancialStatement);
                else
                {
                    nextMessage = GetPreviousFinancialStatement(driver, nextMessage.StartBlockID - 1, prms.FromBlock);
                }
            }
        }

        /// <summary>
        /// Returns the first message that reads successfully, scanning down from idx. Read errors
        /// are swallowed and the scan moves one block lower. Block 0 is never tried, and null is
        /// returned when nothing is found, including when idx is 0 or negative.
        /// </summary>
        public ChduMessage FindCloset(DriverProxy driver, long idx)
        {
            ChduMessage msg=null;
            for(long i = idx; i>0 && msg == null ; i--)
            {
                try { msg = driver.ReadMessage(i); } catch(Exception) { }
            }
            return msg;
        }

        /// <summary>
        /// Load content of DataTable from SmartCard
        /// </summary>
        /// <param name="prms">Inštancia s parametrami pre AsyncTask.</param>
        public void LoadTurnsFinancialStatementData(DriverProxy driver, GenerageFinancialStatementParams prms, Action<object> Callback)
        {
            List<ChduMessage> messages = new List<ChduMessage>();
            // Interval closings are walked from the newest readable message at or below the last
            // used block. FromBlock plays no part in this walk; only the date range limits it.
            ChduMessage nextMessage = FindCloset(driver, driver.GetUsedBlockCount() - 1);
            while(true)
            {
                // The null-conditional operators are needed here because nextMessage may be null,
                // either from FindCloset or from the previous step.
                if (Callback != null)
                    Callback(string.Format("Dátum zmenovej uzávierky: {0}. {1}Blok uzávierky: {2} {1}Počet uzávierok:{3}", nextMessage?.Stamp?.Date, Environment.NewLine, nextMessage?.StartBlockID, Rows.Count));
                if (prms.CancelationToken != null)
                    prms.CancelationToken.ThrowIfCancelationRequested();
                // Stops at the first missing or unstamped message, or the first one dated before
                // FromDate. Records newer than ToDate are skipped but still followed back.
                if (nextMessage == null || nextMessage.Stamp == null || !(nextMessage.Stamp.Date >= prms.FromDate))
                    break;

                // An interval closing is recorded if not newer than ToDate, and the walk moves to
                // the nearest readable message below its start block. Any other message is used
                // only for its stamp link to the latest interval closing. For example, a message
                // whose link is 500 leads to block 500; if that is an interval closing, its row is
                // added and FindCloset(499) picks the next message whose link continues the chain.
                if (nextMessage.StartBlockIndex.MessageType == EMessageType.IntervalovaUzavierka)
                {
                    if (nextMessage.Stamp.Date <= prms.ToDate)
                    {
                        IntervalovaUzavierka iu = BConvert.GetObject(nextMessage.RequestData, typeof(IntervalovaUzavierka)) as IntervalovaUzavierka;
                        AddRow(nextMessage.StartBlockID, iu);
                    }
                    nextMessage = FindCloset(driver, nextMessage.StartBlockID - 1);

                }
                else
                {
                    // -1 marks that no earlier interval closing is linked, which ends the walk.
                    if (nextMessage.Stamp.LastTurnsFinancialStatement == -1)
                        break;
                    // Unlike FindCloset, a read failure here is not caught and propagates to
                    // LoadData's caller.
                    nextMessage = driver.ReadMessage(nextMessage.Stamp.LastTurnsFinancialStatement);
                }
            }
        }

        /// <summary>
        /// Searches block indexes downward from blockId to minBlockId inclusive and returns the
        /// first message whose index type is Uzavierka. It returns null if none is found, which
        /// ends the daily walk.
        /// </summary>
        private ChduMessage GetPreviousFinancialStatement(DriverProxy driver, long blockId, long minBlockId)
        {
            long block = blockId;
            while (block >= minBlockId)
            {
                try
                {
                    ChduBlockIndex blockIndex = driver.ReadBlockIndex(block);
                    if (blockIndex.MessageType == EMessageType.Uzavierka)
                    {
                        return driver.ReadMessage(block);
                    }
                    else
                    {
                        // A positive BlockNumber moves the search back by that many blocks instead
                        // of one; for example, a non-closing index at block 120 with BlockNumber 3
                        // makes 117 the next block checked. Zero or negative values step back by
                        // one, so the loop always makes progress.
                        if (blockIndex.BlockNumber > 0)
                            block = block - blockIndex.BlockNumber;
                        else
                            block--;
                    }
                }
                catch (Exception)
                {
                    // A failed index or message read steps down one block and continues, so
                    // unreadable blocks are passed over rather than ending the search.
                    block--;
                }
            }
            return null;
        }
    }
}
