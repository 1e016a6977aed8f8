/*
 * Locates messages by date in the device's block store and gathers statistics over a date range.
 * Messages are walked backward from the newest block, using each block index's BlockNumber to jump
 * back one message at a time. FindNearestStampBlock expects such a jump from a non-stamp block to
 * reach a stamp block, and falls back to a scan when it does not. FindStartingIndex
 * binary-searches for the newest stamp dated on or before the end date. CreateStatistics walks
 * back from that point, and FindStartingIndexSequence is a linear alternative.
 */
using System;
using BramelinDrv;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Statistics;
using BrameLinViewer.Task;

namespace BrameLinViewer.Extensions
{
    static class ChduDriverStatistics
    {
        /// <summary>
        /// Creates the statistics synchronously
        /// </summary>
        public static BrameLinViewer.Statistics.Statistic CreateStatistics(this DriverProxy driver, long fromBlock, DateTime fromDate, DateTime toDate, ChangeStatisticsChduState Callback)
        {
            Statistic statistic = new Statistic();

            var storedChduInfo = driver.GetChduStoredInfo();

            // The walk starts at the newest stamp on or before toDate; when FindStartingIndex
            // returns -1, the loop below does not run.
            long block = FindStartingIndex(driver, fromDate, toDate);

            var lastLookedUpDate = toDate;

            if (fromBlock < 0)
                fromBlock = 0;
            // Each pass steps back one message: a stamp block adds its message, and any other
            // block is reported and recorded as damaged. A fromBlock below 0 is raised to 0 first.
            while (block >= fromBlock)
            {
                try
                {
                    var ChduBlockIndex = driver.ReadBlockIndex(block);
                    ChduBlockStamp ChduStampBlock = null;
                    if (ChduBlockIndex.IsStampMessage)
                    {
                        ChduStampBlock = new ChduBlockStamp(driver.ReadBlock(block));
                        if(ChduStampBlock.Stamp != null)
                        {
                            if(Callback != null)
                                Callback.ChangeStatisticsState("Dátum správy: "+ ChduStampBlock.Stamp.Date + ". " + Environment.NewLine + "Blok: "+ block+" "+ Environment.NewLine);

                            lastLookedUpDate = ChduStampBlock.Stamp.Date;
                            // The first stamp older than fromDate ends the walk early, and the
                            // range then starts at that stamp's date rather than at fromDate.
                            if (ChduStampBlock.Stamp.Date < fromDate)
                            {
                                statistic.SetRange(ChduStampBlock.Stamp.Date, toDate);
                                return statistic;
                            }

                            statistic.AddMessage(ChduStampBlock);
                        }
                    }
                    else
                    {
                        if(Callback != null)
                            Callback.ChangeStatisticsState("Poškodená správa na indexe: " + block);
                        statistic.AddDamagedMessage(ChduBlockIndex);
                    }
                    // A BlockNumber of 0 moves one block, so the walk always makes progress.
                    if (ChduBlockIndex.BlockNumber > 0)
                    {
                        block -= ChduBlockIndex.BlockNumber;
                    }
                    else
                    {
                        block--;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception marks the block as damaged in the callback only, not in the
                    // statistic, and steps back a single block.
                    if (Callback != null)
                        Callback.ChangeStatisticsState("Poškodená správa na indexe: " + block);
                    block--;
                }
            }
            // ChangeState checks the cancellation token before reporting toDate, so a cancelled
            // run throws here after the walk.
            if (Callback != null)
                Callback.ChangeState(toDate);

            // When the walk was bounded by a block number, the range starts at the oldest stamp
            // date seen; if no stamp was seen, that date is still toDate.
            var FromDate = fromBlock > 0 ? lastLookedUpDate : fromDate;

            statistic.SetRange(FromDate, toDate);

            return statistic;
        }

        /// <summary>
        /// Find
        /// </summary>
        public static long FindStartingIndex(this DriverProxy Driver, DateTime From, DateTime To)
        {
            // A reversed window gives -1; otherwise only To steers the search.
            if (To < From)
            {
                return -1;
            }

            var left = 0l;
            var right = Driver.GetUsedBlockCount() - 1;
            var middle = right - 1;

            bool isIndexDate = false;

            long StampBlockIndex;
            {
                BramelinDrv.CHDU.ChduBlockIndex block;
                // Fast path: if the stamp nearest the last used block is dated on or before To, it
                // is the answer. A null stamp falls through to the search, because the lifted
                // comparison with null is false.
                if (right >= 0 && (block = FindNearestStampBlock(Driver, right, out StampBlockIndex)) != null
                && ReadMessageStamp(Driver, StampBlockIndex)?.Date <= To)
                {
                    middle = StampBlockIndex;
                    isIndexDate = true;
                }
            }

            if (!isIndexDate)
            {
                // Binary search over block positions. Each probe is snapped down to the nearest
                // stamp block; a date on or before To moves the search up, and a later date moves
                // it down. For example, with 1000 used blocks the first probe is 0 + 999 / 2 =
                // 499. On the last pass middle becomes that stamp's index, or, when the stamp is
                // too late, that index minus its BlockNumber.
                while (left <= right)
                {
                    //nastav middle na priemernu adresu
                    middle = left + ((right - left) / 2);

                    BramelinDrv.CHDU.ChduBlockIndex block;
                    long StampChduIndex;
                    //najdi najblizsi stamp index
                    block = FindNearestStampBlock(Driver, middle, out StampChduIndex);
                    if (block == null)
                    {
                        // When no stamp lies at or below the probe, the search moves down; if that
                        // empties the range, middle is set to -1, which starts the second search.
                        right = middle - 1;
                        if (left > right)
                        {
                            middle = -1;
                        }
                        continue;
                    }
                    //nacitaj indentifikaciu na ChduIndex
                    BramelinDrv.CHDU.MessageStamp message = ReadMessageStamp(Driver, StampChduIndex);
                    if (message == null)
                    {
                        // An unreadable stamp moves the search down without setting -1.
                        right = middle - 1;
                        continue;
                    }
                    if (message.Date <= To)
                        left = middle + 1;
                    else
                        right = middle - 1;

                    // posledna interacia
                    if (left > right)
                    {
                        if (message.Date <= To)
                            middle = StampChduIndex;
                        else
                            middle = StampChduIndex - block.BlockNumber;
                    }
                }
            }

            if (middle == -1)
            {
                // A second search over the whole store. Here a probe with no stamp below it moves
                // the search up instead of down.
                left = 0;
                right = Driver.GetUsedBlockCount() - 1;
                middle = right - 1;

                while (left <= right)
                {
                    //nastav middle na priemernu adresu
                    middle = left + ((right - left) / 2);
                    BramelinDrv.CHDU.ChduBlockIndex block;
                    long StampChduIndex;
                    //najdi najblizsi stamp index
                    block = FindNearestStampBlock(Driver, middle, out StampChduIndex);
                    if (block == null)
                    {
                        left = middle + 1;
                        if (left > right)
                        {
                            middle = -1;
                        }
                        continue;
                    }
                    //nacitaj indentifikaciu na ChduIndex
                    BramelinDrv.CHDU.MessageStamp message = ReadMessageStamp(Driver, StampChduIndex);
                    if (message == null)
                    {
                        right = middle - 1;
                        continue;
                    }
                    if (message.Date <= To)
                        left = middle + 1;
                    else
                        right = middle - 1;

                    // posledna interacia
                    if (left > right)
                    {
                        if (message.Date <= To)
                            middle = StampChduIndex;
                        else
                            middle = StampChduIndex - block.BlockNumber;
                    }
                }
            }

            // -1 when no stamp qualified.
            return middle;
        }

        /// <summary>
        /// Find thelatest start index
        /// </summary>
        public static long FindStartingIndexSequence(this DriverProxy driver, DateTime from, DateTime to)
        {
            // A linear scan from the newest block that returns the first stamp block dated within
            // from..to inclusive, stepping back one message at a time as CreateStatistics does.
            var index = driver.GetUsedBlockCount() - 1;

            while (index >= 0)
            {
                var blockIndex = driver.ReadBlockIndex(index);
                if (blockIndex != null)
                {
                    if (blockIndex.IsStampMessage)
                    {
                        var stamp = driver.ReadMessageStamp(index);
                        if(stamp != null && stamp.Date <= to && stamp.Date>=from)
                        {
                            return index;
                        }
                    }

                    if (blockIndex.BlockNumber > 0)
                    {
                        index = index - blockIndex.BlockNumber;
                    }
                    else
                    {
                        index--;
                    }
                }
                else
                {
                    index--;
                }
            }

            // The loop ends only by returning or with index below 0, so reaching this point gives
            // -1.
            if(index<0)
            {
                return -1;
            }

            return index;
        }

        private static BramelinDrv.CHDU.MessageStamp ReadMessageStamp(DriverProxy Driver, long m)
        {
            // Parsing goes through ChduBlockStamp, so the UTF-8 fallback applies, and null means
            // neither attempt parsed.
            var stampBlock = new ChduBlockStamp(Driver.ReadBlock(m));
            return stampBlock == null ? null : stampBlock.Stamp;
        }

        /// <summary>
        /// Returns the index entry of a stamp block at or just before ChduIndex, setting readIndex
        /// to its position, or null with readIndex set to -1. It tries up to two jumps back by
        /// block number, then scans downward one block at a time, down to block 0.
        /// </summary>
        public static ChduBlockIndex FindNearestStampBlock(DriverProxy Driver, long ChduIndex, out long readIndex)
        {
            ChduBlockIndex block = null;
            block = Driver.ReadBlockIndex(ChduIndex);
            if (!block.IsStampMessage)
            {
                // Jumps back by this block's BlockNumber; a result below 0 returns null at once,
                // without the downward scan.
                long readChduMessage = ChduIndex - block.BlockNumber;

                if (readChduMessage < 0)
                {
                    block = null;
                    readIndex = -1;
                }
                else
                {
                    block = Driver.ReadBlockIndex(readChduMessage);
                    if (!block.IsStampMessage)
                    {
                        readChduMessage -= block.BlockNumber;

                        if (readChduMessage < 0)
                        {
                            block = null;
                            readIndex = -1;
                        }
                        else
                        {
                            block = Driver.ReadBlockIndex(readChduMessage);

                            if (!block.IsStampMessage) ///< zoradenie nebolo zachovane alebo je to divny stav
                            {
                                block = null;
                                readIndex = -1;
                                // The scan starts one below ChduIndex, since ChduIndex itself was
                                // already checked.
                                for (long i = ChduIndex - 1; i >= 0; i--)
                                {
                                    BramelinDrv.CHDU.ChduBlockIndex blockNearest;
                                    blockNearest = Driver.ReadBlockIndex(i);
                                    if (blockNearest.IsStampMessage)
                                    {
                                        block = blockNearest;
                                        readIndex = i;
                                        break;
                                    }
                                }
                            }
                            else
                                readIndex = readChduMessage;
                        }
                    }
                    else
                        readIndex = readChduMessage;
                }
            }
            else
                readIndex = ChduIndex;
            return block;
        }
    }
}
