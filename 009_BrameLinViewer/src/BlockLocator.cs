/*
 * Finds stamp blocks in a block-indexed message store read through a ChduMessageReader, and
 * gathers statistics by walking the blocks backward. A block index either marks a stamp message or
 * carries a BlockNumber, which the walking methods use as a backward step to an earlier block.
 * FindBlockAtOrBefore binary-searches for the last block whose nearest stamp is not after the end
 * date, resolving each probe through FindPrecedingStamp and ReadStampAt. CollectStamps starts from
 * that block and walks back until it passes the start date or drops below the lower block limit,
 * reporting each block through an optional callback.
 */
using System;
using System.Linq;
using BramelinDrv.CHDU;

internal static class BlockLocator
{
    /// <summary>
    /// Stamped records and non-stamp block indexes are added to one statistics object, newest
    /// first. If FindBlockAtOrBefore returns -1, the loop never runs, and only the date range is
    /// set.
    /// </summary>
    public static MessageStatistics CollectStamps(this ChduMessageReader reader, long firstBlock, DateTime from, DateTime to, CallbackAdapter callback)
    {
        long block;
        BlockRecord record;
        MessageStatistics statistics = new MessageStatistics();
        reader.GetBlockCount();
        block = FindBlockAtOrBefore(reader, from, to);
        ChduBlockIndex index;
        // lastDate follows the most recent stamp read, so it holds the oldest stamp seen once the
        // walk ends.
        DateTime lastDate = to;
        if (firstBlock < 0L)
        {
            firstBlock = 0L;
        }
        while (block >= firstBlock)
        {
            try
            {
                index = reader.GetBlockIndex(block);
                record = null;
                if (index.IsStampMessage)
                {
                    record = new BlockRecord(reader.ReadBlock(block));
                    if (record.GetMessageStamp() != null)
                    {
                        if (callback != null)
                        {
                            callback.GetCallback()(string.Format(StringTable.Lookup(-1236787538), record.GetMessageStamp().Date, Environment.NewLine, block, Environment.NewLine));
                        }
                        lastDate = record.GetMessageStamp().Date;
                        // Stamps arrive newest first, so the first stamp older than from ends the
                        // walk. The returned range then starts at that stamp's date, not at from.
                        if (record.GetMessageStamp().Date < from)
                        {
                            statistics.SetDateRange(record.GetMessageStamp().Date, to);
                            return statistics;
                        }
                        statistics.AddMessage(record);
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback.GetCallback()(string.Format(StringTable.Lookup(-1236794461), block));
                    }
                    statistics.AddBlockIndex(index);
                }
                // A positive BlockNumber is a backward step: from block 100 with BlockNumber 3,
                // the next block read is 97. Other values step back by one block.
                if (index.BlockNumber > 0)
                {
                    block -= index.BlockNumber;
                }
                else
                {
                    block--;
                }
            }
            catch (Exception)
            {
                // A failure while reading or parsing a block is reported like a non-stamp block
                // and skipped by one block, so the walk goes on.
                if (callback != null)
                {
                    callback.GetCallback()(string.Format(StringTable.Lookup(-1236794461), block));
                }
                block--;
            }
        }
        if (callback != null)
        {
            callback.Report(to);
        }
        DateTime rangeStart;
        // Reaching here means the walk fell below firstBlock. With firstBlock 0 the store was read
        // down to block 0, so the range starts at from; otherwise it starts at the oldest stamp
        // seen.
        if (firstBlock <= 0L)
        {
            rangeStart = from;
        }
        else
        {
            rangeStart = lastDate;
        }
        statistics.SetDateRange(rangeStart, to);
        return statistics;
    }

    /// <summary>
    /// Returns -1 when to precedes from; from is not used otherwise. If the stamp preceding the
    /// last block is dated at or before to, its block is returned without searching. Otherwise a
    /// probe counts as early enough when its preceding stamp is not after to.
    /// </summary>
    public static long FindBlockAtOrBefore(ChduMessageReader reader, DateTime from, DateTime to)
    {
        if (to < from)
        {
            return -1L;
        }
        long result;
        long high;
        long low = 0L;
        high = reader.GetBlockCount() - 1L;
        result = high - 1L;
        MessageStamp stamp;
        MessageStamp fallbackStamp;
        bool found = false;
        ChduBlockIndex index, fallbackIndex;
        long lastStampBlock;
        if (high >= 0L && FindPrecedingStamp(reader, high, out lastStampBlock) != null && ReadStampAt(reader, lastStampBlock)?.Date <= to)
        {
            result = lastStampBlock;
            found = true;
        }
        if (!found)
        {
            while (low <= high)
            {
                // With low 0 and high 7, the first probe is block 3. Writing the midpoint this way
                // keeps low + high from overflowing.
                result = low + (high - low) / 2L;
                index = FindPrecedingStamp(reader, result, out var stampBlock);
                // A probe with no stamp at or before it can't be compared, so the search moves
                // lower. If that closes the range, result becomes -1, which starts the second
                // pass.
                if (index == null)
                {
                    high = result - 1L;
                    if (low > high)
                    {
                        result = -1L;
                    }
                    continue;
                }
                stamp = ReadStampAt(reader, stampBlock);
                if (stamp == null)
                {
                    high = result - 1L;
                }
                else
                {
                    if (stamp.Date <= to)
                    {
                        low = result + 1L;
                    }
                    else
                    {
                        high = result - 1L;
                    }
                    // When the range closes, the result is the stamp found if it is not after
                    // `to`. Otherwise it is that stamp's block moved back by its BlockNumber.
                    if (low > high)
                    {
                        if (stamp.Date <= to)
                        {
                            result = stampBlock;
                        }
                        else
                        {
                            // For example, a stamp at block 40 dated after to with BlockNumber 5
                            // gives 35.
                            result = stampBlock - index.BlockNumber;
                        }
                    }
                }
            }
        }
        // The second pass runs only when the first one failed. It differs only in that a probe
        // with no preceding stamp moves the search higher instead of lower.
        if (result == -1L)
        {
            low = 0L;
            high = reader.GetBlockCount() - 1L;
            result = high - 1L;
            while (low <= high)
            {
                result = low + (high - low) / 2L;
                fallbackIndex = FindPrecedingStamp(reader, result, out var fallbackStampBlock);
                if (fallbackIndex == null)
                {
                    low = result + 1L;
                    if (low > high)
                    {
                        result = -1L;
                    }
                    continue;
                }
                fallbackStamp = ReadStampAt(reader, fallbackStampBlock);
                if (fallbackStamp == null)
                {
                    high = result - 1L;
                }
                else
                {
                    if (fallbackStamp.Date <= to)
                    {
                        low = result + 1L;
                    }
                    else
                    {
                        high = result - 1L;
                    }
                    if (low > high)
                    {
                        if (fallbackStamp.Date <= to)
                        {
                            result = fallbackStampBlock;
                        }
                        else
                        {
                            result = fallbackStampBlock - fallbackIndex.BlockNumber;
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the newest stamp block dated within from..to inclusive, or -1 once the walk passes
    /// block 0. A null index steps back one block; otherwise the step follows BlockNumber.
    /// </summary>
    public static long FindLatestStampInRange(ChduMessageReader reader, DateTime from, DateTime to)
    {
        long block = reader.GetBlockCount() - 1L;
        while (block >= 0L)
        {
            ChduBlockIndex index = reader.GetBlockIndex(block);
            if (index != null)
            {
                if (index.IsStampMessage)
                {
                    MessageStamp stamp = reader.ReadStamp(block);
                    if (stamp != null && stamp.Date <= to && stamp.Date >= from)
                    {
                        return block;
                    }
                }
                if (index.BlockNumber > 0)
                {
                    block -= index.BlockNumber;
                }
                else
                {
                    block--;
                }
            }
            else
            {
                block--;
            }
        }
        if (block < 0L)
        {
            return -1L;
        }
        return block;
    }

    /// <summary>
    /// The whole block is read and parsed just to get its stamp. Callers treat null as no readable
    /// stamp.
    /// </summary>
    private static MessageStamp ReadStampAt(ChduMessageReader reader, long block)
    {
        return new BlockRecord(reader.ReadBlock(block))?.GetMessageStamp();
    }

    /// <summary>
    /// A stamp block answers for itself. Otherwise BlockNumber is followed back at most twice, and
    /// the method gives up with null and -1 if a step goes below 0. If the second target is still
    /// not a stamp, it scans block by block.
    /// </summary>
    public static ChduBlockIndex FindPrecedingStamp(ChduMessageReader reader, long block, out long stampBlock)
    {
        ChduBlockIndex index = reader.GetBlockIndex(block);
        if (!index.IsStampMessage)
        {
            // From block 50 with BlockNumber 4 the first candidate is 46. If 46 is not a stamp and
            // has BlockNumber 6, the next is 40.
            long candidate = block - index.BlockNumber;
            if (candidate < 0L)
            {
                index = null;
                stampBlock = -1L;
            }
            else
            {
                index = reader.GetBlockIndex(candidate);
                if (!index.IsStampMessage)
                {
                    candidate -= index.BlockNumber;
                    if (candidate < 0L)
                    {
                        index = null;
                        stampBlock = -1L;
                    }
                    else
                    {
                        index = reader.GetBlockIndex(candidate);
                        if (!index.IsStampMessage)
                        {
                            index = null;
                            stampBlock = -1L;
                            // The scan runs from block - 1 down to block 0.
                            for (long current = block - 1L; current >= 0L; current--)
                            {
                                ChduBlockIndex currentIndex = reader.GetBlockIndex(current);
                                if (currentIndex.IsStampMessage)
                                {
                                    index = currentIndex;
                                    stampBlock = current;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            stampBlock = candidate;
                        }
                    }
                }
                else
                {
                    stampBlock = candidate;
                }
            }
        }
        else
        {
            stampBlock = block;
        }
        return index;
    }
}
