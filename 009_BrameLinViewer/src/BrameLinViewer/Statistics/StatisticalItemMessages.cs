using System;
using System.Collections.Generic;

namespace BrameLinViewer.Statistics
{
    /// <summary>
    /// Messages sorted by timestamp. The four properties always return the "not set" markers and do
    /// not look at the contents.
    /// </summary>
    internal class StatisticalItemMessages : SortedDictionary<DateTime, StatisticalMessageItem>
    {
        public Int64 FirstMessageBlock
        {
            get { return -1; }
        }

        public Int64 LastMessageBlock
        {
            get { return -1; }
        }

        public DateTime FirstMessageDate
        {
            get { return DateTime.MinValue; }
        }

        public DateTime LastMessageDate
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>
        /// A message of a timestamp already held is keyed a tick later, so both count.
        /// </summary>
        public new void Add(DateTime date, StatisticalMessageItem item)
        {
            while (ContainsKey(date))
                date = date.AddTicks(1);
            base.Add(date, item);
        }
    }
}
