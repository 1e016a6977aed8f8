using System.Data;

internal sealed class ReportTable : DataTable
{
    public ReportTable()
    {
        Columns.Add(StringTable.eba(-1236770091), typeof(string));
        Columns.Add(StringTable.eba(-1236770054), typeof(string));
        Columns.Add(StringTable.eba(-1236770065), typeof(string));
        Columns.Add(StringTable.eba(-1236770103), typeof(string));
    }

    /// <summary>
    /// A null record is ignored and adds no row; column keys must match the ones created in the
    /// constructor.
    /// </summary>
    public void AddRow(RecordInfo cfg)
    {
        if (cfg != null)
        {
            DataRow row = NewRow();
            row[StringTable.eba(-1236770091)] = cfg.Title();
            row[StringTable.eba(-1236770054)] = cfg.Subtitle();
            row[StringTable.eba(-1236770065)] = cfg.Path();
            row[StringTable.eba(-1236770103)] = cfg.Notes();
            Rows.Add(row);
        }
    }
}
