using System.Collections.Generic;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Index bloku CHDU: 4 bajty (little-endian) ulozene pred datami bloku.
    /// Bity 0-11 typ spravy, 12-14 cast spravy, 15-30 poradie bloku v sprave (od 1), bit 31 zaciatok spravy.
    /// Priznak tlace sa uklada mimo indexu (v zariadeni pri bloku).
    /// </summary>
    public class ChduBlockIndex
    {
        private const uint TYPE_MASK = 0xFFF;
        private const int PART_SHIFT = 12;
        private const uint PART_MASK = 0x7;
        private const int NUMBER_SHIFT = 15;
        private const uint NUMBER_MASK = 0xFFFF;
        private const uint START_FLAG = 0x80000000;

        private uint id;
        private bool isPrinted;

        /// <summary>
        /// Index z hodnoty ulozenej v zariadeni
        /// </summary>
        public ChduBlockIndex(uint id, bool isPrinted)
        {
            this.id = id;
            this.isPrinted = isPrinted;
        }

        /// <summary>
        /// Index zo 4 bajtov odpovede zariadenia
        /// </summary>
        public ChduBlockIndex(byte[] bytes, bool isPrinted)
            : this((uint)BConvert.BytesToLong(bytes), isPrinted)
        {
        }

        public ChduBlockIndex(bool isStart, EMessageType messageType, EMessagePart messagePart, int blockNumber, bool isPrinted)
        {
            this.id = (isStart ? START_FLAG : 0)
                | (((uint)blockNumber & NUMBER_MASK) << NUMBER_SHIFT)
                | (((uint)messagePart & PART_MASK) << PART_SHIFT)
                | ((uint)messageType & TYPE_MASK);
            this.isPrinted = isPrinted;
        }

        /// <summary>
        /// Zaciatocny blok spravy daneho typu
        /// </summary>
        public ChduBlockIndex(EMessageType messageType, int blockNumber, bool isPrinted)
            : this(true, messageType, EMessagePart.Request, blockNumber, isPrinted)
        {
        }

        public uint ID
        {
            get { return id; }
        }

        public long Value
        {
            get { return id; }
        }

        public IEnumerable<byte> Bytes
        {
            get { return BConvert.LongToBytes(id, 4); }
        }

        public bool IsPrinted
        {
            get { return isPrinted; }
        }

        public bool IsStartMessage
        {
            get { return (id & START_FLAG) != 0; }
        }

        public EMessageType MessageType
        {
            get { return (EMessageType)(id & TYPE_MASK); }
            set { id = (id & ~TYPE_MASK) | ((uint)value & TYPE_MASK); }
        }

        public EMessagePart MessagePart
        {
            get { return (EMessagePart)((id >> PART_SHIFT) & PART_MASK); }
        }

        /// <summary>
        /// Poradie bloku v sprave (prvy blok ma 1)
        /// </summary>
        public int BlockNumber
        {
            get { return (int)((id >> NUMBER_SHIFT) & NUMBER_MASK); }
        }

        public bool IsRequestMessage
        {
            get { return MessagePart == EMessagePart.Request; }
        }

        public bool IsResponseMessage
        {
            get { return MessagePart == EMessagePart.MpResponse; }
        }

        public bool IsPrintMessage
        {
            get { return MessagePart == EMessagePart.MpPrint; }
        }

        public bool IsStampMessage
        {
            get { return MessagePart == EMessagePart.MpStamp; }
        }
    }
}
