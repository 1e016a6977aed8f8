/*
 * Decides which CHDU blocks and messages pass an export or read filter. ChduFilterMessages checks
 * in a fixed order: a missing index fails, then the allowed type list, then the group bit mask,
 * then the inclusive block ID range. The block and message overloads run that check first and only
 * then compare a stamp date. The default constructor leaves every criterion open, and IsEmpty
 * reports that state as true.
 */
using System;
using System.Linq;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Filter sprav a blokov CHDU
    /// </summary>
    public interface IChduFilter
    {
        bool IsEmpty();
        bool IsDateTimeFilter();
        bool IsFilterSuccess(ChduMessage message);
        bool IsFilterSuccess(ChduBlockData block);
        bool IsFilterSuccess(ChduBlockIndex blockIndex, long blockId);
    }

    /// <summary>
    /// Filter podla typov, skupiny, rozsahu blokov a datumu priznaku spravy
    /// </summary>
    public class ChduFilterMessages : IChduFilter
    {
        public ChduFilterMessages()
        {
            StartBlockId = 0;
            EndBlockId = long.MaxValue;
            StartDate = DateTime.MinValue;
            EndDate = DateTime.MaxValue;
            MessageTypes = null;
            MessageGroup = EMessageGroup.AllMessageType;
        }

        public long StartBlockId { get; set; }
        public long EndBlockId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>Povolene typy; null alebo prazdne pole povoli vsetky</summary>
        public EMessageType[] MessageTypes { get; set; }
        public EMessageGroup MessageGroup { get; set; }

        public virtual bool IsEmpty()
        {
            // A StartBlockId of zero or below counts as open, so a filter set to start at 0 is
            // still empty.
            return StartBlockId <= 0 && EndBlockId == long.MaxValue && !IsDateTimeFilter()
                && (MessageTypes == null || MessageTypes.Length == 0) && MessageGroup == EMessageGroup.AllMessageType;
        }

        public virtual bool IsDateTimeFilter()
        {
            return StartDate != DateTime.MinValue || EndDate != DateTime.MaxValue;
        }

        public virtual bool IsFilterSuccess(ChduBlockIndex blockIndex, long blockId)
        {
            if (blockIndex == null)
            {
                return false;
            }
            EMessageType type = blockIndex.MessageType;
            if (MessageTypes != null && MessageTypes.Length > 0 && !MessageTypes.Contains(type))
            {
                return false;
            }
            // The group test is a bit mask: a type in group Data (2) checked against MessageGroup
            // Print (4) gives 2 & 4 = 0 and fails, while AllMessageType skips the test.
            if (MessageGroup != EMessageGroup.AllMessageType && (type.GetMessageGroup() & MessageGroup) == 0)
            {
                return false;
            }
            // Both ends are inclusive: with StartBlockId 10 and EndBlockId 20, blocks 10 and 20
            // both pass.
            return blockId >= StartBlockId && blockId <= EndBlockId;
        }

        public virtual bool IsFilterSuccess(ChduBlockData block)
        {
            if (block == null || !IsFilterSuccess(block.BlockIndex, block.ID))
            {
                return false;
            }
            // Only stamp blocks are date-checked here, and other blocks pass on the index check
            // alone. A stamp block whose data cannot be parsed is let through rather than dropped.
            if (block.BlockIndex.IsStampMessage && IsDateTimeFilter())
            {
                MessageStamp stamp = MessageStamp.CreateMessageStamp(block.Data);
                return stamp == null || IsDateSuccess(stamp.Date);
            }
            return true;
        }

        public virtual bool IsFilterSuccess(ChduMessage message)
        {
            if (message == null || !IsFilterSuccess(message.StartBlockIndex, message.StartBlockID))
            {
                return false;
            }
            // A message without a stamp passes the date criterion.
            if (IsDateTimeFilter() && message.Stamp != null)
            {
                return IsDateSuccess(message.Stamp.Date);
            }
            return true;
        }

        private bool IsDateSuccess(DateTime date)
        {
            return date >= StartDate && date <= EndDate;
        }
    }
}
