/*
 * An undoable command over a set of row indices. Execute walks them from highest to lowest, saving
 * each row's text and then calling a row operation on it. Undo walks them lowest first, putting
 * the saved text back at each index. Both wrap their loop in fet and fev calls on the caret object
 * and finish with the same document call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed class IndexedReorderAction : Command
{
    private List<int> _selectedRows;
    private System.Collections.Generic.List<string> _copyValues;
    public IndexedReorderAction(DocumentContext fcl, List<int> selectedRows)
        : base(fcl)
    {
        _copyValues = new System.Collections.Generic.List<string>();
        // Sorts the caller's list in place; both loops depend on ascending order.
        selectedRows.Sort();
        _selectedRows = selectedRows;
        cot = cos = new GridSnapshot(fcl.fcx().exo());
    }
    public override void Undo()
    {
        var fclTable = ddk.fcx();
        var tableData = ddk;

        tableData.__nf25b31d1a74b283757c7bb77();
        fclTable.exo().fet();

        for (var i = 0; i < _selectedRows.Count; ++i)
        {
            int row = _selectedRows[i];

            if (row < tableData.Count)
            {
                fclTable.exo().fei(new GridPosition(0, row));
            }
            else
            {
                fclTable.exo().fei(new GridPosition(tableData[tableData.Count - 1].Count, tableData.Count - 1));
            }

            GridRefresher.ble(tableData);

            fclTable.exo().fei(new GridPosition(0, row));

            // Texts were saved highest row first, so index Count - i - 1 pairs each row with its
            // own text. For rows 2, 5, 7 the saved list holds the texts of 7, 5, 2, and i = 0 (row
            // 2) reads entry 2.
            string copyValue = _copyValues[_copyValues.Count - i - 1];
            CommandRunner.cgw(copyValue, tableData);

            tableData[row].ebn(true);

            // Calls ebn(true) on the neighbour below when one exists, otherwise on the one above.
            if (row < tableData.Count - 1)
            {
                tableData[row + 1].ebn(true);
            }
            else
            {
                tableData[row - 1].ebn(true);
            }

            if (copyValue.Trim() != string.Empty)
                tableData.__n086d632a1076fc97fa7d395d(row, row);
        }

        fclTable.exo().fev();
        tableData.__ncb06b5c5dc84cb6d0926f89e(new DocumentContext.dj(0, 1));
    }
    public override void Execute()
    {
        var fclTable = ddk.fcx();
        var tableData = ddk;

        _copyValues.Clear();

        tableData.__nf25b31d1a74b283757c7bb77();

        fclTable.exo().fet();

        for (var i = _selectedRows.Count - 1; i >= 0; --i)
        {
            var row = _selectedRows[i];

            _copyValues.Add(tableData[row].__na8e2ad5ac6316de0bc776646());
            tableData.__n77ee867e0f4aab13b9e9365a(row);
        }

        fclTable.exo().fei(new GridPosition(0, 0));
        fclTable.exo().fev();

        tableData.__ncb06b5c5dc84cb6d0926f89e(new DocumentContext.dj(0, 1));

        cot = new GridSnapshot(fclTable.exo());
    }
    public override Command Clone()
    {
        // The copy starts with no saved texts, so it must Execute before Undo.
        var fclManager = new IndexedReorderAction(ddk, new List<int>(_selectedRows));

        return fclManager;
    }
}
