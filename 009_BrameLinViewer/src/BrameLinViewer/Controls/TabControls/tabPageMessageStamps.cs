/*
 * Shows message stamp rows read from the driver in a grid, with a filter panel above it and a row
 * of load options between them. Pressing F2 or the load button runs LoadStamps, which makes sure a
 * DataTableMessageStamps is bound and then runs GenerateMessageStamps inside a modal progress
 * dialog. That worker unbinds the grid, builds load arguments from the checkboxes and the filter,
 * drops a temporary grid filter and fills the table, and LoadStamps binds the table again
 * afterwards. Link cells open the referenced message or block, and Save/Restore keep the
 * default-values checkbox, the filter and the column settings.
 */
using System;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings.XML;
using BrameLinViewer.Task;

namespace BrameLinViewer.Controls.TabControls
{
    public partial class tabPageMessageStamps : tabPageBase
    {
        // ReSharper disable InconsistentNaming
        public tabPageMessageStamps()
        {
            InitializeComponent();
            // Column setup is skipped inside the designer, but the filter's CheckAll call runs in
            // both cases.
            if (!DesignMode)
            {
                tblStamps.UpdateColumns();
            }
            brameLinFilter1.CheckAll();
        }

        #region Overrides of tabPageBase


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Focus goes to the grid so keyboard input lands on the table as soon as the page
            // loads.
            tblStamps.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F2 starts the same load as the button, and the key is still passed to the base
            // handler, so it is not swallowed here.
            if (keyData == Keys.F2)
            {
                LoadStamps();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override void OnActivated()
        {
            base.OnActivated();
            // Tab activation and deactivation are forwarded to the grid so it can react to
            // becoming visible or hidden.
            tblStamps.Activate();
        }

        public override void OnDeActivated()
        {
            base.OnDeActivated();
            tblStamps.DeActivate();
        }

        #endregion

        private void btnLoadStamps_Click(object sender, EventArgs e)
        {
            LoadStamps();
        }

        private void LoadStamps()
        {
            // inicializujem si data pre zobrazenie summarnych udajov o dokladoch
            var source = tblStamps.DataSource as DataTableMessageStamps;
            // The first load creates the table and subscribes OnRefreshSourceData once, and later
            // loads reuse that same instance, so the handler is never attached twice.
            if (source == null)
            {
                source = new DataTableMessageStamps();
                source.RefreshSourceData += OnRefreshSourceData;
                tblStamps.DataSource = source;
            }
            //  inicializuje LongProccess
            var Params = new AsyncTaskParams(GenerateMessageStamps);
            // ShowDialog blocks until the generation finishes or is cancelled, and the using block
            // disposes the dialog afterwards.
            using (var form = new FormGenerateAsync(new TabBaseInvoker(BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams), Params, "Vyhľadávanie stamp blokov", "výsledky pre stamp bloky", false))
            {
                // do pomocneho formulara posielam data a spustam s nimi proces
                form.ShowDialog(this);
            }
            // The error-block column is shown only when continuity checking was requested, and its
            // visibility is updated again on every load.
            if (tblStamps.Columns.Contains(colError))
            {
                colError.Visible = cbCheckMessageState.Checked;
            }
            // Binding again is required because GenerateMessageStamps sets DataSource to null, and
            // the source here is the instance captured before the dialog opened.
            tblStamps.DataSource = source;
            tblStamps.Focus();
        }

        private object GenerateMessageStamps(object Params)
        {
            try
            {
                // If the parameter or its invoker has an unexpected type, nothing is loaded and
                // the method returns null without any message.
                var p = Params as AsyncTaskParam;
                if (p != null)
                {
                    var invoker = p.Invoker as TabBaseInvoker;
                    if (invoker != null)
                    {
                        // The source is read before the grid is unbound, because the data table
                        // must be kept to load into; if the grid had no source, source stays null
                        // and LoadData below throws, which the catch reports to the user.
                        var source = tblStamps.DataSource as DataTableMessageStamps;
                        if (source != null)
                        {
                            invoker.ClearDataSource(tblStamps);
                        }
                        // The worker may run off the UI thread, so every grid access is marshalled
                        // through Invoke when InvokeRequired is true.
                        if (tblStamps.InvokeRequired)
                        {
                            tblStamps.Invoke(new MethodInvoker(() =>
                            {
                                tblStamps.DataSource = null;
                            }));
                        }
                        else
                        {
                            tblStamps.DataSource = null;
                        }
                        // The checkbox states are read at load time, and the token and callback
                        // from the task parameters let the driver load observe cancellation and
                        // report back.
                        var args = new GenerateMessageStampParams
                        {
                            ShowDefaultValues = cbShowDefaultValues.Checked,
                            CheckMessageState = cbCheckMessageState.Checked,
                            Filter = new ExtensionChduFilterMessages(),
                            CancelationToken = p.TaskParams.CancelationToken,
                            Callback = p.Callback
                        };
                        //  do filtera si odvezmem data z kontrolok
                        brameLinFilter1.BuildChduFilter(args.Filter);
                        // A temporary filter is removed before reloading, while a permanent one
                        // stays and is reapplied by OnRefreshSourceData once the data arrives.
                        if (tblStamps.InvokeRequired)
                        {
                            tblStamps.Invoke(new MethodInvoker(() =>
                            {
                                if (tblStamps.FilterApplyed && !tblStamps.FilterApplyedPermanet)
                                    tblStamps.DropFilter();
                            }));
                        }
                        else if (tblStamps.FilterApplyed && !tblStamps.FilterApplyedPermanet)
                        {
                            tblStamps.DropFilter();
                        }
                        source.LoadData(BrameLinViewerApp.ChduDriver, args);
                    }
                }
            }
            catch (BramelinDrv.CHDU.BramelinDrvCancelException)
            {
                // a load the user cancelled shows no error
            }
            catch (Exception ex)
            {
                // try to proccess data, show the error to the user if loading fails
                MethodInvoker showError = () => MessageBox.Show(this, ex.Message, "Vyhľadávanie stamp blokov", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (tblStamps.InvokeRequired)
                    tblStamps.Invoke(showError);
                else
                    showError();
            }
            // The result is always null, because the loaded rows live in the data table rather
            // than in the return value.
            return null;
        }

        private void OnRefreshSourceData()
        {
            // When the table reports refreshed data, only a permanent filter is reapplied, so
            // otherwise all loaded rows are shown.
            if (tblStamps.FilterApplyedPermanet)
            {
                tblStamps.ApplyFilter();
            }
        }

        #region Data manipulations

        
        private void tblStamps_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // These link columns open a message by number, and colError is handled separately
            // below because it opens a block instead; for example, a cell holding 1523 calls
            // OpenMessage(1523).
            if (tblStamps.Columns[e.ColumnIndex].Name == @"colBlockStartID" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colBlockID" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colLastFailBlock" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colBeforeFailBlock" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colIdentificationID" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colAutentificationID" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colStartChduID" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colBeforeFinancialStatement" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colLastFinancialStatement" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colLastTurnsFinancialStatement" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colFirstLoginMessageBlock" ||
                tblStamps.Columns[e.ColumnIndex].Name == @"colRepairBlock"
                )
            {
                long value;
                // Text that does not parse as a number, or the value -1, opens nothing, so -1 acts
                // as the "no link" marker.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                    long.TryParse(tblStamps[e.ColumnIndex, e.RowIndex].Value.ToString(), out value) && value != -1)
                {
                    BrameLinViewerApp.OpenMessage(value);
                }
            }
            else
            {
                long value;
                if (tblStamps.Columns[e.ColumnIndex].Name == @"colError" && e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                   long.TryParse(tblStamps[e.ColumnIndex, e.RowIndex].Value.ToString(), out value) && value != -1)
                {
                    BrameLinViewerApp.OpenBlock(value);
                }
            }
        }


        #endregion

        #region ISavableActivable

        public override object Save()
        {
            var Result = new TabSettingSer();
            Result.Id = ID;
            // The flag is stored as 0 or 1, and Restore turns it back with Convert.ToBoolean, so
            // any non-zero value restores as checked.
            Result.ShowDefaultValues = Convert.ToInt32(cbShowDefaultValues.Checked);
            // ukladam filter
            var saveFilter = brameLinFilter1 as ISavable;
            if (saveFilter != null)
            {
                // The filter is saved only when the filter control implements ISavable, and
                // otherwise Filter is left unset.
                Result.Filter = saveFilter.Save() as FilterSettingsSer;
            }
            // save columns
            Result.Columns = tblStamps.Save() as ColumnSettingsSer;
            return Result;
        }

        public override void Restore(object Data)
        {
            var tabSetting = Data as TabSettingSer;
            if (tabSetting != null)
            {
                cbShowDefaultValues.Checked = Convert.ToBoolean(tabSetting.ShowDefaultValues);
                var restoreFilter = brameLinFilter1 as ISavable;
                if (restoreFilter != null)
                {
                    restoreFilter.Restore(tabSetting.Filter);
                }
                // Column settings are restored even when the filter control does not implement
                // ISavable.
                tblStamps.Restore(tabSetting.Columns);
            }
        }

        #endregion
        // ReSharper restore InconsistentNaming
    }
}
