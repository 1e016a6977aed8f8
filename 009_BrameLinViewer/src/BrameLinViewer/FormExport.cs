/*
 * Runs a device export on a background task and shows its progress in a small dialog. When the
 * dialog is shown, the export starts on the thread pool. It stops the invoker's device, opens a
 * separate connection, picks an exporter by the export mode, sends each progress report back to
 * the UI thread for SetExportInfo, and finally reconnects the invoker's driver. A continuation
 * reports the outcome to the invoker, re-enables its export controls and closes the dialog. The
 * Cancel button and closing the window both confirm with the user first and then cancel the shared
 * token source. The task field tells them whether an export is still running.
 */
namespace BrameLinViewer
{
    using Core;
    using Extensions;
    using Runtime;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BramelinDrv.CHDU;
    using System.Threading.Tasks;

    partial class FormExport : Form
    {
        #region fields od class
        /// <summary>
        /// The invoker owns the device connection. Export stops and reconnects its driver through
        /// it, and the continuation reports results and re-enables its export controls through it.
        /// </summary>
        ExportInvoker formMain;
        /// <summary>
        /// Kept as given. OnShown passes the export a copy built together with this dialog's
        /// cancellation token.
        /// </summary>
        ExportParams exportParams;
        /// <summary>
        /// Non-null only while an export runs. CanCancleExport and OnClosing use it to decide
        /// whether to ask for confirmation and whether to hold the dialog open.
        /// </summary>
        Task<ExportStateWraper> task;

        bool cancled = false;
        /// <summary>
        /// One source per dialog. Its token reaches each progress callback, and cancelling it is
        /// how both the Cancel button and closing stop the export.
        /// </summary>
        CancelationTokenSourceChdu tokenSource;
        #endregion fields of class

        #region ctor
        public FormExport(ExportInvoker FormMain, ExportParams Arg)
        {
            InitializeComponent();

            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);

            formMain = FormMain;
            exportParams = Arg;
            task = null;

            // Empties the progress text and count labels until the first progress callback
            // arrives.
            SetInfo(null);
            tokenSource = new CancelationTokenSourceChdu();
        }
        #endregion ctor

        #region props of class

        /// <summary>
        /// True once the export has ended in the canceled state; in that case the invoker is shown
        /// no result message.
        /// </summary>
        public bool Cancled { get => cancled; private set => cancled = value; }


        #endregion

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Started in OnShown rather than the constructor so the window handle exists before
            // progress callbacks Invoke onto it. The continuation runs off the UI thread, hence
            // the Invoke for Close. The task is set before the continuation is attached, so a fast
            // export cannot clear it first.
            Task<ExportStateWraper> export = new TaskFactory().StartNew(Export, new ExportParams(exportParams, tokenSource.Token));
            task = export;
            export.ContinueWith((action) =>
            {
                // Cleared before Close so that OnClosing sees no running export. It then skips the
                // confirmation and lets the dialog close instead of cancelling the close again.
                task = null;
                try
                {
                    // Result rethrows if Export faulted; the catch reports it and finally still
                    // re-enables the caller and closes.
                    if (action.Result.Error == EChduAsyncStateError.Canceld)
                        cancled = true;
                    else
                        formMain.ShowExportMessage(action.Result);
                }
                catch (Exception ex)
                {
                    // Only a faulted export is reported here. An exception thrown by
                    // ShowExportMessage itself after a completed export is not reported again.
                    if (action.IsFaulted)
                        formMain.ShowExportMessage(new ExportStateWraper(null, EChduAsyncStateError.InternalError, 0, (ex.InnerException ?? ex).Message));
                }
                finally
                {
                    // Runs on every path, so the invoker's export controls come back even after a
                    // failure or a cancellation.
                    formMain.ToggleExportInteractibility(true);

                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(() => this.Close()));
                    else this.Close();

                    task = null;
                }

                return action.Result;
            });
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // While the export runs, closing asks for confirmation; declining keeps the dialog
            // open. Accepting signals cancellation and keeps the dialog open until the export
            // ends; the continuation then closes it.
            if (CanCancleExport() == false)
            {
                e.Cancel = true;
                return;
            }
            tokenSource.Cancel();
            if (task != null)
                e.Cancel = true;
        }

        /// <summary>
        /// With no export running there is nothing to interrupt, so it returns true without asking.
        /// Otherwise the user's Yes or No decides.
        /// </summary>
        private bool CanCancleExport()
        {
            if (task != null)
            {
                if (MessageBox.Show("Naozaj si prajete prezušiť export?", "Prerušiť!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    return true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on a thread-pool thread with the ExportParams built in OnShown. The invoker's
        /// device is stopped and a dedicated connection is opened for the export. The outer finally
        /// reconnects the invoker's driver with the parameters CreateConnection received by ref,
        /// whether the export succeeded, failed or threw. The returned wrapper's Error tells the
        /// continuation how to report the outcome.
        /// </summary>
        private ExportStateWraper Export(object Args)
        {
            ExportStateWraper exportWraper = null;

            //vytvorime nove pripojenie
            DriverProxy proxy = null;
            ConnectionParams param = formMain.ConnectionParams;

            try
            {
            //zozastavime zariadenie
            formMain.Driver.StopDevice();
            //odpojime exportovane zariadenie a pripojime ho len pre export
            formMain.CreateConnection(ref proxy, ref param, true);

            // Only a PhysicalDriver can export. Any other proxy, or none, closes the driver and
            // shows an error box, and no wrapper is produced.
            PhysicalDriver driver = proxy as PhysicalDriver;
            if (driver == null)
            {
                //odpojit driver
                formMain.CloseDriver();

                MessageBox.Show(this, "Export zlyhal pretože zlyhala komunikácia so zariadením! Užívateľ bol odpojený!", "Chyba",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                try
                {
                    //ideme exportovat
                    ExportParams ep = (Args as ExportParams);
                    // Files mode goes through ExportToFiles. The remaining modes are checked by
                    // the chain below, which Files never matches.
                    if (ep.ExportMode == EExportMode.Files)
                    {
                        exportWraper = new ExportStateWraper(ChduDriverExt.ExportToFiles(driver, ep.ExportLocation, ep.Filter, true, new ChangeExportingChduState((e) =>
                        {
                            // The callback arrives on the export thread. Invoke runs the UI update
                            // on the form's thread and blocks the export until that update
                            // finishes.
                            if (this.InvokeRequired)
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                                }));
                            else
                                SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                        }, ep.CancelationToken)), EChduAsyncStateError.Success, 0, string.Empty);
                    }
                    if (ep.ExportMode == EExportMode.ChduPeriod)
                    {
                        // A period export uses the FilterChdu filter mode and requests no minimal
                        // block count.
                        long minimalBlockCount = 0;
                        bool startFromStart = ep.ExportMode == EExportMode.ChduFromStartBlock;

                        exportWraper = new ExportStateWraper(ChduDriverExt.ExportCHDUPeriod(driver, new ChduExportSettings()
                        {
                            FileName = ep.ExportLocation,
                            Filter = ep.Filter,
                            ExportMode = EFilterMode.FilterChdu,
                            StartChdu = startFromStart,
                            MinimalExportBlockCount = minimalBlockCount,
                            ChangeExporting = new ChangeExportingChduState((e) =>
                            {
                                if (this.InvokeRequired)
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                                    }));
                                else
                                    SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                            }, ep.CancelationToken)
                        }), EChduAsyncStateError.Success, 0, string.Empty);
                    }
                    else if (ep.ExportMode == EExportMode.Chdu || ep.ExportMode == EExportMode.Chdu4G 
                        || ep.ExportMode == EExportMode.Chdu16G || ep.ExportMode == EExportMode.ChduFromStartBlock)
                    {
                        // Zero means no minimal block count; only the 4G and 16G modes set one.
                        // The 4G product is 2 × 1,048,576 × 4 = 8,388,608 and the 16G product is 2
                        // × 1,048,576 × 16 = 33,554,432. At 512 bytes per block these are 4 GiB
                        // and 16 GiB, and both fit in int before widening to long.
                        long minimalBlockCount = 0;
                        // ChduFromStartBlock differs from plain Chdu only by setting StartChdu.
                        bool startFromStart = ep.ExportMode == EExportMode.ChduFromStartBlock;

                        //exportujem
                        if (ep.ExportMode == EExportMode.Chdu4G)
                            minimalBlockCount = (1024 / 512) * 1024 * 1024 * 4;
                        if (ep.ExportMode == EExportMode.Chdu16G)
                            minimalBlockCount = (1024 / 512) * 1024 * 1024 * 16;

                        exportWraper = new ExportStateWraper(driver.Driver.ExportCHDU(new ChduExportSettings()
                        {
                            FileName = ep.ExportLocation,
                            Filter = ep.Filter,
                            ExportMode = EFilterMode.Chdu,
                            StartChdu = startFromStart,
                            MinimalExportBlockCount = minimalBlockCount,
                            ChangeExporting = new ChangeExportingChduState((e) =>
                            {
                                if (this.InvokeRequired)
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                                    }));
                                else
                                    SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                            }, ep.CancelationToken)
                        }), EChduAsyncStateError.Success, 0, string.Empty);
                    }
                    else if (ep.ExportMode == EExportMode.Messages || ep.ExportMode == EExportMode.MessagesFromStart)
                    {
                        // Both message modes use the Messages filter; MessagesFromStart differs
                        // only by setting StartChdu.
                        exportWraper = new ExportStateWraper(driver.Driver.ExportCHDU(new ChduExportSettings()
                        {
                            FileName = ep.ExportLocation,
                            Filter = ep.Filter,
                            ExportMode = EFilterMode.Messages,
                            StartChdu = ep.ExportMode == EExportMode.MessagesFromStart,
                            MinimalExportBlockCount = 0,
                            ChangeExporting = new ChangeExportingChduState((e) =>
                            {
                                if (this.InvokeRequired)
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                                    }));
                                else
                                    SetExportInfo(new ProgressionInfo(e.ExportedBlocks, e.ExportedMessages, e.Possition, e.Length));
                            }, ep.CancelationToken)
                        }), EChduAsyncStateError.Success, 0, string.Empty);
                    }

                }
                catch (BramelinDrvCancelException ex)
                {
                    // A cancellation through the token arrives as this exception and becomes the
                    // Canceld state. The continuation turns that state into Cancled without
                    // showing a message.
                    exportWraper = new ExportStateWraper(null, EChduAsyncStateError.Canceld, 0, string.Empty);
                }
                catch (Exception ex)
                {
                    // Any other failure keeps its message, so the continuation can show it as an
                    // internal error.
                    exportWraper = new ExportStateWraper(null, EChduAsyncStateError.InternalError, 0, ex.Message);
                }
                finally
                {
                    //uvolnujem connection
                    proxy.StopDevice();
                }
            }
            }
            finally
            {
                //pripojime exportovane zariadenie znova
                formMain.ConnectDriver(param);
            }
            return exportWraper;
        }

        /// <summary>
        /// Computes Position as a percentage of Length, clamped to 0–100 for the progress bar.
        /// Using 100.0 keeps the division in floating point, because integer 100 / Length is 0 for
        /// any Length above 100. For example, Position 500 and Length 2000 give 100.0 / 2000 × 500
        /// = 25.
        /// </summary>
        private static int CalculateProgression(ProgressionInfo e)
        {
            return SFunctions.Clamp<int>((int)(100.0 / e.Length * e.Position), 0, 100);
        }

        /// <summary>
        /// Must run on the UI thread because it sets control properties; the export callbacks reach
        /// it through Invoke.
        /// </summary>
        private void SetExportInfo(ProgressionInfo Info)
        {
            this.progressBar1.Value = CalculateProgression(Info);
            this.SetInfo(Info);
        }

        /// <summary>
        /// Shows Position/Length, such as 500/2000, and each count next to its label; a count below
        /// zero hides that label pair. A null argument only empties the texts and leaves visibility
        /// as it was.
        /// </summary>
        private void SetInfo(ProgressionInfo Info)
        {
            if (Info != null)
            {
                this.txtProgress.Text = string.Format("{0}/{1}", Info.Position, Info.Length);
                if (Info.ExportedBlocks > -1)
                {
                    this.lbCurrentExportedBlockCount_label.Visible = true;
                    this.lbCurrentExportedBlockCount_text.Visible = true;
                    this.lbCurrentExportedBlockCount_text.Text = string.Format("{0}", Info.ExportedBlocks);
                }
                else
                {
                    this.lbCurrentExportedBlockCount_label.Visible = false;
                    this.lbCurrentExportedBlockCount_text.Visible = false;
                }

                if (Info.ExportedMessages > -1)
                {
                    this.lbCurrentExportedMessageCount_label.Visible = true;
                    this.lbCurrentExportedMessageCount_text.Visible = true;
                    this.lbCurrentExportedMessageCount_text.Text = string.Format("{0}", Info.ExportedMessages);
                }
                else
                {
                    this.lbCurrentExportedMessageCount_label.Visible = false;
                    this.lbCurrentExportedMessageCount_text.Visible = false;
                }
            }
            else
            {
                this.txtProgress.Text = string.Empty;
                lbCurrentExportedBlockCount_text.Text = string.Empty;
                lbCurrentExportedMessageCount_text.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only signals cancellation, after confirmation. The dialog stays open until Export
        /// returns and the continuation closes it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CanCancleExport())
                tokenSource.Cancel();
        }

    }
}
