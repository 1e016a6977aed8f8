/*
 * Gathers per-message-type counts for a run of stamped blocks and derives summaries and averages
 * from them. Statistic holds one StatisticalItem per EMessageType, and AddMessage and
 * AddDamagedMessage route each block to the item of its type, which also keeps a breakdown by
 * receipt type. GetSummary folds all non-empty items into one total. DailyAvg and MonthlyAvg count
 * the distinct calendar days or months among an item's date-sorted messages. SetRange records the
 * requested date range once, and From and To fall back to the extremes of DateTime when no bound
 * was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;
using ChduBlockStamp = BrameLinViewer.Extensions.ChduBlockStamp;

namespace BrameLinViewer.Statistics
{
    public class Statistic
    {
        private DateTime? from;
        private DateTime? to;
        /// <summary>
        /// Keyed by message type. The constructor fills an entry for every enum value, and
        /// AddMessage adds one for any value not found there.
        /// </summary>
        private IDictionary<EMessageType, StatisticalItem> messagesTypes;

        /// <summary>
        /// Creates an entry for every enum value up front, so lookups by a known type never miss.
        /// Names that share a value (aliases) give one entry.
        /// </summary>
        public Statistic()
        {
            messagesTypes = new Dictionary<EMessageType, StatisticalItem>();
            foreach (EMessageType messageType in Enum.GetValues(typeof(EMessageType)))
                messagesTypes[messageType] = new StatisticalItem(messageType);
        }

        public Boolean IsEmpty
        {
            get {
                Boolean isIt = true;
                // A fresh instance is empty because each pre-created item starts with no counts.
                // One non-empty item makes the whole statistic non-empty.
                foreach (EMessageType messageType in messagesTypes.Keys)
                {
                    if (!messagesTypes[messageType].IsEmpty)
                    {
                        isIt = false;
                        break;
                    }
                }
                return isIt;
            }
        }

        internal IDictionary<EMessageType, StatisticalItem> MessagesTypes
        {
            get
            {
                return messagesTypes;
            }
        }

        internal DateTime From
        {
            get
            {
                // When no lower bound was recorded, DateTime.MinValue, the earliest possible date,
                // stands in for it, as MaxValue does for To.
                if (from == null) return DateTime.MinValue;
                return from.Value;
            }
        }

        internal DateTime To
        {
            get
            {
                if (to == null) return DateTime.MaxValue;
                return to.Value;
            }
        }

        internal void SetRange(DateTime? From, DateTime? To)
        {
            // Each bound is taken only while it is still unset. After SetRange(a, null) and then
            // SetRange(b, c), From stays a and To becomes c.
            if (from == null && From != null) from = From;
            if (to == null && To != null) to = To;
        }

        public void AddMessage(ChduBlockStamp stampBlockData)
        {
            StatisticalItem stat = null;
            // A message type missing from the dictionary, such as an integer value cast to
            // EMessageType that names no member, gets its own item here instead of failing the
            // lookup.
            if(!messagesTypes.ContainsKey(stampBlockData.BlockIndex.MessageType))
            {
                stat = new StatisticalItem(stampBlockData.BlockIndex.MessageType);
                messagesTypes.Add(stampBlockData.BlockIndex.MessageType, stat );
            }
            else
            {
                stat = messagesTypes[stampBlockData.BlockIndex.MessageType];
            }
            stat.AddMessage(stampBlockData);
        }

        /// <summary>
        /// Damaged blocks go to the same item as good messages, but StatisticalItem counts them
        /// separately.
        /// </summary>
        public  void AddDamagedMessage(ChduBlockIndex blockIndex)
        {
            StatisticalItem stat = null;
            if (!messagesTypes.ContainsKey(blockIndex.MessageType))
            {
                stat = new StatisticalItem(blockIndex.MessageType);
                messagesTypes.Add(blockIndex.MessageType, stat);
            }
            else
            {
                stat = messagesTypes[blockIndex.MessageType];
            }
            stat.AddDamagedMessage(blockIndex);
        }

        internal StatisticalItemBase GetSummary()
        {
            // In the new summary, -1 and DateTime.MinValue mean "not set yet". The first non-empty
            // item overwrites them, and later items only widen the range. For example, items with
            // first blocks 50 and 20 give FirstMessageBlock 20.
            StatisticalItemBase summary = new StatisticalItemBase();
            foreach (EMessageType messageType in MessagesTypes.Keys)
            {
                // Empty items are skipped so their -1 and MinValue markers cannot become the
                // summary's minimum.
                if (!MessagesTypes[messageType].IsEmpty)
                {
                    summary.BlockCount += MessagesTypes[messageType].BlockCount;
                    summary.MessageCount += MessagesTypes[messageType].MessageCount;
                    if (summary.FirstMessageDate == DateTime.MinValue || summary.FirstMessageDate > MessagesTypes[messageType].FirstMessageDate)
                        summary.FirstMessageDate = MessagesTypes[messageType].FirstMessageDate;
                    if (summary.LastMessageDate == DateTime.MinValue || summary.LastMessageDate < MessagesTypes[messageType].LastMessageDate)
                        summary.LastMessageDate = MessagesTypes[messageType].LastMessageDate;
                    if (summary.FirstMessageBlock == -1 || summary.FirstMessageBlock > MessagesTypes[messageType].FirstMessageBlock)
                        summary.FirstMessageBlock = MessagesTypes[messageType].FirstMessageBlock;
                    if (summary.LastMessageBlock == -1 || summary.LastMessageBlock < MessagesTypes[messageType].LastMessageBlock)
                        summary.LastMessageBlock = MessagesTypes[messageType].LastMessageBlock;
                }
            }
            return summary;
        }

        public Double DailyAvg(EMessageType MessageType)
        {
            return DailyAvg_exe(MessageType);
        }

        public Double DailyAvg(EMessageType MessageType, EReceiptType ReceiptType)
        {
            return DailyAvg_exe(MessageType, ReceiptType);
        }

        /// <summary>
        /// Uses the item of MessageType, or its receipt-type sub-item when ReceiptType is given and
        /// present. An unknown message type gives 0, and an absent receipt type falls back to the
        /// whole message type.
        /// </summary>
        private Double DailyAvg_exe(EMessageType MessageType, EReceiptType? ReceiptType = null)
        {
            Double avg = 0;
            StatisticalItem itemType;
            if (MessagesTypes.TryGetValue(MessageType, out itemType))
            {
                StatisticalItemBase item_ = itemType;
                StatisticalItemBase itemLvl3_;
                if (ReceiptType != null && itemType.ReceiptTypeStats.TryGetValue((EReceiptType)ReceiptType, out itemLvl3_))
                {
                    item_ = itemLvl3_;
                }
                if (item_.Messages != null)
                {
                    // initialization of the day, we suppose that first message is in first day
                    Int32 day = 0, month = 0, year = 0;
                    // Messages is a SortedDictionary keyed by date, so keys come in ascending
                    // order and a new calendar day begins exactly where a key's date differs from
                    // the previous one.
                    if (item_.Messages.Keys.Count > 0)
                    {
                        DateTime DT = item_.Messages.Keys.ElementAt(0);
                        day = DT.Day; month = DT.Month; year = DT.Year;
                    }

                    // Example: two messages on one day and one message two days later give
                    // daysCount 2 and an average of 3 / 2 = 1.5. The empty day in between is not
                    // counted.
                    Double daysCount = (item_.Messages.Keys.Count > 0) ? 1.0 : 0.0;
                    for (Int32 i = 0; i < item_.Messages.Keys.Count; i++)
                    {
                        if (item_.Messages.Keys.ElementAt(i).Day != day ||
                            item_.Messages.Keys.ElementAt(i).Month != month ||
                            item_.Messages.Keys.ElementAt(i).Year != year)
                        {
                            day = item_.Messages.Keys.ElementAt(i).Day;
                            month = item_.Messages.Keys.ElementAt(i).Month;
                            year = item_.Messages.Keys.ElementAt(i).Year;
                            daysCount++;
                        }
                    }
                    // Damaged blocks are kept in DamagedMessages rather than Messages, so they
                    // never enter the average.
                    avg = (daysCount > 0) ? item_.Messages.Count / daysCount : 0.0;
                }
            }
            return avg;
        }

        public Double MonthlyAvg(EMessageType MessageType)
        {
            return MonthlyAvg_exe(MessageType);
        }

        public Double MonthlyAvg(EMessageType MessageType, EReceiptType ReceiptType)
        {
            return MonthlyAvg_exe(MessageType, ReceiptType);
        }

        /// <summary>
        /// Uses the same scheme as DailyAvg_exe, but counts distinct calendar months instead of
        /// days.
        /// </summary>
        private Double MonthlyAvg_exe(EMessageType MessageType, EReceiptType? ReceiptType = null)
        {
            Double avg = 0;
            StatisticalItem itemType;
            if (MessagesTypes.TryGetValue(MessageType, out itemType))
            {
                StatisticalItemBase item_ = itemType;
                StatisticalItemBase itemLvl3_;
                if (ReceiptType != null && itemType.ReceiptTypeStats.TryGetValue((EReceiptType)ReceiptType, out itemLvl3_))
                {
                    item_ = itemLvl3_;
                }
                if (item_.Messages != null)
                {
                    // initialization of the month, we suppose that first message is in first month
                    Int32 month = 0, year = 0;
                    if (item_.Messages.Keys.Count > 0) { DateTime DT = item_.Messages.Keys.ElementAt(0); month = DT.Month; year = DT.Year; }

                    var monthsCount = (item_.Messages.Keys.Count > 0) ? 1.0 : 0.0;
                    for (Int32 i = 0; i < item_.Messages.Keys.Count; i++)
                    {
                        // The year is compared too, so the same month in two different years
                        // counts as two months.
                        if (item_.Messages.Keys.ElementAt(i).Month != month || item_.Messages.Keys.ElementAt(i).Year != year)
                        {
                            month = item_.Messages.Keys.ElementAt(i).Month;
                            year = item_.Messages.Keys.ElementAt(i).Year;
                            monthsCount++;
                        }
                    }

                    avg = (monthsCount > 0) ? item_.Messages.Count / monthsCount : 0;
                }
            }

            return avg;
        }
    }
}
