using System.Collections.Generic;
using System.Linq;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// What the raw block page shows about one block: its number, the used block count, the
    /// printed flag, the quick index bytes, the message type and the message part.
    /// </summary>
    internal class BlockInfo
    {
        public BlockInfo(long startingBlock, long blockCount, bool printed, IEnumerable<byte> quickIndex, EMessageType messageType, EMessagePart messagePart = default(EMessagePart))
        {
            StartingBlock = startingBlock;
            BlockCount = blockCount;
            Printed = printed;
            QuickIndex = quickIndex == null ? new byte[0] : quickIndex.ToArray();
            MessageType = messageType;
            MessagePart = messagePart;
        }

        public long StartingBlock { get; private set; }

        public long BlockCount { get; private set; }

        public bool Printed { get; private set; }

        public byte[] QuickIndex { get; private set; }

        public EMessageType MessageType { get; private set; }

        public EMessagePart MessagePart { get; private set; }
    }
}
