/*
 * Holds scan results as a DataTable with four string columns named from Constants, which match the
 * grid columns' DataPropertyName values so the grid can bind to them. AddEntry copies one
 * HostEntry into a new row.
 */
using System.Data;
using brameLin.FindRest;

#region ResultTable - DataTable prenasajuci zoznam Online pokladnic
internal sealed class ResultTable : DataTable
{
    public ResultTable()
        : base()
    {
        base.Columns.Add(Constants._IP, typeof(string));
        base.Columns.Add(Constants._DKP, typeof(string));
        base.Columns.Add(Constants._KOMENTAR, typeof(string));
        base.Columns.Add(Constants._APPVER, typeof(string));
    }
    public void AddEntry(HostEntry obj)
    {
        // A null entry is skipped and no row is added.
        if (obj != null)
        {
            DataRow oRow = NewRow();
            oRow[Constants._IP] = obj.IP;
            oRow[Constants._DKP] = obj.DKP;
            oRow[Constants._KOMENTAR] = obj.Comment;
            oRow[Constants._APPVER] = obj.APIVersion;
            this.Rows.Add(oRow);
        }
    }
}
#endregion
