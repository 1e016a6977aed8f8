/*
 * Shows a filter panel, a row of controls and a grid of reported messages, and reloads the grid on
 * the refresh button or F2. The reload runs inside a modal progress dialog whose completion
 * handler clears the grid, builds a data request from the two checkboxes and the filter panel, and
 * starts a scan on the grid's shared message table. That table is created on the first refresh and
 * then reused, so each reload refills the same bound object. Clicks on link cells forward the
 * cell's numeric value, and the tab's checkbox, filter and column state can be saved and restored.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using BrameLinViewer.Settings.XML;

/// <summary>
/// Represents the tab that lists the reported messages below a filter panel.
/// </summary>
public sealed partial class ResultsTab : BaseSettingsPanel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ResultsTab"/> class.
    /// </summary>
    public ResultsTab()
    {
        InitializeComponent();

        // Header wrapping only runs at runtime, not inside the designer.
        if (!DesignMode)
        {
	        dataGridView1.WrapHeaders();
        }

        // Starts with every entry of the filter panel selected.
        filterSettingsControl1.SelectAll();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Focus goes to the grid once the tab has loaded, so keyboard input reaches the rows
        // first.
        dataGridView1.Focus();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // F2 starts the same reload as the button, and the key is still passed on to the base
        // handler afterwards.
        if (keyData == Keys.F2)
        {
            this.filterClick();
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    public override void OnActivated()
    {
	    base.OnActivated();
	    // The grid's filter row is shown only while this tab is active and hidden again when it is
	    // left.
	    dataGridView1.ShowFilter();
    }

    public override void OnDeactivated()
	{
		base.OnDeactivated();
		dataGridView1.HideFilter();
	}

    private void filterClick(object sender, EventArgs e)
    {
        this.filterClick();
    }

    private void filterClick()
    {
        // The bound table is reused across refreshes; ReapplyFilter is registered only when the
        // table is first created, so repeated clicks add no extra handlers.
        StampMessageTable filters = dataGridView1.DataSource as StampMessageTable;
        if (filters == null)
        {
            filters = new StampMessageTable();
            filters.AddCompletedHandler(this.ReapplyFilter);
            dataGridView1.DataSource = filters;
        }

        ActionHandler handler = new ActionHandler(this.EndExecute);
        // ShowDialog blocks until the progress dialog finishes, and EndExecute runs as its
        // completion handler with the ReceiptGridClearer inside its context.
        ProgressDialog f = new ProgressDialog(
            new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState()),
            handler,
            "Daten werden geladen",
            "Bitte warten...",
            false);
        try
        {
            f.ShowDialog(this);
        }
        finally
        {
            ((IDisposable)f).Dispose();
        }

        // The trader postcode column is visible only when address matching was checked for this
        // load.
        if (dataGridView1.Columns.Contains(traderpostcode))
        {
            traderpostcode.Visible = addressmatching.Checked;
        }

        // EndExecute unbinds the grid, so the table has to be bound again here for the rows to
        // show.
        dataGridView1.DataSource = filters;
        dataGridView1.Focus();
    }

    /// <summary>
    /// Returns null on every path, because errors are shown in a message box rather than handed
    /// back to the dialog.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private object EndExecute(object data)
    {
	    try
	    {
		    OperationContext res = data as OperationContext;
		    if (res != null)
		    {
			    ReceiptGridClearer filters = res.Host() as ReceiptGridClearer;
			    if (filters != null)
			    {
				    // The table is read before DataSource is set to null below; reading it
				    // afterwards would give null.
				    StampMessageTable filterView = this.dataGridView1.DataSource as StampMessageTable;
				    if (filterView != null)
				    {
					    filters.ClearGrid(this.dataGridView1);
				    }

				    // The grid may only be touched on its own thread, so the unbinding goes
				    // through Invoke when this runs elsewhere.
				    if (this.dataGridView1.InvokeRequired)
				    {
					    this.dataGridView1.Invoke(new MethodInvoker(this.ClearDataSources));
				    }
				    else
				    {
					    this.dataGridView1.DataSource = null;
				    }

				    // The request carries both checkbox states and two filters, MessageFilter2
				    // first and then the filter from the context's settings.
				    DataRequest settings = new DataRequest();
				    settings.SetDefaultValues(defaultValues.Checked);
				    settings.SetAddressMatching(addressmatching.Checked);
				    settings.AddFilter(new MessageFilter2());
				    settings.AddFilter(res.Settings().GetFilter());
				    settings.Callback = res.Callback();
				    DataRequest filterSettings = settings;

				    // The panel label shows the text of the request's filters, so the user sees
				    // what the current rows were loaded with.
				    filterSettingsControl1.SetLabel(filterSettings.GetFilterString());

				    // Off the UI thread this check runs through DoResumeBindings; on it the same
				    // check runs inline.
				    if (this.dataGridView1.InvokeRequired)
				    {
					    this.dataGridView1.Invoke(new MethodInvoker(this.DoResumeBindings));
				    }
				    else if (this.dataGridView1.HasFilter() && !this.dataGridView1.IsFiltered())
				    {
					    this.dataGridView1.CloseFilter();
				    }

				    // The scan fills the table captured above; when it completes, ReapplyFilter
				    // runs through the handler registered in filterClick.
				    filterView.ScanMessages(AppState.GetAuthSession(), filterSettings);
			    }
		    }
	    }
	    catch (Exception ex)
	    {
		    MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
	    }

	    // The result is always null; errors during loading are caught and shown here, not passed on.
	    return null;
    }

	private void ReapplyFilter()
	{
		// An active grid filter is applied again to the new rows; without one nothing happens.
		if (dataGridView1.IsFiltered())
		{
			dataGridView1.ApplyFilterIfOpen();
		}
	}

	private void DoResumeBindings()
	{
		if (dataGridView1.HasFilter() && !dataGridView1.IsFiltered())
		{
			dataGridView1.CloseFilter();
		}
	}

	private void ClearDataSources()
	{
		dataGridView1.DataSource = null;
	}

	/// <summary>
	/// The names checked here must match the Name values set on the grid columns; renaming a column
	/// in the designer silently stops its links.
	/// </summary>
	private void CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (dataGridView1.Columns[e.ColumnIndex].Name == "BILL_NUMBER" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "PN_NUMBER" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "DECLARANT_NAME" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "UNLOAD_DATE" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "CONSIGNEE_CITY" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "TRADE_REGION" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "SERVICE_PROV_STATE" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "CONSIGNOR_POSTCODE" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "DECLARANT_CITY" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "DECLARANT_POSTCODE" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "ADM_SID" ||
            dataGridView1.Columns[e.ColumnIndex].Name == "CONSIGNOR_REGION")
        {
            long num;
            // A value is forwarded only when it parses as a long and is not -1: "4711" sends 4711,
            // while "-1" or text does nothing.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0)
                && long.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out num) && (num != -1L))
            {
	            AppState.ForwardToAxv(num);
	            return;
            }
        }

        // The trader postcode column goes to a different target than the twelve columns above.
        if ((dataGridView1.Columns[e.ColumnIndex].Name == "TRADE_POSTCODE")
            && (e.ColumnIndex >= 0) && (e.RowIndex >= 0)
            && long.TryParse(dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString(), out var num2) && (num2 != -1L))
        {
            AppState.ForwardToAxx(num2);
        }
    }

	/// <summary>
	/// Saves the tab.
	/// </summary>
	/// <returns>The tab settings.</returns>
	public override object GetSettings()
    {
        TabSettingSer setting = new TabSettingSer();
        setting.Id = this.GetDisplayName();
        // The checkbox is stored as an int, 1 for checked and 0 otherwise.
        setting.ShowDefaultValues = Convert.ToInt32(defaultValues.Checked);

        ConfigurableBase filters = filterSettingsControl1;
        if (filters != null)
        {
            // The as-casts yield null when the panel or grid return some other settings type, and
            // that null is then stored.
            setting.Filter = filters.ToSettings() as FilterSettingsSer;
        }

        setting.Columns = dataGridView1.SaveColumnSettings() as ColumnSettingsSer;

        return setting;
    }

	/// <summary>
	/// Restores the tab.
	/// </summary>
	/// <param name="settings">The tab settings.</param>
	public override void ApplySettings(object settings)
	{
		TabSettingSer setting = settings as TabSettingSer;
		if (setting != null)
		{
			// Convert.ToBoolean turns any nonzero stored value back into checked.
			defaultValues.Checked = Convert.ToBoolean(setting.ShowDefaultValues);

			ConfigurableBase filters = filterSettingsControl1;
			if (filters != null)
			{
				filters.ApplySettings(setting.Filter);
			}

			// Objects that are not TabSettingSer leave the tab unchanged.
			dataGridView1.RestoreColumnSettings(setting.Columns);
		}
	}

	private ExtendedDataGridView dataGridView1;
	private FilterPanel filterSettingsControl1;
	private System.Windows.Forms.Panel controlsPanel;
	private System.Windows.Forms.Button filter;
	private System.Windows.Forms.CheckBox defaultValues;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private System.Windows.Forms.CheckBox addressmatching;
	private System.Windows.Forms.DataGridViewTextBoxColumn countrynameid;
	private System.Windows.Forms.DataGridViewLinkColumn billnumber;
	private System.Windows.Forms.DataGridViewLinkColumn pnnumber;
	private System.Windows.Forms.DataGridViewLinkColumn vesselnr;
	private System.Windows.Forms.DataGridViewTextBoxColumn pndate;
	private System.Windows.Forms.DataGridViewTextBoxColumn consigneename;
	private System.Windows.Forms.DataGridViewLinkColumn traderpostcode;
	private System.Windows.Forms.DataGridViewTextBoxColumn traderstreet;
	private System.Windows.Forms.DataGridViewTextBoxColumn consigneestreet;
	private System.Windows.Forms.DataGridViewTextBoxColumn consigneestate;
	private System.Windows.Forms.DataGridViewTextBoxColumn traderstate;
	private System.Windows.Forms.DataGridViewTextBoxColumn declarantregion;
	private System.Windows.Forms.DataGridViewTextBoxColumn loaddate;
	private System.Windows.Forms.DataGridViewTextBoxColumn fromdate;
	private System.Windows.Forms.DataGridViewTextBoxColumn serviceprovidername;
	private System.Windows.Forms.DataGridViewTextBoxColumn serviceproviderregion;
	private System.Windows.Forms.DataGridViewTextBoxColumn sentdate;
	private System.Windows.Forms.DataGridViewTextBoxColumn sendname;
	private System.Windows.Forms.DataGridViewTextBoxColumn seqnumber;
	private System.Windows.Forms.DataGridViewTextBoxColumn stocklocationno;
	private System.Windows.Forms.DataGridViewTextBoxColumn dunovest;
	private System.Windows.Forms.DataGridViewTextBoxColumn consigneeregion;
	private System.Windows.Forms.DataGridViewTextBoxColumn billrefno2;
	private System.Windows.Forms.DataGridViewLinkColumn unloaddate;
	private System.Windows.Forms.DataGridViewLinkColumn delaratorname;
	private System.Windows.Forms.DataGridViewLinkColumn declarantpostcode;
	private System.Windows.Forms.DataGridViewTextBoxColumn traderadri;
	private System.Windows.Forms.DataGridViewTextBoxColumn tradername;
	private System.Windows.Forms.DataGridViewLinkColumn declarantcity;
	private System.Windows.Forms.DataGridViewLinkColumn consignorpostcode;
	private System.Windows.Forms.DataGridViewTextBoxColumn consignorstreet;
	private System.Windows.Forms.DataGridViewTextBoxColumn consignorstate;
	private System.Windows.Forms.DataGridViewLinkColumn consignorregion;
	private System.Windows.Forms.DataGridViewTextBoxColumn consignorcity;
	private System.Windows.Forms.DataGridViewLinkColumn consigneecity;
	private System.Windows.Forms.DataGridViewLinkColumn traderregion;
	private System.Windows.Forms.DataGridViewLinkColumn serviceproviderstate;
}
