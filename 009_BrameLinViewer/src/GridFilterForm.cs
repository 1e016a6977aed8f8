/*
 * Lists the grid's columns and hides the rows whose formatted text in the chosen column does not
 * match the typed query, changing row visibility in place. Enter in the query box and the
 * "Keresés" button call ApplyFilter(false); StartSearch and the hidden "Szűrő" button call
 * ApplyFilter(true), which also marks the filter as applied. Two flags, searchPending and
 * filterApplied, record that a search ran and that it was applied as a filter. Complete clears
 * both flags and then calls the completed delegate chain, which CancelFilter and
 * AddCompleted/RemoveCompleted share. The column list is rebuilt from the grid each time the form
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using BrameLinViewer.Core;

namespace BrameLinViewer.Controls
{
/// <summary>
/// Column-text search over a BrameLinTable; hides non-matching rows in place and reports
/// completion through a callback list.
/// </summary>
public sealed class GridFilterForm : Form
{
    /// <summary>
    /// Handler chain called by Complete; CancelFilter's accessors and AddCompleted/RemoveCompleted
    /// all edit this one field, so null means nobody is subscribed.
    /// </summary>
    private Action completed;
    /// <summary>
    /// Set by ApplyFilter when called with true or with a non-empty query, cleared by Complete and
    /// CancelSearch; read through Applyed.
    /// </summary>
    private bool searchPending;
    /// <summary>
    /// Set only by ApplyFilter(true) and cleared only by Complete, so CancelSearch leaves it as it
    /// is; read through ApplyedPermanet.
    /// </summary>
    private bool filterApplied;
    private BrameLinTable grid;
    private IContainer components;
    private Label lblFilterValue;
    private TextBox txtFilterValue;
    private Label lblFilterColumn;
    private CheckBox cbSubString;
    private CheckBox cbCaseSensitive;
    private CheckBox cbFilter;
    private FlowLayoutPanel flowLayoutPanel1;
    private Button btnClose;
    private Button btnFindNext;
    private Button btnFind;
    private ComboBox cmbColumns;

    public GridFilterForm(BrameLinTable grid)
    {
        this.InitializeComponent();
        base.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
        // The constructor never reads the grid: its columns are first read in OnShown, so columns
        // present at show time are the ones offered.
        this.grid = grid;
    }

    /// <summary>
    /// Raised when the search ends and the grid shows every row again.
    /// </summary>
    public event Action CancelFilter
    {
        // Subscribing to the event and calling AddCompleted have the same effect, since both go
        // into the completed field.
        add { this.AddCompleted(value); }
        remove { this.RemoveCompleted(value); }
    }

    public bool Applyed
    {
        get { return this.IsSearchPending(); }
    }

    public bool ApplyedPermanet
    {
        get { return this.IsFilterApplied(); }
    }

    /// <summary>
    /// Runs the current query again, for example after the rows of the grid changed.
    /// </summary>
    public void ApplyFilter()
    {
        // Passing the current flag keeps filterApplied unchanged: after ApplyFilter(true) it runs
        // with true again, otherwise with false, which never sets the flag.
        this.ApplyFilter(this.IsFilterApplied());
    }

    public void DropFilter()
    {
        // DropFilter and ResetFilter both only call Complete; neither changes row visibility
        // itself.
        this.Complete();
    }

    public void ResetFilter()
    {
        this.Complete();
    }

    public void ResetFocus()
    {
        this.FocusQuery();
    }

    public void AddCompleted(Action action)
    {
        // Lock-free update: build the combined chain from the value read, then store it only if
        // the field still holds that value; if another thread changed it meanwhile,
        // CompareExchange returns the newer chain and the loop retries with it.
        Action action2 = this.completed;
        Action action3;
        do
        {
            action3 = action2;
            Action value = (Action) Delegate.Combine(action3, action);
            action2 = Interlocked.CompareExchange<Action>(ref this.completed, value, action3);
        }
        while (action2 != action3);
    }

    public void RemoveCompleted(Action action)
    {
        // Same retry loop as AddCompleted; Delegate.Remove returns the chain unchanged for a
        // handler that is not in it, and null once the last one is removed, which Complete checks
        // for.
        Action action2 = this.completed;
        Action action3;
        do
        {
            action3 = action2;
            Action value = (Action) Delegate.Remove(action3, action);
            action2 = Interlocked.CompareExchange<Action>(ref this.completed, value, action3);
        }
        while (action2 != action3);
    }

    public bool IsQueryEmpty() => 
        string.IsNullOrEmpty(this.txtFilterValue.Text);

    public bool IsFilterApplied() => 
        this.filterApplied;

    private void SetFilterApplied(bool value)
    {
        this.filterApplied = value;
    }

    public bool IsSearchPending() => 
        this.searchPending;

    private void SetSearchPending(bool value)
    {
        this.searchPending = value;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Runs after the base class has raised Shown, so the column list is rebuilt on every
        // showing and follows columns added to or removed from the grid since the last one.
        this.FillColumns();
    }

    private void FillColumns()
    {
        // The previous selection's Value is kept before the list is cleared so the same column can
        // be selected again after the rebuild.
        ComboBoxItem<string> item = this.cmbColumns.SelectedItem as ComboBoxItem<string>;
        this.cmbColumns.Items.Clear();
        string selectedName = null;
        if (item != null)
        {
            selectedName = item.Value;
        }
        // num is the new combo index of the previously chosen column; num2 counts only the listed
        // columns, so skipped ones do not shift it. Example: columns A, B (tag "h"), C with C
        // chosen before gives C index 1.
        int num = -1;
        int num2 = 0;
        foreach (DataGridViewColumn column in this.grid.Columns)
        {
            string tag = column.Tag as string;
            // Only columns whose Tag is the string "h" are left out; a null or other tag is
            // listed.
            if ((tag == null) || (tag != "h"))
            {
                ComboBoxItem<string> columnItem = new ComboBoxItem<string>(column.Name, column.HeaderText);
                this.cmbColumns.Items.Add(columnItem);
                if (selectedName == columnItem.Value)
                {
                    num = num2;
                }
                num2++;
            }
        }
        // If the old column is gone or nothing was chosen yet, the first column is selected; with
        // no columns listed num stays -1 and the selection is cleared.
        if ((num == -1) && (this.cmbColumns.Items.Count > 0))
        {
            this.cmbColumns.SelectedIndex = 0;
        }
        else
        {
            this.cmbColumns.SelectedIndex = num;
        }
    }

    public void Complete()
    {
        // Flags are cleared before the handlers run, so a handler reading Applyed or
        // ApplyedPermanet sees false.
        this.SetSearchPending(false);
        this.SetFilterApplied(false);
        if (this.completed != null)
        {
            this.completed();
        }
    }

    public void CancelSearch()
    {
        this.SetSearchPending(false);
    }

    public void StartSearch()
    {
        this.ApplyFilter(true);
    }

    internal void FocusQuery()
    {
        this.txtFilterValue.Focus();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Enter is handled only while the query box has focus; otherwise it goes on to the base
        // class and the focused control. Escape closes the form from any control.
        if (keyData == Keys.Return)
        {
            if (this.txtFilterValue.Focused)
            {
                this.ApplyFilter(false);
                return true;
            }
        }
        else if (keyData == Keys.Escape)
        {
            base.Close();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    public void ApplyFilter(bool filter)
    {
        // An empty query shows every row again; the combo choice and the check boxes are ignored.
        if (string.IsNullOrEmpty(this.txtFilterValue.Text))
        {
            foreach (DataGridViewRow row in this.grid.Rows)
            {
                CurrencyManager manager = (CurrencyManager) this.grid.BindingContext[this.grid.DataSource];
                manager.SuspendBinding();
                row.Visible = true;
                manager.ResumeBinding();
            }
        }
        else if (!this.cbFilter.Checked)
        {
            // With no column selected no row changes, but the flags below are still set.
            ComboBoxItem<string> item = this.cmbColumns.SelectedItem as ComboBoxItem<string>;
            if (item != null)
            {
                foreach (DataGridViewRow row in this.grid.Rows)
                {
                    // Starts false, so a row with no such cell or with a non-string formatted
                    // value is hidden. Example: query "ab" and value "xABy" stay visible only with
                    // "Tartalmazza" checked and "Kis-nagyobb" unchecked.
                    bool visible = false;
                    DataGridViewCell cell = row.Cells[item.Value];
                    if (cell != null)
                    {
                        string str = cell.FormattedValue as string;
                        if (str != null)
                        {
                            // Checked "Tartalmazza" does a current-culture substring search,
                            // keeping the case only when "Kis-nagyobb" is checked. Unchecked, a
                            // checked "Kis-nagyobb" needs a full invariant-culture match with the
                            // same case; with neither checked the full value is matched in any
                            // case.
                            if (this.cbSubString.Checked)
                            {
                                if (this.cbCaseSensitive.Checked)
                                {
                                    if (CultureInfo.CurrentCulture.CompareInfo.IndexOf(str, this.txtFilterValue.Text, CompareOptions.None) >= 0)
                                    {
                                        visible = true;
                                    }
                                }
                                else if (CultureInfo.CurrentCulture.CompareInfo.IndexOf(str, this.txtFilterValue.Text, CompareOptions.IgnoreCase) >= 0)
                                {
                                    visible = true;
                                }
                            }
                            else if (this.cbCaseSensitive.Checked)
                            {
                                if (str.Equals(this.txtFilterValue.Text, StringComparison.InvariantCulture))
                                {
                                    visible = true;
                                }
                            }
                            else if (str.Equals(this.txtFilterValue.Text, StringComparison.InvariantCultureIgnoreCase))
                            {
                                visible = true;
                            }
                        }
                    }
                    CurrencyManager manager3 = (CurrencyManager) this.grid.BindingContext[this.grid.DataSource];
                    manager3.SuspendBinding();
                    // Mono refuses to hide the row at the manager's position even while binding
                    // is suspended; that row stays visible there.
                    if (visible || manager3.Position != row.Index || Type.GetType("Mono.Runtime") == null)
                        row.Visible = visible;
                    manager3.ResumeBinding();
                }
            }
        }
        // Flags are only ever set here, never cleared: true sets both even for an empty query,
        // while false with an empty query leaves both unchanged.
        if (filter || !this.IsQueryEmpty())
        {
            this.SetSearchPending(true);
            if (filter)
            {
                this.SetFilterApplied(true);
            }
        }
        // Repaints the grid so the visibility changes show at once.
        this.grid.Refresh();
    }

    private void btnFind_Click(object sender, EventArgs e)
    {
        // Same pass as StartSearch, which also marks the filter as applied.
        this.ApplyFilter(true);
    }

    private void btnFindNext_Click(object sender, EventArgs e)
    {
        // Same as pressing Enter in the query box; it never sets filterApplied.
        this.ApplyFilter(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: cbFilter and btnFind start hidden, btnClose is the form's CancelButton, and
    /// only btnFindNext and btnFind have Click handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblFilterValue = new Label();
        this.txtFilterValue = new TextBox();
        this.lblFilterColumn = new Label();
        this.cbSubString = new CheckBox();
        this.cbCaseSensitive = new CheckBox();
        this.cbFilter = new CheckBox();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.btnClose = new Button();
        this.btnFindNext = new Button();
        this.btnFind = new Button();
        this.cmbColumns = new ComboBox();
        this.flowLayoutPanel1.SuspendLayout();
        base.SuspendLayout();
        this.lblFilterValue.AutoSize = true;
        this.lblFilterValue.Location = new Point(13, 0x2c);
        this.lblFilterValue.Name = "lblFilterValue";
        this.lblFilterValue.Size = new Size(0x1f, 13);
        this.lblFilterValue.TabIndex = 0;
        this.lblFilterValue.Text = "Érték:";
        this.txtFilterValue.Location = new Point(60, 0x29);
        this.txtFilterValue.Name = "txtFilterValue";
        this.txtFilterValue.Size = new Size(0x120, 20);
        this.txtFilterValue.TabIndex = 1;
        this.lblFilterColumn.AutoSize = true;
        this.lblFilterColumn.Location = new Point(13, 13);
        this.lblFilterColumn.Name = "lblFilterColumn";
        this.lblFilterColumn.Size = new Size(0x29, 13);
        this.lblFilterColumn.TabIndex = 2;
        this.lblFilterColumn.Text = "Oszlop:";
        this.cbSubString.AutoSize = true;
        this.cbSubString.Location = new Point(60, 0x47);
        this.cbSubString.Name = "cbSubString";
        this.cbSubString.Size = new Size(0x66, 0x11);
        this.cbSubString.TabIndex = 4;
        this.cbSubString.Text = "Tartalmazza";
        this.cbSubString.UseVisualStyleBackColor = true;
        this.cbCaseSensitive.AutoSize = true;
        this.cbCaseSensitive.Location = new Point(0xbc, 0x47);
        this.cbCaseSensitive.Name = "cbCaseSensitive";
        this.cbCaseSensitive.Size = new Size(0x4b, 0x11);
        this.cbCaseSensitive.TabIndex = 5;
        this.cbCaseSensitive.Text = "Kis-nagyobb";
        this.cbCaseSensitive.UseVisualStyleBackColor = true;
        this.cbFilter.AutoSize = true;
        this.cbFilter.Location = new Point(0x123, 0x47);
        this.cbFilter.Name = "cbFindNext";
        this.cbFilter.Size = new Size(0x39, 0x11);
        this.cbFilter.TabIndex = 6;
        this.cbFilter.Text = "Szűrő";
        this.cbFilter.UseVisualStyleBackColor = true;
        this.cbFilter.Visible = false;
        this.flowLayoutPanel1.BackColor = SystemColors.ControlLight;
        this.flowLayoutPanel1.Controls.Add(this.btnClose);
        this.flowLayoutPanel1.Controls.Add(this.btnFindNext);
        this.flowLayoutPanel1.Controls.Add(this.btnFind);
        this.flowLayoutPanel1.Dock = DockStyle.Bottom;
        this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
        this.flowLayoutPanel1.Location = new Point(0, 0x5e);
        this.flowLayoutPanel1.Name = "FlowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(360, 0x23);
        this.flowLayoutPanel1.TabIndex = 7;
        this.btnClose.DialogResult = DialogResult.Cancel;
        this.btnClose.Location = new Point(0x118, 5);
        this.btnClose.Margin = new Padding(0, 5, 5, 5);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new Size(0x4b, 0x17);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = "Bezárás";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnFindNext.Location = new Point(200, 5);
        this.btnFindNext.Margin = new Padding(0, 5, 5, 5);
        this.btnFindNext.Name = "btnFindNext";
        this.btnFindNext.Size = new Size(0x4b, 0x17);
        this.btnFindNext.TabIndex = 1;
        this.btnFindNext.Text = "Keresés";
        this.btnFindNext.UseVisualStyleBackColor = true;
        this.btnFindNext.Click += new EventHandler(this.btnFindNext_Click);
        this.btnFind.Location = new Point(120, 5);
        this.btnFind.Margin = new Padding(0, 5, 5, 5);
        this.btnFind.Name = "btnFind";
        this.btnFind.Size = new Size(0x4b, 0x17);
        this.btnFind.TabIndex = 2;
        this.btnFind.Text = "Szűrő";
        this.btnFind.UseVisualStyleBackColor = true;
        this.btnFind.Visible = false;
        this.btnFind.Click += new EventHandler(this.btnFind_Click);
        this.cmbColumns.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbColumns.FormattingEnabled = true;
        this.cmbColumns.Location = new Point(60, 10);
        this.cmbColumns.Name = "cmbColumns";
        this.cmbColumns.Size = new Size(0x120, 0x15);
        this.cmbColumns.TabIndex = 8;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.btnClose;
        base.ClientSize = new Size(360, 0x81);
        base.Controls.Add(this.cmbColumns);
        base.Controls.Add(this.flowLayoutPanel1);
        base.Controls.Add(this.cbFilter);
        base.Controls.Add(this.cbCaseSensitive);
        base.Controls.Add(this.cbSubString);
        base.Controls.Add(this.lblFilterColumn);
        base.Controls.Add(this.txtFilterValue);
        base.Controls.Add(this.lblFilterValue);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmFilter";
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Szűrő";
        this.flowLayoutPanel1.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
}
