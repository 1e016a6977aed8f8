/*
 * Shows a receipt report for a chosen date range in a filterable grid, opens drill-down dialogs
 * from link cells, and exports some rows to a text file. Pressing the apply button runs Search,
 * which binds a ReceiptTable, starts BeginGetParticipantList inside a modal ProgressDialog, and
 * then loads the fetched record set into the table through ShowReport. The worker half clears the
 * grid, builds the search criteria from the range panel, and stores the record set in
 * m_requestControl, which the cell-click dialogs read later. The view-mode radio buttons switch
 * the detail columns on or off, and GetSettings and ApplySettings save and restore the range and
 * the column layout.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Infrastructure;
using BrameLinViewer.Settings.XML;

public sealed class ReportViewerForm : BaseSettingsPanel
{
    /// <summary>
    /// Table bound to the grid; Search creates it on the first run and reuses it afterwards, so
    /// ShowReport depends on Search having set it first.
    /// </summary>
    private ReceiptTable data_dg;
    /// <summary>
    /// Record set from the most recent fetch, read by the count-link dialogs; it stays null until a
    /// fetch returns one.
    /// </summary>
    private RecordSet m_requestControl;
    private IContainer components;
    private ExtendedDataGridView view_dg;
    private System.Windows.Forms.Panel limitControls_p;
    private GroupBox rangeControls_gb;
    private GroupBox settings_gb;
    private Button apply_b;
    private RadioButton list_rb;
    private RadioButton detail_rb;
    private DataGridViewTextBoxColumn idOD_dgc;
    private DataGridViewTextBoxColumn idODB_dgc;
    private DateRangePanel range_rc;
    private DataGridViewTextBoxColumn typeD_dgc;
    private DataGridViewTextBoxColumn reference_dgc;
    private DataGridViewTextBoxColumn registrationTime_dgc;
    private DataGridViewTextBoxColumn issueTime_dgc;
    private DataGridViewTextBoxColumn result_dgc;
    private DataGridViewLinkColumn default2_dgc;
    private DataGridViewLinkColumn idD_dgc;
    private DataGridViewTextBoxColumn accountD2_dgc;
    private DataGridViewLinkColumn nameD_dgc;
    private DataGridViewLinkColumn accountD_dgc;
    private DataGridViewTextBoxColumn activityD_dgc;
    private DataGridViewTextBoxColumn acceptDateD_dgc;
    private DataGridViewLinkColumn accountODB_dgc;
    private DataGridViewTextBoxColumn bankODB_dgc;
    private DataGridViewTextBoxColumn dateODB_dgc;
    private DataGridViewTextBoxColumn amountODB_dgc;
    private DataGridViewTextBoxColumn currencyODB_dgc;
    private DataGridViewTextBoxColumn nameODB_dgc;
    private Button export_b;

    public ReportViewerForm()
    {
        this.InitializeComponent();
        // The designer sets detail_rb.Checked before it attaches the CheckedChanged handler, so no
        // event fires for that initial value; this call applies the matching column visibility by
        // hand.
        this.detail_rb_CheckedChanged(null, null);
    }

    internal ViewMode GetViewMode()
    {
        // Both radio buttons sit in one group box, so when detail_rb is unchecked list_rb is the
        // checked one.
        return this.detail_rb.Checked ? ViewMode.Detail : ViewMode.List;
    }

    public override void OnActivated()
    {
        base.OnActivated();
        // The grid's filter UI is shown only while this panel is active and is hidden again in
        // OnDeactivated.
        this.view_dg.ShowFilter();
    }

    public override void OnDeactivated()
    {
        base.OnDeactivated();
        this.view_dg.HideFilter();
    }
    private void apply_b_Click(object sender, System.EventArgs e)
    {
        this.Search();
    }
    private void Search()
    {
        // The worker sets the grid's DataSource to null, and the binding is restored once the
        // dialog closes, so on later runs this cast finds the same table again.
        this.data_dg = view_dg.DataSource as ReceiptTable;

        if (data_dg == null)
        {
            this.data_dg = new ReceiptTable(null);
            // Each change to the table re-applies an active filter through ReceiptTable_Changed.
            data_dg.AddChangedHandler(new Action(this.ReceiptTable_Changed));

            view_dg.DataSource = data_dg;
        }
        // The worker function receives the operation context from the progress dialog and returns
        // a ReportResult, or null.
        ActionHandler action = new ActionHandler(new Func<object, object>(this.BeginGetParticipantList));

        ProgressDialog f = new ProgressDialog(new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState()),
            action, LocaleMgr.GetString("DATALOADING"), LocaleMgr.GetString("ВЫПОЛНЯЕТСЯ_ЗАГРУЗКА"), true);

        // dialog
        RecordSet list = null;
        try
        {
            // Blocks until the progress dialog closes; the result is read only after that.
            f.ShowDialog(this);
            try
            {
                // Waits at most 10,000 ms more for the background task; any exception from the
                // wait is ignored, so the result is still read.
                f?.GetTask()?.Wait(10000);
            }
            catch (System.Exception)
            {
            }
            // A null or non-ReportResult result leaves list null: the grid is rebound and sorted
            // but no report is loaded.
            ReportResult resultAsyncWork = f.GetResult() as ReportResult;
            if (resultAsyncWork != null)
            {
                list = resultAsyncWork.acq();
            }
        }
        finally
        {
            // Runs even if ShowDialog throws, so the dialog is released on every path.
            f.Dispose();
        }

        this.view_dg.DataSource = this.data_dg;
        // Re-sorts ascending on the item-count column after each fetch, whatever sort the user
        // chose before.
        view_dg.Sort(view_dg.Columns[ReceiptTable.ItemCountColumn], ListSortDirection.Ascending);
        view_dg.Focus();

        if (list != null)
        {
            this.ShowReport(list);
        }
    }

    /// <summary>
    /// Runs as the dialog's action. It returns null unless o is an OperationContext whose host is a
    /// ReceiptGridClearer. A cancel exception becomes ControlSkip with an empty message, and any
    /// other exception becomes ControlError carrying the exception's message.
    /// </summary>
    private object BeginGetParticipantList(object o)
    {
        ReportResult ret = null;

        try
        {
            OperationContext waitControlWork = o as OperationContext;
            if (waitControlWork != null)
            {
                ReceiptGridClearer clearer = (object)waitControlWork.Host() as ReceiptGridClearer;
                if (clearer != null)
                {
                    ReceiptTable pl = this.view_dg.DataSource as ReceiptTable;
                    if (pl != null)
                    {
                        // The grid is cleared only when a ReceiptTable is currently bound.
                        clearer.ClearGrid(this.view_dg);
                    }
                    // Control access from a non-UI thread has to go through Invoke, so the binding
                    // is cleared on the UI thread in that case.
                    if (view_dg.InvokeRequired)
                    {
                        view_dg.Invoke(new System.Windows.Forms.MethodInvoker(this.ClearDataSource));
                    }
                    else
                    {
                        view_dg.DataSource = null;
                    }
                    long id = 0;
                    DateTime ds = range_rc.GetStartDate();
                    // For the full range, the id comes from the session (it stays 0 without a
                    // session) and the start is DateTime.MinValue. Otherwise the id is 0 and the
                    // start is cut back to midnight: 14:30 on some day becomes 00:00:00 of that
                    // same day.
                    if (range_rc.IsFullRangeSelected())
                    {
                        if (AppState.GetAuthSession() != null)
                        {
                            id = AppState.GetAuthSession().__nd0ddde731bd3370e13909a7c().esj();
                        }
                        ds = DateTime.MinValue;
                    }
                    else
                    {
                        id = 0;
                        ds = new DateTime(ds.Year, ds.Month, ds.Day, 0, 0, 0);
                    }
                    DateTime df = range_rc.GetEndDate();
                    // Moves the end to 23:59:59 of its day so that records from the whole last day
                    // fall inside the range.
                    df = new DateTime(df.Year, df.Month, df.Day, 23, 59, 59);

                    if (!view_dg.InvokeRequired && view_dg.HasFilter() && !view_dg.IsFiltered())
                    {
                        view_dg.CloseFilter();
                    }
                    // A filter panel that is open but has no filter applied is closed before
                    // fetching, via Invoke when called off the UI thread.
                    if (view_dg.InvokeRequired)
                    {
                        view_dg.Invoke(new System.Windows.Forms.MethodInvoker(this.CloseUnusedFilter));
                    }
                    else if (view_dg.HasFilter() && !view_dg.IsFiltered())
                    {
                        view_dg.CloseFilter();
                    }

                    // The criteria bundle the id, both bounds, the settings controller, the
                    // current view mode and the context's fle() value; the context's callback is
                    // passed along for progress reporting.
                    ret = pl.FetchReceipts(AppState.GetAuthSession(), new SearchCriteria(id, ds, df, AppState.GetSettingsController(), this.GetViewMode(), waitControlWork.Settings().fle()), waitControlWork.Callback());
                    // Kept for ReceiptListForm, which the count-link clicks open later.
                    m_requestControl = ret.acq();
                }
            }
        }
        catch (BramelinDrvCancelException)
        {
            ret = new ReportResult(null, ExportOutcome.ControlSkip, 0, string.Empty);
        }
        catch (System.Exception ex)
        {
            ret = new ReportResult(null, ExportOutcome.ControlError, 0, ex.Message);
        }

        return ret;
    }

    private void ClearDataSource()
    {
        view_dg.DataSource = null;
    }

    private void CloseUnusedFilter()
    {
        if (view_dg.HasFilter() && !view_dg.IsFiltered())
        {
            view_dg.CloseFilter();
        }
    }

    /// <summary>
    /// Re-applies the filter after data changes, but only when a filter is in effect.
    /// </summary>
    private void ReceiptTable_Changed()
    {
        if (view_dg.IsFiltered())
        {
            view_dg.ApplyFilterIfOpen();
        }
    }

    internal void ShowReport(RecordSet r)
    {
        // Fills the shared table that the grid is bound to, so the rows appear without rebinding.
        data_dg.SetSource(r, true);
    }

    private void RecordReceived(long id)
    {
        // Passes the id on to AppState, which navigates to that record.
        AppState.ForwardToRecord(id);
    }

    private void view_dg_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Header clicks report index -1, so this bounds check leaves only real data cells.
        if (e.ColumnIndex >= 0 && e.ColumnIndex < view_dg.ColumnCount &&
            e.RowIndex >= 0 && e.RowIndex < view_dg.RowCount)
        {
            DataGridViewLinkCell c = view_dg[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
            if (c != null)
            {
                // The item-count and paragon-count links open ReceiptListForm for the row's
                // operator over the last fetched record set. Item count selects Participant mode
                // and paragon count selects Account mode.
                if (CollectionHelper.cgu<string>(view_dg.Columns[c.ColumnIndex].Name, new string[] { ReceiptTable.ItemCountColumn, ReceiptTable.ParagonCountColumn }))
                {
                    if (view_dg.DataSource is ReceiptTable)
                    {
                        string operatorName = ((DataRowView)view_dg.Rows[e.RowIndex].DataBoundItem).Row.Field<string>(ReceiptTable.OperatorNameColumn);
                        ReceiptListForm.ListMode mode = (view_dg.Columns[c.ColumnIndex].Name == ReceiptTable.ItemCountColumn) ? ReceiptListForm.ListMode.Participant : ReceiptListForm.ListMode.Account;
                        ReceiptListForm f = new ReceiptListForm(this.m_requestControl, operatorName, mode);
                        try
                        {
                            // dialog
                            f.ShowDialog(this);
                        }
                        finally
                        {
                            f.Dispose();
                        }
                    }
                }
                else if (view_dg.Columns[c.ColumnIndex].Name == ReceiptTable.TaxFreeSumColumn)
                {
                    // The cell text must parse as an int, and only a positive count opens the
                    // message list: "0" or "abc" does nothing.
                    int q;
                    if (int.TryParse(c.Value.ToString(), out q))
                    {
                        if (q > 0)
                        {
                            if (view_dg.DataSource is ReceiptTable)
                            {
                                // The message list is keyed by the row's end-block value.
                                MessageListForm f = new MessageListForm(((DataRowView)view_dg.Rows[e.RowIndex].DataBoundItem).Row.Field<long>(ReceiptTable.EndBlockColumn));
                                try
                                {
                                    // dialog
                                    f.ShowDialog(this);
                                }
                                finally
                                {
                                    f.Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    long id;
                    // A click on a start-block or end-block link whose value parses as a long
                    // forwards that id; other link columns do nothing.
                    if (CollectionHelper.cgu<string>(view_dg.Columns[c.ColumnIndex].Name, new string[] { ReceiptTable.StartBlockColumn, ReceiptTable.EndBlockColumn })
                        && long.TryParse(c.Value.ToString(), out id))
                    {
                        this.RecordReceived(id);
                    }
                }
            }
        }
    }

    public override object GetSettings()
    {
        // The as casts give null for Range or Columns when the child controls return some other
        // type.
        return new TabSettingSer()
        {
            Id = base.GetDisplayName(),
            Range = range_rc.GetSettings() as RangeSettingsStatisticsSer,
            Columns = view_dg.SaveColumnSettings() as ColumnSettingsSer
        };
    }

    public override void ApplySettings(object inMemValue)
    {
        // Values that are not a TabSettingSer are ignored; the range is restored only when
        // present, while the columns are always passed on.
        TabSettingSer o = inMemValue as TabSettingSer;
        if (o != null)
        {
            if (o.Range != null)
            {
                range_rc.ApplySettings(o.Range);
            }
            view_dg.RestoreColumnSettings(o.Columns);
        }
    }

    // Вид колонок списка
    private void detail_rb_CheckedChanged(object sender, System.EventArgs e)
    {
        // Checking list_rb unchecks detail_rb in the same group box, so this one handler sees both
        // directions of the switch.
        this.SetColumnView();
    }
    private void SetColumnView()
    {
        // List mode hides the same seven tax, VAT and note columns that detail mode shows.
        if (this.GetViewMode() == ViewMode.List)
        {
            this.view_dg.Columns[ReceiptTable.NoteColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.TaxFreeSumColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.TaxReducedSumColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.TaxBasicSumColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.VatReducedRateColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.VatBasicRateColumn].Visible = false;
            this.view_dg.Columns[ReceiptTable.VatRateColumn].Visible = false;
        }
        else
        {
            this.view_dg.Columns[ReceiptTable.NoteColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.TaxFreeSumColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.TaxReducedSumColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.TaxBasicSumColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.VatReducedRateColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.VatBasicRateColumn].Visible = true;
            this.view_dg.Columns[ReceiptTable.VatRateColumn].Visible = true;
        }
    }

    // Экспорт в файл
    private void export_b_Click(object sender, System.EventArgs e)
    {
        // The file goes next to the running assembly, and its name is a session value followed by
        // a localized suffix.
        string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
            $"{AppState.GetAuthSession().__n27bd262b4d42961000efc079()}{LocaleMgr.GetString("EXPORT_FILE_NAME")}");

        StringBuilder sb = new StringBuilder();
        ReceiptTable viewDataSource = view_dg.DataSource as ReceiptTable;
        if (viewDataSource != null)
        {
            foreach (DataRow row in viewDataSource.Rows)
            {
                // Only rows whose item-count cell is DBNull are exported, one tab-separated line
                // each: start block, receipt number, date text and issue time.
                if (row[ReceiptTable.ItemCountColumn] is System.DBNull)
                {
                    string issue_time = string.Empty;
                    DateTime d;
                    // An unparseable receipt date leaves the issue-time field empty instead of
                    // failing the export.
                    if (DateTime.TryParse(row[ReceiptTable.ReceiptDateColumn].ToString(), out d))
                    {
                        issue_time = d.ToString("dd.MM.yyyy HH:mm:ss");
                    }
                    sb.Append($"{row[ReceiptTable.StartBlockColumn].ToString()}{ViewerConstants.TAB}"
                        + $"{row[ReceiptTable.ReceiptNumberColumn].ToString()}{ViewerConstants.TAB}"
                        + $"{row[ReceiptTable.DateTextColumn].ToString()}{ViewerConstants.TAB}"
                        + $"{issue_time}{Environment.NewLine}");
                }
            }
        }

        // Writes and reports the path only when at least one row was collected; otherwise only a
        // warning is shown. WriteAllText replaces any existing file.
        if (!string.IsNullOrEmpty(path) && sb.Length > 0)
        {
            File.WriteAllText(path, sb.ToString());
            MessageBox.Show(this, LocaleMgr.GetString("BALANCE_WAS_SAVED") + path,
                LocaleMgr.GetString("ИНФОРМАЦИЯ"), System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        else
        {
            MessageBox.Show(this, LocaleMgr.GetString("НЕТ_ОТСУТСТВУЮЩИХ_ПЕРВИЧНЫХ_ПИСЕМ"),
                LocaleMgr.GetString("ИНФОРМАЦИЯ"), System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer container's components before the base class disposes the panel.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the grid fills the area below a top panel that holds the range,
    /// view-mode, apply and export controls. The six payment-detail columns start hidden, and the
    /// last column is unbound and fills the remaining width.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
        this.idOD_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.idODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.typeD_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.reference_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.registrationTime_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.issueTime_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nameD_dgc = new System.Windows.Forms.DataGridViewLinkColumn();
        this.default2_dgc = new System.Windows.Forms.DataGridViewLinkColumn();
        this.idD_dgc = new System.Windows.Forms.DataGridViewLinkColumn();
        this.accountD2_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.accountD_dgc = new System.Windows.Forms.DataGridViewLinkColumn();
        this.activityD_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.acceptDateD_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.accountODB_dgc = new System.Windows.Forms.DataGridViewLinkColumn();
        this.bankODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dateODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.amountODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.currencyODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.nameODB_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.result_dgc = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.view_dg = new ExtendedDataGridView(this.components);
        this.limitControls_p = new System.Windows.Forms.Panel();
        this.export_b = new System.Windows.Forms.Button();
        this.rangeControls_gb = new System.Windows.Forms.GroupBox();
        this.range_rc = new DateRangePanel();
        this.settings_gb = new System.Windows.Forms.GroupBox();
        this.detail_rb = new System.Windows.Forms.RadioButton();
        this.list_rb = new System.Windows.Forms.RadioButton();
        this.apply_b = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.view_dg)).BeginInit();
        this.limitControls_p.SuspendLayout();
        this.rangeControls_gb.SuspendLayout();
        this.settings_gb.SuspendLayout();
        this.SuspendLayout();
        // 
        // view_dg
        // 
        this.view_dg.AllowUserToAddRows = false;
        this.view_dg.AllowUserToDeleteRows = false;
        this.view_dg.AllowUserToResizeRows = false;
        this.view_dg.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.view_dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.view_dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.view_dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.idOD_dgc, this.idODB_dgc, this.typeD_dgc, this.reference_dgc, this.registrationTime_dgc, this.issueTime_dgc, this.nameD_dgc, this.default2_dgc, this.idD_dgc, this.accountD2_dgc, this.accountD_dgc, this.activityD_dgc, this.acceptDateD_dgc, this.accountODB_dgc, this.bankODB_dgc, this.dateODB_dgc, this.amountODB_dgc, this.currencyODB_dgc, this.nameODB_dgc, this.result_dgc});
        this.view_dg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.view_dg.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.view_dg.Location = new System.Drawing.Point(0, 128);
        this.view_dg.Name = "view_dg";
        this.view_dg.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.view_dg.RowHeadersWidth = 20;
        this.view_dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.view_dg.Size = new System.Drawing.Size(1009, 284);
        this.view_dg.TabIndex = 5;
        this.view_dg.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.view_dg_CellContentClick);
        // 
        // idOD_dgc
        // 
        this.idOD_dgc.DataPropertyName = "ID";
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
        this.idOD_dgc.DefaultCellStyle = dataGridViewCellStyle2;
        this.idOD_dgc.HeaderText = "Идентификатор";
        this.idOD_dgc.Name = "ID";
        this.idOD_dgc.Width = 120;
        // 
        // idODB_dgc
        // 
        this.idODB_dgc.DataPropertyName = "T";
        this.idODB_dgc.HeaderText = "Тип";
        this.idODB_dgc.Name = "T";
        this.idODB_dgc.Width = 50;
        // 
        // typeD_dgc
        // 
        this.typeD_dgc.DataPropertyName = "REF";
        this.typeD_dgc.HeaderText = "Референс";
        this.typeD_dgc.Name = "REF";
        this.typeD_dgc.Width = 150;
        // 
        // reference_dgc
        // 
        this.reference_dgc.DataPropertyName = "RT";
        this.reference_dgc.HeaderText = "Время регистрации";
        this.reference_dgc.Name = "RT";
        this.reference_dgc.Width = 120;
        // 
        // registrationTime_dgc
        // 
        this.registrationTime_dgc.DataPropertyName = "IT";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        this.registrationTime_dgc.DefaultCellStyle = dataGridViewCellStyle3;
        this.registrationTime_dgc.HeaderText = "Время выдачи";
        this.registrationTime_dgc.Name = "IT";
        // 
        // issueTime_dgc
        // 
        this.issueTime_dgc.DataPropertyName = "FBIK";
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = "N2";
        this.issueTime_dgc.DefaultCellStyle = dataGridViewCellStyle4;
        this.issueTime_dgc.HeaderText = "ФБИК";
        this.issueTime_dgc.Name = "FBIK";
        // 
        // nameD_dgc
        // 
        this.nameD_dgc.DataPropertyName = "FIO";
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.nameD_dgc.DefaultCellStyle = dataGridViewCellStyle5;
        this.nameD_dgc.HeaderText = "ФИО";
        this.nameD_dgc.Name = "FIO";
        this.nameD_dgc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.nameD_dgc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.nameD_dgc.Width = 110;
        // 
        // default2_dgc
        // 
        this.default2_dgc.DataPropertyName = "DOV";
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.default2_dgc.DefaultCellStyle = dataGridViewCellStyle6;
        this.default2_dgc.HeaderText = "Доверенность";
        this.default2_dgc.Name = "DOV";
        this.default2_dgc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.default2_dgc.Width = 110;
        // 
        // idD_dgc
        // 
        this.idD_dgc.DataPropertyName = "VFIOR";
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.idD_dgc.DefaultCellStyle = dataGridViewCellStyle7;
        this.idD_dgc.HeaderText = "ФИОРеп";
        this.idD_dgc.Name = "VFIOR";
        this.idD_dgc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.idD_dgc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.idD_dgc.ToolTipText = "Фамилия имя отчество заранее указанного лица";
        this.idD_dgc.VisitedLinkColor = System.Drawing.Color.Blue;
        this.idD_dgc.Width = 110;
        // 
        // accountD2_dgc
        // 
        this.accountD2_dgc.DataPropertyName = "DTR2";
        dataGridViewCellStyle8.Format = "dd.MM.yyyy HH:mm:ss";
        this.accountD2_dgc.DefaultCellStyle = dataGridViewCellStyle8;
        this.accountD2_dgc.HeaderText = "Дата и время обработки";
        this.accountD2_dgc.Name = "DTR2";
        this.accountD2_dgc.ToolTipText = "Дата и время получения решения о приеме или отказе в приеме";
        this.accountD2_dgc.Width = 110;
        // 
        // accountD_dgc
        // 
        this.accountD_dgc.DataPropertyName = "COUL";
        dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.accountD_dgc.DefaultCellStyle = dataGridViewCellStyle9;
        this.accountD_dgc.HeaderText = "COUL";
        this.accountD_dgc.Name = "COUL";
        this.accountD_dgc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.accountD_dgc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.accountD_dgc.ToolTipText = "Операция COUL";
        this.accountD_dgc.VisitedLinkColor = System.Drawing.Color.Blue;
        this.accountD_dgc.Width = 110;
        // 
        // activityD_dgc
        // 
        this.activityD_dgc.DataPropertyName = "DTCL";
        dataGridViewCellStyle10.Format = "dd.MM.yyyy HH:mm:ss";
        this.activityD_dgc.DefaultCellStyle = dataGridViewCellStyle10;
        this.activityD_dgc.HeaderText = "DTCL";
        this.activityD_dgc.Name = "DTCL";
        this.activityD_dgc.ToolTipText = "Операция COUL";
        this.activityD_dgc.Width = 120;
        // 
        // acceptDateD_dgc
        // 
        this.acceptDateD_dgc.DataPropertyName = "ACD2";
        dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.acceptDateD_dgc.DefaultCellStyle = dataGridViewCellStyle11;
        this.acceptDateD_dgc.HeaderText = "Расчетный счет с которого списывается госпошлина";
        this.acceptDateD_dgc.Name = "ACD2";
        // 
        // accountODB_dgc
        // 
        this.accountODB_dgc.DataPropertyName = "ACD1";
        dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle12.Format = "N2";
        this.accountODB_dgc.DefaultCellStyle = dataGridViewCellStyle12;
        this.accountODB_dgc.HeaderText = "Номер документа оплаты госпошлины";
        this.accountODB_dgc.Name = "ACD1";
        this.accountODB_dgc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.accountODB_dgc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.accountODB_dgc.Visible = false;
        this.accountODB_dgc.VisitedLinkColor = System.Drawing.Color.Blue;
        // 
        // bankODB_dgc
        // 
        this.bankODB_dgc.DataPropertyName = "DTD1";
        dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle13.Format = "N2";
        this.bankODB_dgc.DefaultCellStyle = dataGridViewCellStyle13;
        this.bankODB_dgc.HeaderText = "Дата документа оплаты госпошлины";
        this.bankODB_dgc.Name = "DTD1";
        this.bankODB_dgc.Visible = false;
        // 
        // dateODB_dgc
        // 
        this.dateODB_dgc.DataPropertyName = "IC1";
        dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle14.Format = "N2";
        this.dateODB_dgc.DefaultCellStyle = dataGridViewCellStyle14;
        this.dateODB_dgc.HeaderText = "Время волеизъявления";
        this.dateODB_dgc.Name = "IC1";
        this.dateODB_dgc.Visible = false;
        // 
        // amountODB_dgc
        // 
        this.amountODB_dgc.DataPropertyName = "FBI1";
        dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle15.Format = "N2";
        this.amountODB_dgc.DefaultCellStyle = dataGridViewCellStyle15;
        this.amountODB_dgc.HeaderText = "Оплата ш.";
        this.amountODB_dgc.Name = "FBI1";
        this.amountODB_dgc.Visible = false;
        // 
        // currencyODB_dgc
        // 
        this.currencyODB_dgc.DataPropertyName = "FBPI1";
        dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle16.Format = "N2";
        this.currencyODB_dgc.DefaultCellStyle = dataGridViewCellStyle16;
        this.currencyODB_dgc.HeaderText = "Плательщик ш.";
        this.currencyODB_dgc.Name = "FBPI1";
        this.currencyODB_dgc.Visible = false;
        // 
        // nameODB_dgc
        // 
        this.nameODB_dgc.DataPropertyName = "FC1";
        dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle17.Format = "N2";
        this.nameODB_dgc.DefaultCellStyle = dataGridViewCellStyle17;
        this.nameODB_dgc.HeaderText = "ФК";
        this.nameODB_dgc.Name = "FC1";
        this.nameODB_dgc.Visible = false;
        // 
        // result_dgc
        // 
        this.result_dgc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.result_dgc.HeaderText = "";
        this.result_dgc.Name = "Resul";
        // 
        // limitControls_p
        // 
        this.limitControls_p.Controls.Add(this.export_b);
        this.limitControls_p.Controls.Add(this.rangeControls_gb);
        this.limitControls_p.Controls.Add(this.settings_gb);
        this.limitControls_p.Controls.Add(this.apply_b);
        this.limitControls_p.Dock = System.Windows.Forms.DockStyle.Top;
        this.limitControls_p.Location = new System.Drawing.Point(0, 0);
        this.limitControls_p.Name = "limitControls_p";
        this.limitControls_p.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.limitControls_p.Size = new System.Drawing.Size(1009, 128);
        this.limitControls_p.TabIndex = 4;
        // 
        // export_b
        // 
        this.export_b.AutoSize = true;
        this.export_b.Location = new System.Drawing.Point(383, 10);
        this.export_b.Name = "export_b";
        this.export_b.Size = new System.Drawing.Size(172, 32);
        this.export_b.TabIndex = 18;
        this.export_b.Text = "Выгрузить отсутствующие первичные обращения";
        this.export_b.UseVisualStyleBackColor = true;
        this.export_b.Click += new System.EventHandler(this.export_b_Click);
        // 
        // rangeControls_gb
        // 
        this.rangeControls_gb.Controls.Add(this.range_rc);
        this.rangeControls_gb.Location = new System.Drawing.Point(3, 5);
        this.rangeControls_gb.Name = "rangeControls_gb";
        this.rangeControls_gb.Size = new System.Drawing.Size(246, 117);
        this.rangeControls_gb.TabIndex = 17;
        this.rangeControls_gb.TabStop = false;
        this.rangeControls_gb.Text = "Диапазон выборки";
        // 
        // range_rc
        // 
        this.range_rc.Dock = System.Windows.Forms.DockStyle.Fill;
        this.range_rc.Location = new System.Drawing.Point(3, 16);
        this.range_rc.Name = "LimitControls_rc";
        this.range_rc.Size = new System.Drawing.Size(240, 98);
        this.range_rc.TabIndex = 0;
        // 
        // settings_gb
        // 
        this.settings_gb.Controls.Add(this.detail_rb);
        this.settings_gb.Controls.Add(this.list_rb);
        this.settings_gb.Location = new System.Drawing.Point(255, 5);
        this.settings_gb.Name = "settings_gb";
        this.settings_gb.Size = new System.Drawing.Size(122, 77);
        this.settings_gb.TabIndex = 14;
        this.settings_gb.TabStop = false;
        this.settings_gb.Text = "Вид списка";
        // 
        // detail_rb
        // 
        this.detail_rb.AutoSize = true;
        this.detail_rb.Checked = true;
        this.detail_rb.Location = new System.Drawing.Point(6, 47);
        this.detail_rb.Name = "detail_rb";
        this.detail_rb.Size = new System.Drawing.Size(77, 17);
        this.detail_rb.TabIndex = 17;
        this.detail_rb.TabStop = true;
        this.detail_rb.Text = "Подробный";
        this.detail_rb.UseVisualStyleBackColor = true;
        this.detail_rb.CheckedChanged += new System.EventHandler(this.detail_rb_CheckedChanged);
        // 
        // list_rb
        // 
        this.list_rb.AutoSize = true;
        this.list_rb.Location = new System.Drawing.Point(6, 24);
        this.list_rb.Name = "list_rb";
        this.list_rb.Size = new System.Drawing.Size(102, 17);
        this.list_rb.TabIndex = 16;
        this.list_rb.Text = "Краткий список";
        this.list_rb.UseVisualStyleBackColor = true;
        // 
        // apply_b
        // 
        this.apply_b.AutoSize = true;
        this.apply_b.Location = new System.Drawing.Point(255, 88);
        this.apply_b.Name = "apply_b";
        this.apply_b.Size = new System.Drawing.Size(122, 32);
        this.apply_b.TabIndex = 12;
        this.apply_b.Text = "Получить данные";
        this.apply_b.UseVisualStyleBackColor = true;
        this.apply_b.Click += new System.EventHandler(this.apply_b_Click);
        // 
        // ReportViewerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.view_dg);
        this.Controls.Add(this.limitControls_p);
        this.Name = "VIEWER";
        this.Size = new System.Drawing.Size(1009, 412);
        ((System.ComponentModel.ISupportInitialize)(this.view_dg)).EndInit();
        this.limitControls_p.ResumeLayout(false);
        this.limitControls_p.PerformLayout();
        this.rangeControls_gb.ResumeLayout(false);
        this.settings_gb.ResumeLayout(false);
        this.settings_gb.PerformLayout();
        this.ResumeLayout(false);

    }
}
