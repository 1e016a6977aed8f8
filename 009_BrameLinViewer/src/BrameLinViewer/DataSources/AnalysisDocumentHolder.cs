using System;
using System.Collections.Generic;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Trieda drží informácie použité pri spracovaní zoradenom zozname blokov pri analýze CHDU
    /// </summary>
    internal class AnalysisDocumentHolder
    {
        /// <summary>
        /// Doklad identifikujúci blok v CHDU
        /// </summary>
        private readonly string documentIdentifier;
        /// <summary>
        /// Číslo pokladničného dokumentu
        /// </summary>
        private readonly int documentId;
        /// <summary>
        /// Mesiac k ktorému je priradený pokladničný dokument
        /// </summary>
        private readonly int documentMonth;
        /// <summary>
        /// Typ pokladničného dokumentu
        /// </summary>
        private readonly EReceiptType receiptType;
        /// <summary>
        /// Externý ID pokladničného dokumentu (katalógové číslo pokladne)
        /// </summary>
        private readonly string externalDocumentId;

        /// <summary>
        /// Zoznam dokumentov na blokoch v CHDU s rovnakým identifikátorom
        /// </summary>
        private readonly List<AnalysisDocument> analysisDocuments;

        /// <summary>
        /// Slovné vyjadrene hodnoty ceny (pre PSP doklady)
        /// </summary>
        private readonly string paragonNumner;
        /// <summary>
        /// These amounts start at zero when the short constructor is used and are only filled from
        /// a parsed data message; the setters let callers overwrite them later.
        /// </summary>
        private double itemsCount;
        private double base0;
        private double base10;
        private double base20;
        private double dph10;
        private double dph20;

        /// <summary>
        /// Najstarší pokladničný doklad s rovnakým identifikátorom na bloku v CHDU
        /// </summary>
        private WeakReference oldestDocument;
        /// <summary>
        /// Najnovší pokladničný doklad s rovnakým identifikátorom na bloku v CHDU
        /// </summary>
        private WeakReference newestDocument;

        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>AnalysisDocumentHolder</c>
        /// </summary>
        /// <param name="documentIdentifier">Doklad identifikujúci blok v CHDU</param>
        /// <param name="documentId">Číslo pokladničného dokumentu</param>
        /// <param name="documentMonth">Mesiac k ktorému je priradený pokladničný dokument</param>
        /// <param name="receiptType">Typ pokladničného dokumentu</param>
        /// <param name="externalDocumentId">Externý ID pokladničného dokumentu (katalógové číslo pokladne)</param>
        public AnalysisDocumentHolder(string documentIdentifier, int documentId, int documentMonth, EReceiptType receiptType, string externalDocumentId)
            : this(documentIdentifier, documentId, documentMonth, receiptType, externalDocumentId, null, 0, 0, 0, 0, 0, 0) { }
        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>AnalysisDocumentHolder</c>
        /// </summary>
        /// <param name="documentIdentifier">Doklad identifikujúci blok v CHDU</param>
        /// <param name="documentId">Číslo pokladničného dokumentu</param>
        /// <param name="documentMonth">Mesiac k ktorému je priradený pokladničný dokument</param>
        /// <param name="receiptType">Typ pokladničného dokumentu</param>
        /// <param name="externalDocumentId">Externý ID pokladničného dokumentu (katalógové číslo pokladne)</param>
        /// <param name="paragonNumner">Slovné vyjadrene hodnoty ceny (pre PSP doklady)</param>
        /// <param name="itemsCount">Počet položiek na pokladničnom doklade</param>
        /// <param name="base0">Daňový základ 0%</param>
        /// <param name="base10">Daňový základ 10%</param>
        /// <param name="base20">Daňový základ 20%</param>
        /// <param name="dPH10">DPH 10%</param>
        /// <param name="dPH20">DPH 20%</param>
        public AnalysisDocumentHolder(string documentIdentifier, int documentId, int documentMonth, EReceiptType receiptType, string externalDocumentId, string paragonNumner, double itemsCount, double base0, double base10, double base20, double dPH10, double dPH20)
        {
            this.documentIdentifier = documentIdentifier;
            this.documentId = documentId;
            this.externalDocumentId = externalDocumentId;
            this.documentMonth = documentMonth;

            // The list is created here and never replaced, so AnalysisDocuments is always non-null
            // even for a holder with no blocks yet.
            this.analysisDocuments = new List<AnalysisDocument>();

            this.paragonNumner = paragonNumner;
            this.itemsCount = itemsCount;
            this.base0 = base0;
            this.base10 = base10;
            this.base20 = base20;
            this.dph10 = dPH10;
            this.dph20 = dPH20;
            this.receiptType = receiptType;
        }


        /// <summary>
        /// Získa pokladničný doklad s rovnakým identifikátorom na bloku v CHDU
        /// </summary>
        public string DocumentIdentifier
        {
            get { return this.documentIdentifier; }
        }
        /// <summary>
        /// Získa číslo pokladničného dokumentu
        /// </summary>
        public int DocumentId
        {
            get { return documentId; }
        }
        /// <summary>
        /// Získa mesiac k ktorému je priradený pokladničný dokument
        /// </summary>
        public int DocumentMonth
        {
            get { return documentMonth; }
        }
        /// <summary>
        /// Získa typ pokladničného dokumentu
        /// </summary>
        public EReceiptType ReceiptType
        {
            get { return receiptType; }
        }
        /// <summary>
        /// Získa Externý ID pokladničného dokumentu (katalógové číslo pokladne)
        /// </summary>
        public string ExternalDocumentId
        {
            get { return externalDocumentId; }
        }

        /// <summary>
        /// Získa zoznam dokumentov na blokoch v CHDU s rovnakým identifikátorom
        /// </summary>
        internal List<AnalysisDocument> AnalysisDocuments
        {
            get { return this.analysisDocuments; }
        }

        /// <summary>
        /// Získa slovné vyjadrene hodnoty ceny (pre PSP doklady)
        /// </summary>
        public string ParagonNumner
        {
            get { return this.paragonNumner; }
        }
        /// <summary>
        /// Získa alebo nastavuje počet položiek na pokladničnom doklade
        /// </summary>
        public double ItemsCount
        {
            get { return this.itemsCount; }
            set { this.itemsCount = value; }
        }
        /// <summary>
        /// Získa alebo nastavuje daňový základ 0%
        /// </summary>
        public double Base0
        {
            get { return this.base0; }
            set { this.base0 = value; }
        }
        /// <summary>
        /// Získa alebo nastavuje daňový základ 10%
        /// </summary>
        public double Base10
        {
            get { return this.base10; }
            set { this.base10 = value; }
        }
        /// <summary>
        /// Získa alebo nastavuje daňový základ 20%
        /// </summary>
        public double Base20
        {
            get { return this.base20; }
            set { this.base20 = value; }
        }
        /// <summary>
        /// Získa alebo nastavuje DPH 10%
        /// </summary>
        public double DPH10
        {
            get { return this.dph10; }
            set { this.dph10 = value; }
        }
        /// <summary>
        /// Získa alebo nastavuje DPH 20%
        /// </summary>
        public double DPH20
        {
            get { return this.dph20; }
            set { this.dph20 = value; }
        }




        /// <summary>
        /// Získa najstarší pokladničný doklad s rovnakým identifikátorom na bloku v CHDU
        /// </summary>
        public AnalysisDocument OldestDocument
        {
            // Returns null once the referenced document is gone or before any document was added,
            // so callers must check for null.
            get { return (oldestDocument != null) && (oldestDocument.IsAlive) ? oldestDocument.Target as AnalysisDocument : null; }
        }
        /// <summary>
        /// Získa najnovší pokladničný doklad s rovnakým identifikátorom na bloku v CHDU
        /// </summary>
        public AnalysisDocument NewestDocument
        {
            get { return (newestDocument != null) && (newestDocument.IsAlive) ? newestDocument.Target as AnalysisDocument : null; }
        }

        /// <summary>
        /// Získa počet správ s úspešným spracovaním
        /// </summary>
        public int CountSuccessMessage
        {
            get; private set;
        }

        internal IEnumerable<AnalysisDocument> SuccessDoment
        {
            get
            {
                foreach (AnalysisDocument doc in analysisDocuments)
                    if (IsSussessMessage(doc.MessageType))
                        yield return doc;
            }
        }

        /// <summary>
        /// Získa počet správ s neúspešným spracovaním
        /// </summary>
        public int CountFailMessage
        {
            get; private set;
        }

        internal IEnumerable<AnalysisDocument> FailDoment
        {
            get
            {
                foreach (AnalysisDocument doc in analysisDocuments)
                    if (IsFailMessage(doc.MessageType))
                        yield return doc;
            }
        }



        /// <summary>
        /// Pridá informácie o blokoch s pokladničnými dokladmi do zoznamu
        /// </summary>
        /// <param name="idx">Číslo bloku</param>
        /// <param name="createDate">Dátum vytvorenia pokladničného dokladu</param>
        /// <param name="date">Dátum evidencie pokladničného dokladu na blok pokladne</param>
        /// <param name="messageType">Typ správy</param>
        /// <param name="price">Cena pokladničného dokladu</param>
        internal void AddDocument(long idx, DateTime createDate, DateTime date, EMessageType messageType, double price)
        {

            AnalysisDocument ad = new AnalysisDocument(idx, createDate, date, messageType, price);
            AnalysisDocuments.Add(ad);

            // Each new document is compared against the current oldest; on equal dates the first
            // one added stays, because the test is strictly greater.
            if (oldestDocument == null || (OldestDocument.Date > ad.Date))
                oldestDocument = new WeakReference(ad);
            // On equal dates the first document added stays newest, because the test is strictly
            // less.
            if (newestDocument == null || (NewestDocument.Date < ad.Date))
                newestDocument = new WeakReference(ad);


            // A message type is counted at most once; types that are neither success nor failure
            // are stored in the list but leave both counters unchanged.
            if (IsSussessMessage(messageType))
                CountSuccessMessage++;
            else if (IsFailMessage(messageType))
                CountFailMessage++;
        }


        /// <summary>
        /// Sent and re-sent documents (LoginDocumentSuccess, ReLoginDocumentSuccess) count as success; this set must stay disjoint from
        /// the failure set so that no document is counted twice.
        /// </summary>
        private bool IsSussessMessage(EMessageType type)
        {
            if (type.In(EMessageType.LoginDocumentSuccess, EMessageType.ReLoginDocumentSuccess))
                return true;

            return false;
        }
        /// <summary>
        /// Documents the tax service did not take (first send or re-send, also those of a closure)
        /// count as failed processing.
        /// </summary>
        private bool IsFailMessage(EMessageType type)
        {
            if (type.In(EMessageType.LoginDocumentFail, EMessageType.ReLoginDocumentFail, EMessageType.LoginDocumentFailFS, EMessageType.ReLoginDocumentFailFS))
                return true;

            return false;
        }
    }
}
