using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    internal class Analytics : IEnumerable<AnalysisDocumentHolder>
    {
        #region [Data]
        private DateTime? from = null;
        private DateTime? to = null;
        private IDictionary<string, AnalysisDocumentHolder> documents = null;

        #region [ InternalData ]
        /// <summary>
        /// Get the Documents list
        /// </summary>
        internal IDictionary<string, AnalysisDocumentHolder> Documents
        {
            get
            {
                if (documents == null)
                {
                    documents = new Dictionary<string, AnalysisDocumentHolder>();
                }
                return documents;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        public bool IsEmpty
        {
            get
            {
                return Documents.Count == 0;
            }
        }
        /// <summary>
        /// Gets the Start date.
        /// </summary>
        /// <value>From date.</value>
        internal DateTime From
        {
            get
            {
                if (!from.HasValue)
                {
                    return DateTime.MinValue;
                }
                return from.Value;
            }
        }
        /// <summary>
        /// Gets the End date.
        /// </summary>
        /// <value>To date.</value>
        internal DateTime To
        {
            get
            {
                if (!to.HasValue)
                {
                    return DateTime.MaxValue;
                }
                return to.Value;
            }
        }
        /// <summary>
        /// Sets the Date range.
        /// </summary>
        /// <param name="From">Begin date.</param>
        /// <param name="To">End date.</param>
        internal void SetRange(DateTime? From, DateTime? To)
        {
            if ((!from.HasValue) && (From.HasValue))
            {
                from = From;
            }
            if ((!to.HasValue) && (To.HasValue))
            {
                to = To;
            }
        }
        private string GetDocumentIdentifier(int documentId, int documentMonth)
        {
            return documentId.ToString() + "-" + documentMonth.ToString();
        }
        #endregion
        #endregion

        #region [Public Members]
        /// <summary>
        /// Add the Document into the list
        /// </summary>
        /// <param name="documentId">Document identifier.</param>
        /// <param name="idx">Document sequencer.</param>
        /// <param name="createDate">Timestamp of creation.</param>
        /// <param name="date">Invoice date.</param>
        /// <param name="messageType">Message type.</param>
        /// <param name="price">Total price.</param>
        /// <param name="receiptType">Receipt type (sales / reverse)</param>
        /// <param name="externalDocumentId">
        /// Id of the external documents (CSV or XML) 
        /// that holds the analytical data</param>
        public void AddDocument(int documentId, long idx,
                                DateTime createDate, DateTime date,
                                EMessageType messageType, double price,
                                EReceiptType receiptType, string externalDocumentId)
        {
            AddDocument(documentId, idx, createDate, date, messageType,
                        price, receiptType, externalDocumentId,
                        null, 0, 0, 0, 0, 0, 0);
        }
        /// <summary>
        /// Add the Document into the list
        /// </summary>
        /// <param name="documentId">Document identifier.</param>
        /// <param name="idx">Document sequencer.</param>
        /// <param name="createDate">Timestamp of creation.</param>
        /// <param name="date">Invoice date.</param>
        /// <param name="messageType">Message type.</param>
        /// <param name="price">Total price.</param>
        /// <param name="receiptType">Receipt type (sales / reverse)</param>
        /// <param name="externalDocumentId">
        /// Id of the external documents (CSV or XML) 
        /// that holds the analytical data.</param>
        /// <param name="paragonNumner">Paragon number.</param>
        /// <param name="itemsCount">Paragon product items.</param>
        /// <param name="base0">0% Base amount.</param>
        /// <param name="base10">10% Base amount.</param>
        /// <param name="base20">20% Base amount.</param>
        /// <param name="dPH10">10% VAT amount.</param>
        /// <param name="dPH20">20% VAT amount.</param>
        public void AddDocument(int documentId, long idx,
                                DateTime createDate, DateTime date,
                                EMessageType messageType, double price,
                                EReceiptType receiptType, string externalDocumentId,
                                string paragonNumner, double itemsCount,
                                double base0, double base10, double base20,
                                double dPH10, double dPH20)
        {
            AnalysisDocumentHolder document = null;
            int documentMonth = Convert.ToInt32(createDate.ToString("yyyyMM"));
            string documentIdentifier = GetDocumentIdentifier(documentId, documentMonth);
            if (!Documents.ContainsKey(documentIdentifier))
            {
                document = new AnalysisDocumentHolder(documentIdentifier, documentId, documentMonth,
                                                      receiptType, externalDocumentId,
                                                      paragonNumner, itemsCount,
                                                      base0, base10, base20,
                                                      dPH10, dPH20);
                Documents.Add(documentIdentifier, document);
            }
            else
            {
                document = Documents[documentIdentifier];
                document.ItemsCount = itemsCount;
                document.Base0 = base0;
                document.Base10 = base10;
                document.Base20 = base20;
                document.DPH10 = dPH10;
                document.DPH20 = dPH20;
            }
            document.AddDocument(idx, createDate, date, messageType, price);
        }
        #endregion


        #region IEnumerable<AnalysisDocument> Members

        public IEnumerator<AnalysisDocumentHolder> GetEnumerator()
        {
            return Documents.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
