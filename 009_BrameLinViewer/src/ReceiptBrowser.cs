/*
 * A panel that loads a date range of message summaries into a grid grouped under header rows, and
 * shows totals and detail dialogs for them. The button or F2 calls LoadReceipts, which runs
 * LoadReceiptsWorker inside a modal ProgressDialog. The worker unbinds the grid, builds a
 * ScanRequest from the range panel and keeps the returned statistics in _statisticsData.
 * LoadReceipts then rebinds the table and passes the statistics to AddReceipt, which fills the
 * table and totals and then expands or collapses the groups. In the group methods, a row whose id
 * is 0 starts a group and the rows after it up to the next id-0 row are its members.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReceiptBrowser : BaseSettingsPanel, HandlerState
{
    /// <summary>
    /// Table bound in the constructor; AddReceipt and every grouping method read and write this
    /// instance by row index.
    /// </summary>
    private MessageSummaryTable _PKTablicaZivota;
    /// <summary>
    /// Statistics from the most recent load, set on the worker side and passed to
    /// MonthlySummaryForm and ReceiptDetailForm.
    /// </summary>
    private MessageStatistics _statisticsData;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel PKPanelForma;
    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary>
    /// After a load, checked expands every group and unchecked collapses them.
    /// </summary>
    private System.Windows.Forms.CheckBox cbxShowSysLogPmt;
    /// <summary>
    /// Totals box, hidden by default; ShowTotals decides whether it is visible.
    /// </summary>
    private System.Windows.Forms.GroupBox PKPanelIzracunato;
    private System.Windows.Forms.LinkLabel linkLabelRacuniIzdani;
    private System.Windows.Forms.LinkLabel linkLabelRacuniPoslani;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Button PKbtnSendMessages;
    private ExtendedDataGridView PKdgvRacuni;
    private DateRangePanel rangePanel;
    private System.Windows.Forms.DataGridViewImageColumn PKType;
    private System.Windows.Forms.DataGridViewTextBoxColumn PKmessageId;
    private System.Windows.Forms.DataGridViewLinkColumn PKIssuedOrResponded;
    private System.Windows.Forms.DataGridViewLinkColumn PKOriginalMessageId;
    private System.Windows.Forms.DataGridViewLinkColumn PKSentOrOther;
    private System.Windows.Forms.DataGridViewTextBoxColumn PKPayer;
    private System.Windows.Forms.DataGridViewTextBoxColumn PKAmount;
    private System.Windows.Forms.DataGridViewLinkColumn PKJIR;
    private System.Windows.Forms.DataGridViewTextBoxColumn PKnMessage;
    private System.Windows.Forms.DataGridViewLinkColumn PKStatus;
    private System.Windows.Forms.DataGridViewTextBoxColumn PKsMessage;
    private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    public ReceiptBrowser()
    {
        InitializeComponent();
        // The table is bound and hooked up before the handlers below, so data changes re-apply the
        // filter and grid refreshes re-expand the groups.
        _PKTablicaZivota = new MessageSummaryTable(null);
        PKdgvRacuni.DataSource = _PKTablicaZivota;
        _PKTablicaZivota.AddChangedHandler(new Action(OnTableChanged));
        PKdgvRacuni.WrapHeaders();
        PKdgvRacuni.AddRefreshHandler(new Action(OnGridStateChanged));
        try
        {
            // Appends a marker to the icon column's Tag: a null tag gets the marker alone, and a
            // string tag gets an extra piece chosen by how its text ends. A tag that is not a
            // string is left alone, and any exception is swallowed so construction still finishes.
            DataGridViewColumn iconColumn = PKdgvRacuni.Columns[MessageSummaryTable.Icon];
            object tag = iconColumn.Tag;
            if (tag == null)
            {
                iconColumn.Tag = StringTable.eba(-1236783021);
            }
            else
            {
                string text = tag as string;
                if (text != null)
                {
                    if (text.EndsWith(StringTable.eba(-1236749785)))
                    {
                        text += StringTable.eba(-1236783021);
                    }
                    else if (string.IsNullOrEmpty(text))
                    {
                        text = StringTable.eba(-1236783021);
                    }
                    else
                    {
                        text += StringTable.eba(-1236782978);
                    }
                    iconColumn.Tag = text;
                }
            }
        }
        catch (Exception)
        {
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        PKdgvRacuni.Focus();
    }

    /// <summary>
    /// F2 reloads the grid, but the key is still passed to the base class, so it is not consumed
    /// here.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.F2)
        {
            LoadReceipts();
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// The grid's filter is shown only while this panel is active and is hidden when it is
    /// deactivated.
    /// </summary>
    public override void OnActivated()
    {
        base.OnActivated();
        PKdgvRacuni.ShowFilter();
    }

    public override void OnDeactivated()
    {
        base.OnDeactivated();
        PKdgvRacuni.HideFilter();
    }

    /// <summary>
    /// When the table's data changes under an active filter, the filter is applied again so the
    /// visible rows match the new data.
    /// </summary>
    private void OnTableChanged()
    {
        if (PKdgvRacuni.IsFiltered())
        {
            PKdgvRacuni.ApplyFilterIfOpen();
        }
    }

    /// <summary>
    /// Called on grid refresh and passes true, so rows that are already hidden stay hidden.
    /// </summary>
    protected void OnGridStateChanged()
    {
        ExpandAllGroups(true);
    }

    private void PKbtnSendMessages_Click(object sender, EventArgs e)
    {
        LoadReceipts();
    }

    /// <summary>
    /// Reloads the grid through a modal progress dialog. The table is created and hooked up again
    /// if the grid lost its binding, and statistics are shown only when the dialog returned a
    /// ReceiptContext; a failed load shows its error.
    /// </summary>
    private void LoadReceipts()
    {
        // If the grid lost its table, a new one is created, hooked up and bound before the dialog
        // opens.
        MessageSummaryTable table = PKdgvRacuni.DataSource as MessageSummaryTable;
        if (table == null)
        {
            table = new MessageSummaryTable(null);
            table.AddChangedHandler(new Action(OnTableChanged));
            PKdgvRacuni.DataSource = table;
        }

        ActionHandler handler = new ActionHandler(new Func<object, object>(LoadReceiptsWorker));
        MessageStatistics statistics = null;
        // The clearer is passed to the dialog, and the worker gets it back through the
        // OperationContext host.
        ReceiptGridClearer clearer = new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState());
        using (ProgressDialog dialog = new ProgressDialog(clearer, handler, StringTable.eba(-1236782998), StringTable.eba(-1236783045), false))
        {
            dialog.ShowDialog(this);
            ReceiptContext context = dialog.GetResult() as ReceiptContext;
            if (context != null)
            {
                statistics = context.GetOwner();
                // A failed load is reported to the user; a cancel is not.
                if (context.GetSource() == ExportOutcome.Failed)
                {
                    AppState.GetSettingsController().ShowError(context);
                }
            }
        }

        // The worker set DataSource to null, so the table is bound again here even when the load
        // failed or was cancelled.
        PKdgvRacuni.DataSource = table;
        PKdgvRacuni.Focus();
        if (statistics != null)
        {
            AddReceipt(statistics);
        }
    }

    /// <summary>
    /// Runs as the progress dialog's work function and always returns a ReceiptContext or null,
    /// never throwing. A cancel exception becomes a Cancelled context with an empty message. Any
    /// other exception becomes a Failed context that carries its message, and LoadReceipts shows
    /// that message.
    /// </summary>
    private object LoadReceiptsWorker(object state)
    {
        ReceiptContext result = null;
        try
        {
            OperationContext operation = state as OperationContext;
            if (operation != null)
            {
                ReceiptGridClearer clearer = operation.Host() as ReceiptGridClearer;
                if (clearer != null)
                {
                    // The grid is cleared through the clearer only while a table is still bound.
                    MessageSummaryTable table = PKdgvRacuni.DataSource as MessageSummaryTable;
                    if (table != null)
                    {
                        clearer.ClearGrid(PKdgvRacuni);
                    }

                    // The grid may be touched from a thread other than its own, so unbinding goes
                    // through Invoke in that case.
                    if (PKdgvRacuni.InvokeRequired)
                    {
                        PKdgvRacuni.Invoke(new MethodInvoker(ClearDataSource));
                    }
                    else
                    {
                        PKdgvRacuni.DataSource = null;
                    }

                    long fromRecord;
                    DateTime from = rangePanel.GetStartDate();
                    // In full-range mode the start date is ignored: from becomes DateTime.MinValue
                    // and the start record comes from the session, or stays 0 without one.
                    // Otherwise the record is 0 and the start date is cut to midnight.
                    if (rangePanel.IsFullRangeSelected())
                    {
                        fromRecord = 0L;
                        if (AppState.GetAuthSession() != null)
                        {
                            fromRecord = AppState.GetAuthSession().__nd0ddde731bd3370e13909a7c().esj();
                        }
                        from = DateTime.MinValue;
                    }
                    else
                    {
                        fromRecord = 0L;
                        from = new DateTime(from.Year, from.Month, from.Day, 0, 0, 0);
                    }

                    DateTime to = rangePanel.GetEndDate();
                    // The end is moved to the last second of its day, so a 14:30 end date becomes
                    // 23:59:59 of the same day and the whole day is included.
                    to = new DateTime(to.Year, to.Month, to.Day, 23, 59, 59);

                    // An open filter that is not applied is closed before the scan, on the grid's
                    // thread.
                    if (!PKdgvRacuni.InvokeRequired && PKdgvRacuni.HasFilter() && !PKdgvRacuni.IsFiltered())
                    {
                        PKdgvRacuni.CloseFilter();
                    }
                    if (PKdgvRacuni.InvokeRequired)
                    {
                        PKdgvRacuni.Invoke(new MethodInvoker(CloseUnusedFilter));
                    }
                    else
                    {
                        CloseUnusedFilter();
                    }

                    result = table.CreateRequest(AppState.GetAuthSession(), new ScanRequest(fromRecord, from, to, AppState.GetSettingsController()), operation.Callback());
                    // Kept in a field so the link-cell dialogs can use the statistics after the
                    // progress dialog has closed.
                    _statisticsData = result.GetOwner();
                }
            }
        }
        catch (BramelinDrv.CHDU.BramelinDrvCancelException)
        {
            result = new ReceiptContext(null, ExportOutcome.Cancelled, 0, string.Empty);
        }
        catch (Exception ex)
        {
            result = new ReceiptContext(null, ExportOutcome.Failed, 0, ex.Message);
        }
        return result;
    }

    /// <summary>
    /// Loads the statistics into the bound table, updates the totals, and then expands all groups
    /// when the checkbox is checked or collapses them when it is not. Expanding passes false, so
    /// member rows are shown whatever their current visibility.
    /// </summary>
    public void AddReceipt(MessageStatistics statistics)
    {
        _PKTablicaZivota.SetSource(statistics, true);
        ShowTotals(statistics);
        if (cbxShowSysLogPmt.Checked)
        {
            ExpandAllGroups(false);
            return;
        }
        CollapseAllGroups();
    }

    private void ShowTotals(MessageStatistics statistics)
    {
        // Null statistics, or statistics for which AllTypesReceived is true, hide the totals box
        // and leave its labels unchanged.
        if (statistics == null || statistics.AllTypesReceived())
        {
            PKPanelIzracunato.Visible = false;
            return;
        }

        PKPanelIzracunato.Visible = true;
        DateEntries totals = statistics.GetTotals();
        string amountFormat = StringTable.eba(-1236734299);
        label1.Text = totals.coq().ToString();
        label3.Text = totals.cor().ToString();
        // These two link labels hold counts, and linkLabel_LinkClicked parses their text as record
        // numbers.
        linkLabelRacuniPoslani.Text = totals.fhi().ToString();
        linkLabelRacuniIzdani.Text = totals.fhk().ToString();
        label5.Text = totals.fhj().ToString(amountFormat);
        label7.Text = totals.fhl().ToString(amountFormat);
    }

    /// <summary>
    /// Returns null when the converter reports that the row's receipt-type value could not be
    /// converted.
    /// </summary>
    private static BramelinDrv.CHDU.EReceiptType? GetReceiptType(DataRow row)
    {
        BramelinDrv.CHDU.EReceiptType receiptType;
        if (Converter.abx<BramelinDrv.CHDU.EReceiptType>(row.Field<object>(MessageSummaryTable.ReceiptType), out receiptType, default(BramelinDrv.CHDU.EReceiptType)))
        {
            return receiptType;
        }
        return null;
    }

    private void PKdgvRacuni_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Clicks on headers report -1 indexes, so anything outside the grid's real cells is
        // ignored.
        if (e.ColumnIndex < 0 || e.ColumnIndex >= PKdgvRacuni.ColumnCount || e.RowIndex < 0 || e.RowIndex >= PKdgvRacuni.RowCount)
        {
            return;
        }

        DataGridViewCell cell = PKdgvRacuni[e.ColumnIndex, e.RowIndex];
        DataGridViewLinkCell linkCell = cell as DataGridViewLinkCell;
        if (linkCell != null)
        {
            string columnName = PKdgvRacuni.Columns[linkCell.ColumnIndex].Name;
            // Links in the Amount and Rate columns open modal dialogs for the row's message and
            // receipt type. Any other link cell is parsed as a record number and opened, and is
            // ignored if it does not parse.
            if (CollectionHelper.cgu<string>(columnName, new string[] { MessageSummaryTable.Amount, MessageSummaryTable.Rate }))
            {
                MessageSummaryTable table = PKdgvRacuni.DataSource as MessageSummaryTable;
                if (table == null)
                {
                    return;
                }

                // Relies on grid rows and table rows having the same indexes.
                DataRow row = table.Rows[e.RowIndex];
                BramelinDrv.CHDU.EMessageType messageType = row.Field<BramelinDrv.CHDU.EMessageType>(MessageSummaryTable.MessageType);
                BramelinDrv.CHDU.EReceiptType? receiptType = GetReceiptType(row);

                if (columnName == MessageSummaryTable.Rate)
                {
                    using (MonthlySummaryForm form = new MonthlySummaryForm(_statisticsData, messageType, receiptType))
                    {
                        form.ShowDialog(this);
                    }
                }
                else if (columnName == MessageSummaryTable.Amount)
                {
                    using (ReceiptDetailForm form = new ReceiptDetailForm(_statisticsData, messageType, receiptType))
                    {
                        form.ShowDialog(this);
                    }
                }
            }
            else
            {
                long recordNumber;
                if (long.TryParse(linkCell.Value.ToString(), out recordNumber))
                {
                    OpenRecord(recordNumber);
                }
            }
        }
        else if (cell is DataGridViewImageCell && !PKdgvRacuni.HasFilter())
        {
            MessageSummaryTable table = PKdgvRacuni.DataSource as MessageSummaryTable;
            if (_PKTablicaZivota.GetRowId(_PKTablicaZivota.Rows[e.RowIndex]) == 0)
            {
                for (int i = e.RowIndex + 1; i < table.Rows.Count; i++)
                {
                    if (table.GetRowId(table.Rows[i]) == 0)
                    {
                        break;
                    }
                    PKdgvRacuni.Rows[i].Visible = !PKdgvRacuni.Rows[i].Visible;
                }
                ToggleGroupIcon(e.RowIndex);
            }
        }
    }

    /// <summary>
    /// Opens the number shown in a totals link label. Negative or unparsable text does nothing, and
    /// errors from forwarding are swallowed.
    /// </summary>
    private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        LinkLabel link = sender as LinkLabel;
        if (link == null)
        {
            return;
        }
        try
        {
            long recordNumber;
            if (long.TryParse(link.Text, out recordNumber) && recordNumber >= 0L)
            {
                AppState.ForwardToAxt(recordNumber);
            }
        }
        catch (Exception)
        {
        }
    }

    private void OpenRecord(long recordNumber)
    {
        AppState.ForwardToRecord(recordNumber);
    }

    private void CollapseAllGroups()
    {
        for (int i = 0; i < PKdgvRacuni.Rows.Count; i++)
        {
            CollapseGroup(i);
        }
    }

    private void ExpandAllGroups(bool onlyVisible)
    {
        for (int i = 0; i < PKdgvRacuni.Rows.Count; i++)
        {
            ExpandGroup(i, onlyVisible);
        }
    }

    /// <summary>
    /// Works only on an expanded group header: it sets the collapsed icon and hides member rows up
    /// to the next id-0 row.
    /// </summary>
    private void CollapseGroup(int rowIndex)
    {
        if (GetGroupState(rowIndex) != RowGroupState.Expanded)
        {
            return;
        }

        _PKTablicaZivota.Rows[rowIndex][MessageSummaryTable.Icon] = ImageResources.caj();
        for (int i = rowIndex + 1; i < PKdgvRacuni.Rows.Count; i++)
        {
            if (_PKTablicaZivota.GetRowId(_PKTablicaZivota.Rows[i]) == 0)
            {
                break;
            }
            PKdgvRacuni.Rows[i].Visible = false;
        }
    }

    /// <summary>
    /// Works only on a collapsed header. When onlyVisible is true, rows that are hidden now stay
    /// hidden, and the icon changes only if the header itself is visible. When it is false, every
    /// member row is shown and the icon always changes.
    /// </summary>
    private void ExpandGroup(int rowIndex, bool onlyVisible)
    {
        if (GetGroupState(rowIndex) != RowGroupState.Collapsed)
        {
            return;
        }

        // Records row 0's visibility as -1 when there are no rows, 1 when visible and 0 when
        // hidden, so it can be restored after the loop.
        int firstRowVisible = -1;
        if (PKdgvRacuni.Rows.Count > 0)
        {
            firstRowVisible = PKdgvRacuni.Rows[0].Visible ? 1 : 0;
        }

        if (PKdgvRacuni.Rows[rowIndex].Visible || !onlyVisible)
        {
            _PKTablicaZivota.Rows[rowIndex][MessageSummaryTable.Icon] = ImageResources.cai();
        }

        for (int i = rowIndex + 1; i < PKdgvRacuni.Rows.Count; i++)
        {
            if (_PKTablicaZivota.GetRowId(_PKTablicaZivota.Rows[i]) == 0)
            {
                break;
            }
            if (PKdgvRacuni.Rows[i].Visible || !onlyVisible)
            {
                PKdgvRacuni.Rows[i].Visible = true;
            }
        }

        if (firstRowVisible > -1)
        {
            // Row 0's earlier visibility is applied again with binding suspended, because WinForms
            // will not hide the row at the currency manager's position while binding is active.
            CurrencyManager currencyManager = (CurrencyManager)PKdgvRacuni.BindingContext[PKdgvRacuni.DataSource];
            currencyManager.SuspendBinding();
            PKdgvRacuni.Rows[0].Visible = firstRowVisible == 1;
            currencyManager.ResumeBinding();
        }
    }

    /// <summary>
    /// Reads the state after the member rows have been toggled and sets the matching icon, the same
    /// icons that CollapseGroup and ExpandGroup use. Rows that are not group headers are left
    /// alone.
    /// </summary>
    private void ToggleGroupIcon(int rowIndex)
    {
        switch (GetGroupState(rowIndex))
        {
            case RowGroupState.Collapsed:
                _PKTablicaZivota.Rows[rowIndex][MessageSummaryTable.Icon] = ImageResources.caj();
                break;
            case RowGroupState.Expanded:
                _PKTablicaZivota.Rows[rowIndex][MessageSummaryTable.Icon] = ImageResources.cai();
                break;
        }
    }

    /// <summary>
    /// A row is a group header only if a next row exists and has a larger id, and the next row's
    /// visibility decides between expanded and collapsed. For example, ids 0 then 5 with the second
    /// row hidden give Collapsed. The last row always gives None.
    /// </summary>
    private RowGroupState GetGroupState(int rowIndex)
    {
        if (rowIndex + 1 >= _PKTablicaZivota.Rows.Count)
        {
            return RowGroupState.None;
        }

        int rowId = _PKTablicaZivota.GetRowId(_PKTablicaZivota.Rows[rowIndex]);
        int nextRowId = _PKTablicaZivota.GetRowId(_PKTablicaZivota.Rows[rowIndex + 1]);
        if (rowId < nextRowId)
        {
            return PKdgvRacuni.Rows[rowIndex + 1].Visible ? RowGroupState.Expanded : RowGroupState.Collapsed;
        }
        return RowGroupState.None;
    }

    public override object GetSettings()
    {
        return new BrameLinViewer.Settings.XML.TabSettingSer
        {
            Id = GetDisplayName(),
            Range = rangePanel.GetSettings() as BrameLinViewer.Settings.XML.RangeSettingsStatisticsSer,
            Columns = PKdgvRacuni.SaveColumnSettings() as BrameLinViewer.Settings.XML.ColumnSettingsSer
        };
    }

    /// <summary>
    /// Non-tab settings are ignored, and range settings are applied only when present. Column
    /// settings are always passed to the grid, even when they are null.
    /// </summary>
    public override void ApplySettings(object settings)
    {
        BrameLinViewer.Settings.XML.TabSettingSer tabSettings = settings as BrameLinViewer.Settings.XML.TabSettingSer;
        if (tabSettings == null)
        {
            return;
        }
        if (tabSettings.Range != null)
        {
            rangePanel.ApplySettings(tabSettings.Range);
        }
        PKdgvRacuni.RestoreColumnSettings(tabSettings.Columns);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The top panel holds the range picker, the button and checkbox, and the totals box, which is
    /// hidden until ShowTotals shows it. The grid fills the rest, is edited only from code, and
    /// sends content clicks to PKdgvRacuni_CellContentClick.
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
        this.PKPanelForma = new System.Windows.Forms.Panel();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.PKbtnSendMessages = new System.Windows.Forms.Button();
        this.cbxShowSysLogPmt = new System.Windows.Forms.CheckBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rangePanel = new DateRangePanel();
        this.PKPanelIzracunato = new System.Windows.Forms.GroupBox();
        this.linkLabelRacuniIzdani = new System.Windows.Forms.LinkLabel();
        this.linkLabelRacuniPoslani = new System.Windows.Forms.LinkLabel();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.PKdgvRacuni = new ExtendedDataGridView(this.components);
        this.PKType = new System.Windows.Forms.DataGridViewImageColumn();
        this.PKmessageId = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PKIssuedOrResponded = new System.Windows.Forms.DataGridViewLinkColumn();
        this.PKOriginalMessageId = new System.Windows.Forms.DataGridViewLinkColumn();
        this.PKSentOrOther = new System.Windows.Forms.DataGridViewLinkColumn();
        this.PKPayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PKAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PKJIR = new System.Windows.Forms.DataGridViewLinkColumn();
        this.PKnMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PKStatus = new System.Windows.Forms.DataGridViewLinkColumn();
        this.PKsMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.PKPanelForma.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.PKPanelIzracunato.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PKdgvRacuni)).BeginInit();
        this.SuspendLayout();
        // 
        // PKPanelForma
        // 
        this.PKPanelForma.Controls.Add(this.flowLayoutPanel1);
        this.PKPanelForma.Controls.Add(this.groupBox1);
        this.PKPanelForma.Controls.Add(this.PKPanelIzracunato);
        this.PKPanelForma.Dock = System.Windows.Forms.DockStyle.Top;
        this.PKPanelForma.Location = new System.Drawing.Point(0, 0);
        this.PKPanelForma.Name = StringTable.eba(-1236741323);
        this.PKPanelForma.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.PKPanelForma.Size = new System.Drawing.Size(1062, 137);
        this.PKPanelForma.TabIndex = 2;
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.Controls.Add(this.PKbtnSendMessages);
        this.flowLayoutPanel1.Controls.Add(this.cbxShowSysLogPmt);
        this.flowLayoutPanel1.Location = new System.Drawing.Point(252, 96);
        this.flowLayoutPanel1.Name = StringTable.eba(-1236732119);
        this.flowLayoutPanel1.Size = new System.Drawing.Size(519, 38);
        this.flowLayoutPanel1.TabIndex = 18;
        // 
        // PKbtnSendMessages
        // 
        this.PKbtnSendMessages.AutoSize = true;
        this.PKbtnSendMessages.Location = new System.Drawing.Point(3, 3);
        this.PKbtnSendMessages.Name = StringTable.eba(-1236730460);
        this.PKbtnSendMessages.Size = new System.Drawing.Size(107, 32);
        this.PKbtnSendMessages.TabIndex = 12;
        this.PKbtnSendMessages.Text = StringTable.eba(-1236782626);
        this.PKbtnSendMessages.UseVisualStyleBackColor = true;
        this.PKbtnSendMessages.Click += new System.EventHandler(this.PKbtnSendMessages_Click);
        // 
        // cbxShowSysLogPmt
        // 
        this.cbxShowSysLogPmt.AutoSize = true;
        this.cbxShowSysLogPmt.Location = new System.Drawing.Point(116, 12);
        this.cbxShowSysLogPmt.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
        this.cbxShowSysLogPmt.Name = StringTable.eba(-1236782603);
        this.cbxShowSysLogPmt.Size = new System.Drawing.Size(181, 17);
        this.cbxShowSysLogPmt.TabIndex = 13;
        this.cbxShowSysLogPmt.Text = StringTable.eba(-1236782622);
        this.cbxShowSysLogPmt.UseVisualStyleBackColor = true;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.rangePanel);
        this.groupBox1.Location = new System.Drawing.Point(3, 5);
        this.groupBox1.Name = StringTable.eba(-1236740904);
        this.groupBox1.Size = new System.Drawing.Size(247, 125);
        this.groupBox1.TabIndex = 17;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.eba(-1236740925);
        // 
        // rangePanel
        // 
        this.rangePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rangePanel.Location = new System.Drawing.Point(3, 16);
        this.rangePanel.Name = StringTable.eba(-1236730128);
        this.rangePanel.Size = new System.Drawing.Size(241, 106);
        this.rangePanel.TabIndex = 0;
        // 
        // PKPanelIzracunato
        // 
        this.PKPanelIzracunato.Controls.Add(this.linkLabelRacuniIzdani);
        this.PKPanelIzracunato.Controls.Add(this.linkLabelRacuniPoslani);
        this.PKPanelIzracunato.Controls.Add(this.label7);
        this.PKPanelIzracunato.Controls.Add(this.label6);
        this.PKPanelIzracunato.Controls.Add(this.label5);
        this.PKPanelIzracunato.Controls.Add(this.label4);
        this.PKPanelIzracunato.Controls.Add(this.label3);
        this.PKPanelIzracunato.Controls.Add(this.label2);
        this.PKPanelIzracunato.Controls.Add(this.label1);
        this.PKPanelIzracunato.Controls.Add(this.label8);
        this.PKPanelIzracunato.Location = new System.Drawing.Point(256, 1);
        this.PKPanelIzracunato.Name = StringTable.eba(-1236730213);
        this.PKPanelIzracunato.Size = new System.Drawing.Size(584, 72);
        this.PKPanelIzracunato.TabIndex = 14;
        this.PKPanelIzracunato.TabStop = false;
        this.PKPanelIzracunato.Text = StringTable.eba(-1236730233);
        this.PKPanelIzracunato.Visible = false;
        // 
        // linkLabelRacuniIzdani
        // 
        this.linkLabelRacuniIzdani.AutoSize = true;
        this.linkLabelRacuniIzdani.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.linkLabelRacuniIzdani.Location = new System.Drawing.Point(292, 40);
        this.linkLabelRacuniIzdani.Name = StringTable.eba(-1236730191);
        this.linkLabelRacuniIzdani.Size = new System.Drawing.Size(63, 13);
        this.linkLabelRacuniIzdani.TabIndex = 16;
        this.linkLabelRacuniIzdani.TabStop = true;
        this.linkLabelRacuniIzdani.Text = StringTable.eba(-1236732057);
        this.linkLabelRacuniIzdani.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
        // 
        // linkLabelRacuniPoslani
        // 
        this.linkLabelRacuniPoslani.AutoSize = true;
        this.linkLabelRacuniPoslani.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.linkLabelRacuniPoslani.Location = new System.Drawing.Point(292, 22);
        this.linkLabelRacuniPoslani.Name = StringTable.eba(-1236782753);
        this.linkLabelRacuniPoslani.Size = new System.Drawing.Size(63, 13);
        this.linkLabelRacuniPoslani.TabIndex = 15;
        this.linkLabelRacuniPoslani.TabStop = true;
        this.linkLabelRacuniPoslani.Text = StringTable.eba(-1236732057);
        this.linkLabelRacuniPoslani.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label7.Location = new System.Drawing.Point(384, 40);
        this.label7.Name = StringTable.eba(-1236782784);
        this.label7.Size = new System.Drawing.Size(87, 13);
        this.label7.TabIndex = 14;
        this.label7.Text = StringTable.eba(-1236732331);
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(197, 40);
        this.label6.Name = StringTable.eba(-1236782752);
        this.label6.Size = new System.Drawing.Size(89, 13);
        this.label6.TabIndex = 13;
        this.label6.Text = StringTable.eba(-1236782839);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label5.Location = new System.Drawing.Point(384, 22);
        this.label5.Name = StringTable.eba(-1236782800);
        this.label5.Size = new System.Drawing.Size(87, 13);
        this.label5.TabIndex = 12;
        this.label5.Text = StringTable.eba(-1236732331);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(197, 22);
        this.label4.Name = StringTable.eba(-1236782383);
        this.label4.Size = new System.Drawing.Size(67, 13);
        this.label4.TabIndex = 11;
        this.label4.Text = StringTable.eba(-1236782345);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label3.Location = new System.Drawing.Point(85, 40);
        this.label3.Name = StringTable.eba(-1236782366);
        this.label3.Size = new System.Drawing.Size(87, 13);
        this.label3.TabIndex = 10;
        this.label3.Text = StringTable.eba(-1236732331);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(6, 40);
        this.label2.Name = StringTable.eba(-1236782458);
        this.label2.Size = new System.Drawing.Size(73, 13);
        this.label2.TabIndex = 9;
        this.label2.Text = StringTable.eba(-1236729939);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.label1.Location = new System.Drawing.Point(85, 22);
        this.label1.Name = StringTable.eba(-1236782417);
        this.label1.Size = new System.Drawing.Size(81, 13);
        this.label1.TabIndex = 8;
        this.label1.Text = StringTable.eba(-1236729995);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(6, 22);
        this.label8.Name = StringTable.eba(-1236782510);
        this.label8.Size = new System.Drawing.Size(67, 13);
        this.label8.TabIndex = 7;
        this.label8.Text = StringTable.eba(-1236730112);
        // 
        // PKdgvRacuni
        // 
        this.PKdgvRacuni.AllowUserToAddRows = false;
        this.PKdgvRacuni.AllowUserToDeleteRows = false;
        this.PKdgvRacuni.AllowUserToResizeRows = false;
        this.PKdgvRacuni.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.PKdgvRacuni.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.PKdgvRacuni.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.PKdgvRacuni.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PKType,
            this.PKmessageId,
            this.PKIssuedOrResponded,
            this.PKOriginalMessageId,
            this.PKSentOrOther,
            this.PKPayer,
            this.PKAmount,
            this.PKJIR,
            this.PKnMessage,
            this.PKStatus,
            this.PKsMessage});
        this.PKdgvRacuni.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PKdgvRacuni.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.PKdgvRacuni.Location = new System.Drawing.Point(0, 137);
        this.PKdgvRacuni.Name = StringTable.eba(-1236782470);
        this.PKdgvRacuni.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.PKdgvRacuni.RowHeadersWidth = 20;
        this.PKdgvRacuni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.PKdgvRacuni.Size = new System.Drawing.Size(1062, 516);
        this.PKdgvRacuni.TabIndex = 3;
        this.PKdgvRacuni.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PKdgvRacuni_CellContentClick);
        // 
        // PKType
        // 
        this.PKType.DataPropertyName = StringTable.eba(-1236782490);
        this.PKType.HeaderText = string.Empty;
        this.PKType.Name = StringTable.eba(-1236782490);
        this.PKType.Width = 16;
        // 
        // PKmessageId
        // 
        this.PKmessageId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.PKmessageId.DataPropertyName = StringTable.eba(-1236745455);
        dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.PKmessageId.DefaultCellStyle = dataGridViewCellStyle2;
        this.PKmessageId.HeaderText = StringTable.eba(-1236745414);
        this.PKmessageId.Name = StringTable.eba(-1236745455);
        this.PKmessageId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // PKIssuedOrResponded
        // 
        this.PKIssuedOrResponded.DataPropertyName = StringTable.eba(-1236782574);
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.PKIssuedOrResponded.DefaultCellStyle = dataGridViewCellStyle3;
        this.PKIssuedOrResponded.HeaderText = StringTable.eba(-1236782532);
        this.PKIssuedOrResponded.Name = StringTable.eba(-1236782574);
        this.PKIssuedOrResponded.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.PKIssuedOrResponded.ToolTipText = StringTable.eba(-1236782559);
        this.PKIssuedOrResponded.Width = 60;
        // 
        // PKOriginalMessageId
        // 
        this.PKOriginalMessageId.DataPropertyName = StringTable.eba(-1236782184);
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle4.Format = StringTable.eba(-1236737337);
        this.PKOriginalMessageId.DefaultCellStyle = dataGridViewCellStyle4;
        this.PKOriginalMessageId.HeaderText = StringTable.eba(-1236782200);
        this.PKOriginalMessageId.Name = StringTable.eba(-1236782184);
        this.PKOriginalMessageId.ToolTipText = StringTable.eba(-1236782165);
        this.PKOriginalMessageId.Width = 60;
        // 
        // PKSentOrOther
        // 
        this.PKSentOrOther.DataPropertyName = StringTable.eba(-1236782230);
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle5.Format = StringTable.eba(-1236737337);
        this.PKSentOrOther.DefaultCellStyle = dataGridViewCellStyle5;
        this.PKSentOrOther.HeaderText = StringTable.eba(-1236782312);
        this.PKSentOrOther.Name = StringTable.eba(-1236782230);
        this.PKSentOrOther.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.PKSentOrOther.ToolTipText = StringTable.eba(-1236782334);
        this.PKSentOrOther.Width = 60;
        // 
        // PKPayer
        // 
        this.PKPayer.DataPropertyName = StringTable.eba(-1236781825);
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.PKPayer.DefaultCellStyle = dataGridViewCellStyle6;
        this.PKPayer.HeaderText = StringTable.eba(-1236781856);
        this.PKPayer.Name = StringTable.eba(-1236781825);
        this.PKPayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.PKPayer.ToolTipText = StringTable.eba(-1236781899);
        this.PKPayer.Width = 70;
        // 
        // PKAmount
        // 
        this.PKAmount.DataPropertyName = StringTable.eba(-1236745170);
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.PKAmount.DefaultCellStyle = dataGridViewCellStyle7;
        this.PKAmount.HeaderText = StringTable.eba(-1236744742);
        this.PKAmount.Name = StringTable.eba(-1236745170);
        this.PKAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.PKAmount.ToolTipText = StringTable.eba(-1236781954);
        this.PKAmount.Width = 60;
        // 
        // PKJIR
        // 
        this.PKJIR.DataPropertyName = StringTable.eba(-1236782037);
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.PKJIR.DefaultCellStyle = dataGridViewCellStyle8;
        this.PKJIR.HeaderText = StringTable.eba(-1236741633);
        this.PKJIR.Name = StringTable.eba(-1236782037);
        this.PKJIR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.PKJIR.ToolTipText = StringTable.eba(-1236741661);
        this.PKJIR.VisitedLinkColor = System.Drawing.Color.Blue;
        this.PKJIR.Width = 110;
        // 
        // PKnMessage
        // 
        this.PKnMessage.DataPropertyName = StringTable.eba(-1236741780);
        dataGridViewCellStyle9.Format = StringTable.eba(-1236734299);
        this.PKnMessage.DefaultCellStyle = dataGridViewCellStyle9;
        this.PKnMessage.HeaderText = StringTable.eba(-1236741815);
        this.PKnMessage.Name = StringTable.eba(-1236741780);
        this.PKnMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.PKnMessage.ToolTipText = StringTable.eba(-1236741870);
        this.PKnMessage.Width = 110;
        // 
        // PKStatus
        // 
        this.PKStatus.DataPropertyName = StringTable.eba(-1236781618);
        dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.PKStatus.DefaultCellStyle = dataGridViewCellStyle10;
        this.PKStatus.HeaderText = StringTable.eba(-1236741410);
        this.PKStatus.Name = StringTable.eba(-1236781618);
        this.PKStatus.ToolTipText = StringTable.eba(-1236741439);
        this.PKStatus.VisitedLinkColor = System.Drawing.Color.Blue;
        this.PKStatus.Width = 110;
        // 
        // PKsMessage
        // 
        this.PKsMessage.DataPropertyName = StringTable.eba(-1236741506);
        dataGridViewCellStyle11.Format = StringTable.eba(-1236734299);
        this.PKsMessage.DefaultCellStyle = dataGridViewCellStyle11;
        this.PKsMessage.HeaderText = StringTable.eba(-1236741538);
        this.PKsMessage.Name = StringTable.eba(-1236741506);
        this.PKsMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.PKsMessage.ToolTipText = StringTable.eba(-1236741529);
        this.PKsMessage.Width = 120;
        // 
        // ReceiptBrowser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.PKdgvRacuni);
        this.Controls.Add(this.PKPanelForma);
        this.Name = StringTable.eba(-1236781580);
        this.Size = new System.Drawing.Size(1062, 653);
        this.PKPanelForma.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.PKPanelIzracunato.ResumeLayout(false);
        this.PKPanelIzracunato.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PKdgvRacuni)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Used through Invoke when the worker runs off the grid's thread.
    /// </summary>
    private void ClearDataSource()
    {
        PKdgvRacuni.DataSource = null;
    }

    /// <summary>
    /// Closes the filter only when one is open but is not applied.
    /// </summary>
    private void CloseUnusedFilter()
    {
        if (PKdgvRacuni.HasFilter() && !PKdgvRacuni.IsFiltered())
        {
            PKdgvRacuni.CloseFilter();
        }
    }
}
