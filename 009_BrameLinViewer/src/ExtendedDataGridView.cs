using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// DataGridView s vyhľadávaním a nastavením stĺpcov
/// </summary>
public sealed class ExtendedDataGridView : DataGridView, ConfigurableBase {
    /// <summary>
    /// Obsluhy volané pri zmene zobrazovaných riadkov
    /// </summary>
    private Action refreshHandlers;

    /// <summary>
    /// Dialóg vyhľadávania v grid-e
    /// </summary>
    private SearchDialog searchDialog;

    private IContainer components;

    /// <summary>
    /// Vytvori <see cref="ExtendedDataGridView"/>
    /// </summary>
    public ExtendedDataGridView() {
        InitializeComponent();

        this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
        this.DoubleBuffered = true;
    }

    public ExtendedDataGridView(IContainer container) {
        container.Add(this);

        InitializeComponent();

        this.AutoGenerateColumns = false;
        this.AllowUserToAddRows = false;
        this.AllowUserToDeleteRows = false;
        this.AllowUserToResizeRows = false;
        this.BackgroundColor = Color.White;
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
        this.DoubleBuffered = true;
    }

    /// <summary>
    /// Prida obsluhu volanu pri zmene zobrazovanych riadkov
    /// </summary>
    public void AddRefreshHandler(Action handler) {
        var original = this.refreshHandlers;
        Action current;
        do {
            current = original;
            Action desired = (Action) Delegate.Combine(current, handler);
            original = Interlocked.CompareExchange(ref this.refreshHandlers, desired, current);
        } while (original != current);
    }

    /// <summary>
    /// Odoberie obsluhu volanu pri zmene zobrazovanych riadkov
    /// </summary>
    public void RemoveRefreshHandler(Action handler) {
        // Same retry loop as the add; removing a handler that is not present leaves the list
        // unchanged.
        var original = this.refreshHandlers;
        Action current;
        do {
            current = original;
            Action desired = (Action) Delegate.Remove(current, handler);
            original = Interlocked.CompareExchange(ref this.refreshHandlers, desired, current);
        } while (original != current);
    }

    /// <summary>
    /// Zistuje, ci caka vyhladavanie v aktualnom grid-e
    /// </summary>
    public Boolean HasFilter() {
        if (this.searchDialog == null) {
            return false;
        } else {
            return this.searchDialog.IsSearchPending();
        }
    }

    /// <summary>
    /// Zistuje, ci je pouzity filter v aktualnom grid-e
    /// </summary>
    public Boolean IsFiltered() {
        if (this.searchDialog == null) {
            return false;
        } else {
            return this.searchDialog.IsFilterApplied();
        }
    }

    protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData) {
        // ctrl-f
        if (keyData == (Keys.F | Keys.Control)) {
            this.OpenSearchDialog();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    public void ShowFilter() {
        if (this.searchDialog != null)
            this.searchDialog.Visible = true;
    }

    public void HideFilter() {
        if (this.searchDialog != null)
            this.searchDialog.Visible = false;
    }

    /// <summary>
    /// Zalomi texty v hlavickach stlpcov
    /// </summary>
    public void WrapHeaders() {
        foreach (DataGridViewColumn col in this.Columns) {
            // Turns a literal backslash-n typed into header text into a real line break.
            col.HeaderText = col.HeaderText.Replace(@"\n", Environment.NewLine);
        }
    }

    /// <summary>
    /// Spusti vyhladavanie, ak caka
    /// </summary>
    public void ApplyFilterIfOpen() {
        if (this.searchDialog != null)
            if (this.searchDialog.IsSearchPending())
                this.searchDialog.StartSearch();
    }

    /// <summary>
    /// Zavola obsluhy zmeny zobrazovanych riadkov
    /// </summary>
    public void InvokeRefresh() {
        // Invokes every combined handler in the order they were added.
        if (this.refreshHandlers != null)
            this.refreshHandlers();
    }

    /// <summary>
    /// Reakcia na udalost stlacenia mysi
    /// </summary>
    protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e) {
        base.OnCellMouseDown(e);

        // nie je kliknute na grid samotny - aspon nie na bunku
        if (e.Button == MouseButtons.Right &&
                e.ColumnIndex == -1 &&
                e.RowIndex == -1) {
            this.ShowContextMenuForCell(e);
        }
    }

    /// <summary>
    /// Zrusi cakajuce vyhladavanie
    /// </summary>
    public void CloseFilter() {
        if (this.searchDialog != null) {
            if (this.searchDialog.IsSearchPending()) {
                this.searchDialog.CancelSearch();
                return;
            }
        }
    }

    /// <summary>
    /// Zobrazi kontextove menu
    /// </summary>
    protected void ShowContextMenuForCell(DataGridViewCellMouseEventArgs e) {
        // Drops the previously assigned menu so the grid does not also show it by default.
        if (this.ContextMenuStrip != null) {
            this.ContextMenuStrip.Dispose();
            this.ContextMenuStrip = null;
        }

        // The menu opens at the grid's top-left corner on screen, not at the mouse position.
        this.ShowContextMenu(this.PointToScreen(Point.Empty));
    }

    /// <summary>
    /// Zobrazi kontextove menu na danom mieste
    /// </summary>
    protected void ShowContextMenu(Point point) {
        // Built again on every show, so the cancel item appears only while a search is pending.
        ContextMenuStrip cms = new ContextMenuStrip();

        // polozka "Vyhladat"
        cms.Items.Add("Vyhľadať...", ImageResources.GetMenuIcon(), this.OnSearchMenuClick);

        // polozka "Zrusit vyhladavanie"
        if (this.searchDialog != null)
            if (this.searchDialog.IsSearchPending()) {
                cms.Items.Add("Zrušiť vyhľadávanie", ImageResources.GetMenuIcon(), this.OnCancelSearchMenuClick);
            }

        // Oddelovac
        cms.Items.Add(new ToolStripSeparator());

        // polozka "Zalomit texty v hlavickach"
        cms.Items.Add("Zalomiť texty v hlavičkách", ImageResources.GetMenuIcon(), this.OnWrapHeadersMenuClick);

        // polozka "Zmenit rezim"
        cms.Items.Add("Zmeniť režim", ImageResources.GetMenuIcon(), this.OnChangeModeMenuClick);

        // Oddelovac
        cms.Items.Add(new ToolStripSeparator());

        // polozka "Stlpce"
        cms.Items.Add("Stĺpce...", ImageResources.GetMenuIcon(), this.OnColumnsMenuClick);

        cms.Show(point);
    }

    /// <summary>
    /// Zobrazi vsetky zaznamy bez ohladu na ich skrytie
    /// </summary>
    public void RefreshVisibleRows() {
        foreach (DataGridViewRow row in this.Rows) {
            // Binding is suspended around each change because the row shown as current cannot be
            // hidden or shown while it is bound.
            var currencyManager = (CurrencyManager) this.BindingContext[this.DataSource];
            currencyManager.SuspendBinding();
            row.Visible = true;
            currencyManager.ResumeBinding();
        }
    }

    /// <summary>
    /// Udalost - "Vyhladat"
    /// </summary>
    private void OnSearchMenuClick(Object sender, EventArgs e) {
        this.OpenSearchDialog();
    }

    /// <summary>
    /// Zobrazi dialog vyhladavania
    /// </summary>
    private void OpenSearchDialog() {
        // Only one search dialog exists per grid; a second Ctrl+F focuses the existing one.
        if (this.searchDialog == null) {
            this.searchDialog = new SearchDialog(this);
            this.searchDialog.AddCompleted(this.RefreshVisibleRows);
            // Clears the reference on close, so the next Ctrl+F creates a new dialog.
            this.searchDialog.FormClosing += this.OnSearchDialogClosing;

            this.searchDialog.Show(this);
        } else {
            this.searchDialog.Focus();
            this.searchDialog.FocusQuery();
        }
    }

    /// <summary>
    /// Udalost - "Zrusit vyhladavanie"
    /// </summary>
    private void OnCancelSearchMenuClick(Object sender, EventArgs e) {
        this.searchDialog?.Complete();
    }

    /// <summary>
    /// Udalost - "Zalomit texty v hlavickach"
    /// </summary>
    private void OnWrapHeadersMenuClick(Object sender, EventArgs e) {
        MessageBox.Show("Zalomenie textov v hlavičkách nie je k dispozícii.");
    }

    /// <summary>
    /// Udalost - "Zmenit rezim"
    /// </summary>
    private void OnChangeModeMenuClick(Object sender, EventArgs e) {
        MessageBox.Show("Zmena režimu nie je k dispozícii.");
    }

    /// <summary>
    /// Udalost - "Stlpce"
    /// </summary>
    private void OnColumnsMenuClick(Object sender, EventArgs e) {
        using (ColumnChooserForm form = new ColumnChooserForm(this)) {
            form.ShowDialog(this);
        }
    }

    /// <summary>
    /// Captures name, visibility as 0/1, display position and width for every column; returns null
    /// when the grid has no columns.
    /// </summary>
    public Object SaveColumnSettings() {
        BrameLinViewer.Settings.XML.ColumnSettingSer cs;
        BrameLinViewer.Settings.XML.ColumnSettingsSer tc = null;
        IList<BrameLinViewer.Settings.XML.ColumnSettingSer> cols = new List<BrameLinViewer.Settings.XML.ColumnSettingSer>();
        foreach (DataGridViewColumn col in this.Columns) {
            cs = new BrameLinViewer.Settings.XML.ColumnSettingSer();
            cs.Name = col.Name;
            cs.Visible = Convert.ToInt32(col.Visible);
            cs.Position = col.DisplayIndex;
            cs.Width = col.Width;

            cols.Add(cs);
        }

        if ((cols != null) && (cols.Count > 0)) {
            tc = new BrameLinViewer.Settings.XML.ColumnSettingsSer();
            tc.Columns = cols.ToArray();
        } else {
            tc = null;
        }

        return tc;
    }

    /// <summary>
    /// Settings are matched by column name. Names that no longer exist, or out-of-range positions,
    /// throw and are skipped one by one, so the other columns still apply.
    /// </summary>
    public void RestoreColumnSettings(Object settings) {
        BrameLinViewer.Settings.XML.ColumnSettingsSer sc = settings as BrameLinViewer.Settings.XML.ColumnSettingsSer;
        if ((sc != null) && (sc.Columns != null)) {
            foreach (BrameLinViewer.Settings.XML.ColumnSettingSer seattings in sc.Columns) {
                try {
                    DataGridViewColumn col = this.Columns[seattings.Name];
                    col.Visible = Convert.ToBoolean(seattings.Visible);
                    // Applied in stored order, so setting one DisplayIndex can shift others; the
                    // result depends on that order.
                    col.DisplayIndex = seattings.Position;
                    col.Width = seattings.Width;
                }
                catch (Exception) {
                    // Neexistuje stlpec s takym nazvom
                }
            }
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(Boolean disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
    }
    #endregion

    /// <summary>
    /// Ends the search before dropping the reference, so HasFilter and IsFiltered report false
    /// after the dialog closes.
    /// </summary>
    private void OnSearchDialogClosing(Object sender, FormClosingEventArgs e) {
        this.searchDialog.Complete();
        this.searchDialog = null;
    }
}
