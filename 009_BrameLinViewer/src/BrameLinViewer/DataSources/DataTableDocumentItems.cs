using BramelinDrv.WebClient;

namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Položky pokladničného dokladu
    /// </summary>
    internal class DataTableDocumentItems : System.Data.DataTable
    {
        /// <summary>
        /// Názov položky pokladničného dokladu
        /// </summary>
        public static string ColumnName = "colName";
        /// <summary>
        /// Počet položiek pokladničného dokladu
        /// </summary>
        public static string ColumnQuantity = "colQuantity";
        /// <summary>
        /// Cena položky pokladničného dokladu pokladničného dokladu
        /// </summary>
        public static string ColumnPrice = "colPrice";
        /// <summary>
        /// Sadzba DPH položky pokladničného dokladu pokladničného dokladu
        /// </summary>
        public static string ColumnVatRate = "colVatRate";
        /// <summary>
        /// Typ položky pokladničného dokladu pokladničného dokladu
        /// </summary>
        public static string ColumnItemType = "colItemType";
        /// <summary>
        /// Pre položku pokladničného dokladu typ ItemType=REFUND tu je uvedený unikátny identifikátor položky, na ktorú sa vráca tovar alebo služba.
        /// Pre ostatné typy položiek v bloku sa do tohto poľa nemá dopĺňať žiaden údaj.
        /// </summary>
        public static string ColumnReferenceReceiptId = "colReferenceReceiptId";


        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>DataTableDocumentItems</c>
        /// </summary>
        public DataTableDocumentItems()
        {
            Columns.Add(new System.Data.DataColumn(ColumnName, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnQuantity, typeof(decimal)));
            Columns.Add(new System.Data.DataColumn(ColumnPrice, typeof(decimal)));
            Columns.Add(new System.Data.DataColumn(ColumnVatRate, typeof(decimal)));
            Columns.Add(new System.Data.DataColumn(ColumnItemType, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnReferenceReceiptId, typeof(string)));
        }

        /// <summary>
        /// Pridá informácie položky pokladničného dokladu do dátovej tabuľky
        /// </summary>
        /// <param name="item">Informácie pokladničného dokladu uvedeného v správe</param>
        private void AddRow(ReceiptItem item)
        {
            // Null items are skipped without adding a row.
            if (item != null)
            {
                System.Data.DataRow dr = NewRow();
                dr[ColumnName] = item.getName();
                // Quantity, price and VAT rate are converted from the message's strings into
                // decimals so the grid can sort them as numbers.
                dr[ColumnQuantity] = MessageUtils.getDecimalFromString(item.getQuantity());
                dr[ColumnPrice] = MessageUtils.getDecimalFromString(item.getPrice());
                dr[ColumnVatRate] = MessageUtils.getDecimalFromString(item.getVatRate());
                dr[ColumnItemType] = item.getItemType();
                dr[ColumnReferenceReceiptId] = item.getReferenceReceiptId();

                this.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Vyplní dátovú tabuľku informáciami uvedenými v správe
        /// </summary>
        /// <param name="dataMessage">Data správy</param>
        public void Fill(DataMessage dataMessage)
        {
            // Clearing first means a null message leaves the table empty instead of showing the
            // previous receipt.
            Clear();

            if (dataMessage != null)
            {
                foreach (ReceiptItem item in dataMessage.items)
                {
                    AddRow(item);
                }
            }
        }

    }
}
