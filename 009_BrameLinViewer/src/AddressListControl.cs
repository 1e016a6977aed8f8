/*
 * Shows a grid of analysis results for a date range, rebuilt on demand inside a modal progress
 * dialog. The button or F2 runs setting_Click, which makes sure the grid has a DataSourceList and
 * then shows a ProgressDialog that calls rebuild_Requested. That method clears and detaches the
 * grid, builds a StatisticsQuery from the range panel and hands it to the data source. Once the
 * dialog closes, the same list is reattached. GetSettings and ApplySettings save and restore the
 * range and the column layout as one TabSettingSer.
 */
using System;
using System.Windows.Forms;
using BrameLinViewer.Settings.XML;

public sealed partial class AddressListControl : BaseSettingsPanel
{
    public AddressListControl()
    {
        this.InitializeComponent();
        // Header wrapping runs only at run time, so the designer never runs this grid code.
        if (!base.DesignMode)
        {
            this.dataGridView.WrapHeaders();
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        this.dataGridView.Focus();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // F2 does the same as the button, but the key is still passed to the base handler
        // afterwards.
        if (keyData == Keys.F2)
        {
            this.setting_Click();
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    public override void OnActivated()
    {
        base.OnActivated();
        // The grid's filter is visible only while this panel is active, and it is hidden again in
        // OnDeactivated.
        this.dataGridView.ShowFilter();
    }

    public override void OnDeactivated()
    {
        base.OnDeactivated();
        this.dataGridView.HideFilter();
    }

    private void setting_Click(object sender, EventArgs e)
    {
        this.setting_Click();
    }

    private void setting_Click()
    {
        DataSourceList dataSource = this.dataGridView.DataSource as DataSourceList;
        // The list and its rebuild-complete callback are created only when the grid has none, so
        // reusing the list does not register the callback twice.
        if (dataSource == null)
        {
            dataSource = new DataSourceList();
            dataSource.bhq(new Action(this.DataSource_RebuildComplete));
            this.dataGridView.DataSource = dataSource;
        }

        ActionHandler handler = new ActionHandler(new Func<object, object>(this.rebuild_Requested));
        using (ProgressDialog dialog = new ProgressDialog(new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState()), handler, "اجرای مجدد آنالیز", "در صورت ثبت تغییر در تنظیمات، آنالیز مجدد الزامی است.", false))
        {
            dialog.ShowDialog(this);
        }

        // rebuild_Requested sets DataSource to null during the work, so the local reference is
        // needed to reattach the same instance here.
        this.dataGridView.DataSource = dataSource;
        this.dataGridView.Focus();
    }

    private object rebuild_Requested(object sender)
    {
        try
        {
            // Unless the sender is an OperationContext whose Host is a ReceiptGridClearer, nothing
            // is rebuilt and the method returns null.
            OperationContext context = sender as OperationContext;
            if (context != null)
            {
                ReceiptGridClearer clearer = context.Host() as ReceiptGridClearer;
                if (clearer != null)
                {
                    DataSourceList dataSource = this.dataGridView.DataSource as DataSourceList;
                    if (dataSource != null)
                    {
                        clearer.ClearGrid(this.dataGridView);
                    }

                    // This may run off the UI thread, so any change to the grid goes through
                    // Invoke when it is required.
                    if (this.dataGridView.InvokeRequired)
                    {
                        this.dataGridView.Invoke(new MethodInvoker(this.ClearDataSourceSafe));
                    }
                    else
                    {
                        this.dataGridView.DataSource = null;
                    }

                    long num = 0L;
                    DateTime start = this.rangeControl.GetStartDate();
                    DateTime end = this.rangeControl.GetEndDate();
                    // For the full range, when a cursor is available, its value is passed as num
                    // and the start becomes DateTime.MinValue, so the date no longer bounds the
                    // query from below. Otherwise num stays 0.
                    if (this.rangeControl.IsFullRangeSelected())
                    {
                        BlockCursor cursor = AppState.GetAuthSession().__nd0ddde731bd3370e13909a7c();
                        if (cursor != null)
                        {
                            num = cursor.esj();
                            start = DateTime.MinValue;
                        }
                    }

                    StatisticsQuery query = new StatisticsQuery(num, start, end, AppState.GetSettingsController());
                    // An open but inactive filter is closed. An active one stays open and is
                    // reapplied by DataSource_RebuildComplete.
                    if (this.dataGridView.InvokeRequired)
                    {
                        this.dataGridView.Invoke(new MethodInvoker(this.CloseFilterSafe));
                    }
                    else if (this.dataGridView.HasFilter() && !this.dataGridView.IsFiltered())
                    {
                        this.dataGridView.CloseFilter();
                    }

                    // This uses the list read before the grid was detached.
                    dataSource.bhq(AppState.GetAuthSession(), query, context.Callback());
                }
            }
        }
        catch (Exception)
        {
        }

        return null;
    }

    private void DataSource_RebuildComplete()
    {
        // Reapplying only an active filter makes the new rows obey it.
        if (this.dataGridView.IsFiltered())
        {
            this.dataGridView.ApplyFilterIfOpen();
        }
    }

    private void dataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        long tid;
        // Only parseable values in the column named TID open a target, and -1 is skipped.
        if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && this.dataGridView.Columns[e.ColumnIndex].Name == "TID" && long.TryParse(Convert.ToString(this.dataGridView[e.ColumnIndex, e.RowIndex].Value), out tid))
        {
            if (tid != -1L)
            {
                AppState.ForwardToAxv(tid);
            }
        }
    }

    public override object GetSettings()
    {
        return new TabSettingSer
        {
            Id = this.GetDisplayName(),
            Range = (this.rangeControl.GetSettings() as RangeSettingsStatisticsSer),
            Columns = (this.dataGridView.SaveColumnSettings() as ColumnSettingsSer)
        };
    }

    public override void ApplySettings(object windowSetting)
    {
        TabSettingSer tabSettingSer = windowSetting as TabSettingSer;
        if (tabSettingSer != null)
        {
            // A null Range keeps the current dates, while Columns is passed on even when it is
            // null.
            if (tabSettingSer.Range != null)
            {
                this.rangeControl.ApplySettings(tabSettingSer.Range);
            }

            this.dataGridView.RestoreColumnSettings(tabSettingSer.Columns);
        }
    }

    private void ClearDataSourceSafe()
    {
        this.dataGridView.DataSource = null;
    }

    private void CloseFilterSafe()
    {
        if (this.dataGridView.HasFilter() && !this.dataGridView.IsFiltered())
        {
            this.dataGridView.CloseFilter();
        }
    }
}
