/*
 * Builds a table of stamp messages read from device memory through a DriverProxy. LoadData picks a
 * starting block and walks downward from newer to older blocks. It uses each block index's
 * BlockNumber to jump to the block below the current message, and reads the full block only for
 * stamp messages. Accepted stamps become rows through AddRow. When enabled, LoadData also checks
 * the blocks between stamps for breaks in their numbering. Progress and read failures go to the
 * caller's callback, and RefreshSourceData is raised once the walk runs past the lower bound.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Each row describes one stamp message. Id, count and date fields hold DBNull when placeholder
    /// values are hidden.
    /// </summary>
    class DataTableMessageStamps : DataTable
    {
        #region Constants
        /// <summary>
        /// Each constant is the key of a column added in the constructor and written in AddRow.
        /// Renaming one changes the key for both.
        /// </summary>
        internal const string ColumnBlockStartID = "colBlockStartID";
        internal const string ColumnBlockID = "colBlockID";
        internal const string ColumnMessageType = "colMessageType";
        internal const string ColumnIsPrinted = "colIsPrinted";
        internal const string ColumnBlockCount = "colBlockCount";
        internal const string ColumnLastFailBlock = "colLastFailBlock";
        internal const string ColumnBeforeFailBlock = "colBeforeFailBlock";
        internal const string ColumnFailCounts = "colFailCounts";
        internal const string ColumnOldestFailBlock = "colOldestFailBlock";
        internal const string ColumnLastReceiptNumber = "colLastReceiptNumber";
        internal const string ColumnLastReceiptDate = "colLastReceiptDate";
        internal const string ColumnReceiptNumber = "colReceiptNumber";
        internal const string ColumnDate = "colDate";
        internal const string ColumnError = "colError";
        internal const string ColumnIdentificationID = "colIdentificationID";
        internal const string ColumnAutentificationID = "colAutentificationID";
        internal const string ColumnStartChduID = "colStartChduID";
        internal const string ColumnTotal_P1 = "colTotal_P1";
        internal const string ColumnTotal_P2 = "colTotal_P2";
        internal const string ColumnTotal_P3 = "colTotal_P3";
        internal const string ColumnTotal_P4 = "colTotal_P4";
        internal const string ColumnTotal_P5 = "colTotal_P5";
        internal const string ColumnExternalId = "colExternalId";
        internal const string ColumnBeforeFinancialStatement = "colBeforeFinancialStatement";
        internal const string ColumnLastFinancialStatement = "colLastFinancialStatement";
        internal const string ColumnAmount = "colAmount";
        internal const string ColumnAmount_P1 = "colAmount_1";
        internal const string ColumnAmount_P2 = "colAmount_2";
        internal const string ColumnAmount_P3 = "colAmount_3";
        internal const string ColumnAmount_P4 = "colAmount_4";
        internal const string ColumnAmount_P5 = "colAmount_5";
        internal const string ColumnReceiptType = "colReceiptType";
        internal const string ColumnVerzia = "colVerzia";
        internal const string ColumnErrorCode = "colErrorCode";
        internal const string ColumnRepairBlock = "colRepairBlock";
        internal const string ColumnVynimka48 = "colVynimka48";
        internal const string ColumnFirstLoginMessageBlock = "colFirstLoginMessageBlock";
        internal const string ColumnLastTurnsFinancialStatement = "colLastTurnsFinancialStatement";
        #endregion
        /// <summary>
        /// DataColumn allows DBNull by default, which AddRow relies on when it leaves a cell empty.
        /// </summary>
        internal DataTableMessageStamps()
        {
            Columns.Add(ColumnBlockStartID, typeof(long));
            Columns.Add(ColumnBlockID, typeof(long));
            Columns.Add(ColumnMessageType, typeof(string));
            Columns.Add(ColumnIsPrinted, typeof(bool));
            Columns.Add(ColumnBlockCount, typeof(int));
            Columns.Add(ColumnLastFailBlock, typeof(long));
            Columns.Add(ColumnBeforeFailBlock, typeof(long));
            Columns.Add(ColumnFailCounts, typeof(int));
            Columns.Add(ColumnOldestFailBlock, typeof(DateTime));
            Columns.Add(ColumnLastReceiptNumber, typeof(int));
            Columns.Add(ColumnLastReceiptDate, typeof(DateTime));
            Columns.Add(ColumnReceiptNumber, typeof(int));
            Columns.Add(ColumnDate, typeof(DateTime));
            // Holds the block index where the gap check found a numbering break, or -1 when none
            // was found or the check was off.
            Columns.Add(ColumnError, typeof(long));
            Columns.Add(ColumnIdentificationID, typeof(long));
            Columns.Add(ColumnAutentificationID, typeof(long));
            Columns.Add(ColumnStartChduID, typeof(long));
            Columns.Add(ColumnTotal_P1, typeof(decimal));
            Columns.Add(ColumnTotal_P2, typeof(decimal));
            Columns.Add(ColumnTotal_P3, typeof(decimal));
            Columns.Add(ColumnTotal_P4, typeof(decimal));
            Columns.Add(ColumnTotal_P5, typeof(decimal));
            Columns.Add(ColumnExternalId, typeof(string));
            Columns.Add(ColumnBeforeFinancialStatement, typeof(long));
            Columns.Add(ColumnLastFinancialStatement, typeof(long));
            Columns.Add(ColumnAmount, typeof(decimal));
            Columns.Add(ColumnAmount_P1, typeof(decimal));
            Columns.Add(ColumnAmount_P2, typeof(decimal));
            Columns.Add(ColumnAmount_P3, typeof(decimal));
            Columns.Add(ColumnAmount_P4, typeof(decimal));
            Columns.Add(ColumnAmount_P5, typeof(decimal));
            Columns.Add(ColumnReceiptType, typeof(string));
            Columns.Add(ColumnVerzia, typeof(string));
            Columns.Add(ColumnErrorCode, typeof(int));
            Columns.Add(ColumnRepairBlock, typeof(long));
            Columns.Add(ColumnVynimka48, typeof(int));
            Columns.Add(ColumnFirstLoginMessageBlock, typeof(long));
            Columns.Add(ColumnLastTurnsFinancialStatement, typeof(long));
        }

        /// <summary>
        /// Raised by LoadData only after the loop runs past the lower bound. It is not raised after
        /// the early return for an old date or after a cancellation exception.
        /// </summary>
        public event Action RefreshSourceData;

        #region Methods
        /// <summary>
        /// Writes one row for a stamp block. A null block adds nothing. Stamp must be non-null,
        /// because its fields are read without a check; LoadData calls this only after it has
        /// checked Stamp.
        /// </summary>
        void AddRow(ChduBlockStamp stampBlock, bool showDefaultValues, long errorBlock)
        {
            if (stampBlock != null)
            {
                var row = NewRow();
                // Gives the first block of the message. A stamp at ID 120 with BlockNumber 3
                // starts at 118, so the message takes blocks 118 to 120.
                row[ColumnBlockStartID] = stampBlock.ID - stampBlock.BlockIndex.BlockNumber + 1;
                row[ColumnBlockID] = stampBlock.ID;
                // Shows the numeric message type before its text, as "(n) - text".
                row[ColumnMessageType] = string.Format("({0}) - {1}", (int)stampBlock.BlockIndex.MessageType, SFunctions.GetMessageTypeStr(stampBlock.BlockIndex.MessageType));
                row[ColumnIsPrinted] = stampBlock.BlockIndex.IsPrinted;
                row[ColumnBlockCount] = stampBlock.BlockIndex.BlockNumber;
                // The same pattern repeats below. Unless placeholder values are requested, a
                // placeholder (-1 for block ids, 0 for counts and numbers, DateTime.MinValue for
                // dates) becomes DBNull so the cell shows empty.
                if (showDefaultValues || stampBlock.Stamp.LastFailBlock != -1)
                {
                    row[ColumnLastFailBlock] = stampBlock.Stamp.LastFailBlock;
                }
                else
                {
                    row[ColumnLastFailBlock] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.BeforeFailBlock != -1)
                {
                    row[ColumnBeforeFailBlock] = stampBlock.Stamp.BeforeFailBlock;
                }
                else
                {
                    row[ColumnBeforeFailBlock] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.FailCounts != 0)
                {
                    row[ColumnFailCounts] = stampBlock.Stamp.FailCounts;
                }
                else
                {
                    row[ColumnFailCounts] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.OldestFailBlock != DateTime.MinValue)
                {
                    row[ColumnOldestFailBlock] = stampBlock.Stamp.OldestFailBlock;
                }
                else
                {
                    row[ColumnOldestFailBlock] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.LastReceiptNumber != 0)
                {
                    row[ColumnLastReceiptNumber] = stampBlock.Stamp.LastReceiptNumber;
                }
                else
                {
                    row[ColumnLastReceiptNumber] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.LastReceiptDate != DateTime.MinValue)
                {
                    row[ColumnLastReceiptDate] = stampBlock.Stamp.LastReceiptDate;
                }
                else
                {
                    row[ColumnLastReceiptDate] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.ReceiptNumber != 0)
                {
                    row[ColumnReceiptNumber] = stampBlock.Stamp.ReceiptNumber;
                }
                else
                {
                    row[ColumnReceiptNumber] = DBNull.Value;
                }

                // The stamp date and the error block are always written, whatever
                // showDefaultValues is set to.
                row[ColumnDate] = stampBlock.Stamp.Date;
                row[ColumnError] = errorBlock;

                if (showDefaultValues || stampBlock.Stamp.IdentificationID != -1)
                {
                    row[ColumnIdentificationID] = stampBlock.Stamp.IdentificationID;
                }
                else
                {
                    row[ColumnIdentificationID] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.AutentificationID != -1)
                {
                    row[ColumnAutentificationID] = stampBlock.Stamp.AutentificationID;
                }
                else
                {
                    row[ColumnAutentificationID] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.StartChduID != -1)
                {
                    row[ColumnStartChduID] = stampBlock.Stamp.StartChduID;
                }
                else
                {
                    row[ColumnStartChduID] = DBNull.Value;
                }

                // Totals, amounts, receipt type, version and Vynimka48 are always written, with no
                // placeholder check.
                row[ColumnTotal_P1] = stampBlock.Stamp.Total_P1;
                row[ColumnTotal_P2] = stampBlock.Stamp.Total_P2;
                row[ColumnTotal_P3] = stampBlock.Stamp.Total_P3;
                row[ColumnTotal_P4] = stampBlock.Stamp.Total_P4;
                row[ColumnTotal_P5] = stampBlock.Stamp.Total_P5;
                row[ColumnExternalId] = stampBlock.Stamp.ExternalId;

                if (showDefaultValues || stampBlock.Stamp.BeforeFinancialStatement != -1)
                {
                    row[ColumnBeforeFinancialStatement] = stampBlock.Stamp.BeforeFinancialStatement;
                }
                else
                {
                    row[ColumnBeforeFinancialStatement] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.LastFinancialStatement != -1)
                {
                    row[ColumnLastFinancialStatement] = stampBlock.Stamp.LastFinancialStatement;
                }
                else
                {
                    row[ColumnLastFinancialStatement] = DBNull.Value;
                }

                row[ColumnAmount] = stampBlock.Stamp.Amount;
                row[ColumnAmount_P1] = stampBlock.Stamp.Amount_P1;
                row[ColumnAmount_P2] = stampBlock.Stamp.Amount_P2;
                row[ColumnAmount_P3] = stampBlock.Stamp.Amount_P3;
                row[ColumnAmount_P4] = stampBlock.Stamp.Amount_P4;
                row[ColumnAmount_P5] = stampBlock.Stamp.Amount_P5;
                row[ColumnReceiptType] = stampBlock.Stamp.ReceiptType;
                row[ColumnVerzia] = stampBlock.Stamp.Verzia;

                // For the error code, 0 is the placeholder value.
                if (showDefaultValues || stampBlock.Stamp.ErrorCode != 0)
                {
                    row[ColumnErrorCode] = stampBlock.Stamp.ErrorCode;
                }
                else
                {
                    row[ColumnErrorCode] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.RepairBlock != -1)
                {
                    row[ColumnRepairBlock] = stampBlock.Stamp.RepairBlock;
                }
                else
                {
                    row[ColumnRepairBlock] = DBNull.Value;
                }

                row[ColumnVynimka48] = stampBlock.Stamp.Vynimka48;
                if (showDefaultValues || stampBlock.Stamp.FirstLoginMessageBlock != -1)
                {
                    row[ColumnFirstLoginMessageBlock] = stampBlock.Stamp.FirstLoginMessageBlock;
                }
                else
                {
                    row[ColumnFirstLoginMessageBlock] = DBNull.Value;
                }

                if (showDefaultValues || stampBlock.Stamp.LastTurnsFinancialStatement != -1)
                {
                    row[ColumnLastTurnsFinancialStatement] = stampBlock.Stamp.LastTurnsFinancialStatement;
                }
                else
                {
                    row[ColumnLastTurnsFinancialStatement] = DBNull.Value;
                }

                // Adding the row fires the DataTable's change events, so bound views update one
                // stamp at a time.
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Fills the table by walking blocks from the chosen start index down to minBlockID,
        /// leaving existing rows in place. Each step moves index down: past a whole message by its
        /// BlockNumber, or one block at a time during the gap check or after a failed read. The
        /// walk ends when index falls below minBlockID or when a stamp is older than
        /// Filter.StartDate.
        /// </summary>
        public void LoadData(Core.DriverProxy driver, GenerateMessageStampParams prms)
        {
            long index = long.MaxValue;

            var watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            //najskor zistim index, od ktoreho sa zacne citat
            if (prms.Filter.EndBlockId == long.MaxValue)
            {
                // With no explicit end block, the start is found from the filter's date range. A
                // result of -1 means that lookup found nothing, so the sequential search is tried
                // instead.
                index = driver.FindStartingIndex(prms.Filter.StartDate, prms.Filter.EndDate);
                if (index == -1)
                    index = driver.FindStartingIndexSequence(prms.Filter.StartDate, prms.Filter.EndDate);
            }
            else
            {
                // An explicit end block is used directly as the highest block to read.
                index = prms.Filter.EndBlockId;
            }

            //ziskam identifikator pociatku id
            long minBlockID = prms.Filter.StartBlockId;

            // Raises the lower bound to the device's StartChduID when that is higher. With
            // StartBlockId 0 and StartChduID 500, the walk stops below block 500.
            if (prms.Filter != null && prms.Filter.StartFromLastStartBlock)
            {
                Core.DriverStoredInfo info = driver.GetChduStoredInfo();
                if (info != null && minBlockID < info.StartChduID)
                    minBlockID = info.StartChduID;
            }

            //ziskam zaznamy             
            while (index >= minBlockID)
            {
                // This check sits outside the try, so a cancel leaves LoadData instead of being
                // caught and logged like a read failure.
                if (prms.CancelationToken != null)
                    prms.CancelationToken.ThrowIfCancelationRequested();

                try
                {
                    // Only the block index is read first; the full block is read just for stamp
                    // messages.
                    ChduBlockIndex idx = driver.ReadBlockIndex(index);
                    ChduBlockStamp stmp = null;

                    //Ak je to stamp
                    if (idx.IsStampMessage)
                    {
                        // Reads the whole block so the stamp fields can be decoded.
                        stmp = new ChduBlockStamp(driver.ReadBlock(index));
                        // Remembers where the stamp was, so the code below can tell whether the
                        // gap check has already moved index.
                        long stampIndex = index;

                        if (stmp.Stamp != null)
                        {
                            // Blocks are visited from newer to older, so the first stamp older
                            // than the start date ends the whole load. This return skips
                            // RefreshSourceData.
                            if (stmp.Stamp.Date < prms.Filter.StartDate)
                                return;

                            // Stamps rejected by the filter add no row, but the walk still passes
                            // over them and reports progress.
                            if (prms.Filter == null || prms.Filter.IsEmpty() || prms.Filter.IsFilterSuccess(stmp))
                            {
                                // -1 stays in the row when no numbering break is found.
                                long error_block = -1;
                                // Block number of the block above the one checked, starting with
                                // the stamp's own.
                                long last_id = idx.BlockNumber;

                                if (prms.CheckMessageState)
                                {
                                    // Steps down block by block to the preceding stamp, but not below
                                    // minBlockID, marking an index whose count is not one less than
                                    // the block above it unless it is a start message. The loop leaves
                                    // index moved, so the outer loop continues without the normal skip.
                                    while (index > minBlockID)
                                    {
                                        index--;

                                        ChduBlockIndex localIndex = driver.ReadBlockIndex(index);

                                        if (localIndex.IsStampMessage)
                                            break;

                                        // For example, a stamp with BlockNumber 3 expects the next
                                        // lower block to show 2. If it shows 5, then 3 is not 6,
                                        // and that index is recorded. A later break overwrites the
                                        // earlier one, so the lowest breaking index is the one
                                        // kept.
                                        if (!localIndex.IsStartMessage && last_id != localIndex.BlockNumber + 1)
                                        {
                                            error_block = index;
                                        }
                                        last_id = localIndex.BlockNumber;
                                    }
                                }

                                // The row is added after the gap check so that error_block is
                                // already known.
                                AddRow(stmp, prms.ShowDefaultValues, error_block);
                            }

                            // Reported for every stamp read, including rejected ones. The index
                            // shown may already have been moved by the gap check, and the count is
                            // the number of rows added so far.
                            if (prms.Callback != null)
                                prms.Callback(string.Format("Dátum správy: {0} {1}Blok správy: {2} {3}Počet blokov:{4}", stmp.Stamp.Date, Environment.NewLine, index, Environment.NewLine, Rows.Count));

                            // When the inner walk has already moved index, the skip below must not
                            // run again.
                            if (prms.CheckMessageState && index != stampIndex)
                                continue;
                        }

                         // Jumps past the whole message to the last block of the message below it.
                         // A stamp at 120 with BlockNumber 3 moves to 117. A BlockNumber of 0 or
                         // less steps by one so that index still goes down. A stamp whose Stamp is
                         // null also reaches this step.
                         if (idx.BlockNumber > 0)
                             index -= idx.BlockNumber;
                         else
                             index--;
                    }
                    else
                    {
                        // Non-stamp messages are skipped the same way, without reading their data.
                        if (idx.BlockNumber > 0)
                             index -= idx.BlockNumber;
                         else
                             index--;
                    }
                }
                catch (Exception)
                {
                    // Any failure in reading or decoding is reported, and the walk moves down one
                    // block instead of stopping.
                    if (prms.Callback != null)
                        prms.Callback(string.Format("Neúspešné čítanie na bloku: {0}.", index));

                    // Stepping by one here means one unreadable block does not end the walk,
                    // though the blocks of a partly skipped message are then visited one by one.
                    index--;
                }
            }

            watch.Stop();

            // Lets listeners reload their view once, after all rows are added.
            if (RefreshSourceData != null)
                RefreshSourceData();
        }
        #endregion
    }
}
