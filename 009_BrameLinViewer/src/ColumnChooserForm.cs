/*
 * Lets the user split a DataGridView's columns between a visible list and a hidden list, reorder
 * the visible list, and then write the result back to the grid. The grid passed to the constructor
 * is read when the form is shown, and each column is wrapped in a ColumnItem in one of the two
 * lists. The button handlers only move ColumnItems between and within the lists, replacing each
 * moved item with a new ColumnItem. The grid itself is changed only in OnClosing, and only when
 * the dialog result is OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed partial class ColumnChooserForm : Form
{
    public ColumnChooserForm(DataGridView dgv)
    {
        InitializeComponent();
        this.Icon = ResourceLoader.IconFromResource("brameLin.viewer", "brameLin.viewer.packed.taxisview.ico", StringTable.Get(-1236747726), (s) => new System.Drawing.Icon(s));
        // OnShown and OnClosing both read this grid; if it is null, both lists stay empty and
        // closing writes nothing.
        _DGV = dgv;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // The lists are filled in display order when the form is shown, not in the constructor, so
        // they reflect the grid's state at that moment.
        if (_DGV != null)
        {
            // With a None filter, GetFirstColumn and GetNextColumn walk every column, hidden ones
            // included, in DisplayIndex order, so each list starts out in the grid's current
            // display order.
            for (DataGridViewColumn dgc = _DGV.Columns.GetFirstColumn(DataGridViewElementStates.None); dgc != null; dgc = _DGV.Columns.GetNextColumn(dgc, DataGridViewElementStates.None, DataGridViewElementStates.None))
            {
                // A column with Index -1 is not part of a grid's column collection, so it is
                // skipped.
                if (dgc.Index != -1)
                {
                    if (dgc.Visible)
                        lbVisibleColumns.Items.Add(new ColumnItem(dgc.DisplayIndex, dgc));
                    else
                        lbInvisibleColumns.Items.Add(new ColumnItem(dgc.DisplayIndex, dgc));
                }
            }
        }
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);
        // Any other result, such as Cancel, leaves every column's DisplayIndex and Visible exactly
        // as they were.
        if (this.DialogResult == DialogResult.OK)
        {
            // The column order comes from each item's position in the visible list, not from its
            // stored index. For example, the third item in the list gets DisplayIndex 2.
            int idx = 0;
            foreach (var item in lbVisibleColumns.Items)
            {
                var colPair = item as ColumnItem;
                // Items that are not ColumnItems are skipped and do not use up a position, because
                // idx counts only ColumnItems.
                if (colPair != null)
                {
                    colPair.getColumn().DisplayIndex = idx;
                    // Setting Visible here is what shows columns that were moved over from the
                    // hidden list.
                    colPair.getColumn().Visible = true;
                    idx++;
                }
            }
            // Hidden columns get Visible false but keep whatever DisplayIndex they already had.
            foreach (var item in lbInvisibleColumns.Items)
            {
                var colPair = item as ColumnItem;
                if (colPair != null)
                {
                    colPair.getColumn().Visible = false;
                }
            }
        }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        Converter.centerPanel(btnMoveAllInvisibleToVisible);
    }

    /// <summary>
    /// Moves the selected hidden item to the end of the visible list and selects it there. Its
    /// stored index is one more than the last visible item's, or 1 if the visible list is empty;
    /// for example, a last item with index 4 gives 5.
    /// </summary>
    private void btnMoveAllVisibleToInvisible_Click(object sender, EventArgs e)
    {
        if (lbInvisibleColumns.SelectedItem != null)
        {
            ColumnItem colPair = lbInvisibleColumns.SelectedItem as ColumnItem;
            lbInvisibleColumns.Items.Remove(colPair);
            int idx = 1;
            if (lbVisibleColumns.Items.Count > 0)
                idx = (lbVisibleColumns.Items[lbVisibleColumns.Items.Count - 1] as ColumnItem).getIndex() + 1;

            colPair = new ColumnItem(idx, colPair.getColumn());

            lbVisibleColumns.Items.Add(colPair);
            lbVisibleColumns.SelectedIndex = lbVisibleColumns.Items.Count - 1;
        }
    }

    /// <summary>
    /// Moves the selected visible item to the end of the hidden list with stored index -1, and the
    /// selection follows it.
    /// </summary>
    private void btnMoveAllInvisibleToVisible_Click(object sender, EventArgs e)
    {
        if (lbVisibleColumns.SelectedItem != null)
        {
            ColumnItem colPair = lbVisibleColumns.SelectedItem as ColumnItem;
            lbVisibleColumns.Items.Remove(colPair);
            colPair = new ColumnItem(-1, colPair.getColumn());
            lbInvisibleColumns.Items.Add(colPair);
            lbInvisibleColumns.SelectedIndex = lbInvisibleColumns.Items.Count - 1;
        }
    }

    private void btnVisibleMoveUp_Click(object sender, EventArgs e)
    {
        // The guard rejects both "no selection" (-1) and the top row (0), because neither can move
        // up.
        if (lbVisibleColumns.SelectedItem != null && !CollectionHelper.findInArray(lbVisibleColumns.SelectedIndex, new int[] { -1, 0 }))
        {
            int i = lbVisibleColumns.SelectedIndex;
            ColumnItem colPair = lbVisibleColumns.SelectedItem as ColumnItem;
            i--;
            lbVisibleColumns.Items.Remove(colPair);
            // The item is removed and then reinserted one row higher, with its stored index
            // lowered by 1; for example, a selection at row 3 ends up at row 2.
            lbVisibleColumns.Items.Insert(i, new ColumnItem(colPair.getIndex() - 1, colPair.getColumn()));
            lbVisibleColumns.SelectedIndex = i;
        }
    }

    private void btnVisibleMoveDown_Click(object sender, EventArgs e)
    {
        // The last row is excluded because it cannot move down. Count - 1 is computed before
        // anything is removed.
        if (lbVisibleColumns.SelectedItem != null && !CollectionHelper.findInArray(lbVisibleColumns.SelectedIndex, new int[] { -1, lbVisibleColumns.Items.Count - 1 }))
        {
            int i = lbVisibleColumns.SelectedIndex;
            ColumnItem colPair = lbVisibleColumns.SelectedItem as ColumnItem;
            lbVisibleColumns.Items.Remove(colPair);
            i++;
            // Because the item has already been removed, inserting at i + 1 places it after its
            // old neighbour: A,B,C with A selected becomes B,C and then B,A,C. The stored index is
            // again lowered by 1.
            lbVisibleColumns.Items.Insert(i, new ColumnItem(colPair.getIndex() - 1, colPair.getColumn()));
            lbVisibleColumns.SelectedIndex = i;
        }
    }

    private void btnVisibleMoveFirst_Click(object sender, EventArgs e)
    {
        if (lbVisibleColumns.SelectedItem != null && !CollectionHelper.findInArray(lbVisibleColumns.SelectedIndex, new int[] { -1, 0 }))
        {
            ColumnItem colPair = lbVisibleColumns.SelectedItem as ColumnItem;
            lbVisibleColumns.Items.Remove(colPair);
            // The first position is given index 1. OnClosing does not use this stored index.
            lbVisibleColumns.Items.Insert(0, new ColumnItem(1, colPair.getColumn()));
            lbVisibleColumns.SelectedIndex = 0;
        }
    }

    private void btnVisibleMoveLast_Click(object sender, EventArgs e)
    {
        if (lbVisibleColumns.SelectedItem != null && !CollectionHelper.findInArray(lbVisibleColumns.SelectedIndex, new int[] { -1, lbVisibleColumns.Items.Count - 1 }))
        {
            ColumnItem colPair = lbVisibleColumns.SelectedItem as ColumnItem;
            lbVisibleColumns.Items.Remove(colPair);
            // After the removal, Count equals the new last position, so the stored index matches
            // it; for example, 5 items become 4, and the item is appended at position 4 with index
            // 4.
            lbVisibleColumns.Items.Add(new ColumnItem(lbVisibleColumns.Items.Count, colPair.getColumn()));
            lbVisibleColumns.SelectedIndex = lbVisibleColumns.Items.Count - 1;
        }
    }

    private sealed partial class ColumnItem
    {
        /// <summary>
        /// This is a position hint that the move handlers set; the column order that is finally
        /// applied comes from list order instead.
        /// </summary>
        private readonly int index;
        private readonly DataGridViewColumn column;

        public ColumnItem(int index, DataGridViewColumn dgvc)
        {
            this.index = index;
            this.column = dgvc;
        }

        public override string ToString()
        {
            // ListBox shows items through ToString. Newlines in the header are turned into spaces
            // so that each entry stays on one line, and a null column gives null.
            return column == null ? null : column.HeaderText.Replace('\n', ' ');
        }
    }
}
