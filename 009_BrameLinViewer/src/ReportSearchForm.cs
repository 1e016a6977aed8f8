/*
 * Builds and runs receipt report searches and shows the results in a grid. The user picks a date
 * range, a report kind and optional filters, and presses Search. OnSearchClick calls ValidateInput
 * and then RunSearch. RunSearch makes sure a ReceiptDataTable is bound and shows a ProgressDialog
 * that runs ExecuteSearch. ExecuteSearch reads the controls, packs them into a ReceiptRecord and
 * calls LoadMessages on that table. The returned record set is kept in lastRecordSet and bound
 * into the table. Link cells in the grid then open list dialogs or forward to a block, and only
 * the date range is persisted through GetSettings and ApplySettings.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using BrameLinViewer.Settings.XML;

using System.Windows.Forms;
using System.Drawing;
using BrameLinViewer.Settings;

using System.Data;

using BramelinDrv.CHDU;
using BramelinDrv.WebClient;

public sealed class ReportSearchForm : BaseSettingsPanel
{
    /// <summary>
    /// Table shown by the grid. RunSearch creates it on first use and subscribes OnTableChanged to
    /// it once. Later searches reuse it, and ApplyContext binds records into it.
    /// </summary>
    private ReceiptDataTable receiptTable;
    /// <summary>
    /// Record set from a search, kept for binding and passed to every ReceiptListForm opened from a
    /// link cell. RunSearch assigns it only when the progress dialog yields a ReportResult.
    /// Otherwise the value from an earlier search stays.
    /// </summary>
    private RecordSet lastRecordSet;
    /// <summary>
    /// Owns the grid, which is built with this container, so disposing it in Dispose also releases
    /// the grid.
    /// </summary>
    private global::System.ComponentModel.IContainer components;
    private global::System.Windows.Forms.Panel panelTop;
    private global::System.Windows.Forms.GroupBox groupBoxDateRange;
    private global::System.Windows.Forms.Button buttonSearch;
    private global::System.Windows.Forms.GroupBox groupBoxReportKind;
    private global::System.Windows.Forms.RadioButton radioKindAll;
    private global::System.Windows.Forms.RadioButton radioKindFifth;
    private global::System.Windows.Forms.RadioButton radioKindFourth;
    private global::System.Windows.Forms.RadioButton radioKindThird;
    private global::System.Windows.Forms.RadioButton radioKindSecond;
    private global::System.Windows.Forms.RadioButton radioKindFirst;
    private DateRangePanel dateRangePanel;
    private global::System.Windows.Forms.GroupBox groupBoxReceiptFilter;
    private global::System.Windows.Forms.ComboBox comboAmountOperator;
    private global::System.Windows.Forms.TextBox textAmount;
    private global::System.Windows.Forms.TextBox textMonth;
    private global::System.Windows.Forms.TextBox textStampId;
    private global::System.Windows.Forms.Label labelAmount;
    private global::System.Windows.Forms.Label labelStamp;
    private global::System.Windows.Forms.GroupBox groupBoxDetails;
    private global::System.Windows.Forms.ComboBox comboScoreOperator;
    private global::System.Windows.Forms.TextBox textDescription;
    private global::System.Windows.Forms.Label labelCount;
    private global::System.Windows.Forms.Label labelDescription;
    private global::System.Windows.Forms.CheckBox checkCategory7;
    private global::System.Windows.Forms.CheckBox checkCategory6;
    private global::System.Windows.Forms.CheckBox checkCategory5;
    private global::System.Windows.Forms.CheckBox checkCategory3;
    private global::System.Windows.Forms.CheckBox checkCategory4;
    private global::System.Windows.Forms.CheckBox checkCategory2;
    private global::System.Windows.Forms.CheckBox checkCategory1;
    private global::System.Windows.Forms.ComboBox comboCountOperator;
    private global::System.Windows.Forms.ComboBox comboDifficultyOperator;
    private global::System.Windows.Forms.TextBox textDifficulty;
    private global::System.Windows.Forms.Label labelDifficulty;
    private global::System.Windows.Forms.TextBox textScore;
    private global::System.Windows.Forms.Label labelScore;
    private global::System.Windows.Forms.GroupBox groupBoxCategories;
    private global::System.Windows.Forms.CheckBox checkCount;
    private global::System.Windows.Forms.CheckBox checkDifficulty;
    private global::System.Windows.Forms.CheckBox checkScore;
    private global::System.Windows.Forms.CheckBox checkDescription;
    private global::System.Windows.Forms.NumericUpDown numericCount;
    private global::System.Windows.Forms.CheckBox checkAmount;
    private global::System.Windows.Forms.CheckBox checkStamp;
    private ExtendedDataGridView gridReceipts;
    private global::System.Windows.Forms.CheckBox checkNotes;
    private global::System.Windows.Forms.TextBox textNotes;
    private global::System.Windows.Forms.Label labelNotes;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column1;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column2;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column3;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column4;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column5;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column6;
    private global::System.Windows.Forms.DataGridViewLinkColumn column7;
    private global::System.Windows.Forms.DataGridViewLinkColumn column8;
    private global::System.Windows.Forms.DataGridViewLinkColumn column9;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column10;
    private global::System.Windows.Forms.DataGridViewLinkColumn column11;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column12;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column13;
    private global::System.Windows.Forms.DataGridViewLinkColumn column14;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column15;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column16;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column17;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column18;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column19;
    private global::System.Windows.Forms.DataGridViewTextBoxColumn column20;

    public ReportSearchForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// Puts the month box in its grey placeholder state. Unchecks every filter box and sets each
    /// input's Enabled to match, since setting Checked to false raises CheckedChanged only when the
    /// value actually changes. Then fills the four operator combos with the same three entries.
    /// </summary>
    protected override void OnLoad(global::System.EventArgs e)
    {
        base.OnLoad(e);
        // The literal "MM/yyyy" also serves as the sentinel that OnMonthEnter and OnMonthLeave
        // compare against, so these strings must stay identical.
        textMonth.Text = "MM/yyyy";
        textMonth.ForeColor = Color.Gray;
        checkDescription.Checked = false;
        textDescription.Enabled = checkDescription.Checked;
        checkCount.Checked = false;
        numericCount.Enabled = checkCount.Checked;
        comboCountOperator.Enabled = checkCount.Checked;
        checkScore.Checked = false;
        textScore.Enabled = checkScore.Checked;
        comboScoreOperator.Enabled = checkScore.Checked;
        checkDifficulty.Checked = false;
        textDifficulty.Enabled = checkDifficulty.Checked;
        comboDifficultyOperator.Enabled = checkDifficulty.Checked;
        checkStamp.Checked = false;
        textStampId.Enabled = checkStamp.Checked;
        textMonth.Enabled = checkStamp.Checked;
        checkAmount.Checked = false;
        textAmount.Enabled = checkAmount.Checked;
        comboAmountOperator.Enabled = checkAmount.Checked;
        checkNotes.Checked = false;
        textNotes.Enabled = checkNotes.Checked;
        // The combos are DropDownList, so after these entries are added SelectedItem is always one
        // of them. Index 0 ("Tutti") is the default. ExecuteSearch passes the chosen item's cqi()
        // into each Reading.
        comboAmountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.AllScarti, "Tutti"));
        comboAmountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiSuperiori, ">"));
        comboAmountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiInferiori, "<"));
        comboAmountOperator.SelectedIndex = (0);
        comboCountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.AllScarti, "Tutti"));
        comboCountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiSuperiori, ">"));
        comboCountOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiInferiori, "<"));
        comboCountOperator.SelectedIndex = (0);
        comboScoreOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.AllScarti, "Tutti"));
        comboScoreOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiSuperiori, ">"));
        comboScoreOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiInferiori, "<"));
        comboScoreOperator.SelectedIndex = (0);
        comboDifficultyOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.AllScarti, "Tutti"));
        comboDifficultyOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiSuperiori, ">"));
        comboDifficultyOperator.Items.Add(new ComboItem<ItemKind>(ItemKind.ScartiInferiori, "<"));
        comboDifficultyOperator.SelectedIndex = (0);
    }
    /// <summary>
    /// Maps the checked radio button to a kind number: All gives 9, and First through Fifth give 1
    /// to 5. If none is checked the result is 0, although radioKindAll starts checked in
    /// InitializeComponent. Kinds 2, 3 and 4 are the ones for which ExecuteSearch skips the detail
    /// filters.
    /// </summary>
    internal ReceiptRecord.ReceiptKind SelectedReportKind()
    {
        ReceiptRecord.ReceiptKind kind = (ReceiptRecord.ReceiptKind)0;
        if (radioKindAll.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)9;
        }
        else
        if (radioKindFirst.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)1;
        }
        else
        if (radioKindSecond.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)2;
        }
        else
        if (radioKindThird.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)3;
        }
        else
        if (radioKindFourth.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)4;
        }
        else
        if (radioKindFifth.Checked)
        {
            kind = (ReceiptRecord.ReceiptKind)5;
        }
        return kind;
    }
    /// <summary>
    /// Ors one bit per checked category box into a flag set, and returns 0 when none is checked.
    /// Category3 maps to 4 and Category4 maps to 8, so the test order here does not follow bit
    /// order. Example: checking boxes 1, 3 and 7 gives 1 | 4 | 64 = 69.
    /// </summary>
    internal ReceiptRecord.ReceiptCategory SelectedReportOptions()
    {
        ReceiptRecord.ReceiptCategory categories = (ReceiptRecord.ReceiptCategory)0;
        if (checkCategory1.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 1;
        }
        if (checkCategory2.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 2;
        }
        if (checkCategory4.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 8;
        }
        if (checkCategory3.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 4;
        }
        if (checkCategory5.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 16;
        }
        if (checkCategory6.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 32;
        }
        if (checkCategory7.Checked)
        {
            categories = categories | (ReceiptRecord.ReceiptCategory) 64;
        }
        return categories;
    }
    /// <summary>
    /// Shows the grid's filter while this panel is active, and OnDeactivated hides it again.
    /// </summary>
    public override void OnActivated()
    {
        base.OnActivated();
        gridReceipts.ShowFilter();
    }
    public override void OnDeactivated()
    {
        base.OnDeactivated();
        gridReceipts.HideFilter();
    }
    /// <summary>
    /// Persists only the display name and the date range; the filter inputs are not saved. The
    /// as-cast gives a null Range if the date panel returns a different type.
    /// </summary>
    public override object GetSettings()
    {
        TabSettingSer settings = new TabSettingSer();
        settings.Id = this.GetDisplayName();
        settings.Range = dateRangePanel.GetSettings() as RangeSettingsStatisticsSer;
        return settings;
    }
    /// <summary>
    /// Ignores values that are not a TabSettingSer and settings with no Range, leaving the date
    /// panel as it was.
    /// </summary>
    public override void ApplySettings(object value)
    {
        BrameLinViewer.Settings.XML.TabSettingSer settings = value as BrameLinViewer.Settings.XML.TabSettingSer;
        if (settings != null)
        {
            if (settings.Range != null)
            {
                dateRangePanel.ApplySettings(settings.Range);
            }
        }
    }
    /// <summary>
    /// Clears the placeholder on focus so the user types into an empty box. Real text already
    /// entered is left alone.
    /// </summary>
    private void OnMonthEnter(object sender, global::System.EventArgs e)
    {
        if (textMonth.Text == "MM/yyyy")
        {
            textMonth.Text = string.Empty;
            textMonth.ForeColor = Color.Black;
        }
    }
    /// <summary>
    /// Restores the placeholder when the box is left empty. Any other text is validated at once,
    /// which may show an error and pull focus back into the box.
    /// </summary>
    private void OnMonthLeave(object sender, global::System.EventArgs e)
    {
        if (textMonth.Text == string.Empty)
        {
            textMonth.Text = "MM/yyyy";
            textMonth.ForeColor = Color.Gray;
        }
        else
        {
            this.ValidateMonth();
        }
    }
    /// <summary>
    /// Accepts only two slash-separated parts: a 2-character month that parses to 1 to 12, and a
    /// 4-character year that parses as an int. "03/2021" passes, "3/2021" fails the length test and
    /// "13/2021" fails the range. The placeholder "MM/yyyy" fails the parse. On failure it shows a
    /// message, refocuses the box and selects all of its text.
    /// </summary>
    private bool ValidateMonth()
    {
        bool isValid = false;
        string[] parts = textMonth.Text.Split('/');
        if (parts.Length == 2)
        {
            if (parts[0].Length == 2)
            {
                if (parts[1].Length == 4)
                {
                    int year = 0;
                    int month = 0;
                    if
                    (!
                        (
                        int.TryParse(parts[0], out month)
                        &&
                        int.TryParse(parts[1], out year)
                        &&
                        (month >= 1 && month <= 12)
                        )
                    )
                    {
                        isValid = false;
                    }
                    else
                    {
                        isValid = true;
                    }
                }
            }
        }
        if (!isValid)
        {
            MessageBox.Show(this, "Formato data non corretto", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            textMonth.Focus();
            textMonth.SelectionStart = 0;
            textMonth.SelectionLength = textMonth.Text.Length;
        }
        return isValid;
    }
    /// <summary>
    /// Shared CheckedChanged handler for the seven filter boxes. It enables or disables only the
    /// inputs belonging to the sender. The stamp box controls both the stamp id and the month box.
    /// </summary>
    private void OnFilterCheckChanged(object sender, global::System.EventArgs e)
    {
        if (sender == this.checkDescription)
        {
            textDescription.Enabled = checkDescription.Checked;
        }
        else
        if (sender == this.checkCount)
        {
            numericCount.Enabled = checkCount.Checked;
            comboCountOperator.Enabled = checkCount.Checked;
        }
        else
        if (sender == this.checkScore)
        {
            textScore.Enabled = checkScore.Checked;
            comboScoreOperator.Enabled = checkScore.Checked;
        }
        else
        if (sender == this.checkDifficulty)
        {
            textDifficulty.Enabled = checkDifficulty.Checked;
            comboDifficultyOperator.Enabled = checkDifficulty.Checked;
        }
        else
        if (sender == this.checkStamp)
        {
            textStampId.Enabled = checkStamp.Checked;
            textMonth.Enabled = checkStamp.Checked;
        }
        else
        if (sender == this.checkAmount)
        {
            textAmount.Enabled = checkAmount.Checked;
            comboAmountOperator.Enabled = checkAmount.Checked;
        }
        else
        if (sender == this.checkNotes)
        {
            textNotes.Enabled = checkNotes.Checked;
        }
    }
    /// <summary>
    /// The search runs only when every checked filter passes validation.
    /// </summary>
    private void OnSearchClick(object sender, global::System.EventArgs e)
    {
        if (this.ValidateInput())
        {
            this.RunSearch();
        }
    }
    /// <summary>
    /// Checks the enabled filters in a fixed order: stamp, amount, description, count, score,
    /// difficulty. It stops at the first failure, showing a message and focusing that input. The
    /// parse helpers' results are discarded; only whether they throw matters.
    /// </summary>
    private bool ValidateInput()
    {
        if (checkStamp.Checked)
        {
            try
            {
                // The stamp id must parse as an int before the month is checked. A failing
                // ValidateMonth has already shown its own message, so this returns false without
                // another one. A month box still showing the placeholder is rejected here.
                BramelinDrv.WebClient.MessageUtils.getIntFromString(textStampId.Text);
                if (!this.ValidateMonth())
                {
                    return false;
                }
            }
            catch (global::System.Exception)
            {
                MessageBox.Show(this, "Anno " + textStampId.Text + " non corretto", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textStampId.Focus();
                return false;
            }
        }
        if (checkAmount.Checked)
        {
            try
            {
                BramelinDrv.WebClient.MessageUtils.getDoubleFromString(textAmount.Text);
            }
            catch (global::System.Exception)
            {
                MessageBox.Show(this, "Valore " + textAmount.Text + " non corretto", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textAmount.Focus();
                return false;
            }
        }
        if (checkDescription.Checked)
        {
            if (string.IsNullOrWhiteSpace(textDescription.Text))
            {
                MessageBox.Show(this, "La descrizione dell'esperimento non può essere una stringa vuota", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textDescription.Focus();
                return false;
            }
        }
        if (checkCount.Checked)
        {
            try
            {
                // The spinner's Text is checked with the double parser, so its displayed text, not
                // its Value, is what gets validated.
                BramelinDrv.WebClient.MessageUtils.getDoubleFromString(numericCount.Text);
            }
            catch (global::System.Exception)
            {
                MessageBox.Show(this, "Numero CAC " + numericCount.Text + " non corretto", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numericCount.Focus();
                return false;
            }
        }
        if (checkScore.Checked)
        {
            try
            {
                BramelinDrv.WebClient.MessageUtils.getDoubleFromString(textScore.Text);
            }
            catch (global::System.Exception)
            {
                MessageBox.Show(this, "Punteggio CAC " + textScore.Text + " non corretto", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textScore.Focus();
                return false;
            }
        }
        if (checkDifficulty.Checked)
        {
            try
            {
                BramelinDrv.WebClient.MessageUtils.getDoubleFromString(textDifficulty.Text);
            }
            catch (global::System.Exception)
            {
                MessageBox.Show(this, "Difficoltà " + textDifficulty.Text + " non corretta", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textDifficulty.Focus();
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Runs on the UI thread: it prepares the table, runs the search behind a modal progress
    /// dialog, then rebinds, sorts and fills the grid.
    /// </summary>
    private void RunSearch()
    {
        // Reuses the table already bound to the grid, so OnTableChanged is subscribed only when a
        // new table is created.
        receiptTable = (this.gridReceipts.DataSource as ReceiptDataTable);
        if (receiptTable == null)
        {
            receiptTable = new ReceiptDataTable();
            receiptTable.AddChanged(OnTableChanged);
            this.gridReceipts.DataSource = receiptTable;
        }
        ActionHandler handler = new ActionHandler(ExecuteSearch);
        // The clearer is built from the application state. ExecuteSearch gets it back through the
        // operation context's Host and uses it to empty the grid before loading.
        ProgressDialog progressDialog = new ProgressDialog(new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState()), handler, "Estrazione statistiche", "Thread in esecuzione...", false);
        try
        {
            // Blocks until the handler finishes or the dialog closes, so the result is ready by
            // the next line.
            progressDialog.ShowDialog(this);

            // The result is null when ExecuteSearch returned null, for example when its state was
            // not an OperationContext. In that case lastRecordSet keeps its previous value.
            ReportResult result = progressDialog.GetResult() as ReportResult;
            if (result != null)
            {
                lastRecordSet = result.acq();
            }
        }
        finally
        {
            // Disposed in finally so the dialog is released even if ShowDialog or GetResult
            // throws.
            progressDialog.Dispose();
        }
        // ExecuteSearch set the grid's DataSource to null, so the table must be bound again before
        // sorting.
        this.gridReceipts.DataSource = receiptTable;
        this.gridReceipts.Sort(this.gridReceipts.Columns[ReceiptTable.ItemCountColumn], global::System.ComponentModel.ListSortDirection.Ascending);
        this.gridReceipts.Focus();
        // Binds whichever record set lastRecordSet now holds into the table that was just rebound.
        if (lastRecordSet != null)
        {
            this.ApplyContext(lastRecordSet);
        }
    }
    /// <summary>
    /// Needs receiptTable to be set, which happens only in RunSearch. Calling this before any
    /// search has run finds a null table.
    /// </summary>
    internal void ApplyContext(RecordSet records)
    {
        receiptTable.Bind(records, true);
    }

    /// <summary>
    /// Link clicks on the start and end block columns reach here with the parsed block number.
    /// </summary>
    private void ShowRecord(long block)
    {
        AppState.ForwardToRecord(block);
    }
    /// <summary>
    /// Runs behind the progress dialog, off the UI thread. That is why every grid and combo access
    /// below checks InvokeRequired. Any exception other than cancellation yields a result with no
    /// records, code -1 and the exception message.
    /// </summary>
    private object ExecuteSearch(object state)
    {
        // Stays null when the state is not an OperationContext or its host is not a
        // ReceiptGridClearer. RunSearch then skips the rebinding of records.
        ReportResult result = null;
        try
        {
            OperationContext context = state as OperationContext;
            if (context != null)
            {
                ReceiptGridClearer clearer = context.Host() as ReceiptGridClearer;
                if (clearer != null)
                {
                    // Captured before the DataSource is cleared below; this is the table
                    // LoadMessages runs on later. RunSearch binds a table before opening the
                    // dialog, so in that path it is not null.
                    ReceiptDataTable table = this.gridReceipts.DataSource as ReceiptDataTable;
                    if (table != null)
                    {
                        clearer.ClearGrid(this.gridReceipts);
                    }
                    if (this.gridReceipts.InvokeRequired)
                    {
                        // Clearing the DataSource touches the grid, so from a worker thread it is
                        // marshalled to the UI thread through ClearGridDataSource.
                        this.gridReceipts.Invoke(new MethodInvoker(this.ClearGridDataSource));
                    }
                    else
                    {
                        this.gridReceipts.DataSource = null;
                    }
                    // By default the query starts at block 0 and the panel's start date. For a
                    // full range, a non-null cursor supplies the start block and the date lower
                    // bound is lifted to DateTime.MinValue.
                    long startBlock = 0L;
                    global::System.DateTime startDate = dateRangePanel.GetStartDate();
                    global::System.DateTime endDate = dateRangePanel.GetEndDate();
                    if (dateRangePanel.IsFullRangeSelected())
                    {
                        BlockCursor cursor = AppState.GetAuthSession().__nd0ddde731bd3370e13909a7c();
                        if (cursor != null)
                        {
                            startBlock = cursor.esj();
                            startDate = global::System.DateTime.MinValue;
                        }
                    }
                    ReceiptRecord.ReceiptKind kind = this.SelectedReportKind();
                    // A null notes value means the notes filter is off.
                    string notes = checkNotes.Checked ? textNotes.Text : null;
                    ReceiptRecord.StampedText stamp = null;
                    if (checkStamp.Checked)
                    {
                        global::System.DateTime month;
                        // Parses the month with the it-IT culture in exact "MM/yyyy" form and
                        // anchors the stamp to day 1. For example "03/2021" becomes 1 March 2021.
                        // If parsing fails the stamp stays null. An unchecked stamp box uses
                        // StampedText.ekq() instead.
                        if (global::System.DateTime.TryParseExact(textMonth.Text, "MM/yyyy", new global::System.Globalization.CultureInfo("it-IT"), global::System.Globalization.DateTimeStyles.None, out month))
                        {
                            stamp = new ReceiptRecord.StampedText(textStampId.Text, new global::System.DateTime(month.Year, month.Month, 1));
                        }
                    }
                    else
                    {
                        stamp = ReceiptRecord.StampedText.ekq();
                    }
                    // One variable holds the operator for every filter in turn; each read
                    // overwrites it before it is used.
                    ComboItem<ItemKind> selectedItem = null;
                    ReceiptRecord.Reading<double> amount = null;
                    if (checkAmount.Checked)
                    {
                        if (comboAmountOperator.InvokeRequired)
                        {
                            // The combo belongs to the UI thread, so its selection is read inside
                            // Invoke; the lambda writes the captured selectedItem.
                            comboAmountOperator.Invoke(new MethodInvoker(() =>
                            {
                                selectedItem = (comboAmountOperator.SelectedItem as ComboItem<ItemKind>);
                            }));
                        }
                        else
                        {
                            selectedItem = (comboAmountOperator.SelectedItem as ComboItem<ItemKind>);
                        }
                        amount = new ReceiptRecord.Reading<double>((double)BConvert.StringToDecimal(textAmount.Text, -1), selectedItem.cqi());
                    }
                    string description = null;
                    ReceiptRecord.Reading<int> count = null;
                    ReceiptRecord.Reading<double> score = null;
                    ReceiptRecord.Reading<int> difficulty = null;
                    ReceiptRecord.ReceiptCategory categories = (ReceiptRecord.ReceiptCategory)0;
                    // For kinds 2, 3 and 4 the detail filters and categories are skipped even if
                    // their boxes are still checked. Description, count, score and difficulty stay
                    // null and categories stays 0. This matches OnReportKindChanged hiding the
                    // details group for those kinds.
                    if (!(kind == (ReceiptRecord.ReceiptKind)2 || kind == (ReceiptRecord.ReceiptKind)3 || kind == (ReceiptRecord.ReceiptKind)4))
                    {
                        if (checkDescription.Checked)
                        {
                            description = textDescription.Text;
                        }
                        if (checkCount.Checked)
                        {
                            if (comboCountOperator.InvokeRequired)
                            {
                                comboCountOperator.Invoke(new MethodInvoker(() =>
                                {
                                    selectedItem = (comboCountOperator.SelectedItem as ComboItem<ItemKind>);
                                }));
                            }
                            else
                            {
                                selectedItem = (comboCountOperator.SelectedItem as ComboItem<ItemKind>);
                            }
                            // The spinner's decimal Value is cast to int, so 3 stays 3 and any
                            // fraction is dropped.
                            count = new ReceiptRecord.Reading<int>((int)numericCount.Value, selectedItem.cqi());
                        }
                        if (checkScore.Checked)
                        {
                            double scoreValue = (double)BConvert.StringToDecimal(textScore.Text, -1);
                            if (comboScoreOperator.InvokeRequired)
                            {
                                comboAmountOperator.Invoke(new MethodInvoker(() =>
                                {

                                    selectedItem = (comboScoreOperator.SelectedItem as ComboItem<ItemKind>);
                                }));
                            }
                            else
                            {
                                selectedItem = (comboScoreOperator.SelectedItem as ComboItem<ItemKind>);
                            }
                            score = new ReceiptRecord.Reading<double>(scoreValue, selectedItem.cqi());
                        }
                        if (checkDifficulty.Checked)
                        {
                            int difficultyValue = -1;
                            if (comboAmountOperator.InvokeRequired)
                            {
                                comboAmountOperator.Invoke(new MethodInvoker(() =>
                                {
                                    selectedItem = (comboDifficultyOperator.SelectedItem as ComboItem<ItemKind>);
                                }));
                            }
                            else
                            {
                                selectedItem = (comboDifficultyOperator.SelectedItem as ComboItem<ItemKind>);
                            }

                            difficulty = new ReceiptRecord.Reading<int>(difficultyValue, selectedItem.cqi());
                        }
                        categories = this.SelectedReportOptions();
                    }
                    // Gathers every criterion, plus the settings controller and the context's
                    // settings, into the single request object passed to LoadMessages.
                    ReceiptRecord record = new ReceiptRecord(startBlock, startDate, endDate, kind, notes, stamp, amount, description, count, score, difficulty, categories, AppState.GetSettingsController(), context.Settings());
                    // Closes a grid filter that exists but is not applied, on the UI thread
                    // through CloseGridFilter when needed. Both branches test the same condition.
                    if (this.gridReceipts.InvokeRequired)
                    {
                        this.gridReceipts.Invoke(new MethodInvoker(this.CloseGridFilter));
                    }
                    else
                    {
                        if (this.gridReceipts.HasFilter())
                        {
                            if (!this.gridReceipts.IsFiltered())
                            {
                                this.gridReceipts.CloseFilter();
                            }
                        }
                    }
                    try
                    {
                        // Reports progress through the context's callback. A non-null set gives
                        // code 0 with eos, and a null set gives code -1 with eot.
                        RecordSet records = table.LoadMessages(AppState.GetAuthSession(), record, context.Callback());
                        if (records != null)
                        {
                            result = new ReportResult(records, ExportOutcome.eos, 0, string.Empty);
                        }
                        else
                        {
                            result = new ReportResult(null, ExportOutcome.eot, -1, string.Empty);
                        }
                    }
                    catch (BramelinDrvCancelException cancelException)
                    {
                        // Cancellation is caught here, inside the outer handler, so it becomes
                        // code 1 with eou and its message rather than the generic -1 result.
                        result = new ReportResult(null, ExportOutcome.eou, 1, cancelException.Message);
                    }
                }
            }
        }
        catch (Exception exception)
        {
            result = new ReportResult(null, ExportOutcome.eot, -1, exception.Message);
        }
        return result;
    }
    /// <summary>
    /// When the table changes while the grid is filtered, the filter is reapplied so new rows
    /// respect it.
    /// </summary>
    private void OnTableChanged()
    {
        if (gridReceipts.IsFiltered())
        {
            this.gridReceipts.ApplyFilterIfOpen();
        }
    }
    /// <summary>
    /// Decides only from the sender, not from its Checked value, and this handler runs both for the
    /// radio that gets checked and for the one that gets unchecked.
    /// </summary>
    private void OnReportKindChanged(object sender, global::System.EventArgs e)
    {
        if (sender == this.radioKindSecond || sender == this.radioKindThird || sender == this.radioKindFourth)
        {
            groupBoxDetails.Visible = false;
        }
        else
        {
            groupBoxDetails.Visible = true;
        }
    }
    /// <summary>
    /// The bounds test excludes header clicks, whose indices are -1. Only link cells act, in three
    /// branches. Paragon-number and item-count links open a ReceiptListForm with lastRecordSet and
    /// the row's notes. The tax-free amount link opens a MessageListForm for the row's end block.
    /// Start and end block links forward to that block.
    /// </summary>
    private void OnGridCellContentClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex >= 0 && e.ColumnIndex < this.gridReceipts.ColumnCount && e.RowIndex >= 0 && e.RowIndex < this.gridReceipts.RowCount)
        {
            DataGridViewLinkCell linkCell = this.gridReceipts[e.ColumnIndex, e.RowIndex] as global::System.Windows.Forms.DataGridViewLinkCell;
            if (linkCell != null)
            {
                if (CollectionHelper.cgu<string>(this.gridReceipts.Columns[linkCell.ColumnIndex].Name, ReceiptDataTable.ParagonNumberColumn, ReceiptDataTable.ItemCountColumn))
                {
                    if (this.gridReceipts.DataSource is ReceiptDataTable)
                    {
                        string receiptNotes = (this.gridReceipts.Rows[e.RowIndex].DataBoundItem as DataRowView).Row.Field<string>(ReceiptDataTable.NotesColumn);
                        // The mode is 1 for the paragon-number column and 2 for the item-count
                        // column.
                        ReceiptListForm.ListMode listMode = (this.gridReceipts.Columns[linkCell.ColumnIndex].Name == ReceiptDataTable.ParagonNumberColumn) ? (ReceiptListForm.ListMode)1 : (ReceiptListForm.ListMode)2;
                        ReceiptListForm listForm = new ReceiptListForm(lastRecordSet, receiptNotes, listMode);
                        try
                        {
                            listForm.ShowDialog(this);
                        }
                        finally
                        {
                            listForm.Dispose();
                        }
                    }
                }
                else
                if (this.gridReceipts.Columns[linkCell.ColumnIndex].Name == ReceiptDataTable.TaxFreeAmountColumn)
                {
                    int messageCount;
                    // Only a cell value that parses to a positive int opens the message list. For
                    // example "0" or empty text does nothing.
                    if (int.TryParse(linkCell.Value.ToString(), out messageCount) && messageCount > 0 && this.gridReceipts.DataSource is ReceiptDataTable)
                    {
                        MessageListForm messageForm = new MessageListForm((this.gridReceipts.Rows[e.RowIndex].DataBoundItem as DataRowView).Row.Field<long>(ReceiptDataTable.EndBlockColumn));
                        try
                        {
                            messageForm.ShowDialog(this);
                        }
                        finally
                        {
                            messageForm.Dispose();
                        }
                    }
                }
                else
                {
                    long block;
                    if (CollectionHelper.cgu<string>(this.gridReceipts.Columns[linkCell.ColumnIndex].Name, ReceiptDataTable.StartBlockColumn, ReceiptDataTable.EndBlockColumn) && long.TryParse(linkCell.Value.ToString(), out block))
                    {
                        this.ShowRecord(block);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Releases the components container, and with it the grid, before the base class disposes the
    /// rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates and lays out every control with layout suspended, and wires the events the rest of
    /// the class depends on. The seven filter boxes go to OnFilterCheckChanged and the month box's
    /// Enter and Leave to the placeholder handlers. The radios go to OnReportKindChanged, the
    /// button to OnSearchClick and grid link clicks to OnGridCellContentClick. radioKindAll starts
    /// checked.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new global::System.ComponentModel.Container();
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle column1Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column5Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column6Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column7Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column8Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column9Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column10Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column11Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column12Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column13Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column14Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column15Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column16Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column17Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column18Style = new DataGridViewCellStyle();
        DataGridViewCellStyle column19Style = new DataGridViewCellStyle();
        this.panelTop = new Panel();
        this.groupBoxDetails = new GroupBox();
        this.numericCount = new NumericUpDown();
        this.checkDescription = new CheckBox();
        this.checkDifficulty = new CheckBox();
        this.checkScore = new CheckBox();
        this.checkCount = new CheckBox();
        this.groupBoxCategories = new GroupBox();
        this.checkCategory7 = new CheckBox();
        this.checkCategory1 = new CheckBox();
        this.checkCategory6 = new CheckBox();
        this.checkCategory2 = new CheckBox();
        this.checkCategory5 = new CheckBox();
        this.checkCategory4 = new CheckBox();
        this.checkCategory3 = new CheckBox();
        this.comboCountOperator = new ComboBox();
        this.comboDifficultyOperator = new ComboBox();
        this.textDifficulty = new TextBox();
        this.labelDifficulty = new Label();
        this.textScore = new TextBox();
        this.labelScore = new Label();
        this.comboScoreOperator = new ComboBox();
        this.textDescription = new TextBox();
        this.labelCount = new Label();
        this.labelDescription = new Label();
        this.groupBoxReceiptFilter = new GroupBox();
        this.checkNotes = new CheckBox();
        this.textNotes = new TextBox();
        this.labelNotes = new Label();
        this.checkAmount = new CheckBox();
        this.checkStamp = new CheckBox();
        this.comboAmountOperator = new ComboBox();
        this.textAmount = new TextBox();
        this.textMonth = new TextBox();
        this.textStampId = new TextBox();
        this.labelAmount = new Label();
        this.labelStamp = new Label();
        this.groupBoxReportKind = new GroupBox();
        this.radioKindAll = new RadioButton();
        this.radioKindFifth = new RadioButton();
        this.radioKindFourth = new RadioButton();
        this.radioKindThird = new RadioButton();
        this.radioKindSecond = new RadioButton();
        this.radioKindFirst = new RadioButton();
        this.groupBoxDateRange = new GroupBox();
        this.dateRangePanel = new DateRangePanel();
        this.buttonSearch = new Button();
        this.gridReceipts = new ExtendedDataGridView(this.components);
        this.column1 = new DataGridViewTextBoxColumn();
        this.column2 = new DataGridViewTextBoxColumn();
        this.column3 = new DataGridViewTextBoxColumn();
        this.column4 = new DataGridViewTextBoxColumn();
        this.column5 = new DataGridViewTextBoxColumn();
        this.column6 = new DataGridViewTextBoxColumn();
        this.column7 = new DataGridViewLinkColumn();
        this.column8 = new DataGridViewLinkColumn();
        this.column9 = new DataGridViewLinkColumn();
        this.column10 = new DataGridViewTextBoxColumn();
        this.column11 = new DataGridViewLinkColumn();
        this.column12 = new DataGridViewTextBoxColumn();
        this.column13 = new DataGridViewTextBoxColumn();
        this.column14 = new DataGridViewLinkColumn();
        this.column15 = new DataGridViewTextBoxColumn();
        this.column16 = new DataGridViewTextBoxColumn();
        this.column17 = new DataGridViewTextBoxColumn();
        this.column18 = new DataGridViewTextBoxColumn();
        this.column19 = new DataGridViewTextBoxColumn();
        this.column20 = new DataGridViewTextBoxColumn();
        this.panelTop.SuspendLayout();
        this.groupBoxDetails.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.numericCount)).BeginInit();
        this.groupBoxCategories.SuspendLayout();
        this.groupBoxReceiptFilter.SuspendLayout();
        this.groupBoxReportKind.SuspendLayout();
        this.groupBoxDateRange.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.gridReceipts)).BeginInit();
        this.SuspendLayout();
        // panelTop
        this.panelTop.BackColor = SystemColors.Control;
        this.panelTop.Controls.Add(this.groupBoxDetails);
        this.panelTop.Controls.Add(this.groupBoxReceiptFilter);
        this.panelTop.Controls.Add(this.groupBoxReportKind);
        this.panelTop.Controls.Add(this.groupBoxDateRange);
        this.panelTop.Controls.Add(this.buttonSearch);
        this.panelTop.Dock = DockStyle.Top;
        this.panelTop.Location = new Point(0, 0);
        this.panelTop.Name = StringTable.eba(-1236730444);
        this.panelTop.RightToLeft = RightToLeft.No;
        this.panelTop.Size = new Size(1173, 188);
        this.panelTop.TabIndex = 0;
        // groupBoxDetails
        this.groupBoxDetails.Controls.Add(this.numericCount);
        this.groupBoxDetails.Controls.Add(this.checkDescription);
        this.groupBoxDetails.Controls.Add(this.checkDifficulty);
        this.groupBoxDetails.Controls.Add(this.checkScore);
        this.groupBoxDetails.Controls.Add(this.checkCount);
        this.groupBoxDetails.Controls.Add(this.groupBoxCategories);
        this.groupBoxDetails.Controls.Add(this.comboCountOperator);
        this.groupBoxDetails.Controls.Add(this.comboDifficultyOperator);
        this.groupBoxDetails.Controls.Add(this.textDifficulty);
        this.groupBoxDetails.Controls.Add(this.labelDifficulty);
        this.groupBoxDetails.Controls.Add(this.textScore);
        this.groupBoxDetails.Controls.Add(this.labelScore);
        this.groupBoxDetails.Controls.Add(this.comboScoreOperator);
        this.groupBoxDetails.Controls.Add(this.textDescription);
        this.groupBoxDetails.Controls.Add(this.labelCount);
        this.groupBoxDetails.Controls.Add(this.labelDescription);
        this.groupBoxDetails.Location = new Point(679, 5);
        this.groupBoxDetails.Name = StringTable.eba(-1236739300);
        this.groupBoxDetails.Size = new Size(491, 135);
        this.groupBoxDetails.TabIndex = 20;
        this.groupBoxDetails.TabStop = false;
        this.groupBoxDetails.Text = StringTable.eba(-1236739314);
        // numericCount
        this.numericCount.Location = new Point(86, 52);
        this.numericCount.Name = StringTable.eba(-1236739269);
        this.numericCount.Size = new Size(83, 20);
        this.numericCount.TabIndex = 17;
        // checkDescription
        this.checkDescription.AutoSize = true;
        this.checkDescription.Location = new Point(238, 28);
        this.checkDescription.Name = StringTable.eba(-1236739289);
        this.checkDescription.Size = new Size(15, 14);
        this.checkDescription.TabIndex = 16;
        this.checkDescription.UseVisualStyleBackColor = true;
        this.checkDescription.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // checkDifficulty
        this.checkDifficulty.AutoSize = true;
        this.checkDifficulty.Location = new Point(238, 108);
        this.checkDifficulty.Name = StringTable.eba(-1236738859);
        this.checkDifficulty.Size = new Size(15, 14);
        this.checkDifficulty.TabIndex = 15;
        this.checkDifficulty.UseVisualStyleBackColor = true;
        this.checkDifficulty.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // checkScore
        this.checkScore.AutoSize = true;
        this.checkScore.Location = new Point(238, 82);
        this.checkScore.Name = StringTable.eba(-1236738878);
        this.checkScore.Size = new Size(15, 14);
        this.checkScore.TabIndex = 14;
        this.checkScore.UseVisualStyleBackColor = true;
        this.checkScore.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // checkCount
        this.checkCount.AutoSize = true;
        this.checkCount.Location = new Point(238, 55);
        this.checkCount.Name = StringTable.eba(-1236738831);
        this.checkCount.Size = new Size(15, 14);
        this.checkCount.TabIndex = 13;
        this.checkCount.UseVisualStyleBackColor = true;
        this.checkCount.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // groupBoxCategories
        this.groupBoxCategories.Controls.Add(this.checkCategory7);
        this.groupBoxCategories.Controls.Add(this.checkCategory1);
        this.groupBoxCategories.Controls.Add(this.checkCategory6);
        this.groupBoxCategories.Controls.Add(this.checkCategory2);
        this.groupBoxCategories.Controls.Add(this.checkCategory5);
        this.groupBoxCategories.Controls.Add(this.checkCategory4);
        this.groupBoxCategories.Controls.Add(this.checkCategory3);
        this.groupBoxCategories.Location = new Point(265, 10);
        this.groupBoxCategories.Name = StringTable.eba(-1236738915);
        this.groupBoxCategories.Size = new Size(222, 117);
        this.groupBoxCategories.TabIndex = 6;
        this.groupBoxCategories.TabStop = false;
        this.groupBoxCategories.Text = StringTable.eba(-1236738931);
        // checkCategory7
        this.checkCategory7.AutoSize = true;
        this.checkCategory7.Location = new Point(104, 72);
        this.checkCategory7.Name = StringTable.eba(-1236738941);
        this.checkCategory7.Size = new Size(108, 17);
        this.checkCategory7.TabIndex = 18;
        this.checkCategory7.Text = StringTable.eba(-1236738893);
        this.checkCategory7.UseVisualStyleBackColor = true;
        // checkCategory1
        this.checkCategory1.AutoSize = true;
        this.checkCategory1.Location = new Point(7, 19);
        this.checkCategory1.Name = StringTable.eba(-1236738980);
        this.checkCategory1.Size = new Size(59, 17);
        this.checkCategory1.TabIndex = 12;
        this.checkCategory1.Text = StringTable.eba(-1236738993);
        this.checkCategory1.UseVisualStyleBackColor = true;
        // checkCategory6
        this.checkCategory6.AutoSize = true;
        this.checkCategory6.Location = new Point(104, 45);
        this.checkCategory6.Name = StringTable.eba(-1236739008);
        this.checkCategory6.Size = new Size(117, 17);
        this.checkCategory6.TabIndex = 17;
        this.checkCategory6.Text = StringTable.eba(-1236738960);
        this.checkCategory6.UseVisualStyleBackColor = true;
        // checkCategory2
        this.checkCategory2.AutoSize = true;
        this.checkCategory2.Location = new Point(7, 45);
        this.checkCategory2.Name = StringTable.eba(-1236739063);
        this.checkCategory2.Size = new Size(91, 17);
        this.checkCategory2.TabIndex = 13;
        this.checkCategory2.Text = StringTable.eba(-1236739015);
        this.checkCategory2.UseVisualStyleBackColor = true;
        // checkCategory5
        this.checkCategory5.AutoSize = true;
        this.checkCategory5.Location = new Point(104, 18);
        this.checkCategory5.Name = StringTable.eba(-1236739035);
        this.checkCategory5.Size = new Size(99, 17);
        this.checkCategory5.TabIndex = 16;
        this.checkCategory5.Text = StringTable.eba(-1236738604);
        this.checkCategory5.UseVisualStyleBackColor = true;
        // checkCategory4
        this.checkCategory4.AutoSize = true;
        this.checkCategory4.Location = new Point(7, 72);
        this.checkCategory4.Name = StringTable.eba(-1236738623);
        this.checkCategory4.Size = new Size(63, 17);
        this.checkCategory4.TabIndex = 14;
        this.checkCategory4.Text = StringTable.eba(-1236738576);
        this.checkCategory4.UseVisualStyleBackColor = true;
        // checkCategory3
        this.checkCategory3.AutoSize = true;
        this.checkCategory3.Location = new Point(7, 98);
        this.checkCategory3.Name = StringTable.eba(-1236738590);
        this.checkCategory3.Size = new Size(73, 17);
        this.checkCategory3.TabIndex = 15;
        this.checkCategory3.Text = StringTable.eba(-1236738667);
        this.checkCategory3.UseVisualStyleBackColor = true;
        // comboCountOperator
        this.comboCountOperator.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboCountOperator.FormattingEnabled = true;
        this.comboCountOperator.Location = new Point(175, 52);
        this.comboCountOperator.Name = StringTable.eba(-1236738684);
        this.comboCountOperator.Size = new Size(57, 21);
        this.comboCountOperator.TabIndex = 11;
        // comboDifficultyOperator
        this.comboDifficultyOperator.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboDifficultyOperator.FormattingEnabled = true;
        this.comboDifficultyOperator.Location = new Point(175, 105);
        this.comboDifficultyOperator.Name = StringTable.eba(-1236738640);
        this.comboDifficultyOperator.Size = new Size(57, 21);
        this.comboDifficultyOperator.TabIndex = 10;
        // textDifficulty
        this.textDifficulty.Location = new Point(87, 105);
        this.textDifficulty.Name = StringTable.eba(-1236738655);
        this.textDifficulty.Size = new Size(82, 20);
        this.textDifficulty.TabIndex = 9;
        // labelDifficulty
        this.labelDifficulty.AutoSize = true;
        this.labelDifficulty.Location = new Point(6, 108);
        this.labelDifficulty.Name = StringTable.eba(-1236738738);
        this.labelDifficulty.Size = new Size(72, 13);
        this.labelDifficulty.TabIndex = 8;
        this.labelDifficulty.Text = StringTable.eba(-1236738689);
        // textScore
        this.textScore.Location = new Point(87, 79);
        this.textScore.Name = StringTable.eba(-1236738707);
        this.textScore.Size = new Size(82, 20);
        this.textScore.TabIndex = 7;
        // labelScore
        this.labelScore.AutoSize = true;
        this.labelScore.Location = new Point(6, 82);
        this.labelScore.Name = StringTable.eba(-1236738792);
        this.labelScore.Size = new Size(35, 13);
        this.labelScore.TabIndex = 6;
        this.labelScore.Text = StringTable.eba(-1236738809);
        // comboScoreOperator
        this.comboScoreOperator.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboScoreOperator.FormattingEnabled = true;
        this.comboScoreOperator.Location = new Point(175, 79);
        this.comboScoreOperator.Name = StringTable.eba(-1236738757);
        this.comboScoreOperator.Size = new Size(57, 21);
        this.comboScoreOperator.TabIndex = 5;
        // textDescription
        this.textDescription.Location = new Point(86, 25);
        this.textDescription.Name = StringTable.eba(-1236738778);
        this.textDescription.Size = new Size(146, 20);
        this.textDescription.TabIndex = 2;
        // labelCount
        this.labelCount.AutoSize = true;
        this.labelCount.Location = new Point(7, 56);
        this.labelCount.Name = StringTable.eba(-1236738348);
        this.labelCount.Size = new Size(38, 13);
        this.labelCount.TabIndex = 1;
        this.labelCount.Text = StringTable.eba(-1236738368);
        // labelDescription
        this.labelDescription.AutoSize = true;
        this.labelDescription.Location = new Point(6, 29);
        this.labelDescription.Name = StringTable.eba(-1236738321);
        this.labelDescription.Size = new Size(41, 13);
        this.labelDescription.TabIndex = 0;
        this.labelDescription.Text = StringTable.eba(-1236738403);
        // groupBoxReceiptFilter
        this.groupBoxReceiptFilter.Controls.Add(this.checkNotes);
        this.groupBoxReceiptFilter.Controls.Add(this.textNotes);
        this.groupBoxReceiptFilter.Controls.Add(this.labelNotes);
        this.groupBoxReceiptFilter.Controls.Add(this.checkAmount);
        this.groupBoxReceiptFilter.Controls.Add(this.checkStamp);
        this.groupBoxReceiptFilter.Controls.Add(this.comboAmountOperator);
        this.groupBoxReceiptFilter.Controls.Add(this.textAmount);
        this.groupBoxReceiptFilter.Controls.Add(this.textMonth);
        this.groupBoxReceiptFilter.Controls.Add(this.textStampId);
        this.groupBoxReceiptFilter.Controls.Add(this.labelAmount);
        this.groupBoxReceiptFilter.Controls.Add(this.labelStamp);
        this.groupBoxReceiptFilter.Location = new Point(387, 5);
        this.groupBoxReceiptFilter.Name = StringTable.eba(-1236738418);
        this.groupBoxReceiptFilter.Size = new Size(287, 135);
        this.groupBoxReceiptFilter.TabIndex = 19;
        this.groupBoxReceiptFilter.TabStop = false;
        this.groupBoxReceiptFilter.Text = StringTable.eba(-1236738373);
        // checkNotes
        this.checkNotes.AutoSize = true;
        this.checkNotes.Location = new Point(270, 76);
        this.checkNotes.Name = StringTable.eba(-1236738388);
        this.checkNotes.Size = new Size(15, 14);
        this.checkNotes.TabIndex = 22;
        this.checkNotes.UseVisualStyleBackColor = true;
        this.checkNotes.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // textNotes
        this.textNotes.Location = new Point(126, 73);
        this.textNotes.Name = StringTable.eba(-1236738480);
        this.textNotes.Size = new Size(138, 20);
        this.textNotes.TabIndex = 20;
        // labelNotes
        this.labelNotes.AutoSize = true;
        this.labelNotes.Location = new Point(7, 76);
        this.labelNotes.Name = StringTable.eba(-1236738444);
        this.labelNotes.Size = new Size(113, 13);
        this.labelNotes.TabIndex = 19;
        this.labelNotes.Text = StringTable.eba(-1236738536);
        // checkAmount
        this.checkAmount.AutoSize = true;
        this.checkAmount.Location = new Point(270, 46);
        this.checkAmount.Name = StringTable.eba(-1236738521);
        this.checkAmount.Size = new Size(15, 14);
        this.checkAmount.TabIndex = 18;
        this.checkAmount.UseVisualStyleBackColor = true;
        this.checkAmount.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // checkStamp
        this.checkStamp.AutoSize = true;
        this.checkStamp.Location = new Point(270, 20);
        this.checkStamp.Name = StringTable.eba(-1236738098);
        this.checkStamp.Size = new Size(15, 14);
        this.checkStamp.TabIndex = 17;
        this.checkStamp.UseVisualStyleBackColor = true;
        this.checkStamp.CheckedChanged += new EventHandler(this.OnFilterCheckChanged);
        // comboAmountOperator
        this.comboAmountOperator.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboAmountOperator.FormattingEnabled = true;
        this.comboAmountOperator.Location = new Point(207, 44);
        this.comboAmountOperator.Name = StringTable.eba(-1236738054);
        this.comboAmountOperator.Size = new Size(57, 21);
        this.comboAmountOperator.TabIndex = 5;
        // textAmount
        this.textAmount.Location = new Point(126, 44);
        this.textAmount.Name = StringTable.eba(-1236738147);
        this.textAmount.Size = new Size(75, 20);
        this.textAmount.TabIndex = 4;
        // textMonth
        this.textMonth.Location = new Point(207, 17);
        this.textMonth.Name = StringTable.eba(-1236738172);
        this.textMonth.Size = new Size(57, 20);
        this.textMonth.TabIndex = 3;
        this.textMonth.Enter += new EventHandler(this.OnMonthEnter);
        this.textMonth.Leave += new EventHandler(this.OnMonthLeave);
        // textStampId
        this.textStampId.Location = new Point(126, 17);
        this.textStampId.Name = StringTable.eba(-1236738134);
        this.textStampId.Size = new Size(75, 20);
        this.textStampId.TabIndex = 2;
        // labelAmount
        this.labelAmount.AutoSize = true;
        this.labelAmount.Location = new Point(7, 47);
        this.labelAmount.Name = StringTable.eba(-1236738218);
        this.labelAmount.Size = new Size(92, 13);
        this.labelAmount.TabIndex = 1;
        this.labelAmount.Text = StringTable.eba(-1236738239);
        // labelStamp
        this.labelStamp.AutoSize = true;
        this.labelStamp.Location = new Point(7, 20);
        this.labelStamp.Name = StringTable.eba(-1236747587);
        this.labelStamp.Size = new Size(75, 13);
        this.labelStamp.TabIndex = 0;
        this.labelStamp.Text = StringTable.eba(-1236738200);
        // groupBoxReportKind
        this.groupBoxReportKind.Controls.Add(this.radioKindAll);
        this.groupBoxReportKind.Controls.Add(this.radioKindFifth);
        this.groupBoxReportKind.Controls.Add(this.radioKindFourth);
        this.groupBoxReportKind.Controls.Add(this.radioKindThird);
        this.groupBoxReportKind.Controls.Add(this.radioKindSecond);
        this.groupBoxReportKind.Controls.Add(this.radioKindFirst);
        this.groupBoxReportKind.Location = new Point(253, 5);
        this.groupBoxReportKind.Name = StringTable.eba(-1236738297);
        this.groupBoxReportKind.Size = new Size(128, 173);
        this.groupBoxReportKind.TabIndex = 1;
        this.groupBoxReportKind.TabStop = false;
        this.groupBoxReportKind.Text = StringTable.eba(-1236734158);
        // radioKindAll
        this.radioKindAll.AutoSize = true;
        this.radioKindAll.Checked = true;
        this.radioKindAll.Location = new Point(6, 18);
        this.radioKindAll.Name = StringTable.eba(-1236738255);
        this.radioKindAll.Size = new Size(57, 17);
        this.radioKindAll.TabIndex = 0;
        this.radioKindAll.TabStop = true;
        this.radioKindAll.Text = StringTable.eba(-1236738271);
        this.radioKindAll.UseVisualStyleBackColor = true;
        this.radioKindAll.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // radioKindFifth
        this.radioKindFifth.AutoSize = true;
        this.radioKindFifth.Location = new Point(6, 133);
        this.radioKindFifth.Name = StringTable.eba(-1236746036);
        this.radioKindFifth.Size = new Size(102, 17);
        this.radioKindFifth.TabIndex = 5;
        this.radioKindFifth.Text = StringTable.eba(-1236745985);
        this.radioKindFifth.UseVisualStyleBackColor = true;
        this.radioKindFifth.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // radioKindFourth
        this.radioKindFourth.AutoSize = true;
        this.radioKindFourth.Location = new Point(6, 110);
        this.radioKindFourth.Name = StringTable.eba(-1236746007);
        this.radioKindFourth.Size = new Size(52, 17);
        this.radioKindFourth.TabIndex = 4;
        this.radioKindFourth.Text = StringTable.eba(-1236746088);
        this.radioKindFourth.UseVisualStyleBackColor = true;
        this.radioKindFourth.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // radioKindThird
        this.radioKindThird.AutoSize = true;
        this.radioKindThird.Location = new Point(6, 87);
        this.radioKindThird.Name = StringTable.eba(-1236746100);
        this.radioKindThird.Size = new Size(52, 17);
        this.radioKindThird.TabIndex = 3;
        this.radioKindThird.Text = StringTable.eba(-1236746049);
        this.radioKindThird.UseVisualStyleBackColor = true;
        this.radioKindThird.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // radioKindSecond
        this.radioKindSecond.AutoSize = true;
        this.radioKindSecond.Location = new Point(6, 64);
        this.radioKindSecond.Name = StringTable.eba(-1236746061);
        this.radioKindSecond.Size = new Size(95, 17);
        this.radioKindSecond.TabIndex = 2;
        this.radioKindSecond.Text = StringTable.eba(-1236746078);
        this.radioKindSecond.UseVisualStyleBackColor = true;
        this.radioKindSecond.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // radioKindFirst
        this.radioKindFirst.AutoSize = true;
        this.radioKindFirst.Location = new Point(6, 41);
        this.radioKindFirst.Name = StringTable.eba(-1236746161);
        this.radioKindFirst.Size = new Size(118, 17);
        this.radioKindFirst.TabIndex = 1;
        this.radioKindFirst.Text = StringTable.eba(-1236746114);
        this.radioKindFirst.UseVisualStyleBackColor = true;
        this.radioKindFirst.CheckedChanged += new EventHandler(this.OnReportKindChanged);
        // groupBoxDateRange
        this.groupBoxDateRange.Controls.Add(this.dateRangePanel);
        this.groupBoxDateRange.Location = new Point(3, 5);
        this.groupBoxDateRange.Name = StringTable.eba(-1236730580);
        this.groupBoxDateRange.Size = new Size(244, 127);
        this.groupBoxDateRange.TabIndex = 0;
        this.groupBoxDateRange.TabStop = false;
        this.groupBoxDateRange.Text = StringTable.eba(-1236746219);
        // dateRangePanel
        this.dateRangePanel.Dock = DockStyle.Fill;
        this.dateRangePanel.Location = new Point(3, 16);
        this.dateRangePanel.Name = StringTable.eba(-1236730128);
        this.dateRangePanel.Size = new Size(238, 108);
        this.dateRangePanel.TabIndex = 0;
        // buttonSearch
        this.buttonSearch.AutoSize = true;
        this.buttonSearch.Location = new Point(386, 146);
        this.buttonSearch.Name = StringTable.eba(-1236730460);
        this.buttonSearch.Size = new Size(125, 32);
        this.buttonSearch.TabIndex = 2;
        this.buttonSearch.Text = StringTable.eba(-1236746185);
        this.buttonSearch.UseVisualStyleBackColor = true;
        this.buttonSearch.Click += new EventHandler(this.OnSearchClick);
        // gridReceipts
        this.gridReceipts.AllowUserToAddRows = false;
        this.gridReceipts.AllowUserToDeleteRows = false;
        this.gridReceipts.AllowUserToResizeRows = false;
        this.gridReceipts.BackgroundColor = Color.White;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.gridReceipts.ColumnHeadersDefaultCellStyle = headerStyle;
        this.gridReceipts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridReceipts.Columns.AddRange(new DataGridViewColumn[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6,
            this.column7,
            this.column8,
            this.column9,
            this.column10,
            this.column11,
            this.column12,
            this.column13,
            this.column14,
            this.column15,
            this.column16,
            this.column17,
            this.column18,
            this.column19,
            this.column20});
        this.gridReceipts.Dock = DockStyle.Fill;
        this.gridReceipts.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.gridReceipts.Location = new Point(0, 188);
        this.gridReceipts.Name = StringTable.eba(-1236746205);
        this.gridReceipts.RightToLeft = RightToLeft.No;
        this.gridReceipts.RowHeadersWidth = 20;
        this.gridReceipts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.gridReceipts.Size = new Size(1173, 236);
        this.gridReceipts.TabIndex = 6;
        this.gridReceipts.CellContentClick += new DataGridViewCellEventHandler(this.OnGridCellContentClick);
        // column1
        this.column1.DataPropertyName = StringTable.eba(-1236734048);
        column1Style.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.column1.DefaultCellStyle = column1Style;
        this.column1.HeaderText = StringTable.eba(-1236734132);
        this.column1.Name = StringTable.eba(-1236734048);
        this.column1.Width = 120;
        // column2
        this.column2.DataPropertyName = StringTable.eba(-1236734099);
        this.column2.HeaderText = StringTable.eba(-1236734188);
        this.column2.Name = StringTable.eba(-1236734099);
        this.column2.Width = 50;
        // column3
        this.column3.DataPropertyName = StringTable.eba(-1236734199);
        this.column3.HeaderText = StringTable.eba(-1236734158);
        this.column3.Name = StringTable.eba(-1236734199);
        this.column3.Width = 150;
        // column4
        this.column4.DataPropertyName = StringTable.eba(-1236734176);
        this.column4.HeaderText = StringTable.eba(-1236741948);
        this.column4.Name = StringTable.eba(-1236734176);
        this.column4.Width = 120;
        // column5
        this.column5.DataPropertyName = StringTable.eba(-1236741995);
        column5Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        this.column5.DefaultCellStyle = column5Style;
        this.column5.HeaderText = StringTable.eba(-1236737817);
        this.column5.Name = StringTable.eba(-1236741995);
        // column6
        this.column6.DataPropertyName = StringTable.eba(-1236741953);
        column6Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column6Style.Format = StringTable.eba(-1236737337);
        this.column6.DefaultCellStyle = column6Style;
        this.column6.HeaderText = StringTable.eba(-1236741978);
        this.column6.Name = StringTable.eba(-1236741953);
        // column7
        this.column7.DataPropertyName = StringTable.eba(-1236742051);
        column7Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.column7.DefaultCellStyle = column7Style;
        this.column7.HeaderText = StringTable.eba(-1236742079);
        this.column7.Name = StringTable.eba(-1236742051);
        this.column7.Resizable = DataGridViewTriState.True;
        this.column7.SortMode = DataGridViewColumnSortMode.Automatic;
        this.column7.Width = 110;
        // column8
        this.column8.DataPropertyName = StringTable.eba(-1236742118);
        column8Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.column8.DefaultCellStyle = column8Style;
        this.column8.HeaderText = StringTable.eba(-1236742142);
        this.column8.Name = StringTable.eba(-1236742118);
        this.column8.SortMode = DataGridViewColumnSortMode.Automatic;
        this.column8.Width = 110;
        // column9
        this.column9.DataPropertyName = StringTable.eba(-1236741669);
        column9Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.column9.DefaultCellStyle = column9Style;
        this.column9.HeaderText = StringTable.eba(-1236741633);
        this.column9.Name = StringTable.eba(-1236741669);
        this.column9.Resizable = DataGridViewTriState.True;
        this.column9.SortMode = DataGridViewColumnSortMode.Automatic;
        this.column9.ToolTipText = StringTable.eba(-1236741661);
        this.column9.VisitedLinkColor = Color.Blue;
        this.column9.Width = 110;
        // column10
        this.column10.DataPropertyName = StringTable.eba(-1236741726);
        column10Style.Format = StringTable.eba(-1236734299);
        this.column10.DefaultCellStyle = column10Style;
        this.column10.HeaderText = StringTable.eba(-1236741815);
        this.column10.Name = StringTable.eba(-1236741780);
        this.column10.ToolTipText = StringTable.eba(-1236741870);
        this.column10.Width = 110;
        // column11
        this.column11.DataPropertyName = StringTable.eba(-1236741829);
        column11Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.column11.DefaultCellStyle = column11Style;
        this.column11.HeaderText = StringTable.eba(-1236741410);
        this.column11.Name = StringTable.eba(-1236741829);
        this.column11.Resizable = DataGridViewTriState.True;
        this.column11.SortMode = DataGridViewColumnSortMode.Automatic;
        this.column11.ToolTipText = StringTable.eba(-1236741439);
        this.column11.VisitedLinkColor = Color.Blue;
        this.column11.Width = 110;
        // column12
        this.column12.DataPropertyName = StringTable.eba(-1236741448);
        column12Style.Format = StringTable.eba(-1236734299);
        this.column12.DefaultCellStyle = column12Style;
        this.column12.HeaderText = StringTable.eba(-1236741538);
        this.column12.Name = StringTable.eba(-1236741506);
        this.column12.ToolTipText = StringTable.eba(-1236741529);
        this.column12.Width = 120;
        // column13
        this.column13.DataPropertyName = StringTable.eba(-1236741624);
        column13Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.column13.DefaultCellStyle = column13Style;
        this.column13.HeaderText = StringTable.eba(-1236741581);
        this.column13.Name = StringTable.eba(-1236741624);
        // column14
        this.column14.DataPropertyName = StringTable.eba(-1236741170);
        column14Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column14Style.Format = StringTable.eba(-1236737337);
        this.column14.DefaultCellStyle = column14Style;
        this.column14.HeaderText = StringTable.eba(-1236741126);
        this.column14.Name = StringTable.eba(-1236741170);
        this.column14.Resizable = DataGridViewTriState.True;
        this.column14.SortMode = DataGridViewColumnSortMode.Automatic;
        this.column14.VisitedLinkColor = Color.Blue;
        // column15
        this.column15.DataPropertyName = StringTable.eba(-1236741223);
        column15Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column15Style.Format = StringTable.eba(-1236737337);
        this.column15.DefaultCellStyle = column15Style;
        this.column15.HeaderText = StringTable.eba(-1236741240);
        this.column15.Name = StringTable.eba(-1236741223);
        // column16
        this.column16.DataPropertyName = StringTable.eba(-1236741189);
        column16Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column16Style.Format = StringTable.eba(-1236737337);
        this.column16.DefaultCellStyle = column16Style;
        this.column16.HeaderText = StringTable.eba(-1236741205);
        this.column16.Name = StringTable.eba(-1236741189);
        // column17
        this.column17.DataPropertyName = StringTable.eba(-1236741285);
        column17Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column17Style.Format = StringTable.eba(-1236737337);
        this.column17.DefaultCellStyle = column17Style;
        this.column17.HeaderText = StringTable.eba(-1236741301);
        this.column17.Name = StringTable.eba(-1236741285);
        // column18
        this.column18.DataPropertyName = StringTable.eba(-1236741253);
        column18Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column18Style.Format = StringTable.eba(-1236737337);
        this.column18.DefaultCellStyle = column18Style;
        this.column18.HeaderText = StringTable.eba(-1236741270);
        this.column18.Name = StringTable.eba(-1236741253);
        // column19
        this.column19.DataPropertyName = StringTable.eba(-1236741345);
        column19Style.Alignment = DataGridViewContentAlignment.MiddleRight;
        column19Style.Format = StringTable.eba(-1236737337);
        this.column19.DefaultCellStyle = column19Style;
        this.column19.HeaderText = StringTable.eba(-1236741362);
        this.column19.Name = StringTable.eba(-1236741345);
        // column20
        this.column20.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.column20.HeaderText = string.Empty;
        this.column20.Name = StringTable.eba(-1236741373);
        // ReportSearchForm
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.Controls.Add(this.gridReceipts);
        this.Controls.Add(this.panelTop);
        this.Name = StringTable.eba(-1236745782);
        this.Size = new Size(1173, 424);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        this.groupBoxDetails.ResumeLayout(false);
        this.groupBoxDetails.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.numericCount)).EndInit();
        this.groupBoxCategories.ResumeLayout(false);
        this.groupBoxCategories.PerformLayout();
        this.groupBoxReceiptFilter.ResumeLayout(false);
        this.groupBoxReceiptFilter.PerformLayout();
        this.groupBoxReportKind.ResumeLayout(false);
        this.groupBoxReportKind.PerformLayout();
        this.groupBoxDateRange.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)(this.gridReceipts)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// Invoke target used by ExecuteSearch to unbind the grid from the UI thread; RunSearch binds
    /// the table again afterwards.
    /// </summary>
    private void ClearGridDataSource()
    {
        this.gridReceipts.DataSource = null;
    }
    /// <summary>
    /// Invoke target with the same condition as the inline branch in ExecuteSearch: it closes a
    /// filter that exists but is not applied.
    /// </summary>
    private void CloseGridFilter()
    {
        if (this.gridReceipts.HasFilter() && !this.gridReceipts.IsFiltered())
        {
            this.gridReceipts.CloseFilter();
        }
    }
}
