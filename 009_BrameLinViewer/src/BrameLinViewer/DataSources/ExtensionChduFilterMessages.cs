/*
 * Extends the driver's message filter with a start-from-last-start-block switch. It also adds a
 * test of whether one stamp block passes the filter, which DataTableMessageStamps.LoadData uses.
 */
using BramelinDrv.CHDU;
using BrameLinViewer.Extensions;
using System.Linq;

namespace BrameLinViewer.DataSources
{
    class ExtensionChduFilterMessages : ChduFilterMessages
    {
        /// <summary>
        /// Citanie zacne od posledneho startovacieho bloku
        /// </summary>
        public bool StartFromLastStartBlock { get; set; }

        /// <summary>
        /// Zistenie ci blok je sucastou filtracie
        /// </summary>
        public bool IsFilterSuccess(ChduBlockStamp block)
        {
            if (block == null)
                return false;

            EMessageType type = block.BlockIndex.MessageType;

            // A null or empty type list lets every message type pass.
            if (MessageTypes != null && MessageTypes.Length > 0 && !MessageTypes.Contains(type))
                return false;

            if (MessageGroup != EMessageGroup.AllMessageType && type.GetMessageGroup() != MessageGroup)
                return false;

            // Both block bounds are inclusive. With StartBlockId 100 and EndBlockId 200, blocks
            // 100 and 200 pass and block 99 fails.
            if (block.ID < StartBlockId)
                return false;

            if (block.ID > EndBlockId)
                return false;

            // A block without a stamp skips the date check and can still pass.
            if (block.Stamp != null)
            {
                if (block.Stamp.Date < StartDate)
                    return false;

                if (block.Stamp.Date > EndDate)
                    return false;
            }

            return true;
        }
    }
}
