/*
 * Accumulates the statistics of one message type: message and block counts, block and date bounds,
 * the date-keyed list of messages, and one sub-total per receipt type. Each good message updates
 * both the item and its receipt-type sub-total in the same step. Damaged blocks only raise the
 * block and damaged counts. IsEmptyReceiptType decides whether the receipt-type breakdown is worth
 * showing.
 */
using System;
using System.Collections.Generic;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;
using ChduBlockStamp = BrameLinViewer.Extensions.ChduBlockStamp;

namespace BrameLinViewer.Statistics
{
    internal class StatisticalItem : StatisticalItemBase
    {
        private readonly EMessageType messageType;
        public StatisticalItem(EMessageType messageType)
        {
            this.messageType = messageType;
            ReceiptTypeStats = new Dictionary<EReceiptType, StatisticalItemBase>();
            DamagedCount = 0;
        }

        public Boolean IsEmpty
        {
            get
            {
                // A type that has only damaged blocks is not empty, because DamagedCount is part
                // of the test.
                return MessageCount == 0 && BlockCount == 0 && DamagedCount == 0 && ReceiptTypeStats.Keys.Count == 0;
            }
        }

        public Boolean IsEmptyReceiptType
        {
            get
            {
                // True when there is no receipt type, when the only one is None, or when the only
                // one is the default listed here for this message type. Two or more receipt types
                // always give false. For example, AEO_SEA_RQ with only TapeReceipt gives true.
                if (ReceiptTypeStats.Keys.Count == 0) return true;
                if (ReceiptTypeStats.Keys.Count == 1)
                {
                    if (ReceiptTypeStats.ContainsKey(EReceiptType.None)) return true;
                    if (ReceiptTypeStats.ContainsKey(EReceiptType.StampReceipt))
                    {
                        if (MessageType == EMessageType.AID_TR_RP || MessageType == EMessageType.AID_TR_RQ ||
                            MessageType == EMessageType.AID_TR_STAMP || MessageType == EMessageType.AID_TR_PRINT) return true;
                    }

                    if (MessageType == EMessageType.VRS_CHO_RQ && ReceiptTypeStats.ContainsKey(EReceiptType.SAD)) return true;

                    if (MessageType == EMessageType.AEO_SEA_STAMP && ReceiptTypeStats.ContainsKey(EReceiptType.MrnReceipt)) return true;
                    if (MessageType == EMessageType.AEO_SEA_PRINT && ReceiptTypeStats.ContainsKey(EReceiptType.TapeReceiptGeneralInfo)) return true;
                    if (MessageType == EMessageType.AEO_SEA_RP && ReceiptTypeStats.ContainsKey(EReceiptType.TapeReceiptSpecific)) return true;
                    if (MessageType == EMessageType.AEO_SEA_RQ && ReceiptTypeStats.ContainsKey(EReceiptType.TapeReceipt)) return true;
                    if (MessageType == EMessageType.AEO_SEA_PRINT_RESP && ReceiptTypeStats.ContainsKey(EReceiptType.TapeReceiptGeneralInfo)) return true;
                }

                return false;
            }
        }

        public EMessageType MessageType
        {
            get { return messageType; }
        }

        public int DamagedCount
        {
            get
            {
                return _damagedCount;
            }

            private set
            {
                _damagedCount = value;
            }
        }

        internal IDictionary<EReceiptType, StatisticalItemBase> ReceiptTypeStats
        {
            get
            {
                return receiptTypeStats;
            }

            private set
            {
                receiptTypeStats = value;
            }
        }

        public void AddMessage(ChduBlockStamp stampBlockData)
        {
            // BlockNumber is added as the message's block count, and ID - BlockNumber + 1 is taken
            // as its first block. A message ending at block 120 with BlockNumber 3 starts at block
            // 118.
            MessageCount++;
            BlockCount += stampBlockData.BlockIndex.BlockNumber;
            FirstMessageBlock = stampBlockData.ID - stampBlockData.BlockIndex.BlockNumber + 1;
            // The First values are overwritten on every call, while the Last values are set only
            // by the first call. They hold the first and last message only if messages are added
            // newest first.
            FirstMessageDate = stampBlockData.Stamp.Date;
            if (LastMessageBlock == -1)
            {
                LastMessageBlock = FirstMessageBlock;
                LastMessageDate = FirstMessageDate;
            }
            AddReceiptType(stampBlockData);
            // Keyed by stamp date; a second message of the same timestamp gets the next free tick.
            Messages.Add(stampBlockData.Stamp.Date, new StatisticalMessageItem((uint)(stampBlockData.ID - stampBlockData.BlockIndex.BlockNumber + 1), (ushort)stampBlockData.BlockIndex.BlockNumber));
        }

        public void AddDamagedMessage(ChduBlockIndex blockIndex)
        {
            // Damaged blocks change neither MessageCount nor the dates, and they are stored by
            // their own ID rather than a computed first block.
            BlockCount += blockIndex.BlockNumber;
            DamagedCount++;
            DamagedMessages.Add(new StatisticalMessageItem((uint)blockIndex.ID, (ushort)blockIndex.BlockNumber));
        }

        private void AddReceiptType(ChduBlockStamp stampBlockData)
        {
            // A receipt type seen for the first time gets a fresh sub-total, which is then updated
            // by the same rules as the item itself.
            if (!receiptTypeStats.ContainsKey(stampBlockData.Stamp.GetReceiptType()))
            {
                receiptTypeStats.Add(stampBlockData.Stamp.GetReceiptType(), new StatisticalItemBase());
            }
            StatisticalItemBase stat = receiptTypeStats[stampBlockData.Stamp.GetReceiptType()];
            stat.Messages.Add(stampBlockData.Stamp.Date, new StatisticalMessageItem((uint)(stampBlockData.ID - stampBlockData.BlockIndex.BlockNumber + 1), (ushort)stampBlockData.BlockIndex.BlockNumber));

            stat.MessageCount++;
            stat.BlockCount += stampBlockData.BlockIndex.BlockNumber;
            stat.FirstMessageBlock = stampBlockData.ID - stampBlockData.BlockIndex.BlockNumber + 1;
            stat.FirstMessageDate = stampBlockData.Stamp.Date;
            if (stat.LastMessageBlock == -1)
            {
                stat.LastMessageBlock = stat.FirstMessageBlock;
                stat.LastMessageDate = stat.FirstMessageDate;
            }
        }

        private IDictionary<EReceiptType, StatisticalItemBase> receiptTypeStats;
        private int _damagedCount;
    }
}
