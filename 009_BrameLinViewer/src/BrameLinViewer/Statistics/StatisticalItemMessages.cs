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
    }
}
