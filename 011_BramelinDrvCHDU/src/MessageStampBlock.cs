namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Obsahuje udaj blok s hodnotami na zvolenom indexe
    /// </summary>
    public class MessageStampBlock
    {
        /// <summary>
        /// Vytvori objekt obsahujuci udaje stamp bloku
        /// </summary>
        /// <param name="blockData">Blok na zvolenom indexe v CHDU</param>
        public MessageStampBlock(ChduBlockData blockData)
        {
            this.SetBlockId(blockData.ID);
            this.SetMessageType(blockData.BlockIndex.MessageType);
            this.SetMessageBlockNumber(blockData.BlockIndex.BlockNumber);
            this.SetStamp(MessageStamp.CreateMessageStamp(blockData.Data));
        }

        private long blockId;
        /// <summary>
        /// Block ID zvoleneho bloku na danom indexe
        /// </summary>
        public long BlockId
        {
            get
            {
                return this.blockId;
            }
        }

        private void SetBlockId(long value)
        {
            this.blockId = value;
        }

        /// <summary>
        /// Pociatocny block zvoleneho priznaku spravy, ta je to block ID - MessageBlockNumber + 1
        /// </summary>
        public long StartBlockId
        {
            get
            {
                // For example, BlockId 120 with MessageBlockNumber 3 gives 118. With
                // MessageBlockNumber 1 the result is BlockId itself.
                return this.BlockId - this.MessageBlockNumber + 1L;
            }
        }

        private int messageBlockNumber;
        /// <summary>
        /// Pocet priznakov spravy o bloku daneho typu
        /// </summary>
        public int MessageBlockNumber
        {
            get
            {
                return this.messageBlockNumber;
            }
        }

        private void SetMessageBlockNumber(int value)
        {
            this.messageBlockNumber = value;
        }

        private EMessageType messageType;
        /// <summary>
        /// Typ priznaku spravy o bloku
        /// </summary>
        public EMessageType MessageType
        {
            get
            {
                return this.messageType;
            }
        }

        private void SetMessageType(EMessageType value)
        {
            this.messageType = value;
        }

        private MessageStamp stamp;
        /// <summary>
        /// Priznak spravy o bloku, null ak neni priznak spravy o bloku
        /// </summary>
        public MessageStamp Stamp
        {
            get
            {
                return this.stamp;
            }
        }

        private void SetStamp(MessageStamp value)
        {
            this.stamp = value;
        }

        /// <summary>
        /// Vrati specificky identifikator PKG a pociatocneho bloku
        /// </summary>
        /// <param name="driver">PKG</param>
        /// <param name="quick">Rychlejsie, avsak neunikatne</param>
        public string GetUniqueBlockIdentifier(ChduDriver driver, bool quick)
        {
            // A null driver gives an empty string. quick uses driver.ov() in place of the serial
            // number, and the summary above says that form is not unique.
            if (driver != null)
            {
                if (quick)
                {
                    return driver.ov() + BramelinDrv.az.kn(1855532531) + this.StartBlockId;
                }

                return driver.GetSerialNumber() + BramelinDrv.az.kn(1855532531) + this.StartBlockId;
            }
            return string.Empty;
        }
    }
}
