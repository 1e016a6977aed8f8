/*
 * A DataTable with four string columns, one for each value of a found REST item. The public
 * constants give the column names, so code reading rows can use them in place of literal text.
 * AddRow copies the item's four values into a new row and appends it.
 */
using System.Data;

namespace brameLin.FindRest
{
    internal class DataTableRestItems : DataTable
    {
        public const string COLUMN_IP = "colIP";
        public const string COLUMN_DKP = "colDKP";
        public const string COLUMN_NAZOV_EKASY = "colNazovEKasy";
        public const string COLUMN_API = "colAPI";

        public DataTableRestItems()
        {
            Columns.Add(COLUMN_IP, typeof(string));
            Columns.Add(COLUMN_DKP, typeof(string));
            Columns.Add(COLUMN_NAZOV_EKASY, typeof(string));
            Columns.Add(COLUMN_API, typeof(string));
        }

        public void AddRow(BramelinRestItem restItem)
        {
            // A null item adds no row and raises no error.
            if (restItem == null) return;

            var row = NewRow();
            row[COLUMN_IP] = restItem.IP;
            row[COLUMN_DKP] = restItem.DKP;
            row[COLUMN_NAZOV_EKASY] = restItem.NazovEKasy;
            row[COLUMN_API] = restItem.API;

            Rows.Add(row);
        }
    }
}
