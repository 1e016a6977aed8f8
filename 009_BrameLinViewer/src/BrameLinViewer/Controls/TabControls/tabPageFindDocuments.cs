/*
 * Lets the user search documents by a range, a receipt type and optional document and item
 * criteria, and shows the matches in a grid whose link cells open detail dialogs. A click on the
 * search button runs ValidateInputData and then LoadDocuments, which opens FormGenerateAsync to
 * run GenerateMessageStamps as the background task. That task reads the filter controls into a
 * GenerateFindDocumentsParams and fills a DataTableFindDocuments through LoadData. It hands back
 * an AnalysisStateWraper. LoadDocuments then rebinds the table, sorts it and binds the Analytics
 * result. The table and the latest Analytics are kept in two fields so later searches and cell
 * clicks can reuse them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Extensions;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings.XML;
using BrameLinViewer.Task;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;

namespace BrameLinViewer.Controls.TabControls
{
    /// <summary>
    /// A tab page built on tabPageBase. Its search criteria live in designer controls and are read
    /// both on the UI thread and inside the background task body. Only the range control's state
    /// takes part in Save and Restore.
    /// </summary>
    public class tabPageFindDocuments : tabPageBase
    {
        #region Data members
        /// <summary>
        /// Created by the first LoadDocuments call, then reused as the grid's data source for every
        /// later search. DisplayAnalysis binds results into it, so it must not be null when
        /// DisplayAnalysis runs.
        /// </summary>
        DataTableFindDocuments dataTableAnalysis = null;
        /// <summary>
        /// Holds the Analytics from the last task that returned a wrapper. The document-analysis
        /// dialog opened from a link cell reads it, so it can stay null until a search has
        /// completed.
        /// </summary>
        Analytics analysis = null;
        #endregion
        
        #region Constructor, destructor
        public tabPageFindDocuments()
        {
            InitializeComponent();
        }
        #endregion
        
        #region tabPageBase methods
        /// <summary>
        /// Places a grey "MM/yyyy" placeholder in the period box. It unchecks every optional filter
        /// and disables its inputs, so enabled state starts in step with
        /// chkItemField_CheckedChanged. It also fills each operator combo with =, &gt; and &lt;.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            txtDocumentId_month.Text = "MM/yyyy"; //default text
            txtDocumentId_month.ForeColor = Color.Gray;

            // Setting Checked may raise CheckedChanged, but the explicit Enabled assignments keep
            // the controls correct even if it does not fire for an unchanged value.
            chkItemName.Checked = false;
            txtItemName.Enabled = chkItemName.Checked;
            chkItemAmount.Checked = false;
            txtItemAmount.Enabled = chkItemAmount.Checked;
            cmbItemAmount.Enabled = chkItemAmount.Checked;
            chkItemPrice.Checked = false;
            txtItemPrice.Enabled = chkItemPrice.Checked;
            cmbItemPrice.Enabled = chkItemPrice.Checked;
            chkItemDPH.Checked = false;
            txtItemDPH.Enabled = chkItemDPH.Checked;
            cmbItemDPH.Enabled = chkItemDPH.Checked;

            chkDocumentId.Checked = false;
            txtDocumentId.Enabled = chkDocumentId.Checked;
            txtDocumentId_month.Enabled = chkDocumentId.Checked;
            chkDocumentPrice.Checked = false;
            txtDocumentPrice.Enabled = chkDocumentPrice.Checked;
            cmbDocumentPriceOperator.Enabled = chkDocumentPrice.Checked;
            chkExternalDocumentId.Checked = false;
            txtExternalDocumentId.Enabled = chkExternalDocumentId.Checked;

            // Each comparison combo gets the same three operators in the same order. Index 0
            // (Equal) is selected so SelectedItem is non-null when GenerateMessageStamps reads it.
            // The DropDownList style set in the designer lets the user switch only to another
            // listed operator.
            this.cmbDocumentPriceOperator.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Equal, "="));
            this.cmbDocumentPriceOperator.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Higher, ">"));
            this.cmbDocumentPriceOperator.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Less, "<"));
            this.cmbDocumentPriceOperator.SelectedIndex = 0;

            this.cmbItemAmount.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Equal, "="));
            this.cmbItemAmount.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Higher, ">"));
            this.cmbItemAmount.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Less, "<"));
            this.cmbItemAmount.SelectedIndex = 0;

            this.cmbItemPrice.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Equal, "="));
            this.cmbItemPrice.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Higher, ">"));
            this.cmbItemPrice.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Less, "<"));
            this.cmbItemPrice.SelectedIndex = 0;

            this.cmbItemDPH.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Equal, "="));
            this.cmbItemDPH.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Higher, ">"));
            this.cmbItemDPH.Items.Add(new ComboBoxItem<EComparisonOperator>(EComparisonOperator.Less, "<"));
            this.cmbItemDPH.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps the radio buttons to a receipt type by testing them in a fixed order; the first
        /// checked one wins. Nedefinovany comes back only when none is checked. The designer checks
        /// rbTypeAll, so a freshly built page reports Vsetky.
        /// </summary>
        internal GenerateFindDocumentsParams.EReceiptType ReceiptType
        {
            get
            {
                GenerateFindDocumentsParams.EReceiptType type = GenerateFindDocumentsParams.EReceiptType.Nedefinovany;
                if (this.rbTypeAll.Checked)
                {
                    type = GenerateFindDocumentsParams.EReceiptType.Vsetky;
                }
                else
                    if (this.rbTypePD.Checked)
                    {
                        type = GenerateFindDocumentsParams.EReceiptType.PokladnicnyDoklad;
                    }
                    else
                        if (this.rbTypeUF.Checked)
                        {
                            type = GenerateFindDocumentsParams.EReceiptType.UhradaFaktury;
                        }
                        else
                            if (this.rbTypeVK.Checked)
                            {
                                type = GenerateFindDocumentsParams.EReceiptType.Vklad;
                            }
                            else
                                if (this.rbTypeVY.Checked)
                                {
                                    type = GenerateFindDocumentsParams.EReceiptType.Vyber;
                                }
                                else
                                    if (this.rbTypeND.Checked)
                                    {
                                        type = GenerateFindDocumentsParams.EReceiptType.NeplatnyDoklad;
                                    }
                return type;
            }
        }

        /// <summary>
        /// Builds a flag set by OR-ing one flag per checked item-type box. For example, K and V
        /// checked gives K | V. With none checked the result stays None.
        /// </summary>
        internal GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky PokladnicnyDokladTypPolozky
        {
            get
            {
                GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky type = GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.None;
                if(this.chkItemK.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.K;
                }
                if (this.chkItemVO.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.VO;
                }
                if (this.chkItemV.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.V;
                }
                if (this.chkItemO.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.O;
                }
                if (this.chkItemZ.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.Z;
                }
                if (this.chkItemOZ.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.OZ;
                }
                if (this.chkItemVP.Checked)
                {
                    type |= GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.VP;
                }

                return type;
            }
        }

        /// <summary>
        /// Passes tab activation on to the grid so the table can start or stop its own per-tab
        /// behaviour together with the page.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            this.tblFindDocuments.Activate();
        }

        public override void OnDeActivated()
        {
            base.OnDeActivated();
            this.tblFindDocuments.DeActivate();
        }

        /// <summary>
        /// Persists only the range control's settings under this page's ID. The document and item
        /// filters are not stored, so they reset to the OnLoad defaults when the page is rebuilt.
        /// </summary>
        public override object Save()
        {
            TabSettingSer data = new TabSettingSer();

            data.Id = this.ID;
            // The as cast leaves Range null if the range control returns some other type. Restore
            // skips a null Range.
            data.Range = this.chduRangeControl.Save() as RangeSettingsStatisticsSer;

            return data;
        }
        
        public override void Restore(object Data)
        {
            // Restore does nothing when Data is not a TabSettingSer or carries no range. A missing
            // or foreign setting object leaves the range control at its defaults.
            TabSettingSer data = Data as TabSettingSer;
            if(data != null)
            {
                if(data.Range != null)
                {
                    this.chduRangeControl.Restore(data.Range);
                }
            }
        }
        #endregion

        /// <summary>
        /// Clears the placeholder on entering the period box, but only when the text is exactly the
        /// placeholder, so text the user has typed is kept.
        /// </summary>
        private void txtPeriod_Enter(object sender, EventArgs e)
        {
            if(this.txtDocumentId_month.Text == "MM/yyyy")
            {
                this.txtDocumentId_month.Text = string.Empty;
                this.txtDocumentId_month.ForeColor = Color.Black;
            }
        }

        private void txtPeriod_Leave(object sender, EventArgs e)
        {
            // An emptied box gets the grey placeholder back. Any other text is checked at once, so
            // a bad period is reported as soon as focus leaves.
            if(this.txtDocumentId_month.Text == string.Empty)
            {
                this.txtDocumentId_month.Text = "MM/yyyy";
                this.txtDocumentId_month.ForeColor = Color.Gray;
            }
            else
            {
                this.ValidateDocumentIdDateFormat();
            }
        }

        /// <summary>
        /// Accepts only a two-digit month, a slash and a four-digit year, with the month in 1..12.
        /// A month part of "3" fails the length test, "13" passes it but fails the range test, and
        /// the untouched placeholder fails TryParse. On failure it shows an error, refocuses the
        /// box and selects all its text so the user can retype it.
        /// </summary>
        private bool ValidateDocumentIdDateFormat()
        {
            bool res = false;

            // Splitting on '/' gives exactly two parts only when the text has one slash. Text with
            // none or several slashes fails here.
            string[] splits = this.txtDocumentId_month.Text.Split(new char[] { '/' });
            if(splits.Length == 2)
            {
                if(splits[0].Length == 2 && splits[1].Length == 4)
                {
                    int year = 0, month = 0;
                    if(int.TryParse(splits[0], out month) && int.TryParse(splits[1], out year))
                    {
                        if(month >= 1 && month <= 12)
                        {
                            res = true;
                        }
                    }
                }
            }

            if(!res)
            {
                MessageBox.Show(this, "Nesprávny formát obdobia!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.txtDocumentId_month.Focus();
                this.txtDocumentId_month.SelectionStart = 0;
                this.txtDocumentId_month.SelectionLength = this.txtDocumentId_month.Text.Length;
            }

            return res;
        }

        /// <summary>
        /// One handler serves seven filter check boxes. It enables only the inputs of the box that
        /// raised the event. The item-type boxes are not wired to it and stay enabled.
        /// </summary>
        private void chkItemField_CheckedChanged(object sender, EventArgs e)
        {
            if(sender == this.chkItemName)
            {
                this.txtItemName.Enabled = chkItemName.Checked;
            }
            else
            {
                if(sender == this.chkItemAmount)
                {
                    this.txtItemAmount.Enabled = chkItemAmount.Checked;
                    this.cmbItemAmount.Enabled = chkItemAmount.Checked;
                }
                else
                {
                    if(sender == this.chkItemPrice)
                    {
                        this.txtItemPrice.Enabled = chkItemPrice.Checked;
                        this.cmbItemPrice.Enabled = chkItemPrice.Checked;
                    }
                    else
                    {
                        if(sender == this.chkItemDPH)
                        {
                            this.txtItemDPH.Enabled = chkItemDPH.Checked;
                            this.cmbItemDPH.Enabled = chkItemDPH.Checked;
                        }
                        else
                        {
                            // The document number and its period are one criterion, so both boxes
                            // follow the same check box.
                            if(sender == this.chkDocumentId)
                            {
                                this.txtDocumentId.Enabled = this.chkDocumentId.Checked;
                                this.txtDocumentId_month.Enabled = this.chkDocumentId.Checked;
                            }
                            else
                            {
                                if(sender == this.chkDocumentPrice)
                                {
                                    this.txtDocumentPrice.Enabled = chkDocumentPrice.Checked;
                                    this.cmbDocumentPriceOperator.Enabled = chkDocumentPrice.Checked;
                                }
                                else
                                {
                                    if(sender == this.chkExternalDocumentId)
                                    {
                                        this.txtExternalDocumentId.Enabled = this.chkExternalDocumentId.Checked;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The search runs only when every enabled criterion passes ValidateInputData, so
        /// GenerateMessageStamps can convert the texts without its own error messages.
        /// </summary>
        private void BtnGenerateStatistics_Click(object sender, EventArgs e)
        {
            //Overit korektnost vstupov

            if(this.ValidateInputData())
            {
                //Dialog
                this.LoadDocuments();
            }
        }

        /// <summary>
        /// Checks each enabled criterion in turn and stops at the first failure, showing a message
        /// and focusing the bad field. A criterion whose check box is cleared is not looked at.
        /// Each parser call is used only for its exception; its value is thrown away and parsed
        /// again later in the task.
        /// </summary>
        private bool ValidateInputData()
        {
            if(this.chkDocumentId.Checked)
            {
                try
                {
                    // The number is parsed before the period is checked, so a bad number is
                    // reported first. A period failure has already shown its own message, so this
                    // path returns false without a second one.
                    MessageUtils.getIntFromString(this.txtDocumentId.Text);
                    if(!this.ValidateDocumentIdDateFormat())
                    {
                        return false;
                    }
                }
                catch(Exception fex)
                {
                    MessageBox.Show(this, "\"" + this.txtDocumentId.Text + "\" nie je platným číslom dokladu.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtDocumentId.Focus();
                    return false;
                }
            }

            if(this.chkDocumentPrice.Checked)
            {
                try
                {
                    MessageUtils.getDoubleFromString(this.txtDocumentPrice.Text);
                }
                catch(Exception fex)
                {
                    MessageBox.Show(this, "\"" + this.txtDocumentPrice.Text + "\" nie je platnou hodnotou dokladu.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtDocumentPrice.Focus();
                    return false;
                }
            }

            if(this.chkItemName.Checked)
            {
                // Whitespace-only names are rejected as well as empty ones.
                if(string.IsNullOrWhiteSpace(this.txtItemName.Text))
                {
                    MessageBox.Show(this, "Prázdny názov položky nie je povolený.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtItemName.Focus();
                    return false;
                }
            }

            if(this.chkItemAmount.Checked)
            {
                try
                {
                    MessageUtils.getDoubleFromString(this.txtItemAmount.Text);
                }
                catch(Exception fex)
                {
                    MessageBox.Show(this, "\"" + this.txtItemAmount.Text + "\" nie je platnou počtom položiek.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtItemAmount.Focus();
                    return false;
                }
            }

            if(this.chkItemPrice.Checked)
            {
                try
                {
                    MessageUtils.getDoubleFromString(this.txtItemPrice.Text);
                }
                catch(Exception fex)
                {
                    MessageBox.Show(this, "\"" + this.txtItemPrice.Text + "\" nie je platnou cenou položky.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtItemPrice.Focus();
                    return false;
                }
            }

            if(this.chkItemDPH.Checked)
            {
                try
                {
                    MessageUtils.getDoubleFromString(this.txtItemDPH.Text);
                }
                catch(Exception fex)
                {
                    MessageBox.Show(this, "\"" + this.txtItemDPH.Text + "\" nie je platnou sadzbou DPH.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtItemDPH.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The data table is created once and reused across searches. Because of that, the
        /// RefreshSourceData handler is attached only once and never stacks up. A failed search
        /// shows its error.
        /// </summary>
        private void LoadDocuments()
        {
            // Reads the table back from the grid instead of trusting the field, and builds and
            // wires a new one only when the grid has none.
            this.dataTableAnalysis = this.tblFindDocuments.DataSource as DataTableFindDocuments;
            if(dataTableAnalysis == null)
            {
                dataTableAnalysis = new DataTableFindDocuments();
                dataTableAnalysis.RefreshSourceData += OnRefreshSourceData;
                this.tblFindDocuments.DataSource = dataTableAnalysis;
            }

            // The dialog runs GenerateMessageStamps as the task body, and whatever that method
            // returns comes back through the dialog's RetVal.
            AsyncTaskParams invoker = new AsyncTaskParams(GenerateMessageStamps);

            using (FormGenerateAsync dlg = new FormGenerateAsync(new TabBaseInvoker(BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams), invoker, "Vyhľadávanie servisných správ", "výsledky pre servisové správy", false))
            {
                dlg.ShowDialog(this);
                
                // RetVal is not an AnalysisStateWraper when the task body returned null. In that
                // case no message is shown and the field keeps the previous analysis.
                AnalysisStateWraper state = dlg.RetVal as AnalysisStateWraper;
                if (state != null)
                {
                    analysis = state.Analysis;
                    // A failed search is reported to the user; a cancel is not.
                    if (state.Error == EChduAsyncStateError.InternalError)
                    {
                        MessageBox.Show(this, state.ErrorMessage, "Vyhľadávanie servisných správ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // The task unbinds the grid before loading, so the table has to be bound again here
            // once the dialog has closed.
            this.tblFindDocuments.DataSource = dataTableAnalysis;
            //Sortnut

            this.tblFindDocuments.Sort(this.tblFindDocuments.Columns[DataTableAnalysis.ColumnDocumentSuccessful], System.ComponentModel.ListSortDirection.Ascending);
            this.tblFindDocuments.Focus();
            // The analysis is bound even when it is left over from an earlier run, because
            // this.analysis is overwritten only when the task returned a result.
            if (analysis != null)
            {
                this.DisplayAnalysis(analysis);
            }
        }

        /// <summary>
        /// Hands an Analytics result to the shared table. This relies on LoadDocuments having
        /// created dataTableAnalysis first.
        /// </summary>
        internal void DisplayAnalysis(Analytics analysis)
        {
            dataTableAnalysis.BindSource(analysis, true);
        }

        /// <summary>
        /// Opens the message that starts at the given block, for the block-id link columns.
        /// </summary>
        private void DisplayMessage(Int64 blockId)
        {
            BrameLinViewerApp.DisplayMessage(blockId);
        }

        /// <summary>
        /// Body of the background task started by LoadDocuments. It returns an AnalysisStateWraper,
        /// or null when Params or its invoker is not of the expected type. An exception other than
        /// cancellation gives a result with no analysis, code -1 and the exception message.
        /// </summary>
        object GenerateMessageStamps(object Params)
        {
            // Stays null when Params or its invoker has the wrong type. LoadDocuments then gets no
            // wrapper back.
            AnalysisStateWraper result = null;
            
            try
            {
                AsyncTaskParam param = Params as AsyncTaskParam;
                if(param != null)
                {
                    TabBaseInvoker invoker = param.Invoker as TabBaseInvoker;

                    if(invoker != null)
                    {
                        // If the grid is still bound to a find-documents table, its data is
                        // cleared through the invoker before the new load. dataTable stays null
                        // when the grid holds no such table, which the LoadData call further down
                        // depends on.
                        DataTableFindDocuments dataTable = this.tblFindDocuments.DataSource as DataTableFindDocuments;
                        if(dataTable != null)
                        {
                            invoker.ClearDataSource((BrameLinTable)this.tblFindDocuments);
                        }
                        //Iny thread (teoreticky)
                        if(this.tblFindDocuments.InvokeRequired)
                        {
                            this.tblFindDocuments.Invoke(new MethodInvoker(()=>
                            {
                                this.tblFindDocuments.DataSource = null;
                            }));
                        }
                        else
                        {
                            this.tblFindDocuments.DataSource = null;
                        }

                        // Issue 0 with the range control's dates is the default search range. It
                        // changes only when the range starts at the stored start block.
                        Int64 issue = 0;
                        DateTime date_from = this.chduRangeControl.DateFrom;
                        DateTime date_to = this.chduRangeControl.DateTo;
                        GenerateFindDocumentsParams.EReceiptType type;
                        string eDocId;
                        GenerateFindDocumentsParams.DocumentId docId;
                        GenerateFindDocumentsParams.Comparablevalue<double> docValue = null;
                        string itemName;
                        GenerateFindDocumentsParams.Comparablevalue<int> itemAmount = null;
                        GenerateFindDocumentsParams.Comparablevalue<double> itemPrice = null;
                        GenerateFindDocumentsParams.Comparablevalue<int> itemDph = null;
                        GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky itemItemType;
                        
                        // Starting from the first block swaps the lower date bound for the stored
                        // start id. DateTime.MinValue removes the date limit at the low end. If
                        // the driver returns no info, issue stays 0 and DateFrom is kept.
                        if(this.chduRangeControl.FromStartBlock)
                        {
                            /*
                            * Od počiatočného bloku
                            */
                            DriverStoredInfo info = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
                            if (info != null)
                            {
                                issue = info.StartChduID;
                                date_from = DateTime.MinValue;
                            }
                        }

                        type = this.ReceiptType;
                        // A cleared check box gives null, which is different from an empty string.
                        // A checked box passes its text as typed, even empty text.
                        eDocId = this.chkExternalDocumentId.Checked ? this.txtExternalDocumentId.Text : null;
                        // docId has three outcomes: Empty when the criterion is off, a filled id
                        // when the period parses, and null when the box is checked but the period
                        // does not parse.
                        docId = null;
                        if (this.chkDocumentId.Checked)
                        {
                            DateTime val;
                            // The period is parsed exactly as MM/yyyy with the invariant culture,
                            // whose date separator is the slash the validation asks for. The
                            // day is then forced to 1, so the id is keyed to the first day of the
                            // month.
                            if (DateTime.TryParseExact(this.txtDocumentId_month.Text, "MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out val))
                            {
                                // For example, a period with month part "07" yields the id text
                                // paired with day 1 of month 7 of the typed year, whatever day a
                                // document carries.
                                docId = new GenerateFindDocumentsParams.DocumentId(this.txtDocumentId.Text, new DateTime(val.Year, val.Month, 1));
                            }
                        }
                        else
                        {
                            docId = GenerateFindDocumentsParams.DocumentId.Empty;
                        }
                        if (this.chkDocumentPrice.Checked)
                        {
                            ComboBoxItem<EComparisonOperator> selectedOperator = null;
                            // SelectedItem is read on the UI thread when the combo needs
                            // marshalling. The lambda writes into the captured local before Invoke
                            // returns, because Invoke is synchronous.
                            if (this.cmbDocumentPriceOperator.InvokeRequired)
                            {
                                this.cmbDocumentPriceOperator.Invoke(new MethodInvoker(() => 
                                {
                                    selectedOperator = this.cmbDocumentPriceOperator.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                }));
                            }
                            else
                            {
                                selectedOperator = this.cmbDocumentPriceOperator.SelectedItem as ComboBoxItem<EComparisonOperator>;
                            }
                            // The price text is converted through BConvert to decimal and then to
                            // double, and is paired with the chosen operator. OnLoad's index-0
                            // selection keeps selectedOperator non-null.
                            docValue = new GenerateFindDocumentsParams.Comparablevalue<double>((double)BConvert.StringToDecimal(this.txtDocumentPrice.Text, (decimal)-1), selectedOperator.Value);
                        }
                        // Item criteria are reset before the type check, so for the skipped
                        // receipt types every item filter reaches the parameters as null or None.
                        itemName = null;
                        itemAmount = null;
                        itemPrice = null;
                        itemDph = null;
                        itemItemType = GenerateFindDocumentsParams.PokladnicnyDokladTypPolozky.None;
                        // Invoice payment, deposit and withdrawal ignore all item criteria. This
                        // matches rbTypeField_CheckedChanged hiding the items group for the same
                        // three types. Item boxes that are still checked but hidden are dropped
                        // here.
                        if (!type.In(GenerateFindDocumentsParams.EReceiptType.UhradaFaktury, GenerateFindDocumentsParams.EReceiptType.Vklad, GenerateFindDocumentsParams.EReceiptType.Vyber))
                        {
                            if (this.chkItemName.Checked)
                            {
                                itemName = this.txtItemName.Text;
                            }
                            if (this.chkItemAmount.Checked)
                            {
                                ComboBoxItem<EComparisonOperator> selectedOperator = null;
                                if (this.cmbItemAmount.InvokeRequired)
                                {
                                    this.cmbItemAmount.Invoke(new MethodInvoker(() =>
                                    {
                                        selectedOperator = this.cmbItemAmount.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                    }));
                                }
                                else
                                {
                                    selectedOperator = this.cmbItemAmount.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                }
                                // txtItemAmount is a NumericUpDown, so its decimal Value is used
                                // instead of the text. The Int32 cast truncates any fraction
                                // toward zero.
                                itemAmount = new GenerateFindDocumentsParams.Comparablevalue<int>((Int32)this.txtItemAmount.Value, selectedOperator.Value);
                            }
                            if (this.chkItemPrice.Checked)
                            {
                                double price = (double)BConvert.StringToDecimal(this.txtItemPrice.Text, (decimal)-1);

                                ComboBoxItem<EComparisonOperator> selectedOperator = null;
                                if(this.cmbItemPrice.InvokeRequired)
                                {
                                    this.cmbItemPrice.Invoke(new MethodInvoker(() =>
                                    {
                                        selectedOperator = this.cmbItemPrice.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                    }));
                                }
                                else
                                {
                                    selectedOperator = this.cmbItemPrice.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                }
                                itemPrice = new GenerateFindDocumentsParams.Comparablevalue<double>(price, selectedOperator.Value);
                            }
                            if (this.chkItemDPH.Checked)
                            {
                                // The rate goes through decimal to int, and the cast truncates
                                // toward zero, so a rate of 20.9 becomes 20 before it is compared.
                                int dph = (int)BConvert.StringToDecimal(this.txtItemDPH.Text, (decimal)-1);

                                ComboBoxItem<EComparisonOperator> selectedOperator = null;
                                if (this.cmbDocumentPriceOperator.InvokeRequired)
                                {
                                    this.cmbDocumentPriceOperator.Invoke(new MethodInvoker(() =>
                                    {
                                        selectedOperator = this.cmbItemDPH.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                    }));
                                }
                                else
                                {
                                    selectedOperator = this.cmbItemDPH.SelectedItem as ComboBoxItem<EComparisonOperator>;
                                }
                                itemDph = new GenerateFindDocumentsParams.Comparablevalue<int>(dph, selectedOperator.Value);
                            }
                            // Item types are sent only for receipt types that keep item criteria.
                            // For the other types the None set just above stays in place.
                            itemItemType = this.PokladnicnyDokladTypPolozky;
                        }

                        // Bundles every criterion with the application form and the task's own
                        // parameters. LoadData receives this object together with the task
                        // callback.
                        GenerateFindDocumentsParams generateParams = new GenerateFindDocumentsParams(issue, date_from, date_to, type, eDocId, docId, docValue, itemName, itemAmount, itemPrice, itemDph, itemItemType, BrameLinViewerApp.FormApplication, param.TaskParams);
                        if (this.tblFindDocuments.InvokeRequired)
                        {
                            this.tblFindDocuments.Invoke(new MethodInvoker(() => 
                            {
                                // A temporary filter is dropped before loading, and a permanent
                                // one is kept. OnRefreshSourceData applies the permanent one again
                                // after the data changes.
                                if(this.tblFindDocuments.FilterApplyed && !this.tblFindDocuments.FilterApplyedPermanet)
                                    this.tblFindDocuments.DropFilter();
                            }));
                        }
                        else
                        {
                            if (this.tblFindDocuments.FilterApplyed && !this.tblFindDocuments.FilterApplyedPermanet)
                                this.tblFindDocuments.DropFilter();
                        }

                        try
                        {
                            // LoadData receives param.Callback, and any cancellation from it
                            // surfaces as BramelinDrvCancelException.
                            Analytics output = dataTable.LoadData(BrameLinViewerApp.ChduDriver, generateParams, param.Callback);
                            // Result codes are 0 with an empty message for success, -1 for a load
                            // that returned no analysis, and 1 with the exception text for a
                            // cancel. LoadDocuments shows a message only for the InternalError
                            // state.
                            if (output != null)
                            {
                                result = new AnalysisStateWraper(output, EChduAsyncStateError.Success, 0, string.Empty);
                            }
                            else
                            {
                                result = new AnalysisStateWraper(null, EChduAsyncStateError.InternalError, -1, string.Empty);
                            }
                        }
                        catch (BramelinDrvCancelException fex)
                        {
                            result = new AnalysisStateWraper(null, EChduAsyncStateError.Canceld, 1, fex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = new AnalysisStateWraper(null, EChduAsyncStateError.InternalError, -1, ex.Message);
            }
            
            return result;

        }

        /// <summary>
        /// Runs whenever the table raises RefreshSourceData. It applies the grid filter again only
        /// when that filter is marked permanent, so a freshly loaded result set is filtered the
        /// same way as before.
        /// </summary>
        void OnRefreshSourceData()
        {
            if(this.tblFindDocuments.FilterApplyedPermanet)
            {
                this.tblFindDocuments.ApplyFilter();
            }
        }

        /// <summary>
        /// Hides the item criteria for invoice payment, deposit and withdrawal, and shows them for
        /// every other type. The decision depends only on which button raised the event, not on
        /// whether that button became checked or unchecked.
        /// </summary>
        private void rbTypeField_CheckedChanged(object sender, EventArgs e)
        {
            if(sender == this.rbTypeUF || sender == this.rbTypeVK || sender == this.rbTypeVY)
            {
                this.gbItems.Visible = false;
            }
            else
            {
                this.gbItems.Visible = true;
            }
        }

        /// <summary>
        /// Sends a click on a link cell to one of three actions by column name: document analysis
        /// for the success and failure counts, the item list for the item count, or message display
        /// for the two block-id columns. Clicks on plain text cells do nothing.
        /// </summary>
        private void tblAnalysis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1, so the bounds test filters them out before the
            // grid indexer is used.
            if (e.ColumnIndex >= 0 && e.ColumnIndex < this.tblFindDocuments.ColumnCount && e.RowIndex >= 0 && e.RowIndex < this.tblFindDocuments.RowCount)
            {
                DataGridViewLinkCell linkCell = this.tblFindDocuments[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                if (linkCell != null)
                {
                    if (this.tblFindDocuments.Columns[linkCell.ColumnIndex].Name.In(DataTableFindDocuments.ColumnDocumentSuccessful, DataTableFindDocuments.ColumnDocumentFailed))
                    {
                        if (this.tblFindDocuments.DataSource is DataTableFindDocuments)
                        {
                            // The document identifier comes from the bound DataRowView's row, not
                            // from the cell text. That only works while the grid is bound to a
                            // DataTableFindDocuments, which is why the data source is checked
                            // first.
                            string eId = ((DataRowView)this.tblFindDocuments.Rows[e.RowIndex].DataBoundItem).Row.Field<string>(DataTableFindDocuments.ColumnDocumentIdentifier);
                            // The column that was clicked picks the state, so the dialog lists
                            // either the successful or the failed records for that identifier from
                            // the stored analysis.
                            FormDocumentAnalysis.EDocumentAnalysisState state = this.tblFindDocuments.Columns[linkCell.ColumnIndex].Name == DataTableFindDocuments.ColumnDocumentSuccessful ? FormDocumentAnalysis.EDocumentAnalysisState.Successful : FormDocumentAnalysis.EDocumentAnalysisState.Fail;
                            using (FormDocumentAnalysis dlg = new FormDocumentAnalysis(this.analysis, eId, state))
                            {
                                dlg.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        if (this.tblFindDocuments.Columns[linkCell.ColumnIndex].Name == DataTableFindDocuments.ColumnItemsCount)
                        {
                            int count = 0;
                            // The cell's underlying value is parsed, not its N2-formatted display
                            // text. A zero count, or a value that does not parse, opens nothing.
                            if (int.TryParse(linkCell.Value.ToString(), out count) && count > 0)
                            {
                                if (this.tblFindDocuments.DataSource is DataTableFindDocuments)
                                {
                                    // The item dialog is given the row's last-document block id,
                                    // read from the bound row like the identifier above.
                                    Int64 blockId = ((DataRowView)this.tblFindDocuments.Rows[e.RowIndex].DataBoundItem).Row.Field<Int64>(DataTableFindDocuments.ColumnLastDocumentBlock);

                                    using (FormDocumentItems dlg = new FormDocumentItems(blockId))
                                    {
                                        dlg.ShowDialog(this);
                                    }
                                }
                            }
                        }
                        else
                        {
                            /*
                             * Column containin block id
                             */
                            if(this.tblFindDocuments.Columns[linkCell.ColumnIndex].Name.In(DataTableFindDocuments.ColumnFirstDocumentBlock, DataTableFindDocuments.ColumnLastDocumentBlock))
                            {
                                Int64 blockId;
                                // A value that does not parse as Int64, such as an empty cell, is
                                // ignored instead of raising an error.
                                if(Int64.TryParse(linkCell.Value.ToString(), out blockId))
                                {
                                    this.DisplayMessage(blockId);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, which owns the grid, and then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires all the events this page handles. The seven filter check
        /// boxes go to chkItemField_CheckedChanged, every receipt-type radio to
        /// rbTypeField_CheckedChanged, the period box's Enter and Leave to the placeholder
        /// handlers, and grid link clicks to tblAnalysis_CellContentClick. The click handler
        /// compares each column's Name with DataTableFindDocuments constants, so those Name values
        /// must stay in step with them.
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
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.gbItems = new System.Windows.Forms.GroupBox();
            this.txtItemAmount = new System.Windows.Forms.NumericUpDown();
            this.chkItemName = new System.Windows.Forms.CheckBox();
            this.chkItemDPH = new System.Windows.Forms.CheckBox();
            this.chkItemPrice = new System.Windows.Forms.CheckBox();
            this.chkItemAmount = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkItemVP = new System.Windows.Forms.CheckBox();
            this.chkItemK = new System.Windows.Forms.CheckBox();
            this.chkItemOZ = new System.Windows.Forms.CheckBox();
            this.chkItemVO = new System.Windows.Forms.CheckBox();
            this.chkItemZ = new System.Windows.Forms.CheckBox();
            this.chkItemV = new System.Windows.Forms.CheckBox();
            this.chkItemO = new System.Windows.Forms.CheckBox();
            this.cmbItemAmount = new System.Windows.Forms.ComboBox();
            this.cmbItemDPH = new System.Windows.Forms.ComboBox();
            this.txtItemDPH = new System.Windows.Forms.TextBox();
            this.lblItemDPH = new System.Windows.Forms.Label();
            this.txtItemPrice = new System.Windows.Forms.TextBox();
            this.lblItemPrice = new System.Windows.Forms.Label();
            this.cmbItemPrice = new System.Windows.Forms.ComboBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.lblItemAmount = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.gbDocumentInfo = new System.Windows.Forms.GroupBox();
            this.chkExternalDocumentId = new System.Windows.Forms.CheckBox();
            this.txtExternalDocumentId = new System.Windows.Forms.TextBox();
            this.lblExternalDocumentId = new System.Windows.Forms.Label();
            this.chkDocumentPrice = new System.Windows.Forms.CheckBox();
            this.chkDocumentId = new System.Windows.Forms.CheckBox();
            this.cmbDocumentPriceOperator = new System.Windows.Forms.ComboBox();
            this.txtDocumentPrice = new System.Windows.Forms.TextBox();
            this.txtDocumentId_month = new System.Windows.Forms.TextBox();
            this.txtDocumentId = new System.Windows.Forms.TextBox();
            this.lblDocumentPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbTypeDocuments = new System.Windows.Forms.GroupBox();
            this.rbTypeAll = new System.Windows.Forms.RadioButton();
            this.rbTypeND = new System.Windows.Forms.RadioButton();
            this.rbTypeVY = new System.Windows.Forms.RadioButton();
            this.rbTypeVK = new System.Windows.Forms.RadioButton();
            this.rbTypeUF = new System.Windows.Forms.RadioButton();
            this.rbTypePD = new System.Windows.Forms.RadioButton();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.chduRangeControl = new ChduRangeControl();
            this.btnGenerateStatistics = new System.Windows.Forms.Button();
            this.tblFindDocuments = new BrameLinTable(this.components);
            this.colDocumentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiptType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExternalDocumentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentSuccessful = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDocumentFailed = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFirstDocumentBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFirstMessageDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastDocumentBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastMessageDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParagonNumner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemsCount = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBase0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBase10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBase20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDPH10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDPH20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._empty_ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader.SuspendLayout();
            this.gbItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemAmount)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.gbDocumentInfo.SuspendLayout();
            this.gbTypeDocuments.SuspendLayout();
            this.gbParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblFindDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.gbItems);
            this.pnlHeader.Controls.Add(this.gbDocumentInfo);
            this.pnlHeader.Controls.Add(this.gbTypeDocuments);
            this.pnlHeader.Controls.Add(this.gbParameters);
            this.pnlHeader.Controls.Add(this.btnGenerateStatistics);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlHeader.Size = new System.Drawing.Size(1173, 188);
            this.pnlHeader.TabIndex = 0;
            // 
            // gbItems
            // 
            this.gbItems.Controls.Add(this.txtItemAmount);
            this.gbItems.Controls.Add(this.chkItemName);
            this.gbItems.Controls.Add(this.chkItemDPH);
            this.gbItems.Controls.Add(this.chkItemPrice);
            this.gbItems.Controls.Add(this.chkItemAmount);
            this.gbItems.Controls.Add(this.groupBox3);
            this.gbItems.Controls.Add(this.cmbItemAmount);
            this.gbItems.Controls.Add(this.cmbItemDPH);
            this.gbItems.Controls.Add(this.txtItemDPH);
            this.gbItems.Controls.Add(this.lblItemDPH);
            this.gbItems.Controls.Add(this.txtItemPrice);
            this.gbItems.Controls.Add(this.lblItemPrice);
            this.gbItems.Controls.Add(this.cmbItemPrice);
            this.gbItems.Controls.Add(this.txtItemName);
            this.gbItems.Controls.Add(this.lblItemAmount);
            this.gbItems.Controls.Add(this.lblItemName);
            this.gbItems.Location = new System.Drawing.Point(679, 5);
            this.gbItems.Name = "gbItems";
            this.gbItems.Size = new System.Drawing.Size(491, 135);
            this.gbItems.TabIndex = 20;
            this.gbItems.TabStop = false;
            this.gbItems.Text = "Položka";
            // 
            // txtItemAmount
            // 
            this.txtItemAmount.Location = new System.Drawing.Point(86, 52);
            this.txtItemAmount.Name = "txtItemAmount";
            this.txtItemAmount.Size = new System.Drawing.Size(83, 20);
            this.txtItemAmount.TabIndex = 17;
            // 
            // chkItemName
            // 
            this.chkItemName.AutoSize = true;
            this.chkItemName.Location = new System.Drawing.Point(238, 28);
            this.chkItemName.Name = "chkItemName";
            this.chkItemName.Size = new System.Drawing.Size(15, 14);
            this.chkItemName.TabIndex = 16;
            this.chkItemName.UseVisualStyleBackColor = true;
            this.chkItemName.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // chkItemDPH
            // 
            this.chkItemDPH.AutoSize = true;
            this.chkItemDPH.Location = new System.Drawing.Point(238, 108);
            this.chkItemDPH.Name = "chkItemDPH";
            this.chkItemDPH.Size = new System.Drawing.Size(15, 14);
            this.chkItemDPH.TabIndex = 15;
            this.chkItemDPH.UseVisualStyleBackColor = true;
            this.chkItemDPH.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // chkItemPrice
            // 
            this.chkItemPrice.AutoSize = true;
            this.chkItemPrice.Location = new System.Drawing.Point(238, 82);
            this.chkItemPrice.Name = "chkItemPrice";
            this.chkItemPrice.Size = new System.Drawing.Size(15, 14);
            this.chkItemPrice.TabIndex = 14;
            this.chkItemPrice.UseVisualStyleBackColor = true;
            this.chkItemPrice.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // chkItemAmount
            // 
            this.chkItemAmount.AutoSize = true;
            this.chkItemAmount.Location = new System.Drawing.Point(238, 55);
            this.chkItemAmount.Name = "chkItemAmount";
            this.chkItemAmount.Size = new System.Drawing.Size(15, 14);
            this.chkItemAmount.TabIndex = 13;
            this.chkItemAmount.UseVisualStyleBackColor = true;
            this.chkItemAmount.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkItemVP);
            this.groupBox3.Controls.Add(this.chkItemK);
            this.groupBox3.Controls.Add(this.chkItemOZ);
            this.groupBox3.Controls.Add(this.chkItemVO);
            this.groupBox3.Controls.Add(this.chkItemZ);
            this.groupBox3.Controls.Add(this.chkItemV);
            this.groupBox3.Controls.Add(this.chkItemO);
            this.groupBox3.Location = new System.Drawing.Point(265, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 117);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Typ";
            // 
            // chkItemVP
            // 
            this.chkItemVP.AutoSize = true;
            this.chkItemVP.Location = new System.Drawing.Point(104, 72);
            this.chkItemVP.Name = "chkItemVP";
            this.chkItemVP.Size = new System.Drawing.Size(108, 17);
            this.chkItemVP.TabIndex = 18;
            this.chkItemVP.Text = "Výmena poukazu";
            this.chkItemVP.UseVisualStyleBackColor = true;
            // 
            // chkItemK
            // 
            this.chkItemK.AutoSize = true;
            this.chkItemK.Location = new System.Drawing.Point(7, 19);
            this.chkItemK.Name = "chkItemK";
            this.chkItemK.Size = new System.Drawing.Size(59, 17);
            this.chkItemK.TabIndex = 12;
            this.chkItemK.Text = "Kladná";
            this.chkItemK.UseVisualStyleBackColor = true;
            // 
            // chkItemOZ
            // 
            this.chkItemOZ.AutoSize = true;
            this.chkItemOZ.Location = new System.Drawing.Point(104, 45);
            this.chkItemOZ.Name = "chkItemOZ";
            this.chkItemOZ.Size = new System.Drawing.Size(117, 17);
            this.chkItemOZ.TabIndex = 17;
            this.chkItemOZ.Text = "Odpočítaná záloha";
            this.chkItemOZ.UseVisualStyleBackColor = true;
            // 
            // chkItemVO
            // 
            this.chkItemVO.AutoSize = true;
            this.chkItemVO.Location = new System.Drawing.Point(7, 45);
            this.chkItemVO.Name = "chkItemVO";
            this.chkItemVO.Size = new System.Drawing.Size(91, 17);
            this.chkItemVO.TabIndex = 13;
            this.chkItemVO.Text = "Vrátené obaly";
            this.chkItemVO.UseVisualStyleBackColor = true;
            // 
            // chkItemZ
            // 
            this.chkItemZ.AutoSize = true;
            this.chkItemZ.Location = new System.Drawing.Point(104, 18);
            this.chkItemZ.Name = "chkItemZ";
            this.chkItemZ.Size = new System.Drawing.Size(99, 17);
            this.chkItemZ.TabIndex = 16;
            this.chkItemZ.Text = "Vrátená oprava";
            this.chkItemZ.UseVisualStyleBackColor = true;
            // 
            // chkItemV
            // 
            this.chkItemV.AutoSize = true;
            this.chkItemV.Location = new System.Drawing.Point(7, 72);
            this.chkItemV.Name = "chkItemV";
            this.chkItemV.Size = new System.Drawing.Size(63, 17);
            this.chkItemV.TabIndex = 14;
            this.chkItemV.Text = "Vrátená";
            this.chkItemV.UseVisualStyleBackColor = true;
            // 
            // chkItemO
            // 
            this.chkItemO.AutoSize = true;
            this.chkItemO.Location = new System.Drawing.Point(7, 98);
            this.chkItemO.Name = "chkItemO";
            this.chkItemO.Size = new System.Drawing.Size(73, 17);
            this.chkItemO.TabIndex = 15;
            this.chkItemO.Text = "Opravená";
            this.chkItemO.UseVisualStyleBackColor = true;
            // 
            // cmbItemAmount
            // 
            this.cmbItemAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemAmount.FormattingEnabled = true;
            this.cmbItemAmount.Location = new System.Drawing.Point(175, 52);
            this.cmbItemAmount.Name = "cmbItemAmount";
            this.cmbItemAmount.Size = new System.Drawing.Size(57, 21);
            this.cmbItemAmount.TabIndex = 11;
            // 
            // cmbItemDPH
            // 
            this.cmbItemDPH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemDPH.FormattingEnabled = true;
            this.cmbItemDPH.Location = new System.Drawing.Point(175, 105);
            this.cmbItemDPH.Name = "cmbItemDPH";
            this.cmbItemDPH.Size = new System.Drawing.Size(57, 21);
            this.cmbItemDPH.TabIndex = 10;
            // 
            // txtItemDPH
            // 
            this.txtItemDPH.Location = new System.Drawing.Point(87, 105);
            this.txtItemDPH.Name = "txtItemDPH";
            this.txtItemDPH.Size = new System.Drawing.Size(82, 20);
            this.txtItemDPH.TabIndex = 9;
            // 
            // lblItemDPH
            // 
            this.lblItemDPH.AutoSize = true;
            this.lblItemDPH.Location = new System.Drawing.Point(6, 108);
            this.lblItemDPH.Name = "lblItemDPH";
            this.lblItemDPH.Size = new System.Drawing.Size(72, 13);
            this.lblItemDPH.TabIndex = 8;
            this.lblItemDPH.Text = "Sadzba DPH:";
            // 
            // txtItemPrice
            // 
            this.txtItemPrice.Location = new System.Drawing.Point(87, 79);
            this.txtItemPrice.Name = "txtItemPrice";
            this.txtItemPrice.Size = new System.Drawing.Size(82, 20);
            this.txtItemPrice.TabIndex = 7;
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.AutoSize = true;
            this.lblItemPrice.Location = new System.Drawing.Point(6, 82);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Size = new System.Drawing.Size(35, 13);
            this.lblItemPrice.TabIndex = 6;
            this.lblItemPrice.Text = "Cena:";
            // 
            // cmbItemPrice
            // 
            this.cmbItemPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemPrice.FormattingEnabled = true;
            this.cmbItemPrice.Location = new System.Drawing.Point(175, 79);
            this.cmbItemPrice.Name = "cmbItemPrice";
            this.cmbItemPrice.Size = new System.Drawing.Size(57, 21);
            this.cmbItemPrice.TabIndex = 5;
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(86, 25);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(146, 20);
            this.txtItemName.TabIndex = 2;
            // 
            // lblItemAmount
            // 
            this.lblItemAmount.AutoSize = true;
            this.lblItemAmount.Location = new System.Drawing.Point(7, 56);
            this.lblItemAmount.Name = "lblItemAmount";
            this.lblItemAmount.Size = new System.Drawing.Size(38, 13);
            this.lblItemAmount.TabIndex = 1;
            this.lblItemAmount.Text = "Počet:";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(6, 29);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(41, 13);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "Názov:";
            // 
            // gbDocumentInfo
            // 
            this.gbDocumentInfo.Controls.Add(this.chkExternalDocumentId);
            this.gbDocumentInfo.Controls.Add(this.txtExternalDocumentId);
            this.gbDocumentInfo.Controls.Add(this.lblExternalDocumentId);
            this.gbDocumentInfo.Controls.Add(this.chkDocumentPrice);
            this.gbDocumentInfo.Controls.Add(this.chkDocumentId);
            this.gbDocumentInfo.Controls.Add(this.cmbDocumentPriceOperator);
            this.gbDocumentInfo.Controls.Add(this.txtDocumentPrice);
            this.gbDocumentInfo.Controls.Add(this.txtDocumentId_month);
            this.gbDocumentInfo.Controls.Add(this.txtDocumentId);
            this.gbDocumentInfo.Controls.Add(this.lblDocumentPrice);
            this.gbDocumentInfo.Controls.Add(this.label1);
            this.gbDocumentInfo.Location = new System.Drawing.Point(387, 5);
            this.gbDocumentInfo.Name = "gbDocumentInfo";
            this.gbDocumentInfo.Size = new System.Drawing.Size(287, 135);
            this.gbDocumentInfo.TabIndex = 19;
            this.gbDocumentInfo.TabStop = false;
            this.gbDocumentInfo.Text = "Doklad";
            // 
            // chkExternalDocumentId
            // 
            this.chkExternalDocumentId.AutoSize = true;
            this.chkExternalDocumentId.Location = new System.Drawing.Point(270, 76);
            this.chkExternalDocumentId.Name = "chkExternalDocumentId";
            this.chkExternalDocumentId.Size = new System.Drawing.Size(15, 14);
            this.chkExternalDocumentId.TabIndex = 22;
            this.chkExternalDocumentId.UseVisualStyleBackColor = true;
            this.chkExternalDocumentId.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // txtExternalDocumentId
            // 
            this.txtExternalDocumentId.Location = new System.Drawing.Point(126, 73);
            this.txtExternalDocumentId.Name = "txtExternalDocumentId";
            this.txtExternalDocumentId.Size = new System.Drawing.Size(138, 20);
            this.txtExternalDocumentId.TabIndex = 20;
            // 
            // lblExternalDocumentId
            // 
            this.lblExternalDocumentId.AutoSize = true;
            this.lblExternalDocumentId.Location = new System.Drawing.Point(7, 76);
            this.lblExternalDocumentId.Name = "lblExternalDocumentId";
            this.lblExternalDocumentId.Size = new System.Drawing.Size(113, 13);
            this.lblExternalDocumentId.TabIndex = 19;
            this.lblExternalDocumentId.Text = "Externé číslo dokladu:";
            // 
            // chkDocumentPrice
            // 
            this.chkDocumentPrice.AutoSize = true;
            this.chkDocumentPrice.Location = new System.Drawing.Point(270, 46);
            this.chkDocumentPrice.Name = "chkDocumentPrice";
            this.chkDocumentPrice.Size = new System.Drawing.Size(15, 14);
            this.chkDocumentPrice.TabIndex = 18;
            this.chkDocumentPrice.UseVisualStyleBackColor = true;
            this.chkDocumentPrice.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // chkDocumentId
            // 
            this.chkDocumentId.AutoSize = true;
            this.chkDocumentId.Location = new System.Drawing.Point(270, 20);
            this.chkDocumentId.Name = "chkDocumentId";
            this.chkDocumentId.Size = new System.Drawing.Size(15, 14);
            this.chkDocumentId.TabIndex = 17;
            this.chkDocumentId.UseVisualStyleBackColor = true;
            this.chkDocumentId.CheckedChanged += new System.EventHandler(this.chkItemField_CheckedChanged);
            // 
            // cmbDocumentPriceOperator
            // 
            this.cmbDocumentPriceOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocumentPriceOperator.FormattingEnabled = true;
            this.cmbDocumentPriceOperator.Location = new System.Drawing.Point(207, 44);
            this.cmbDocumentPriceOperator.Name = "cmbDocumentPriceOperator";
            this.cmbDocumentPriceOperator.Size = new System.Drawing.Size(57, 21);
            this.cmbDocumentPriceOperator.TabIndex = 5;
            // 
            // txtDocumentPrice
            // 
            this.txtDocumentPrice.Location = new System.Drawing.Point(126, 44);
            this.txtDocumentPrice.Name = "txtDocumentPrice";
            this.txtDocumentPrice.Size = new System.Drawing.Size(75, 20);
            this.txtDocumentPrice.TabIndex = 4;
            // 
            // txtDocumentId_month
            // 
            this.txtDocumentId_month.Location = new System.Drawing.Point(207, 17);
            this.txtDocumentId_month.Name = "txtDocumentId_month";
            this.txtDocumentId_month.Size = new System.Drawing.Size(57, 20);
            this.txtDocumentId_month.TabIndex = 3;
            this.txtDocumentId_month.Enter += new System.EventHandler(this.txtPeriod_Enter);
            this.txtDocumentId_month.Leave += new System.EventHandler(this.txtPeriod_Leave);
            // 
            // txtDocumentId
            // 
            this.txtDocumentId.Location = new System.Drawing.Point(126, 17);
            this.txtDocumentId.Name = "txtDocumentId";
            this.txtDocumentId.Size = new System.Drawing.Size(75, 20);
            this.txtDocumentId.TabIndex = 2;
            // 
            // lblDocumentPrice
            // 
            this.lblDocumentPrice.AutoSize = true;
            this.lblDocumentPrice.Location = new System.Drawing.Point(7, 47);
            this.lblDocumentPrice.Name = "lblDocumentPrice";
            this.lblDocumentPrice.Size = new System.Drawing.Size(92, 13);
            this.lblDocumentPrice.TabIndex = 1;
            this.lblDocumentPrice.Text = "Hodnota dokladu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Číslo dokladu:";
            // 
            // gbTypeDocuments
            // 
            this.gbTypeDocuments.Controls.Add(this.rbTypeAll);
            this.gbTypeDocuments.Controls.Add(this.rbTypeND);
            this.gbTypeDocuments.Controls.Add(this.rbTypeVY);
            this.gbTypeDocuments.Controls.Add(this.rbTypeVK);
            this.gbTypeDocuments.Controls.Add(this.rbTypeUF);
            this.gbTypeDocuments.Controls.Add(this.rbTypePD);
            this.gbTypeDocuments.Location = new System.Drawing.Point(253, 5);
            this.gbTypeDocuments.Name = "gbTypeDocuments";
            this.gbTypeDocuments.Size = new System.Drawing.Size(128, 173);
            this.gbTypeDocuments.TabIndex = 1;
            this.gbTypeDocuments.TabStop = false;
            this.gbTypeDocuments.Text = "Typ dokladu";
            // 
            // rbTypeAll
            // 
            this.rbTypeAll.AutoSize = true;
            this.rbTypeAll.Checked = true;
            this.rbTypeAll.Location = new System.Drawing.Point(6, 18);
            this.rbTypeAll.Name = "rbTypeAll";
            this.rbTypeAll.Size = new System.Drawing.Size(57, 17);
            this.rbTypeAll.TabIndex = 0;
            this.rbTypeAll.TabStop = true;
            this.rbTypeAll.Text = "Všetky";
            this.rbTypeAll.UseVisualStyleBackColor = true;
            this.rbTypeAll.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // rbTypeND
            // 
            this.rbTypeND.AutoSize = true;
            this.rbTypeND.Location = new System.Drawing.Point(6, 133);
            this.rbTypeND.Name = "rbTypeND";
            this.rbTypeND.Size = new System.Drawing.Size(102, 17);
            this.rbTypeND.TabIndex = 5;
            this.rbTypeND.Text = "Neplatný doklad";
            this.rbTypeND.UseVisualStyleBackColor = true;
            this.rbTypeND.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // rbTypeVY
            // 
            this.rbTypeVY.AutoSize = true;
            this.rbTypeVY.Location = new System.Drawing.Point(6, 110);
            this.rbTypeVY.Name = "rbTypeVY";
            this.rbTypeVY.Size = new System.Drawing.Size(52, 17);
            this.rbTypeVY.TabIndex = 4;
            this.rbTypeVY.Text = "Výber";
            this.rbTypeVY.UseVisualStyleBackColor = true;
            this.rbTypeVY.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // rbTypeVK
            // 
            this.rbTypeVK.AutoSize = true;
            this.rbTypeVK.Location = new System.Drawing.Point(6, 87);
            this.rbTypeVK.Name = "rbTypeVK";
            this.rbTypeVK.Size = new System.Drawing.Size(52, 17);
            this.rbTypeVK.TabIndex = 3;
            this.rbTypeVK.Text = "Vklad";
            this.rbTypeVK.UseVisualStyleBackColor = true;
            this.rbTypeVK.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // rbTypeUF
            // 
            this.rbTypeUF.AutoSize = true;
            this.rbTypeUF.Location = new System.Drawing.Point(6, 64);
            this.rbTypeUF.Name = "rbTypeUF";
            this.rbTypeUF.Size = new System.Drawing.Size(95, 17);
            this.rbTypeUF.TabIndex = 2;
            this.rbTypeUF.Text = "Úhrada faktúry";
            this.rbTypeUF.UseVisualStyleBackColor = true;
            this.rbTypeUF.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // rbTypePD
            // 
            this.rbTypePD.AutoSize = true;
            this.rbTypePD.Location = new System.Drawing.Point(6, 41);
            this.rbTypePD.Name = "rbTypePD";
            this.rbTypePD.Size = new System.Drawing.Size(118, 17);
            this.rbTypePD.TabIndex = 1;
            this.rbTypePD.Text = "Pokladničný doklad";
            this.rbTypePD.UseVisualStyleBackColor = true;
            this.rbTypePD.CheckedChanged += new System.EventHandler(this.rbTypeField_CheckedChanged);
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.chduRangeControl);
            this.gbParameters.Location = new System.Drawing.Point(3, 5);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(244, 127);
            this.gbParameters.TabIndex = 0;
            this.gbParameters.TabStop = false;
            this.gbParameters.Text = "Obdobie výberu dokladov";
            // 
            // chduRangeControl
            // 
            this.chduRangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chduRangeControl.Location = new System.Drawing.Point(3, 16);
            this.chduRangeControl.Name = "chduRangeControl";
            this.chduRangeControl.Size = new System.Drawing.Size(238, 108);
            this.chduRangeControl.TabIndex = 0;
            // 
            // btnGenerateStatistics
            // 
            this.btnGenerateStatistics.AutoSize = true;
            this.btnGenerateStatistics.Location = new System.Drawing.Point(386, 146);
            this.btnGenerateStatistics.Name = "btnGenerateStatistics";
            this.btnGenerateStatistics.Size = new System.Drawing.Size(125, 32);
            this.btnGenerateStatistics.TabIndex = 2;
            this.btnGenerateStatistics.Text = "Nájdi doklady";
            this.btnGenerateStatistics.UseVisualStyleBackColor = true;
            this.btnGenerateStatistics.Click += new System.EventHandler(this.BtnGenerateStatistics_Click);
            // 
            // tblFindDocuments
            // 
            this.tblFindDocuments.AllowUserToAddRows = false;
            this.tblFindDocuments.AllowUserToDeleteRows = false;
            this.tblFindDocuments.AllowUserToResizeRows = false;
            this.tblFindDocuments.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblFindDocuments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblFindDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblFindDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDocumentId,
            this.colDocumentMonth,
            this.colReceiptType,
            this.colExternalDocumentId,
            this.colDocumentDate,
            this.colDocumentPrice,
            this.colDocumentSuccessful,
            this.colDocumentFailed,
            this.colFirstDocumentBlock,
            this.colFirstMessageDate,
            this.colLastDocumentBlock,
            this.colLastMessageDate,
            this.colParagonNumner,
            this.colItemsCount,
            this.colBase0,
            this.colBase10,
            this.colBase20,
            this.colDPH10,
            this.colDPH20,
            this._empty_});
            this.tblFindDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblFindDocuments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblFindDocuments.Location = new System.Drawing.Point(0, 188);
            this.tblFindDocuments.Name = "tblFindDocuments";
            this.tblFindDocuments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblFindDocuments.RowHeadersWidth = 20;
            this.tblFindDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblFindDocuments.Size = new System.Drawing.Size(1173, 236);
            this.tblFindDocuments.TabIndex = 6;
            this.tblFindDocuments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblAnalysis_CellContentClick);
            // 
            // colDocumentId
            // 
            this.colDocumentId.DataPropertyName = "colDocumentId";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.colDocumentId.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDocumentId.HeaderText = "Číslo dokladu";
            this.colDocumentId.Name = "colDocumentId";
            this.colDocumentId.Width = 120;
            // 
            // colDocumentMonth
            // 
            this.colDocumentMonth.DataPropertyName = "colDocumentMonth";
            this.colDocumentMonth.HeaderText = "Mesiac";
            this.colDocumentMonth.Name = "colDocumentMonth";
            this.colDocumentMonth.Width = 50;
            // 
            // colReceiptType
            // 
            this.colReceiptType.DataPropertyName = "colReceiptType";
            this.colReceiptType.HeaderText = "Typ dokladu";
            this.colReceiptType.Name = "colReceiptType";
            this.colReceiptType.Width = 150;
            // 
            // colExternalDocumentId
            // 
            this.colExternalDocumentId.DataPropertyName = "colExternalDocumentId";
            this.colExternalDocumentId.HeaderText = "Externé číslo dokladu";
            this.colExternalDocumentId.Name = "colExternalDocumentId";
            this.colExternalDocumentId.Width = 120;
            // 
            // colDocumentDate
            // 
            this.colDocumentDate.DataPropertyName = "colDocumentDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDocumentDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDocumentDate.HeaderText = "Dátum";
            this.colDocumentDate.Name = "colDocumentDate";
            // 
            // colDocumentPrice
            // 
            this.colDocumentPrice.DataPropertyName = "colDocumentPrice";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.colDocumentPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDocumentPrice.HeaderText = "Cena";
            this.colDocumentPrice.Name = "colDocumentPrice";
            // 
            // colDocumentSuccessful
            // 
            this.colDocumentSuccessful.DataPropertyName = "colDocumentSuccessful";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentSuccessful.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDocumentSuccessful.HeaderText = "Počet úspešných";
            this.colDocumentSuccessful.Name = "colDocumentSuccessful";
            this.colDocumentSuccessful.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocumentSuccessful.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDocumentSuccessful.Width = 110;
            // 
            // colDocumentFailed
            // 
            this.colDocumentFailed.DataPropertyName = "colDocumentFailed";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentFailed.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDocumentFailed.HeaderText = "Počet neúspešných";
            this.colDocumentFailed.Name = "colDocumentFailed";
            this.colDocumentFailed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDocumentFailed.Width = 110;
            // 
            // colFirstDocumentBlock
            // 
            this.colFirstDocumentBlock.DataPropertyName = "colFirstDocumentBlock";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFirstDocumentBlock.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFirstDocumentBlock.HeaderText = "Prvá správa \r\n [blok]";
            this.colFirstDocumentBlock.Name = "colFirstDocumentBlock";
            this.colFirstDocumentBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFirstDocumentBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFirstDocumentBlock.ToolTipText = "Počiatočný blok prvej správy";
            this.colFirstDocumentBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colFirstDocumentBlock.Width = 110;
            // 
            // colFirstMessageDate
            // 
            this.colFirstMessageDate.DataPropertyName = "colFirstDocumentDate";
            dataGridViewCellStyle8.Format = "dd.MM.yyyy HH:mm:ss";
            this.colFirstMessageDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.colFirstMessageDate.HeaderText = "Prvá správa\r\n[dátum]";
            this.colFirstMessageDate.Name = "colFirstMessageDate";
            this.colFirstMessageDate.ToolTipText = "Dátum prvej správy";
            this.colFirstMessageDate.Width = 110;
            // 
            // colLastDocumentBlock
            // 
            this.colLastDocumentBlock.DataPropertyName = "colLastDocumentBlock";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastDocumentBlock.DefaultCellStyle = dataGridViewCellStyle9;
            this.colLastDocumentBlock.HeaderText = "Posledná správa\r\n [blok]";
            this.colLastDocumentBlock.Name = "colLastDocumentBlock";
            this.colLastDocumentBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLastDocumentBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLastDocumentBlock.ToolTipText = "Počiatočný blok poslednej správy";
            this.colLastDocumentBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colLastDocumentBlock.Width = 110;
            // 
            // colLastMessageDate
            // 
            this.colLastMessageDate.DataPropertyName = "colLastDocumentDate";
            dataGridViewCellStyle10.Format = "dd.MM.yyyy HH:mm:ss";
            this.colLastMessageDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.colLastMessageDate.HeaderText = "Posledná správa\r\n [dátum]";
            this.colLastMessageDate.Name = "colLastMessageDate";
            this.colLastMessageDate.ToolTipText = "Dátum poslednej správy";
            this.colLastMessageDate.Width = 120;
            // 
            // colParagonNumner
            // 
            this.colParagonNumner.DataPropertyName = "colParagonNumner";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colParagonNumner.DefaultCellStyle = dataGridViewCellStyle11;
            this.colParagonNumner.HeaderText = "Číslo paragónu";
            this.colParagonNumner.Name = "colParagonNumner";
            // 
            // colItemsCount
            // 
            this.colItemsCount.DataPropertyName = "colItemsCount";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.colItemsCount.DefaultCellStyle = dataGridViewCellStyle12;
            this.colItemsCount.HeaderText = "Počet položiek";
            this.colItemsCount.Name = "colItemsCount";
            this.colItemsCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colItemsCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colItemsCount.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colBase0
            // 
            this.colBase0.DataPropertyName = "colBase0";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.colBase0.DefaultCellStyle = dataGridViewCellStyle13;
            this.colBase0.HeaderText = "Základ 0";
            this.colBase0.Name = "colBase0";
            // 
            // colBase10
            // 
            this.colBase10.DataPropertyName = "colBase10";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.colBase10.DefaultCellStyle = dataGridViewCellStyle14;
            this.colBase10.HeaderText = "Základ 10";
            this.colBase10.Name = "colBase10";
            // 
            // colBase20
            // 
            this.colBase20.DataPropertyName = "colBase20";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.colBase20.DefaultCellStyle = dataGridViewCellStyle15;
            this.colBase20.HeaderText = "Základ 20";
            this.colBase20.Name = "colBase20";
            // 
            // colDPH10
            // 
            this.colDPH10.DataPropertyName = "colDPH10";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.colDPH10.DefaultCellStyle = dataGridViewCellStyle16;
            this.colDPH10.HeaderText = "DPH 10";
            this.colDPH10.Name = "colDPH10";
            // 
            // colDPH20
            // 
            this.colDPH20.DataPropertyName = "colDPH20";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.colDPH20.DefaultCellStyle = dataGridViewCellStyle17;
            this.colDPH20.HeaderText = "DPH 20";
            this.colDPH20.Name = "colDPH20";
            // 
            // _empty_
            // 
            this._empty_.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._empty_.HeaderText = "";
            this._empty_.Name = "_empty_";
            // 
            // tabPageFindDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblFindDocuments);
            this.Controls.Add(this.pnlHeader);
            this.Name = "tabPageFindDocuments";
            this.Size = new System.Drawing.Size(1173, 424);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.gbItems.ResumeLayout(false);
            this.gbItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemAmount)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbDocumentInfo.ResumeLayout(false);
            this.gbDocumentInfo.PerformLayout();
            this.gbTypeDocuments.ResumeLayout(false);
            this.gbTypeDocuments.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblFindDocuments)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.Button btnGenerateStatistics;
        private System.Windows.Forms.GroupBox gbTypeDocuments;
        private System.Windows.Forms.RadioButton rbTypeAll;
        private System.Windows.Forms.RadioButton rbTypeND;
        private System.Windows.Forms.RadioButton rbTypeVY;
        private System.Windows.Forms.RadioButton rbTypeVK;
        private System.Windows.Forms.RadioButton rbTypeUF;
        private System.Windows.Forms.RadioButton rbTypePD;
        /// <summary>
        /// Supplies the date bounds and the start-block flag for each search, and holds the only
        /// state that Save and Restore keep.
        /// </summary>
        private ChduRangeControl chduRangeControl;
        private System.Windows.Forms.GroupBox gbDocumentInfo;
        private System.Windows.Forms.ComboBox cmbDocumentPriceOperator;
        private System.Windows.Forms.TextBox txtDocumentPrice;
        private System.Windows.Forms.TextBox txtDocumentId_month;
        private System.Windows.Forms.TextBox txtDocumentId;
        private System.Windows.Forms.Label lblDocumentPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbItems;
        private System.Windows.Forms.ComboBox cmbItemPrice;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblItemAmount;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.CheckBox chkItemVP;
        private System.Windows.Forms.CheckBox chkItemOZ;
        private System.Windows.Forms.CheckBox chkItemZ;
        private System.Windows.Forms.CheckBox chkItemO;
        private System.Windows.Forms.CheckBox chkItemV;
        private System.Windows.Forms.CheckBox chkItemVO;
        private System.Windows.Forms.CheckBox chkItemK;
        private System.Windows.Forms.ComboBox cmbItemAmount;
        private System.Windows.Forms.ComboBox cmbItemDPH;
        private System.Windows.Forms.TextBox txtItemDPH;
        private System.Windows.Forms.Label lblItemDPH;
        private System.Windows.Forms.TextBox txtItemPrice;
        private System.Windows.Forms.Label lblItemPrice;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkItemAmount;
        private System.Windows.Forms.CheckBox chkItemDPH;
        private System.Windows.Forms.CheckBox chkItemPrice;
        private System.Windows.Forms.CheckBox chkItemName;
        /// <summary>
        /// A NumericUpDown despite its prefix. ValidateInputData checks its Text, and
        /// GenerateMessageStamps reads its Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtItemAmount;
        private System.Windows.Forms.CheckBox chkDocumentPrice;
        private System.Windows.Forms.CheckBox chkDocumentId;
        /// <summary>
        /// Bound to dataTableAnalysis between searches and unbound while a search is loading. Its
        /// filter state decides whether a filter is dropped or applied again around each load.
        /// </summary>
        private BrameLinTable tblFindDocuments;
        private System.Windows.Forms.CheckBox chkExternalDocumentId;
        private System.Windows.Forms.TextBox txtExternalDocumentId;
        private System.Windows.Forms.Label lblExternalDocumentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiptType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExternalDocumentId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentPrice;
        private System.Windows.Forms.DataGridViewLinkColumn colDocumentSuccessful;
        private System.Windows.Forms.DataGridViewLinkColumn colDocumentFailed;
        private System.Windows.Forms.DataGridViewLinkColumn colFirstDocumentBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstMessageDate;
        private System.Windows.Forms.DataGridViewLinkColumn colLastDocumentBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastMessageDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParagonNumner;
        private System.Windows.Forms.DataGridViewLinkColumn colItemsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBase0;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBase10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBase20;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDPH10;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDPH20;
        private System.Windows.Forms.DataGridViewTextBoxColumn _empty_;
        #endregion
    }
}
