using System;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    internal class AnalysisDocument
    {
        #region [Data]
        private readonly long idx;
        private readonly double price;
        private readonly DateTime createDate;
        private readonly DateTime date;
        private readonly EMessageType messageType;
        #endregion

        #region [Public members]
        public AnalysisDocument(long idx, DateTime createDate, DateTime date, EMessageType messageType, double price)
        {
            this.idx = idx;
            this.date = date;
            this.messageType = messageType;
            this.price = price;
            this.createDate = createDate;
        }
        /// <summary>
        /// Documents's idx
        /// </summary>
        public long Idx
        {
            get
            {
                return idx;
            }
        }
        /// <summary>
        /// Documents's amount
        /// </summary>
        public double Price
        {
            get
            {
                return price;
            }
        }
        /// <summary>
        /// Documents's create date
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return createDate;
            }
        }
        /// <summary>
        /// Documents's date
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
        }
        /// <summary>
        /// Document's message type.
        /// </summary>
        /// <value>Message type.</value>
        public EMessageType MessageType
        {
            get
            {
                return messageType;
            }
        }
        #endregion
    }
}
