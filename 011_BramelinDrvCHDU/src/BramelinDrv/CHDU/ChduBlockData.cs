/*
 * Holds one block read from the CHDU: its position, its decoded ChduBlockIndex and its payload.
 * Null data is replaced by an empty array, so Data is never null.
 */
namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Jeden blok CHDU: poradove cislo, index a data
    /// </summary>
    public class ChduBlockData
    {
        public ChduBlockData(long id, ChduBlockIndex blockIndex, byte[] data)
        {
            ID = id;
            BlockIndex = blockIndex;
            Data = data ?? new byte[0];
        }

        public long ID { get; private set; }

        public ChduBlockIndex BlockIndex { get; private set; }

        public byte[] Data { get; private set; }

        public EMessagePart GetMessagePartType()
        {
            return BlockIndex.MessagePart;
        }
    }
}
