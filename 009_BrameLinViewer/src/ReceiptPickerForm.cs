/*
 * A dialog that runs a host search, lists the results in a grid and returns the chosen row.
 * ShowDialog creates the form and calls LoadReceipts before showing it. When the dialog closes
 * with OK, it copies the current row into a BramelinRestItem. LoadReceipts reads an IP address and
 * a timeout from the app settings and runs FillReceipts through a FormAsync progress dialog.
 * FillReceipts clears the grid's ReportTable and adds one row per result of
 * hostDiscovery.FindAsync. Double-clicking a cell or pressing Enter in the grid closes the form
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using BrameLinViewer;
using BrameLinViewer.Core;

namespace brameLin.FindRest
{
/// <summary>
/// Finds the REST interfaces of cash registers in a range of addresses and lets the user pick one.
/// </summary>
public sealed class FormFindRest : Form
{
    private System.ComponentModel.IContainer components;
    private DataGridView receiptsGrid;
    private DataGridViewTextBoxColumn titleColumn;
    private DataGridViewTextBoxColumn subtitleColumn;
    private DataGridViewTextBoxColumn pathColumn;
    private DataGridViewTextBoxColumn notesColumn;
    private readonly BramelinRestFinder hostDiscovery = new BramelinRestFinder();

    public FormFindRest()
    {
        InitializeComponent();

        Icon = ResourcesHandler.GetResourceFile<System.Drawing.Icon>(StringTable.eba(-1236747756), StringTable.eba(-1236747774), StringTable.eba(-1236747726), SFunctions.GetIconFromStream);

        // Sets a non-public DataGridView property to true by name through reflection, because it
        // cannot be set from outside. The property name is a hidden string: where no property has
        // the name the lookup returns, the setting is skipped.
        try
        {
            typeof(DataGridView).InvokeMember(StringTable.eba(-1236770387), System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, receiptsGrid, new object[] { true });
        }
        catch (MissingMemberException) { }

        // The columns are bound by DataPropertyName in InitializeComponent, so none are generated
        // from the table. The ReportTable created here is the one LoadReceipts later refills.
        receiptsGrid.AutoGenerateColumns = false;
        receiptsGrid.DataSource = new ReportTable();
    }

    private bool IsValidIpAddress(string val)
    {
        if (string.IsNullOrEmpty(val))
        {
            return false;
        }

        var subs = val.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        if (subs.Length > 4 || subs.Length < 1)
        {
            return false;
        }

        foreach (var sub in subs)
        {
            int number;
            if (int.TryParse(sub, out number))
            {
                if (number < 0 || number > 0xFF)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        return true;
    }

    private int GetSearchTimeout()
    {
        // A missing or non-integer setting gives 20. Any integer, zero or negative included, is
        // returned unchanged.
        if (int.TryParse(ConfigurationManager.AppSettings[StringTable.eba(-1236770474)], out int resultTimeTriggerSearchText))
        {
            return resultTimeTriggerSearchText;
        }

        return 20;
    }

    private bool HasConfiguredAddress()
    {
        return !string.IsNullOrEmpty(GetConfiguredAddress());
    }

    private string GetConfiguredAddress()
    {
        // A missing or invalid setting becomes an empty string, so LoadReceipts then passes an
        // empty address.
        string adressIp = ConfigurationManager.AppSettings[StringTable.eba(-1236770434)];
        if (!IsValidIpAddress(adressIp))
        {
            return string.Empty;
        }

        return adressIp;
    }

    private void LoadReceipts()
    {
        string adressIp = string.Empty;
        if (HasConfiguredAddress())
        {
            adressIp = GetConfiguredAddress();
        }

        // The "as" cast makes origTable null if the source is not a DataTable; FillReceipts then
        // finds no ReportTable and adds nothing.
        DataTable origTable = receiptsGrid.DataSource as DataTable;

        // Unbinding keeps the grid from reacting while FillReceipts clears and refills the table.
        // The same table is bound again after the dialog closes.
        receiptsGrid.DataSource = null;

        using (FormAsync dialog = new FormAsync(new AsyncTaskParams(this.FillReceipts, origTable, adressIp, this.GetSearchTimeout()), StringTable.eba(-1236770455), StringTable.eba(-1236770498), ResourcesHandler.GetResourceFile<System.Drawing.Icon>(StringTable.eba(-1236747756), StringTable.eba(-1236747774), StringTable.eba(-1236747726), SFunctions.GetIconFromStream)))
        {
            // ShowDialog blocks this method until the progress dialog closes. Only then is the
            // table bound back and the grid refreshed.
            dialog.ShowDialog(this);
        }

        receiptsGrid.DataSource = origTable;
        receiptsGrid.Refresh();
    }

    /// <summary>
    /// Returns null in every case. A state of another type, or a source that is not a ReportTable,
    /// leaves the table untouched.
    /// </summary>
    private object FillReceipts(object state)
    {
        AsyncTaskParam parsArg = state as AsyncTaskParam;
        if (parsArg != null)
        {
            ReportTable taxesTable = parsArg.TaskParams.DataSource as ReportTable;
            if (taxesTable != null)
            {
                // Clearing first makes a repeated search replace the old rows. AcceptChanges then
                // marks the added rows as unchanged.
                taxesTable.Clear();

                foreach (var tax in hostDiscovery.FindAsync(parsArg))
                {
                    taxesTable.AddRow(tax);
                }

                taxesTable.AcceptChanges();
            }
        }

        return null;
    }

    /// <summary>
    /// The out value stays null unless the dialog returns OK and the current grid row is bound to a
    /// DataRow. The dialog result is returned either way.
    /// </summary>
    public static DialogResult ShowDialog(IWin32Window owner, out BramelinRestItem tax)
    {
        DialogResult dialogResult = DialogResult.Cancel;
        tax = null;

        using (var taxesSearcher = new FormFindRest())
        {
            taxesSearcher.LoadReceipts();

            dialogResult = taxesSearcher.ShowDialog(owner);
            if (dialogResult == DialogResult.OK && taxesSearcher.receiptsGrid.CurrentRow != null)
            {
                // Takes the table row bound to the current grid row, so the grid's sort order
                // does not matter.
                DataRow currentRow = (taxesSearcher.receiptsGrid.CurrentRow.DataBoundItem as DataRowView)?.Row;
                if (currentRow != null)
                {
                    tax = new BramelinRestItem();

                    // Cells are read by the same column names the grid columns use as
                    // DataPropertyName.
                    tax.IP = currentRow[StringTable.eba(-1236770091)]?.ToString() ?? string.Empty;
                    tax.API = currentRow[StringTable.eba(-1236770103)]?.ToString() ?? string.Empty;
                    tax.DKP = currentRow[StringTable.eba(-1236770054)]?.ToString() ?? string.Empty;
                    tax.NazovEKasy = currentRow[StringTable.eba(-1236770065)]?.ToString() ?? string.Empty;
                }
            }
        }

        return dialogResult;
    }

    private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Clicks on headers give an index of -1 and are ignored.
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        // KeyData includes modifier keys, so only a plain Enter closes the form; Shift+Enter does
        // not.
        if (e.KeyData == Keys.Return)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        this.receiptsGrid = new DataGridView();
        this.titleColumn = new DataGridViewTextBoxColumn();
        this.subtitleColumn = new DataGridViewTextBoxColumn();
        this.pathColumn = new DataGridViewTextBoxColumn();
        this.notesColumn = new DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.receiptsGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // receiptsGrid
        // 
        this.receiptsGrid.AllowUserToAddRows = false;
        this.receiptsGrid.AllowUserToDeleteRows = false;
        this.receiptsGrid.AllowUserToResizeRows = false;
        this.receiptsGrid.BackgroundColor = System.Drawing.Color.White;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = System.Drawing.SystemColors.Control;
        headerStyle.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.receiptsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        this.receiptsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.receiptsGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.titleColumn,
            this.subtitleColumn,
            this.pathColumn,
            this.notesColumn});
        this.receiptsGrid.Dock = DockStyle.Fill;
        this.receiptsGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.receiptsGrid.Location = new System.Drawing.Point(0, 0);
        this.receiptsGrid.Name = StringTable.eba(-1236770149);
        this.receiptsGrid.RowHeadersWidth = 25;
        this.receiptsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.receiptsGrid.Size = new System.Drawing.Size(868, 336);
        this.receiptsGrid.TabIndex = 0;
        this.receiptsGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.OnGridCellDoubleClick);
        this.receiptsGrid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
        // 
        // titleColumn
        // 
        this.titleColumn.DataPropertyName = StringTable.eba(-1236770091);
        this.titleColumn.HeaderText = StringTable.eba(-1236770167);
        this.titleColumn.Name = StringTable.eba(-1236770091);
        this.titleColumn.Width = 150;
        // 
        // subtitleColumn
        // 
        this.subtitleColumn.DataPropertyName = StringTable.eba(-1236770054);
        this.subtitleColumn.HeaderText = StringTable.eba(-1236792326);
        this.subtitleColumn.Name = StringTable.eba(-1236770054);
        this.subtitleColumn.Width = 150;
        // 
        // pathColumn
        // 
        this.pathColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.pathColumn.DataPropertyName = StringTable.eba(-1236770065);
        this.pathColumn.HeaderText = StringTable.eba(-1236770119);
        this.pathColumn.Name = StringTable.eba(-1236770065);
        // 
        // notesColumn
        // 
        this.notesColumn.DataPropertyName = StringTable.eba(-1236770103);
        this.notesColumn.HeaderText = StringTable.eba(-1236770140);
        this.notesColumn.Name = StringTable.eba(-1236770103);
        this.notesColumn.Width = 150;
        // 
        // ReceiptPickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(868, 336);
        this.Controls.Add(this.receiptsGrid);
        this.HelpButton = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.eba(-1236770215);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.eba(-1236770236);
        ((System.ComponentModel.ISupportInitialize)(this.receiptsGrid)).EndInit();
        this.ResumeLayout(false);
    }
}
}
