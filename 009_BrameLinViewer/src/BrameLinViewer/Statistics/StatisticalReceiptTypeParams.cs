/*
 * Immutable carrier of four values set once by the constructor: whether a message is damaged, its
 * block count, its date and its index. The values are exposed only through read-only properties
 * with no further logic.
 */
using System;

namespace BrameLinViewer.Statistics
{
    internal class StatisticalReceiptTypeParams
    {
        private readonly Boolean isDamaged;
        private readonly Int32 blockCount;
        private readonly DateTime date;
        private readonly long index;

        public StatisticalReceiptTypeParams(Boolean isDamaged, int blockCount, DateTime date, long index)
        {
            this.isDamaged = isDamaged;
            this.blockCount = blockCount;
            this.date = date;
            this.index = index;
        }

        public Boolean IsDamaged
        {
            get { return isDamaged; }
        }

        public Int32 BlockCount
        {
            get { return blockCount; }
        }

        public DateTime Date
        {
            get { return date; }
        }

        public long Index
        {
            get { return index; }
        }
    }
}
