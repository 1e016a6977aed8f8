/*
 * DataTable with four string columns, filled with one row per BramelinRestItem.
 */
using System.Data;
using brameLin.FindRest;

internal sealed class ReportTable : DataTable
{
    public ReportTable()
    {
        Columns.Add(StringTable.eba(-1236770091), typeof(string));
        Columns.Add(StringTable.eba(-1236770054), typeof(string));
        Columns.Add(StringTable.eba(-1236770065), typeof(string));
        Columns.Add(StringTable.eba(-1236770103), typeof(string));
    }

    public void AddRow(BramelinRestItem cfg)
    {
        // A null item adds no row. The column names here must match the constructor's, since an
        // unknown name makes the row indexer throw.
        if (cfg != null)
        {
            DataRow row = NewRow();
            row[StringTable.eba(-1236770091)] = cfg.IP;
            row[StringTable.eba(-1236770054)] = cfg.DKP;
            row[StringTable.eba(-1236770065)] = cfg.NazovEKasy;
            row[StringTable.eba(-1236770103)] = cfg.API;
            Rows.Add(row);
        }
    }
}
