/*
 * Runs a document analysis over a block or date range in a background task and shows its rows in
 * the analysis grid, where link cells open per-document details or a message view. The Analyze
 * button calls LoadAnalysis, which makes sure the grid holds a DataTableAnalysis, then shows a
 * progress dialog that runs GenerateStatistics. GenerateStatistics reads the range control, clears
 * the grid, and fills the table through the driver. It also stores the result in the shared
 * analysis field, which later cell clicks pass on to the detail form. The radio buttons decide the
 * analysis type and which columns are visible, and Save/Restore carry the range and column
 * settings of the tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.DataSources;
using BrameLinViewer.Extensions;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings.XML;
using BrameLinViewer.Task;

namespace BrameLinViewer.Controls.TabControls
{
    public partial class tabPageDocumentAnalysisControl : tabPageBase
    {
        private DataTableAnalysis dataTableAnalysis;
        /// <summary>
        /// Set from the background task in GenerateStatistics, not by LoadAnalysis, whose local
        /// variable of the same name shadows it; stays null until an analysis has completed.
        /// </summary>
        private Analytics analysis;

        public tabPageDocumentAnalysisControl()
        {
            InitializeComponent();

            // This has to run after InitializeComponent, because it indexes grid columns that
            // exist only once the designer code has created them.
            ToggleColumnSearchTypeVisiblity();
        }

        internal EAnalysisType AnalysisType
        {
            // Derived only from the stamp radio button; any state where it is unchecked counts as
            // a messages analysis, matching the designer default where rbUseMessages starts
            // checked.
            get { return (rbUseStamps.Checked) ? EAnalysisType.Stamp : EAnalysisType.Messages; }
        }
        
        public override void OnActivated()
        {
            base.OnActivated();

            tblAnalysis.Activate();
        }

        public override void OnDeActivated()
        {
            base.OnDeActivated();

            tblAnalysis.DeActivate();
        }

        private void btnAnalysis_Click(object sender, EventArgs e)
        {
            LoadAnalysis();
        }

        private void LoadAnalysis()
        {
            // The table is created and subscribed once and then reused on later runs. This
            // guarantees GenerateStatistics finds a DataTableAnalysis in DataSource when it
            // starts.
            dataTableAnalysis = tblAnalysis.DataSource as DataTableAnalysis;
            if (dataTableAnalysis == null)
            {
                dataTableAnalysis = new DataTableAnalysis(null);
                dataTableAnalysis.RefreshSourceData += OnRefreshSourceData;
                tblAnalysis.DataSource = dataTableAnalysis;
            }

            AsyncTaskParams taskParams = new AsyncTaskParams(GenerateStatistics);

            Analytics analysis = null;
            using (FormGenerateAsync frmGenerateAsync = new FormGenerateAsync(new TabBaseInvoker(BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams),
                                                                              taskParams, "Vytváranie analýzy", "Analyzujem chdu ...", true))
            {
                // ShowDialog blocks until the progress form closes. The wait afterwards gives the
                // task up to 10 seconds to finish, and any exception it throws is swallowed so the
                // table is still rebound below.
                frmGenerateAsync.ShowDialog(this);

                try
                {
                    frmGenerateAsync?.ActiveTask?.Wait(10000);
                }
                catch (Exception)
                {
                }

                // RetVal is whatever GenerateStatistics returned. It may be null, so the display
                // step is skipped when nothing came back.
                AnalysisStateWraper calcAnalysis = frmGenerateAsync.RetVal as AnalysisStateWraper;
                if (calcAnalysis != null)
                {
                    analysis = calcAnalysis.Analysis;
                }
            }

            // The background task set DataSource to null, so the table must be reattached here
            // before sorting and binding. The sort puts rows in ascending order of the successful
            // count.
            tblAnalysis.DataSource = dataTableAnalysis;
            tblAnalysis.Sort(tblAnalysis.Columns[DataTableAnalysis.ColumnDocumentSuccessful], ListSortDirection.Ascending);

            tblAnalysis.Focus();

            if (analysis != null)
            {
                DisplayAnalysis(analysis);
            }

        }

        /// <summary>
        /// Runs on the task thread, so every touch of the grid either goes through Invoke or is
        /// guarded by InvokeRequired. It returns a wrapper in every case: the loaded state, a
        /// cancelled state, an internal-error state carrying the exception message, or null when
        /// the parameter or invoker has an unexpected type.
        /// </summary>
        private object GenerateStatistics(object Params)
        {
            AnalysisStateWraper calcAnalysis = null;
            try
            {
                AsyncTaskParam asyncTaskParam = Params as AsyncTaskParam;
                if (asyncTaskParam != null)
                {
                    TabBaseInvoker tabBaseInvoker = asyncTaskParam.Invoker as TabBaseInvoker;
                    if (tabBaseInvoker != null)
                    {
                        // The table is captured before DataSource is cleared below, because
                        // LoadData needs it afterwards.
                        DataTableAnalysis dataTable = tblAnalysis.DataSource as DataTableAnalysis;
                        if (dataTable != null)
                        {
                            tabBaseInvoker.ClearDataSource(tblAnalysis);
                        }

                        if (tblAnalysis.InvokeRequired)
                        {
                            tblAnalysis.Invoke(new MethodInvoker(() =>
                            {
                                tblAnalysis.DataSource = null;
                            }));
                        }
                        else
                        {
                            tblAnalysis.DataSource = null;
                        }
                        long blockFrom = 0;
                        DateTime dateFrom = chduRangeControl.DateFrom;
                        // When FromStartBlock is set, the range starts at the stored start block
                        // and the date lower bound is disabled with MinValue. Otherwise the block
                        // lower bound is 0 and only the date limits the range.
                        if (chduRangeControl.FromStartBlock)
                        {
                            if (BrameLinViewerApp.ChduDriver != null)
                            {
                                blockFrom = BrameLinViewerApp.ChduDriver.GetChduStoredInfo().StartChduID;
                            }
                            dateFrom = DateTime.MinValue;
                        }
                        else
                        {
                            blockFrom = 0;
                            // Truncates to midnight so the whole first day is included. For
                            // example, 12.03. 14:25 becomes 12.03. 00:00:00.
                            dateFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);
                        }

                        DateTime dateTo = chduRangeControl.DateTo;
                        // Extends the end to the last second of the day. For example, 20.03. 08:10
                        // becomes 20.03. 23:59:59, which includes everything logged that day.
                        dateTo = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, 23, 59, 59);

                        //Nutne odstranenie pred naplnenim dattasource
                                if (!tblAnalysis.InvokeRequired && tblAnalysis.FilterApplyed && !tblAnalysis.FilterApplyedPermanet)
                                {
                                    tblAnalysis.DropFilter();
                                }
                        if (tblAnalysis.InvokeRequired)
                        {
                            tblAnalysis.Invoke(new MethodInvoker(() =>
                            {
                                if (tblAnalysis.FilterApplyed && !tblAnalysis.FilterApplyedPermanet)
                                {
                                    tblAnalysis.DropFilter();
                                }
                            }));
                        }
                        else
                        {
                            if (tblAnalysis.FilterApplyed && !tblAnalysis.FilterApplyedPermanet)
                            {
                                tblAnalysis.DropFilter();
                            }
                        }
                        // Passes the cancellation token from the task parameters. A cancel raised
                        // inside the driver surfaces as BramelinDrvCancelException and is turned
                        // into the Canceld state below.
                        calcAnalysis = dataTable.LoadData(BrameLinViewerApp.ChduDriver,
                                                                  new AnalysisParams(blockFrom,
                                                                                     dateFrom, 
                                                                                     dateTo, 
                                                                                     BrameLinViewerApp.FormApplication,
                                                                                     AnalysisType,
                                                                                     asyncTaskParam.TaskParams.CancelationToken),
                                                                  asyncTaskParam.Callback);

                        analysis = calcAnalysis.Analysis;
                    }
                }
            }
            catch (BramelinDrvCancelException)
            {
                calcAnalysis = new AnalysisStateWraper(null, EChduAsyncStateError.Canceld, 0, string.Empty);
            }
            catch (Exception _ex)
            {
                calcAnalysis = new AnalysisStateWraper(null, EChduAsyncStateError.InternalError, 0, _ex.Message);
            }

            return calcAnalysis;
        }

        /// <summary>
        /// Raised by the data table when its data is refreshed. Only a permanent filter is
        /// re-applied; a temporary one was dropped before loading and stays off.
        /// </summary>
        private void OnRefreshSourceData()
        {
            if (tblAnalysis.FilterApplyedPermanet)
            {
                tblAnalysis.ApplyFilter();
            }
        }

        internal void DisplayAnalysis(Analytics analysis)
        {
            // The second argument of BindSource is true here; the grid itself is already attached
            // to dataTableAnalysis by LoadAnalysis.
            dataTableAnalysis.BindSource(analysis, true);
        }

        private void DisplayMessage(long blockId)
        {
            BrameLinViewerApp.DisplayMessage(blockId);
        }

        private void tblAnalysis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1 and are rejected here along with any out-of-range
            // cell. Only link cells continue, and the column name selects which of three actions
            // runs.
            if ((e.ColumnIndex >= 0) && (e.ColumnIndex < tblAnalysis.ColumnCount) && (e.RowIndex >= 0) && (e.RowIndex < tblAnalysis.RowCount))
            {
                DataGridViewLinkCell linkCell = tblAnalysis[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                if (linkCell != null)
                {
                    if (tblAnalysis.Columns[linkCell.ColumnIndex].Name.In(DataTableAnalysis.ColumnDocumentSuccessful,
                                                                          DataTableAnalysis.ColumnDocumentFailed))
                    {
                        DataTableAnalysis dt = tblAnalysis.DataSource as DataTableAnalysis;
                        if (dt != null)
                        {
                            // The document identifier comes from the bound row, not from the cell.
                            // It is opened with the stored analysis, and the clicked column
                            // chooses between the Successful and Fail views.
                            string docId = ((DataRowView)tblAnalysis.Rows[e.RowIndex].DataBoundItem).Row.Field<string>(DataTableAnalysis.ColumnDocumentIdentifier);
                            FormDocumentAnalysis.EDocumentAnalysisState documentAnalysisState = tblAnalysis.Columns[linkCell.ColumnIndex].Name == DataTableAnalysis.ColumnDocumentSuccessful ? FormDocumentAnalysis.EDocumentAnalysisState.Successful : FormDocumentAnalysis.EDocumentAnalysisState.Fail;
                            using (FormDocumentAnalysis formDocumentAnalysis = new FormDocumentAnalysis(analysis, docId, documentAnalysisState))
                            {
                                formDocumentAnalysis.ShowDialog(this);
                            }
                        }
                    }
                    else if(tblAnalysis.Columns[linkCell.ColumnIndex].Name == DataTableAnalysis.ColumnItemsCount)
                    {
                        int numberOfItems;
                        // A count that is zero or not numeric opens nothing. The items form is
                        // keyed by the row's last document block, not by the document id.
                        if (int.TryParse(linkCell.Value.ToString(), out numberOfItems) && (numberOfItems > 0))
                        {
                            DataTableAnalysis dt = tblAnalysis.DataSource as DataTableAnalysis;
                            if (dt != null)
                            {
                                using(FormDocumentItems frmDocumentItems = new FormDocumentItems(((DataRowView)tblAnalysis.Rows[e.RowIndex].DataBoundItem).Row.Field<long>(DataTableAnalysis.ColumnLastDocumentBlock)))
                                {
                                    frmDocumentItems.ShowDialog(this);
                                }
                            }
                        }
                    }
                    else if (tblAnalysis.Columns[linkCell.ColumnIndex].Name.In(DataTableAnalysis.ColumnFirstDocumentBlock,
                                                                               DataTableAnalysis.ColumnLastDocumentBlock))
                    {
                        long blockId;
                        // The cell text must parse as a block id; otherwise the click is ignored.
                        if (long.TryParse(linkCell.Value.ToString(), out blockId))
                        {
                            DisplayMessage(blockId);
                        }
                    }

                }
            }
        }

        public override object Save()
        {
            // Bundles the tab id, the range control settings and the grid column layout into one
            // object, which Restore expects to get back.
            TabSettingSer ts = new TabSettingSer()
            {
                Id = this.ID,
                Range = chduRangeControl.Save() as RangeSettingsStatisticsSer,
                Columns = tblAnalysis.Save() as ColumnSettingsSer
            };

            return ts;
        }

        public override void Restore(object Data)
        {
            TabSettingSer ts = Data as TabSettingSer;
            if (ts != null)
            {
                // A missing range keeps the control's current values, but the column settings are
                // always handed to the grid, even when null.
                if(ts.Range != null)
                {
                    chduRangeControl.Restore(ts.Range);
                }
                tblAnalysis.Restore(ts.Columns);
            }
        }

        /// <summary>
        /// The two radio buttons share a group box, so this event fires both when messages is
        /// checked and when it is unchecked. That makes one handler enough for both choices.
        /// </summary>
        private void rbUseMessages_CheckedChanged(object sender, EventArgs e)
        {
            ToggleColumnSearchTypeVisiblity();
        }

        private void ToggleColumnSearchTypeVisiblity()
        {
            // A stamp analysis hides the seven receipt-detail columns (paragon number, item count,
            // bases and VAT); a messages analysis shows them all again.
            if (AnalysisType == EAnalysisType.Stamp)
            {
                tblAnalysis.Columns[DataTableAnalysis.ColumnParagonNumner].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnItemsCount].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase0].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase10].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase20].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnDPH10].Visible = false;
                tblAnalysis.Columns[DataTableAnalysis.ColumnDPH20].Visible = false;
            }
            else
            {
                tblAnalysis.Columns[DataTableAnalysis.ColumnParagonNumner].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnItemsCount].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase0].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase10].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnBase20].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnDPH10].Visible = true;
                tblAnalysis.Columns[DataTableAnalysis.ColumnDPH20].Visible = true;
            }

        }

        private void btnExportUnsentMessage_Click(object sender, EventArgs e)
        {
            // The file is written next to the running assembly and named after the driver's serial
            // number with the .neodoslane extension. Any earlier export with the same name is
            // overwritten.
            string bakFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                              BrameLinViewerApp.ChduDriver.GetSerialNumber() + ".neodoslane");

            StringBuilder undeliveredMessages = new StringBuilder();            

            DataTableAnalysis dt = tblAnalysis.DataSource as DataTableAnalysis;
            if (dt != null)
            {
                foreach (DataRow analysys in dt.Rows)
                {
                    // A row counts as undelivered only when its successful count is DBNull.
                    if (analysys[DataTableAnalysis.ColumnDocumentSuccessful] is DBNull)
                    {
                        string docDate = String.Empty;
                        DateTime dt1;
                        if (DateTime.TryParse(analysys[DataTableAnalysis.ColumnDocumentDate].ToString(), out dt1))
                        {
                            docDate = dt1.ToString("dd.MM.yyyy HH:mm:ss");
                        }
                        // Writes one semicolon-separated line per row in the order first block,
                        // document id, month, date. A date that fails to parse leaves an empty
                        // last field, for example 1500;D12;3; .
                        undeliveredMessages.Append(analysys[DataTableAnalysis.ColumnFirstDocumentBlock].ToString() + ";" +
                                                   analysys[DataTableAnalysis.ColumnDocumentId].ToString() + ";" +
                                                   analysys[DataTableAnalysis.ColumnDocumentMonth].ToString() + ";" +
                                                   docDate + Environment.NewLine);
                    }
                }
            }

            // The file is written only when at least one row qualified. With no rows, or with no
            // table attached, the user gets the no-undelivered-documents message instead and no
            // file is created.
            if ((!string.IsNullOrEmpty(bakFilePath)) && (undeliveredMessages.Length > 0))
            {
                File.WriteAllText(bakFilePath, undeliveredMessages.ToString());
                MessageBox.Show(this, "Neodoslané doklady boli exportované do súboru " + bakFilePath,
                                "Export neodoslaných dokladov", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, "V analýze dokladov sa nenachádzajú žiadne neodoslané doklady",
                                "Export neodoslaných dokladov", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
