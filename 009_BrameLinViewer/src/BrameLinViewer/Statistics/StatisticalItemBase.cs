/*
 * Holds the counters and bounds shared by a message-type item and its receipt-type sub-totals. A
 * value of -1 for the blocks and DateTime.MinValue for the dates mean that no message has been
 * recorded yet. The message and damaged lists are created on first read, so these properties never
 * return null.
 */
using System;
using System.Collections.Generic;
namespace BrameLinViewer.Statistics
{
    internal class StatisticalItemBase
    {
        public StatisticalItemBase()
        {
            MessageCount = 0;
            BlockCount = 0;
            FirstMessageBlock = -1;
            LastMessageBlock = -1;
            FirstMessageDate = DateTime.MinValue;
            LastMessageDate = DateTime.MinValue;
        }

        public Int32 MessageCount { get; set; }

        public Int32 BlockCount { get; set; }

        /// <summary>
        /// Typed as StatisticalItemMessages, so Add goes through its own version, which shifts
        /// duplicate dates.
        /// </summary>
        public StatisticalItemMessages Messages
        {
            get
            {
                if (messages == null)
                {
                    messages = new StatisticalItemMessages();
                }

                return messages;
            }
        }

        public IList<StatisticalMessageItem> DamagedMessages
        {
            get
            {
                if (damagedMessages == null)
                {
                    damagedMessages = new List<StatisticalMessageItem>();
                }
                return damagedMessages;
            }
        }

        public Int64 FirstMessageBlock { get; set; }

        public Int64 LastMessageBlock { get; set; }

        public DateTime FirstMessageDate { get; set; }

        public DateTime LastMessageDate { get; set; }

        private StatisticalItemMessages messages;
        private IList<StatisticalMessageItem> damagedMessages;
    }
}
