/*
 * Holds the read-only search settings for the document search, plus the small types they use. The
 * constructor stores every value once. The document table's LoadData reads FromDate, FromBlock and
 * TaskParams to drive its walk and uses the other properties as filters. A null ExternalId,
 * ItemName or comparable value, an empty DocId and a None item type each turn their filter off.
 * ValidRecieptType matches a driver receipt type against the selected local EReceiptType, and the
 * two GetItemType overloads convert between item-type flags and their text codes.
 */
namespace BrameLinViewer.DataSources
{
    class GenerateFindDocumentsParams
    {
        private readonly long fromBlock;
        private readonly System.DateTime fromDate;
        private readonly System.DateTime endDate;
        private readonly EReceiptType receiptType;
        private readonly DocumentId documentId;
        private readonly string externalDocumentId;
        private readonly Comparablevalue<double> documentPrice;
        private readonly string itemName;
        private readonly Comparablevalue<int> itemAmount;
        private readonly Comparablevalue<double> itemPrice;
        private readonly Comparablevalue<int> itemDPH;
        private readonly PokladnicnyDokladTypPolozky pokladnicnyDokladTypPolozky;
        private readonly FormMain formApplication;
        private readonly AsyncTaskParams taskParams;

        public long FromBlock => this.fromBlock;
        public System.DateTime FromDate => this.fromDate;
        public System.DateTime EndDate => this.endDate;
        internal EReceiptType ReceiptType => this.receiptType;
        internal DocumentId DocId => this.documentId;
        internal string ExternalId => this.externalDocumentId;
        internal Comparablevalue<double> DocPrice => this.documentPrice;
        public string ItemName => this.itemName;
        internal Comparablevalue<int> ItemAmount => this.itemAmount;
        internal Comparablevalue<double> ItemPrice => this.itemPrice;
        internal Comparablevalue<int> ItemDPH => this.itemDPH;

        /// <summary>
        /// Vsetky accepts every receipt type without converting the text. Otherwise the text is
        /// converted by SFunctions.GetReceiptType and accepted only when the result pairs with the
        /// selected value; for example, PAYMENT_RECEIPT__ is accepted only with PokladnicnyDoklad.
        /// A driver value with no case here returns false.
        /// </summary>
        internal bool ValidRecieptType(string receiptType)
        {
            var add = false;
            if (this.ReceiptType == EReceiptType.Vsetky)
            {
                add = true;
            }
            else
            {
                var sfunctionsOut = SFunctions.GetReceiptType(receiptType);
                switch (sfunctionsOut)
                {
                    // __UNKNOWN pairs with Nedefinovany, so selecting Nedefinovany finds documents
                    // whose type text converts to __UNKNOWN.
                    case BramelinDrv.CHDU.EReceiptType.__UNKNOWN:
                        if (this.ReceiptType == EReceiptType.Nedefinovany)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.PAYMENT_RECEIPT__:
                        if (this.ReceiptType == EReceiptType.PokladnicnyDoklad)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.PAYMENT_INVOICE_RECEIPT__:
                        if (this.ReceiptType == EReceiptType.UhradaFaktury)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.CASH_DEPOSIT__:
                        if (this.ReceiptType == EReceiptType.Vklad)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.CASH_WITHDRAWAL__:
                        if (this.ReceiptType == EReceiptType.Vyber)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.NEGATIVE_RECEIPT__:
                        if (this.ReceiptType == EReceiptType.NeplatnyDoklad)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.RECEIPT_CORRECTION__:
                        if (this.ReceiptType == EReceiptType.OpravaCelkovejSumy)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.LOCATION__:
                        if (this.ReceiptType == EReceiptType.Poloha)
                        {
                            add = true;
                        }
                        break;
                    case BramelinDrv.CHDU.EReceiptType.CURRENCY_CHANGE__:
                        if (this.ReceiptType == EReceiptType.ZamenaPlatidla)
                        {
                            add = true;
                        }
                        break;
                }
            }

            return add;
        }
        internal PokladnicnyDokladTypPolozky PokladnicnyDokladType => this.pokladnicnyDokladTypPolozky;
        public FormMain FormApplication => this.formApplication;
        public AsyncTaskParams TaskParams => this.taskParams;

        /// <summary>
        /// All values are stored as given, with no checks, and null is accepted for the optional
        /// filters. documentId must not be null, because LoadData reads DocId.IsEmpty;
        /// DocumentId.Empty is the value for no id filter.
        /// </summary>
        public GenerateFindDocumentsParams(long fromBlock, System.DateTime fromDate, System.DateTime endDate, EReceiptType receiptType, string externalId, DocumentId documentId, Comparablevalue<double> documentPrice, string itemName, Comparablevalue<int> itemAmount, Comparablevalue<double> itemPrice, Comparablevalue<int> itemDPH, PokladnicnyDokladTypPolozky pokladnicnyDokladTypPolozky, FormMain formApplication, AsyncTaskParams taskParams)
        {
            this.fromBlock = fromBlock;
            this.fromDate = fromDate;
            this.endDate = endDate;
            this.receiptType = receiptType;
            this.externalDocumentId = externalId;
            this.documentId = documentId;
            this.documentPrice = documentPrice;

            this.itemName = itemName;
            this.itemAmount = itemAmount;
            this.itemPrice = itemPrice;
            this.itemDPH = itemDPH;

            this.pokladnicnyDokladTypPolozky = pokladnicnyDokladTypPolozky;

            this.formApplication = formApplication;
            this.taskParams = taskParams;
        }

        /// <summary>
        /// Returns each single flag's own member name. A combined value such as K | O (5) matches
        /// no case and yields an empty string.
        /// </summary>
        public static string GetItemType(PokladnicnyDokladTypPolozky type)
        {
            var itemType = "";

            switch (type)
            {
                case PokladnicnyDokladTypPolozky.None:
                    itemType = "None";
                    break;
                case PokladnicnyDokladTypPolozky.K:
                    itemType = "K";
                    break;
                case PokladnicnyDokladTypPolozky.VO:
                    itemType = "VO";
                    break;
                case PokladnicnyDokladTypPolozky.O:
                    itemType = "O";
                    break;
                case PokladnicnyDokladTypPolozky.V:
                    itemType = "V";
                    break;
                case PokladnicnyDokladTypPolozky.Z:
                    itemType = "Z";
                    break;
                case PokladnicnyDokladTypPolozky.OZ:
                    itemType = "OZ";
                    break;
                case PokladnicnyDokladTypPolozky.VP:
                    itemType = "VP";
                    break;
            }
            return itemType;
        }

        /// <summary>
        /// Maps a text code back to its flag. An unknown code, including null, falls through the
        /// switch and yields None, which the item-type filter in LoadData counts as a match for any
        /// selection.
        /// </summary>
        public static PokladnicnyDokladTypPolozky GetItemType(string type)
        {
            PokladnicnyDokladTypPolozky item = PokladnicnyDokladTypPolozky.None;
            switch (type)
            {
                case "None":
                    item = PokladnicnyDokladTypPolozky.None;
                    break;
                case "K":
                    item = PokladnicnyDokladTypPolozky.K;
                    break;
                case "VO":
                    item = PokladnicnyDokladTypPolozky.VO;
                    break;
                case "O":
                    item = PokladnicnyDokladTypPolozky.O;
                    break;
                case "V":
                    item = PokladnicnyDokladTypPolozky.V;
                    break;
                case "Z":
                    item = PokladnicnyDokladTypPolozky.Z;
                    break;
                case "OZ":
                    item = PokladnicnyDokladTypPolozky.OZ;
                    break;
                case "VP":
                    item = PokladnicnyDokladTypPolozky.VP;
                    break;
            }

            return item;

        }
        /// <summary>
        /// Pairs a filter value with the operator used to compare against it; LoadData handles
        /// Equal, Less and Higher.
        /// </summary>
        internal class Comparablevalue<T>
        {
            private readonly T value;
            private readonly Core.EComparisonOperator comparisonOperator;

            public Comparablevalue(T value, Core.EComparisonOperator comparisonOperator)
            {
                this.value = value;
                this.comparisonOperator = comparisonOperator;
            }

            public T Value => this.value;
            public Core.EComparisonOperator ComparisonOperator => this.comparisonOperator;
        }
        /// <summary>
        /// Identifies a document by its number text and a date of which only the month and year are
        /// compared.
        /// </summary>
        internal class DocumentId
        {
            private readonly string id;
            private readonly System.DateTime dateTime;

            public DocumentId(string id, System.DateTime dateTime)
            {
                this.id = id;
                this.dateTime = dateTime;
            }

            /// <summary>
            /// Each access builds a new instance, so a reference comparison with Empty is always
            /// false; use IsEmpty instead.
            /// </summary>
            internal static DocumentId Empty => new DocumentId(null, System.DateTime.MinValue);
            public string Id => this.id;
            public System.DateTime DateTime => this.dateTime;
            /// <summary>
            /// True only when both parts are unset. A null id with a real date, or an id with a
            /// MinValue date, counts as a set filter.
            /// </summary>
            internal bool IsEmpty => this.id == null && this.dateTime == System.DateTime.MinValue;
        }
        /// <summary>
        /// The local receipt-type choices. Vsetky selects all types, and each other value pairs
        /// with one driver receipt type in ValidRecieptType.
        /// </summary>
        internal enum EReceiptType
        {
            Nedefinovany = 0,
            PokladnicnyDoklad = 1,
            UhradaFaktury = 2,
            Vklad = 3,
            Vyber = 4,
            NeplatnyDoklad = 5,
            OpravaCelkovejSumy = 6,
            Poloha = 7,
            ZamenaPlatidla = 8,
            Vsetky = 9,
        }
        /// <summary>
        /// Flags: each item type has its own bit, so a selection of several types is their
        /// combination.
        /// </summary>
        [System.Flags]
        public enum PokladnicnyDokladTypPolozky : int
        {
            None = 0,
            K = 1,
            VO = 2,
            O = 4,
            V = 8,
            Z = 16,
            OZ = 32,
            /// <summary>
            /// With all seven type bits set, the combined value is 127.
            /// </summary>
            VP = 64,
        }
    }
}
