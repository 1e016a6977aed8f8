/*
 * Runs a CHDU export, open or generate job on a background task while this window shows progress
 * and offers an abort button. OnShown starts _doExport with a copy of the request that carries
 * this form's cancellation token. _doExport picks a driver routine by the request's ExportKind and
 * wraps its result, or the caught error, in an ExportItem. Driver progress callbacks arrive on the
 * worker thread and are marshalled to the UI thread to move the bar and labels. When the task
 * ends, _doExportEnd records a user cancel or shows the result, refreshes the caller and closes
 * the form; a close request while the task runs only triggers cancellation and waits for that end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.CHDU;

internal sealed class ExportForm : Form
{
    private ExportServices _services;
    private FilterRequest _request;
    /// <summary>
    /// Non-null only while the export task runs; _askCancel and OnClosing read it to decide whether
    /// to prompt and whether the window may close yet.
    /// </summary>
    private Task<ExportItem> _task;
    /// <summary>
    /// Set by _doExportEnd when the job ends with USER_CANCEL and read by callers through
    /// WasCancelled after the form closes.
    /// </summary>
    private bool _cancelled;
    /// <summary>
    /// Its token is copied into the FilterRequest that OnShown hands to the task; both the abort
    /// button and closing the window cancel through it.
    /// </summary>
    private CancelationTokenSourceChdu _chduCts;
    private IContainer components;
    private FlowLayoutPanel flowLayoutPanel;
    private Button btnCancel;
    private ProgressBar progressBar;
    private Label lblMemo;
    private Label lblStep;
    private Label lblStepCaption;
    private Label lblPos;
    private Label lblPosCaption;

    /// <summary>
    /// reportProgress(null) empties the memo and position labels before the form is first shown;
    /// the export itself does not start until OnShown.
    /// </summary>
    public ExportForm(ExportServices services, FilterRequest request)
    {
        InitializeComponent();

        this.Icon = ResourceLoader.Load<Icon>("BramelinAppViewerV2.brameLin.ico", "brameLin/brameLin.ico", "Icon", Converter.ToIcon);

        _services = services;
        _request = request;
        _task = null;
        reportProgress(null);

        _chduCts = new CancelationTokenSourceChdu();
    }

    public bool WasCancelled()
    {
        return _cancelled;
    }

    private void SetCancelled(bool f)
    {
        _cancelled = f;
    }

    /// <summary>
    /// The export starts here rather than in the constructor, so progress callbacks find a window
    /// whose handle already exists when they call Invoke. The continuation may run off the UI
    /// thread, which is why _doExportEnd checks InvokeRequired before closing.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        // The request is wrapped in a new FilterRequest together with the token, so cancellation
        // reaches every driver callback created in _doExport.
        Task<ExportItem> export = new TaskFactory().StartNew<ExportItem>(_doExport, new FilterRequest(_request, _chduCts.Token));
        _task = export;
        export.ContinueWith<ExportItem>(_doExportEnd);
    }

    /// <summary>
    /// Declining the prompt keeps the form open. Accepting cancels the token; if the task is still
    /// running the close is also refused, and _doExportEnd closes the form once the task has
    /// finished.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);

        if (!_askCancel())
        {
            e.Cancel = true;
        }
        else
        {
            _chduCts.Cancel();
            if (_task != null)
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Returns true without a prompt when no task is running, so the final Close from _doExportEnd
    /// passes straight through OnClosing.
    /// </summary>
    private bool _askCancel()
    {
        if (_task != null)
        {
            if (MessageBox.Show(
                                "Přerušit export?",
                                "Export",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1
                              ) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else { return true; };
    }

    /// <summary>
    /// Vygeneruje soubor CHDU
    /// </summary>
    /// <param name="BramelinPLC">Aktivní objekt BramelinPLC</param>
    /// <param name="chduSettings">Parametry exportu CHDU</param>
    /// <param name="taskType">Typ generování</param>
    /// <param name="minimalChduLength">Minimální délka CHDU v datových blocích</param>
    private Exportstate _generateChduFile(ChduMessageReader BramelinPLC, ChduExportSettings chduSettings, ExportKind taskType, long minimalChduLength)
    {
        ChangeExportingChduState changeExporting = chduSettings.ChangeExporting;

        // --- Generování souboru CHDU ---
        var FileName = Path.ChangeExtension(chduSettings.FileName, ".txt");
        List<Byte> blockBytes = new List<byte>();
        int nBlockNr = 0;
        // Every kind except GENERATE_DATA writes the 12-byte record header, so "revolution" here
        // covers GENERATE, GENERATE_BLOCKS, REVOLUTION100 and the EXPORT kinds.
        bool isRevolutionGenerate = !(taskType == ExportKind.GENERATE_DATA);

        var generatedBlocks = BramelinPLC.GetBlockCount();

        // For REVOLUTION100 the main read loop itself runs up to the minimum count, so blocks past
        // the device's count are requested from the reader too.
        if (taskType == ExportKind.REVOLUTION100 &&
             generatedBlocks < chduSettings.MinimalExportBlockCount)
        {
            generatedBlocks = chduSettings.MinimalExportBlockCount;
        }

        blockBytes.Clear();
        nBlockNr = 0;

        int blockLength = isRevolutionGenerate ? 512 : 500;

        bool revolutionContinue = false;
        using (FileStream fs = new FileStream(chduSettings.FileName, System.IO.FileMode.Create))
        {
            // The leading record is 12 zero bytes, the bytes 101 and 0, then a 4-byte id, all
            // padded to blockLength; GENERATE_BLOCKS and GENERATE_DATA files start directly with
            // block 0.
            if (CollectionHelper.IsAnyOf(taskType, ExportKind.GENERATE, ExportKind.REVOLUTION100, ExportKind.EXPORT100, ExportKind.EXPORT1M, ExportKind.EXPORT2M))
            {
                List<byte> bytes = new List<byte>();
                BlockWriter.PadTo(bytes, 12);
                bytes.Add(101); bytes.Add(0);

                // TryParse sets pcId to 0 when parsing fails, so the else branch writes the fixed
                // default explicitly instead of reusing pcId.
                long pcId = 1111111111;
                if (long.TryParse(BramelinPLC.GetSerialNumber(), out pcId))
                {
                    bytes.AddRange(BConvert.LongToBytes(pcId, 4));
                }
                else
                {
                    bytes.AddRange(BConvert.LongToBytes(1111111111, 4));
                }
                BlockWriter.PadTo(bytes, blockLength);
                fs.Write(bytes.ToArray(), 0, bytes.Count);
            }

            while (nBlockNr < generatedBlocks)
            {
                // Checked once per block, so a cancel takes effect between records rather than
                // midway through one.
                changeExporting.Cancelation.ThrowIfCancelationRequested();

                if (changeExporting != null)
                {
                    changeExporting.ChangeState(new ExportingChduEventArgs() { Possition = nBlockNr, Length = generatedBlocks, ExportedBlocks = -1, ExportedMessages = -1 });
                }

                try
                {
                    blockBytes.Clear();

                    try
                    {
                        // Record layout: byte 30, a status byte (0 when the index says printed, 1
                        // otherwise), a 2-byte data length, the 4-byte block number, then the
                        // index bytes and the data. For example, block 7 with 480 data bytes
                        // starts 30, status, 480, 7, and is zero-padded to 512.
                        ChduBlockData blockData = BramelinPLC.ReadBlock(nBlockNr);
                        if (isRevolutionGenerate)
                        {
                            blockBytes.AddRange(BConvert.LongToBytes(30, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(blockData.BlockIndex.IsPrinted ? 0 : 1, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(blockData.Data?.Length ?? 0, 2));
                            blockBytes.AddRange(BConvert.LongToBytes(nBlockNr, 4));
                            blockBytes.AddRange(blockData.BlockIndex.Bytes);
                        }
                        blockBytes.AddRange(blockData.Data);
                    }
                    catch (BramelinDrvException tde) when (tde.ErrorCode == 4006 || tde.ErrorCode == 4007)
                    {
                        if (isRevolutionGenerate)
                        {
                            blockBytes.AddRange(BConvert.LongToBytes(30, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(3, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 2));
                            blockBytes.AddRange(BConvert.LongToBytes(nBlockNr, 4));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 4));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Without a serial number the user is asked to enter one; declining stops
                        // the read loop, and on the worker thread accepting retries the same block
                        // because continue skips the increment of nBlockNr.
                        if (!BramelinPLC.HasSerialNumber())
                        {
                            if (this.InvokeRequired)
                            {
                                object response = this.Invoke((Func<bool>)(() => { return _askSerialNumber(BramelinPLC); }));
                                if (response is bool)
                                {
                                    if (!(bool)response)
                                    {
                                        break;
                                    }
                                    continue;
                                }
                            }
                            else
                            {
                                if (!_askSerialNumber(BramelinPLC))
                                {
                                    break;
                                }
                            }
                        }
                        else if (!revolutionContinue && this.InvokeRequired)
                        {
                            object answer = this.Invoke((Func<DialogResult>)(() => { return MessageBox.Show(this, ex.Message, "Chyba", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); }));
                            if (answer is DialogResult)
                            {
                                var result = (DialogResult)answer;
                                if (result == DialogResult.Yes)
                                {
                                    continue;
                                }
                                if (result == DialogResult.Cancel)
                                {
                                    revolutionContinue = true;
                                }
                            }
                        }

                        // Failures while writing the log line are ignored so that logging can
                        // never stop the export.
                        try
                        {
                            if(!string.IsNullOrEmpty(FileName))
                            {
                                File.AppendAllText(FileName, string.Format("Record {0}. {1}", nBlockNr, Environment.NewLine));
                            }
                        }
                        catch
                        { }

                        // Status 5 marks a record whose read failed for a reason other than 4006
                        // or 4007.
                        if (isRevolutionGenerate)
                        {
                            blockBytes.AddRange(BConvert.LongToBytes(30, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(5, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 2));
                            blockBytes.AddRange(BConvert.LongToBytes(nBlockNr, 4));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 4));
                        }
                    }

                    // Padding keeps every record exactly blockLength bytes, so a record's file
                    // offset is its position times blockLength.
                    if (blockBytes.Count < blockLength)
                    {
                        for (int i = blockBytes.Count; i < blockLength; i++)
                        {
                            blockBytes.Add(0);
                        }
                    }

                    fs.Write(blockBytes.ToArray(), 0, blockBytes.Count);
                }
                catch (IOException)
                {
                    throw;
                }
                catch (Exception)
                {
                    // Poškozená data na zdroji - pokrač dál!
                }

                nBlockNr += 1;
            }

            // After a stop or after the last real block, the EXPORT kinds append filler records
            // until the minimum count is reached; for EXPORT100 that is 0x800000 records of 512
            // bytes, a 4 GiB file.
            if (CollectionHelper.IsAnyOf(taskType, ExportKind.EXPORT100, ExportKind.EXPORT1M, ExportKind.EXPORT2M))
            {
                if (generatedBlocks < chduSettings.MinimalExportBlockCount)
                {
                    generatedBlocks = chduSettings.MinimalExportBlockCount;
                }

                blockBytes.Clear();

                while (nBlockNr < generatedBlocks)
                {
                    changeExporting.Cancelation.ThrowIfCancelationRequested();

                    // Progress is reported every 10000 filler records, because one callback per
                    // record would marshal millions of UI updates.
                    if (nBlockNr % 10000 == 0)
                    {
                        if (changeExporting != null)
                        {
                            changeExporting.ChangeState(new ExportingChduEventArgs() { Possition = nBlockNr, Length = generatedBlocks, ExportedBlocks = -1, ExportedMessages = -1 });
                        }
                    }

                    if (isRevolutionGenerate)
                    {
                        // The filler record is built once with status 3; later iterations only
                        // overwrite bytes 4 to 7, the 4-byte block number field that follows the
                        // marker, status and length bytes.
                        if (blockBytes.Count == 0)
                        {
                            blockBytes.AddRange(BConvert.LongToBytes(30, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(3, 1));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 2));
                            blockBytes.AddRange(BConvert.LongToBytes(nBlockNr, 4));
                            blockBytes.AddRange(BConvert.LongToBytes(0, 4));
                        }
                        else
                        {
                            var clone = BConvert.LongToBytes(nBlockNr, 4);
                            blockBytes[4] = clone[0];
                            blockBytes[5] = clone[1];
                            blockBytes[6] = clone[2];
                            blockBytes[7] = clone[3];
                        }
                    }

                    if (blockBytes.Count < blockLength)
                    {
                        for (int i = blockBytes.Count; i < blockLength; i++)
                        {
                            blockBytes.Add(0);
                        }
                    }

                    fs.Write(blockBytes.ToArray(), 0, blockBytes.Count);

                    nBlockNr += 1;
                }
            }
        }

        // OK is true even when the loop was left early after a declined serial number prompt;
        // BlockCount is the number of records after the header.
        return new Exportstate
        {
                OK = true,
                BlockCount = nBlockNr,
                MessageCount = -1
        };
    }

    /// <summary>
    /// Runs on the task thread with the FilterRequest built in OnShown as state. Cancellation
    /// surfacing as BramelinDrvCancelException becomes USER_CANCEL, any other exception becomes
    /// ERROR with its message, and a missing driver returns null after the alert.
    /// </summary>
    private ExportItem _doExport(object state)
    {
        ExportItem B = null;

        _services.DoEvents();

        // The driver must be a ChduDeviceDriver; any other type is treated the same as having no
        // driver.
        ChduDeviceDriver BramelinPLC = _services.GetDriver() as ChduDeviceDriver;
        if (BramelinPLC == null)
        {
            _services.ReportMissingDriver();

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { _noDataAlert(); }));
            }
            else
            {
                _noDataAlert();
            }
        }
        else
        {
            try
            {
                var th = state as FilterRequest;

                // The folder export is a separate if, so after it the chain below is still
                // evaluated against the same source.
                if (th.GetSource() == ExportKind.EXPORT_FOLDER)
                    B = new ExportItem(
                                        ChduExportExtensions.ExportToFolderWithForm((ChduMessageReader)BramelinPLC, this, th.GetQuery(), th.GetFilter(), true,
                                        new ChangeExportingChduState(_onExportChdu, th.GetCancellationToken()))
                                    , ExportOutcome.OK, 0, string.Empty);

                // Each branch builds its own ChduExportSettings, attaching a distinct progress
                // handler; these handlers all end up in _updateProgress.
                if (th.GetSource() == ExportKind.EXPORT)
                {
                    long minimalChduLength = 0;
                    bool startChdu = ((th.GetSource() == ExportKind.EXPORT_NEW_START) ? true : false);

                    B = new ExportItem(
                                    ChduExportExtensions.ExportBySettings((ChduMessageReader)BramelinPLC, new ChduExportSettings
                                    {
                                        FileName = th.GetQuery(),
                                        Filter = th.GetFilter(),
                                        ExportMode = EFilterMode.FilterOutput,
                                        StartChdu = startChdu,
                                        MinimalExportBlockCount = minimalChduLength,
                                        ChangeExporting = new ChangeExportingChduState(_onChduExportEvent, th.GetCancellationToken())
                                    })
                                , ExportOutcome.OK, 0, string.Empty);
                }
                else if (th.GetSource() == ExportKind.EXPORT_NEW ||
                            th.GetSource() == ExportKind.EXPORT_NEW_START)
                {
                    long minimalChduLength = 0;
                    bool startChdu = ((th.GetSource() == ExportKind.EXPORT_NEW_START) ? true : false);

                    if (th.GetSource() == ExportKind.EXPORT100)
                    {
                        minimalChduLength = 0x800000;
                    }
                    else if (th.GetSource() == ExportKind.EXPORT1M)
                    {
                        minimalChduLength = 0x1000000;
                    }
                    else if (th.GetSource() == ExportKind.EXPORT2M ||
                                th.GetSource() == ExportKind.REVOLUTION100)
                    {
                        minimalChduLength = 0x2000000;
                    }

                    B = new ExportItem(
                                    BramelinPLC.GetChdu().ExportCHDU(new ChduExportSettings
                                    {
                                        FileName = th.GetQuery(),
                                        Filter = th.GetFilter(),
                                        ExportMode = EFilterMode.FilterOutput,
                                        StartChdu = startChdu,
                                        MinimalExportBlockCount = minimalChduLength,
                                        ChangeExporting = new ChangeExportingChduState(_onChduSaveExportEvent, th.GetCancellationToken())
                                    })
                                , ExportOutcome.OK, 0, string.Empty);
                }
                else if (th.GetSource() == ExportKind.GENERATE_BLOCKS ||
                            th.GetSource() == ExportKind.GENERATE_DATA ||
                            th.GetSource() == ExportKind.GENERATE ||
                            th.GetSource() == ExportKind.REVOLUTION100 ||
                            th.GetSource() == ExportKind.EXPORT100 ||
                            th.GetSource() == ExportKind.EXPORT1M ||
                            th.GetSource() == ExportKind.EXPORT2M)
                {
                    // The minimum counts are 0x800000 for EXPORT100, 0x1000000 for EXPORT1M and
                    // 0x2000000 for REVOLUTION100 and EXPORT2M; the other generate kinds stay at 0
                    // and add no filler.
                    long minimalChduLength = 0;
                    if (th.GetSource() == ExportKind.REVOLUTION100)
                    {
                        minimalChduLength = 0x2000000;
                    }
                    else if (th.GetSource() == ExportKind.EXPORT100)
                    {
                        minimalChduLength = 0x800000;
                    }
                    else if (th.GetSource() == ExportKind.EXPORT1M)
                    {
                        minimalChduLength = 0x1000000;
                    }
                    else if (th.GetSource() == ExportKind.EXPORT2M)
                    {
                        minimalChduLength = 0x2000000;
                    }

                    B = new ExportItem(
                                    _generateChduFile((ChduMessageReader)BramelinPLC,
                                                        new ChduExportSettings
                                                        {
                                                            FileName = th.GetQuery(),
                                                            Filter = th.GetFilter(),
                                                            ExportMode = EFilterMode.FilterOutput,
                                                            StartChdu = false,
                                                            MinimalExportBlockCount = minimalChduLength,
                                                            ChangeExporting = new ChangeExportingChduState(
                                                                                                            _onGenerateChduEvent,
                                                                                                            th.GetCancellationToken()
                                                                                                          )
                                                        },
                                                        th.GetSource(),
                                                        0)
                                , ExportOutcome.OK, 0, string.Empty);
                }
                else if (th.GetSource() == ExportKind.OPEN_SYNC_ONLY ||
                            th.GetSource() == ExportKind.OPEN_SEEK)
                    B = new ExportItem(
                                    BramelinPLC.GetChdu().ExportCHDU(new ChduExportSettings
                                    {
                                        FileName = th.GetQuery(),
                                        Filter = th.GetFilter(),
                                        ExportMode = EFilterMode.FilterAll,
                                        StartChdu = th.GetSource() == ExportKind.OPEN_SEEK,
                                        MinimalExportBlockCount = 0,
                                        ChangeExporting = new ChangeExportingChduState(
                                                                                        _onChduOpenEvent,
                                                                                        th.GetCancellationToken()
                                                                                      )
                                    })
                                , ExportOutcome.OK, 0, string.Empty);
            }
            catch (BramelinDrvCancelException)
            {
                B = new ExportItem(null, ExportOutcome.USER_CANCEL, 0, string.Empty);
            }
            catch (Exception ex)
            {
                B = new ExportItem(null, ExportOutcome.ERROR, 0, ex.Message);
            }

        }
        return B;
    }
    private void _noDataAlert()
    {
        MessageBox.Show(this,
                        "Data nejsou dostupná !!!",
                        "Chyba",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Loops until the reader reports a serial number. Each failed entry's message is prepended to
    /// the next prompt, and answering No returns false at once. Must run on the UI thread, which is
    /// why the generator calls it through Invoke.
    /// </summary>
    private bool _askSerialNumber(ChduMessageReader BramelinPLC)
    {
        var lastError = string.Empty;
        while (!BramelinPLC.HasSerialNumber())
        {
            var rv = MessageBox. Show(this,
                            (!string.IsNullOrEmpty(lastError) ? lastError + Environment.NewLine + Environment.NewLine : string.Empty) +
                            "Sériové číslo není nastaveno!\nZadat sériové číslo?",
                            "Chyba",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            if (rv == DialogResult.Yes)
            {
                try
                {
                    BramelinPLC.EnterSerialNumber();
                }
                catch (Exception e)
                {
                    lastError = e.Message;
                }
            }
            else
            {
                return false;
            }
        }

        return true;
    }
    #region PROGRESS 

    /// <summary>
    /// Scales the position against the total: position 250 of 1000 gives 100/1000*250 = 25. The
    /// result is clamped to 0..100, the range the ProgressBar accepts.
    /// </summary>
    private static int _calculatePercent(Extent pstate)
    {
        var pc = (int)(100d / pstate.GetFourth() * pstate.GetThird());
        return Converter.Clamp<int>(pc, 0, 100);// min(100, max(0, pc));
    }
    private void _updateProgress(Extent pstate)
    {
        progressBar.Value = _calculatePercent(pstate);

        reportProgress(pstate);
    }

    /// <summary>
    /// The third and fourth values are shown as "position/total". The first and second values each
    /// show their row of labels only when above -1, so callbacks that pass -1 hide them. A null
    /// state clears the texts without changing visibility.
    /// </summary>
    private void reportProgress(Extent pstate)
    {

        if (pstate != null)
        {
            lblMemo.Text = string.Format("{0}/{1}", pstate.GetThird(), pstate.GetFourth());

            if (pstate.GetFirst() > -1)
            {
                lblStep.Visible = true;
                lblPos.Visible = true;
                lblPos.Text = string.Format("{0}", pstate.GetFirst());
            }
            else
            {
                lblStep.Visible = false;
                lblPos.Visible = false;
            }

            if (pstate.GetSecond() > -1)
            {
                lblStepCaption.Visible = true;
                lblPosCaption.Visible = true;
                lblPosCaption.Text = string.Format("{0}", pstate.GetSecond());
            }
            else
            {
                lblStepCaption.Visible = false;
                lblPosCaption.Visible = false;
            }
        }
        else
        {
            lblMemo.Text = string.Empty;
            lblPos.Text = string.Empty;
            lblPosCaption.Text = string.Empty; ;
        }
    }
    /// <summary>
    /// Only requests cancellation; the window stays open until the task ends and _doExportEnd
    /// closes it.
    /// </summary>
    private void _onAbortClick(object senderc, EventArgs e)
    {
        if (_askCancel())
        {
            _chduCts.Cancel();
        }
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout of the progress window and wires the abort button to _onAbortClick;
    /// reportProgress later replaces the label texts and toggles their visibility.
    /// </summary>
    private void InitializeComponent()
    {
        this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.btnCancel = new System.Windows.Forms.Button();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.lblMemo = new System.Windows.Forms.Label();
        this.lblStep = new System.Windows.Forms.Label();
        this.lblStepCaption = new System.Windows.Forms.Label();
        this.lblPos = new System.Windows.Forms.Label();
        this.lblPosCaption = new System.Windows.Forms.Label();
        this.flowLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // flowLayoutPanel
        // 
        this.flowLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.flowLayoutPanel.Controls.Add(this.btnCancel);
        this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.flowLayoutPanel.Location = new System.Drawing.Point(0, 141);
        this.flowLayoutPanel.Name = "flowLayoutPanel";
        this.flowLayoutPanel.Size = new System.Drawing.Size(402, 35);
        this.flowLayoutPanel.TabIndex = 13;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(324, 5);
        this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 25);
        this.btnCancel.TabIndex = 11;
        this.btnCancel.Text = "Přerušit";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this._onAbortClick);
        // 
        // progressBar
        // 
        this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.progressBar.Location = new System.Drawing.Point(12, 34);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(378, 23);
        this.progressBar.TabIndex = 19;
        // 
        // lblMemo
        // 
        this.lblMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lblMemo.Location = new System.Drawing.Point(9, 9);
        this.lblMemo.Name = "lblMemo";
        this.lblMemo.Size = new System.Drawing.Size(381, 22);
        this.lblMemo.TabIndex = 20;
        this.lblMemo.Text = "Připravuji...";
        this.lblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lblStep
        // 
        this.lblStep.AutoSize = true;
        this.lblStep.Location = new System.Drawing.Point(12, 84);
        this.lblStep.Name = "lblStep";
        this.lblStep.Size = new System.Drawing.Size(146, 13);
        this.lblStep.TabIndex = 21;
        this.lblStep.Text = "label_Read_File_Number_0";
        // 
        // lblStepCaption
        // 
        this.lblStepCaption.AutoSize = true;
        this.lblStepCaption.Location = new System.Drawing.Point(12, 111);
        this.lblStepCaption.Name = "lblStepCaption";
        this.lblStepCaption.Size = new System.Drawing.Size(140, 13);
        this.lblStepCaption.TabIndex = 22;
        this.lblStepCaption.Text = "label_ExportDialog_SLczDB0";
        // 
        // lblPos
        // 
        this.lblPos.AutoSize = true;
        this.lblPos.Location = new System.Drawing.Point(170, 84);
        this.lblPos.Name = "lblPos";
        this.lblPos.Size = new System.Drawing.Size(149, 13);
        this.lblPos.TabIndex = 23;
        this.lblPos.Text = "label_CHDUBlocks_Number0";
        // 
        // lblPosCaption
        // 
        this.lblPosCaption.AutoSize = true;
        this.lblPosCaption.Location = new System.Drawing.Point(170, 111);
        this.lblPosCaption.Name = "lblPosCaption";
        this.lblPosCaption.Size = new System.Drawing.Size(143, 13);
        this.lblPosCaption.TabIndex = 24;
        this.lblPosCaption.Text = "label_ExportDialog_Positio0";
        // 
        // ExportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(402, 176);
        this.Controls.Add(this.lblPosCaption);
        this.Controls.Add(this.lblPos);
        this.Controls.Add(this.lblStepCaption);
        this.Controls.Add(this.lblStep);
        this.Controls.Add(this.lblMemo);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.flowLayoutPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ExportForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Talrimex BRAMELIN";
        this.flowLayoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region THREADING NETEX

    /// <summary>
    /// Continuation for the export task. _task is cleared first so the Close below passes OnClosing
    /// without a prompt. A user cancel only sets _cancelled; other results go to ShowExportResult,
    /// whose exceptions are swallowed so the refresh and close in finally always run.
    /// </summary>
    private ExportItem _doExportEnd(Task<ExportItem> task)
    {
        _task = null;
        try
        {
            if (task.Result != null)
            {
                if(task.Result.GetSource() == ExportOutcome.USER_CANCEL)
                {
                    _cancelled = true;
                }
                else
                {
                    _services.ShowExportResult(this, task.Result);
                }
            }
        }
        catch (Exception) { }
        finally
        {
            _services.RefreshAfterExport(true);

            // The continuation may run on a pool thread, so Close is marshalled to the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => { Close(); }));
            }
            else
            {
                this.Close();
            }

            _task = null;
        }

        return task.Result;
    }
    #endregion

    #region THREAD-SAFE UPDATE
    /// <summary>
    /// The five progress handlers share one pattern: off the UI thread they re-invoke themselves
    /// through Invoke, which blocks the export thread until the UI has been updated. The Extent is
    /// built from blocks, messages, position and length in that order.
    /// </summary>
    private void _onChduExportEvent(ExportingChduEventArgs args)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => { _onChduExportEvent(args); }));
            return;
        }

        _updateProgress(new Extent(args.ExportedBlocks, args.ExportedMessages, args.Possition, args.Length));
    }
    private void _onChduSaveExportEvent(ExportingChduEventArgs args)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => { _onChduSaveExportEvent(args); }));
            return;
        }

        _updateProgress(new Extent(args.ExportedBlocks, args.ExportedMessages, args.Possition, args.Length));
    }
    private void _onGenerateChduEvent(ExportingChduEventArgs args)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => { _onGenerateChduEvent(args); }));
            return;
        }

        _updateProgress(new Extent(args.ExportedBlocks, args.ExportedMessages, args.Possition, args.Length));
    }
    private void _onExportChdu(ExportingChduEventArgs args)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => { _onExportChdu(args); }));
            return;
        }

        _updateProgress(new Extent(args.ExportedBlocks, args.ExportedMessages, args.Possition, args.Length));
    }
    private void _onChduOpenEvent(ExportingChduEventArgs args)
    {
        if (this.InvokeRequired)
        {
            this.Invoke((MethodInvoker)(() => { _onChduOpenEvent(args); }));
            return;
        }

        _updateProgress(new Extent(args.ExportedBlocks, args.ExportedMessages, args.Possition, args.Length));
    }
    #endregion
}
