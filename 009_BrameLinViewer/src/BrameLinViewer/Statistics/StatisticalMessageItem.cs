/*
 * Immutable record of one message: the index of its first block, narrowed to uint, and its block
 * count, narrowed to ushort by the callers in StatisticalItem.
 */
namespace BrameLinViewer.Statistics
{
    internal class StatisticalMessageItem
    {
        private readonly uint blockIndex;
        private readonly ushort blockCount;

        public StatisticalMessageItem(uint blockIndex, ushort blockCount)
        {
            this.blockIndex = blockIndex;
            this.blockCount = blockCount;
        }

        public uint BlockIndex
        {
            get { return blockIndex; }
        }

        public ushort BlockCount
        {
            get { return blockCount; }
        }
    }
}
