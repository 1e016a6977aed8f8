/*
 * A WinForms user control that collects the criteria for selecting CHDU messages: a date range, a
 * block range, message groups and single message types. Its properties turn the checkbox states
 * into nullable bounds, a group value and a type list, and BuildChduFilter copies these into an
 * ExtensionChduFilterMessages for the data layer. The constructor lays out the controls, collects
 * the message-type checkboxes into one list for bulk operations, relabels them from the library
 * enum and enables every group box. State can be copied from another instance, saved to and
 * restored from FilterSettingsSer through ISavable, and the date pickers can be filled from a
 * quick-pick menu. When the control gets a parent at run time, it registers itself with the
 * application's filter manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Settings.XML;

namespace BrameLinViewer {
    public class BrameLinFilter : UserControl, BrameLinViewer.Core.ISavable {
        /// <summary>
        /// InitializeComponent has to run first, because every control field is null until it does.
        /// The list is then created before RegisterMessageTypes fills it, and ApplyNames runs after
        /// the designer so that its labels replace the designer's text.
        /// </summary>
        public BrameLinFilter() { 
            InitializeComponent();

            messageTypeCheckboxes = new List<CheckBox>();

            // Yesterday is the default from-date, but the picker starts disabled and the value is
            // used only after chkDateFrom is ticked.
            dtdDateFrom.Value = DateTime.Today.AddDays(-1);
            RegisterMessageTypes();
            ApplyNames();
            // Assigning the property rather than the field runs the setter, which enables all four
            // group boxes for the All category.
            FilterGroup = EBramelinFilterCategory.All; 
        }

        /// <summary>
        /// The DesignMode test keeps the Visual Studio designer from calling into the application's
        /// filter manager.
        /// </summary>
        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            if (Parent != null && !DesignMode) {
                // A new Guid is built on each call, so every registration key is unique. Moving
                // the control to another non-null parent calls RegisterFilter again under a
                // different key.
                BrameLinViewerApp.FilterManager.RegisterFilter(string.Format("{0}_{1}",Guid.NewGuid(), Name), this);
            }
        }

        public string DisplayText { get; set; }

        /// <summary>
        /// Yields a from-date only when chkDateFrom is ticked and the "from date" radio button is
        /// selected. When the "last start block" radio is chosen instead, it yields null and
        /// BuildChduFilter sets StartFromLastStartBlock. The value keeps the picker's time of day,
        /// and BuildChduFilter cuts it back to midnight.
        /// </summary>
        public DateTime? DateFrom {
            get {
                DateTime? ret = null;
                if (chkDateFrom.Checked&&rbFilterStartDate.Checked) {
                    ret = dtdDateFrom.Value;
                }
                return ret;
            }
        }

        /// <summary>
        /// Yields the picker value only while chkDateTo is ticked, otherwise null. No radio button
        /// takes part in this bound.
        /// </summary>
        public DateTime? DateTo {
            get {
                DateTime? ret = null;
                if (chkDateTo.Checked) {
                    ret = dtdDateTo.Value;
                }
                return ret;
            }
        }

        /// <summary>
        /// Null while chkStartBlock is unticked. Otherwise the NumericUpDown decimal is cast to
        /// long, which lies between the default minimum of 0 and the designer's maximum of
        /// 999999999.
        /// </summary>
        public long? StartingBlock {
            get {
                long? ret = null;
                if (chkStartBlock.Checked) {
                    ret = (long)numStartBlock.Value ;
                }
                return ret;
            }
        }

        /// <summary>
        /// Same rule as StartingBlock, applied to chkEndBlock and numEndBlock, with the same 0 to
        /// 999999999 range.
        /// </summary>
        public long? EndBlock { 
            get {
                long? ret = null;
                if (chkEndBlock.Checked) {
                    ret = (long)numEndBlock.Value;
                }
                return ret;
            }
        }

        public EMessageGroup MessageGroup {
            get {
                // All three groups ticked means no group restriction (the library's group values
                // are no flags, so their combination would name one group only).
                if (chkMessageGroupSystem.Checked && chkMessageGroupData.Checked && chkMessageGroupPrint.Checked) return EMessageGroup.AllMessageType;
                // Starts from the enum's default value and ORs in each ticked group. With no group
                // ticked, the default value itself is returned.
                var ret = default(EMessageGroup);
                if (chkMessageGroupSystem.Checked) ret |= EMessageGroup.System;
                if (chkMessageGroupData.Checked) ret |= EMessageGroup.Data;
                if (chkMessageGroupPrint.Checked) ret |= EMessageGroup.Print; 
                return ret;
            }
        }

        /// <summary>
        /// Returns the ticked message types in the fixed order of the checks below, not in enum
        /// order. An empty list stands for "no restriction by type". A new message-type checkbox
        /// needs a line here and in RegisterMessageTypes, ApplyNames, ApplyFilter, Save and
        /// Restore, or it will be partly ignored.
        /// </summary>
        public IList<EMessageType> MessageType {
            get {
                var ret = new List<EMessageType>();
                // AllChecked is true when every box has the same state, so both "all ticked" and
                // "none ticked" return this empty list. For example, after UnCheckAll the built
                // filter carries no type restriction, exactly as after CheckAll.
                if (AllChecked) return ret;

                if (chkStartChdu.Checked) ret.Add(EMessageType.StartChdu);
                if (chkAuthData.Checked) ret.Add(EMessageType.AuthData);
                if (chkIdData.Checked) ret.Add(EMessageType.IdData);
                if (chkServWriting.Checked) ret.Add(EMessageType.ServWriting);
                if (chkChangePPEKK.Checked) ret.Add(EMessageType.ChangePPEKK);
                if (chkExportCHDU.Checked) ret.Add(EMessageType.ExportCHDU);
                if (chkRepairLastDocNum.Checked) ret.Add(EMessageType.RepairLastDocNum);
                if (chkRepairEntireSum.Checked) ret.Add(EMessageType.RepairEntireSum);
                if (chkNastavenieVynimky48.Checked) ret.Add(EMessageType.NastavenieVynimky48);

                if (chkRepairFailDocument.Checked) ret.Add(EMessageType.RepairFailDocument);
                if (chkRepairFailLocation.Checked) ret.Add(EMessageType.RepairFailLocation);

                if(chkTurnsFinancialStatement.Checked) ret.Add(EMessageType.TurnsFinancialStatement);

                if(chkChangePayment.Checked) ret.Add(EMessageType.ChangePayment);

                if (chkLoginDocumentSuccess.Checked) ret.Add(EMessageType.LoginDocumentSuccess);
                if (chkLoginDocumentFail.Checked) ret.Add(EMessageType.LoginDocumentFail);
                if (chkReLoginDocumentSuccess.Checked) ret.Add(EMessageType.ReLoginDocumentSuccess);
                if (chkReLoginDocumentFail.Checked) ret.Add(EMessageType.ReLoginDocumentFail);
                if (chkLoginLocationSuccess.Checked) ret.Add(EMessageType.LoginLocationSuccess);
                if (chkLoginLocationFail.Checked) ret.Add(EMessageType.LoginLocationFail);
                if (chkReLoginLocationSuccess.Checked) ret.Add(EMessageType.ReLoginLocationSuccess);
                if (chkReLoginLocationFail.Checked) ret.Add(EMessageType.ReLoginLocationFail);
                if (chkFinancialStatement.Checked) ret.Add(EMessageType.FinancialStatement);

                if(chkLoginDocumentFailFS.Checked) ret.Add(EMessageType.LoginDocumentFailFinancialStatement);
                if(chkLoginLocationFailFS.Checked) ret.Add(EMessageType.LoginLocationFailFinancialStatement);
                if(chkReLoginDocumentFailFS.Checked) ret.Add(EMessageType.ReLoginDocumentFailFinancialStatement);
                if(chkReLoginLocationFailFS.Checked) ret.Add(EMessageType.ReLoginLocationFailFinancialStatement);

                if(chkBeforeLoginMessage.Checked) ret.Add(EMessageType.BeforeLoginMessage);

                if (chkSendLogo.Checked) ret.Add(EMessageType.SendLogo);
                if (chkPrintTreasuryDocument.Checked) ret.Add(EMessageType.PrintTreasuryDocument);
                if (chkPrintPaymentOfInvoices.Checked) ret.Add(EMessageType.PrintPaymentOfInvoices);
                if (chkPrintDeposit.Checked) ret.Add(EMessageType.PrintDeposit);
                if (chkPrintWithdrawalCash.Checked) ret.Add(EMessageType.PrintWithdrawalCash);
                if (chkPrintParagon.Checked) ret.Add(EMessageType.PrintParagon);
                if (chkCopyDocument.Checked) ret.Add(EMessageType.CopyDocument);
                if (chkPrintText.Checked) ret.Add(EMessageType.PrintText);
                if (chkPrintFinancialStatement.Checked) ret.Add(EMessageType.PrintFinancialStatement);
                if(chkPrintUnsendMessage.Checked) ret.Add(EMessageType.PrintUnsendMessage);

                return ret;
            }
        }

        /// <summary>
        /// Backing field for FilterGroup. It is read only through the property, whose setter also
        /// updates the group boxes.
        /// </summary>
        private EBramelinFilterCategory filterGroup;
        /// <summary>
        /// Each of the four group boxes is enabled when the value is All or contains that
        /// category's bit. For example, Date|Blocks enables gbDate and gbBlock and disables
        /// gpMessage and gbMessageType. Disabling a box only blocks user input: the getters still
        /// read its checkboxes, so states set earlier still reach the built filter.
        /// </summary>
        public virtual EBramelinFilterCategory FilterGroup {
            get { return filterGroup; }
            set {
                filterGroup = value;

                // All is tested on its own, so it enables every box whatever bits the All value
                // itself holds.
                if (FilterGroup == EBramelinFilterCategory.All || 
                     (FilterGroup & EBramelinFilterCategory.Date) == EBramelinFilterCategory.Date) {
                    gbDate.Enabled = true;
                } else {
                    gbDate.Enabled = false;
                }

                if (FilterGroup == EBramelinFilterCategory.All ||
                     (FilterGroup & EBramelinFilterCategory.Blocks) == EBramelinFilterCategory.Blocks) {
                    gbBlock.Enabled = true;
                } else {
                    gbBlock.Enabled = false;
                }

                if (FilterGroup == EBramelinFilterCategory.All ||
                     (FilterGroup & EBramelinFilterCategory.MessageGroup) == EBramelinFilterCategory.MessageGroup) {
                    gpMessage.Enabled = true;
                } else {
                    gpMessage.Enabled = false;
                }

                if (FilterGroup == EBramelinFilterCategory.All ||
                     (FilterGroup & EBramelinFilterCategory.MessageType) == EBramelinFilterCategory.MessageType) {
                    gbMessageType.Enabled = true;
                } else {
                    gbMessageType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Collects the message-type checkboxes that CheckAll, UnCheckAll, AllChecked and
        /// NoneChecked work on. This is the same set MessageType reads, and the three message-group
        /// checkboxes are not part of it. The method is virtual, and the constructor calls it after
        /// the list is created.
        /// </summary>
        protected virtual void RegisterMessageTypes() {
            messageTypeCheckboxes.Add(chkStartChdu);
            messageTypeCheckboxes.Add(chkAuthData);
            messageTypeCheckboxes.Add(chkIdData);
            messageTypeCheckboxes.Add(chkServWriting);
            messageTypeCheckboxes.Add(chkChangePPEKK);
            messageTypeCheckboxes.Add(chkExportCHDU);
            messageTypeCheckboxes.Add(chkRepairLastDocNum);
            messageTypeCheckboxes.Add(chkRepairEntireSum);
            messageTypeCheckboxes.Add(chkNastavenieVynimky48);

            messageTypeCheckboxes.Add(chkLoginDocumentSuccess);
            messageTypeCheckboxes.Add(chkLoginDocumentFail);
            messageTypeCheckboxes.Add(chkReLoginDocumentSuccess);
            messageTypeCheckboxes.Add(chkReLoginDocumentFail);
            messageTypeCheckboxes.Add(chkLoginLocationSuccess);
            messageTypeCheckboxes.Add(chkLoginLocationFail);
            messageTypeCheckboxes.Add(chkReLoginLocationSuccess);
            messageTypeCheckboxes.Add(chkReLoginLocationFail);
            messageTypeCheckboxes.Add(chkFinancialStatement);

            messageTypeCheckboxes.Add(chkSendLogo);
            messageTypeCheckboxes.Add(chkPrintTreasuryDocument);
            messageTypeCheckboxes.Add(chkPrintPaymentOfInvoices);
            messageTypeCheckboxes.Add(chkPrintDeposit);
            messageTypeCheckboxes.Add(chkPrintWithdrawalCash);
            messageTypeCheckboxes.Add(chkPrintParagon);
            messageTypeCheckboxes.Add(chkCopyDocument);
            messageTypeCheckboxes.Add(chkPrintText);
            messageTypeCheckboxes.Add(chkPrintFinancialStatement);
            messageTypeCheckboxes.Add(chkPrintUnsendMessage);
            messageTypeCheckboxes.Add(chkRepairFailDocument);
            messageTypeCheckboxes.Add(chkRepairFailLocation);

            messageTypeCheckboxes.Add(chkLoginDocumentFailFS);
            messageTypeCheckboxes.Add(chkLoginLocationFailFS);
            messageTypeCheckboxes.Add(chkReLoginDocumentFailFS);
            messageTypeCheckboxes.Add(chkReLoginLocationFailFS);

            messageTypeCheckboxes.Add(chkBeforeLoginMessage);
            messageTypeCheckboxes.Add(chkTurnsFinancialStatement);
            messageTypeCheckboxes.Add(chkChangePayment);
        }
        /// <summary>
        /// Filled once by RegisterMessageTypes during construction. Its order only sets which box
        /// AllChecked compares the others against.
        /// </summary>
        private IList<CheckBox> messageTypeCheckboxes;
        
        /// <summary>The required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Ticks every registered message-type box. This makes AllChecked true, so MessageType then
        /// returns an empty list.
        /// </summary>
        public void CheckAll() {
            foreach (var cb in messageTypeCheckboxes) {
                cb.Checked = true;
            }
        }
        /// <summary>
        /// Clears every registered box. AllChecked stays true in this state too, so a caller that
        /// must tell "none" from "all" has to use NoneChecked.
        /// </summary>
        public void UnCheckAll() {
            foreach (var cb in messageTypeCheckboxes) {
                cb.Checked = false;
            }
        }
        /// <summary>
        /// Takes the first box's state as the reference and returns false at the first box that
        /// differs. For example, with states true, true, false it returns false at the third box. A
        /// uniform list, whether all ticked or all clear, and an empty list both give true.
        /// </summary>
        public bool AllChecked { 
            get {
                if (messageTypeCheckboxes.Count > 0) {
                    bool checkState = messageTypeCheckboxes[0].Checked;
                    for (int i = 1; i < messageTypeCheckboxes.Count; i++) {
                        if(messageTypeCheckboxes[i].Checked != checkState){
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// True when no registered box is ticked, including when the list is empty. Unlike
        /// AllChecked, this separates "none" from "all".
        /// </summary>
        public bool NoneChecked {
            get { 
                foreach (var cb in messageTypeCheckboxes) {
                    if (cb.Checked) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The two radio buttons that choose between a fixed from-date and the last start block are
        /// usable only while the from-date criterion is on. The picker also needs the date radio
        /// button to be selected, the same condition DateFrom uses.
        /// </summary>
        private void chkDateFrom_CheckedChanged(object sender, EventArgs e) {
            rbFilterStartDate.Enabled = chkDateFrom.Checked;
            rbStartBlock.Enabled = chkDateFrom.Checked;
            dtdDateFrom.Enabled = (chkDateFrom.Checked && rbFilterStartDate.Checked);
        }

        /// <summary>
        /// Only enables or disables the picker. Its value is kept and comes back when the box is
        /// ticked again.
        /// </summary>
        private void chkDateTo_CheckedChanged(object sender, EventArgs e) {
            dtdDateTo.Enabled = chkDateTo.Checked;
        }

        /// <summary>
        /// Enables the start-block spinner only while its checkbox is ticked. The value is kept
        /// while the spinner is disabled.
        /// </summary>
        private void chkStartBlock_CheckedChanged(object sender, EventArgs e) {
            numStartBlock.Enabled = chkStartBlock.Checked;
        }

        /// <summary>
        /// Enables the end-block spinner only while its checkbox is ticked. The value is kept while
        /// the spinner is disabled.
        /// </summary>
        private void chkEndBlock_CheckedChanged(object sender, EventArgs e) {
            numEndBlock.Enabled = chkEndBlock.Checked;
        }

        private void btnCheckAll_Click(object sender, EventArgs e) {
            CheckAll();
        }

        private void btnUnceckAll_Click(object sender, EventArgs e) {
            UnCheckAll();
        }

        private BrameLinViewer.Controls.SCollapsibleGroupBox gbFilter;
        private GroupBox gbDate;
        private CheckBox chkDateTo;
        private CheckBox chkDateFrom;
        private DateTimePicker dtdDateTo;
        private Label lbFilterToDate;
        private DateTimePicker dtdDateFrom;
        private GroupBox gbMessageType;
        private GroupBox gbBlock;
        private NumericUpDown numStartBlock;
        private Label lblStartBlock;
        private CheckBox chkEndBlock;
        private Label lblEndingBlock;
        private CheckBox chkStartBlock;
        private NumericUpDown numEndBlock;
        private Button btnCheckAll;
        private Button btnUnceckAll;


        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel pnlSystemFilterOptions;
        private CheckBox chkStartChdu;
        private CheckBox chkAuthData;
        private CheckBox chkRepairEntireSum;
        private CheckBox chkIdData;
        private CheckBox chkRepairLastDocNum;
        private CheckBox chkServWriting;
        private CheckBox chkExportCHDU;
        private CheckBox chkChangePPEKK;
        private Panel pnlDataFilterOptions;
        private CheckBox chkLoginDocumentSuccess;
        private CheckBox chkLoginLocationFail;  
        private CheckBox chkReLoginLocationSuccess;
        private CheckBox chkLoginLocationSuccess;
        private CheckBox chkReLoginLocationFail;
        private CheckBox chkReLoginDocumentFail;
        private CheckBox chkFinancialStatement;
        private CheckBox chkReLoginDocumentSuccess;
        private CheckBox chkLoginDocumentFail;
        private Panel pnlPrintFilterOptions;
        private CheckBox chkPrintUnsendMessage;
        private CheckBox chkSendLogo;
        private CheckBox chkPrintTreasuryDocument;
        private CheckBox chkPrintFinancialStatement;
        private CheckBox chkPrintPaymentOfInvoices;
        private CheckBox chkPrintDeposit;
        private CheckBox chkPrintText;
        private CheckBox chkPrintWithdrawalCash;
        private CheckBox chkPrintParagon;
        private CheckBox chkCopyDocument;
        private GroupBox gpMessage;
        private CheckBox chkMessageGroupPrint;
        private CheckBox chkMessageGroupData;
        private CheckBox chkMessageGroupSystem;
        private CheckBox chkNastavenieVynimky48;
        private CheckBox chkRepairFailDocument;
        private CheckBox chkRepairFailLocation;
        private Button btnCopyFilter;
        private CheckBox chkLoginDocumentFailFS;
        private CheckBox chkLoginLocationFailFS;
        private CheckBox chkReLoginDocumentFailFS;
        private CheckBox chkReLoginLocationFailFS;
        /// <summary>
        /// Both radio buttons sit directly in gbDate, so WinForms treats them as one group and
        /// selecting one clears the other. The designer starts them disabled, with
        /// rbFilterStartDate selected.
        /// </summary>
        private RadioButton rbFilterStartDate;
        private RadioButton rbStartBlock;
        private CheckBox chkBeforeLoginMessage;
        private Button btnPickDate;
        private CheckBox chkChangePayment;
        private CheckBox chkTurnsFinancialStatement;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.gbFilter = new BrameLinViewer.Controls.SCollapsibleGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.btnPickDate = new System.Windows.Forms.Button();
            this.rbFilterStartDate = new System.Windows.Forms.RadioButton();
            this.chkDateTo = new System.Windows.Forms.CheckBox();
            this.rbStartBlock = new System.Windows.Forms.RadioButton();
            this.chkDateFrom = new System.Windows.Forms.CheckBox();
            this.dtdDateTo = new System.Windows.Forms.DateTimePicker();
            this.lbFilterToDate = new System.Windows.Forms.Label();
            this.dtdDateFrom = new System.Windows.Forms.DateTimePicker();
            this.btnCopyFilter = new System.Windows.Forms.Button();
            this.gbBlock = new System.Windows.Forms.GroupBox();
            this.numStartBlock = new System.Windows.Forms.NumericUpDown();
            this.lblStartBlock = new System.Windows.Forms.Label();
            this.chkEndBlock = new System.Windows.Forms.CheckBox();
            this.lblEndingBlock = new System.Windows.Forms.Label();
            this.chkStartBlock = new System.Windows.Forms.CheckBox();
            this.numEndBlock = new System.Windows.Forms.NumericUpDown();
            this.gpMessage = new System.Windows.Forms.GroupBox();
            this.chkMessageGroupPrint = new System.Windows.Forms.CheckBox();
            this.chkMessageGroupData = new System.Windows.Forms.CheckBox();
            this.chkMessageGroupSystem = new System.Windows.Forms.CheckBox();
            this.gbMessageType = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSystemFilterOptions = new System.Windows.Forms.Panel();
            this.chkBeforeLoginMessage = new System.Windows.Forms.CheckBox();
            this.chkChangePayment = new System.Windows.Forms.CheckBox();
            this.chkRepairFailDocument = new System.Windows.Forms.CheckBox();
            this.chkRepairFailLocation = new System.Windows.Forms.CheckBox();
            this.chkNastavenieVynimky48 = new System.Windows.Forms.CheckBox();
            this.chkStartChdu = new System.Windows.Forms.CheckBox();
            this.chkAuthData = new System.Windows.Forms.CheckBox();
            this.chkRepairEntireSum = new System.Windows.Forms.CheckBox();
            this.chkIdData = new System.Windows.Forms.CheckBox();
            this.chkRepairLastDocNum = new System.Windows.Forms.CheckBox();
            this.chkServWriting = new System.Windows.Forms.CheckBox();
            this.chkExportCHDU = new System.Windows.Forms.CheckBox();
            this.chkChangePPEKK = new System.Windows.Forms.CheckBox();
            this.pnlDataFilterOptions = new System.Windows.Forms.Panel();
            this.chkTurnsFinancialStatement = new System.Windows.Forms.CheckBox();
            this.chkReLoginDocumentFailFS = new System.Windows.Forms.CheckBox();
            this.chkReLoginLocationFailFS = new System.Windows.Forms.CheckBox();
            this.chkLoginDocumentFailFS = new System.Windows.Forms.CheckBox();
            this.chkLoginLocationFailFS = new System.Windows.Forms.CheckBox();
            this.chkLoginDocumentSuccess = new System.Windows.Forms.CheckBox();
            this.chkLoginLocationFail = new System.Windows.Forms.CheckBox();
            this.chkReLoginLocationSuccess = new System.Windows.Forms.CheckBox();
            this.chkLoginLocationSuccess = new System.Windows.Forms.CheckBox();
            this.chkReLoginLocationFail = new System.Windows.Forms.CheckBox();
            this.chkReLoginDocumentFail = new System.Windows.Forms.CheckBox();
            this.chkFinancialStatement = new System.Windows.Forms.CheckBox();
            this.chkReLoginDocumentSuccess = new System.Windows.Forms.CheckBox();
            this.chkLoginDocumentFail = new System.Windows.Forms.CheckBox();
            this.pnlPrintFilterOptions = new System.Windows.Forms.Panel();
            this.chkPrintUnsendMessage = new System.Windows.Forms.CheckBox();
            this.chkSendLogo = new System.Windows.Forms.CheckBox();
            this.chkPrintTreasuryDocument = new System.Windows.Forms.CheckBox();
            this.chkPrintFinancialStatement = new System.Windows.Forms.CheckBox();
            this.chkPrintPaymentOfInvoices = new System.Windows.Forms.CheckBox();
            this.chkPrintDeposit = new System.Windows.Forms.CheckBox();
            this.chkPrintText = new System.Windows.Forms.CheckBox();
            this.chkPrintWithdrawalCash = new System.Windows.Forms.CheckBox();
            this.chkPrintParagon = new System.Windows.Forms.CheckBox();
            this.chkCopyDocument = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.Panel();
            this.btnUnceckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.gbFilter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDate.SuspendLayout();
            this.gbBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndBlock)).BeginInit();
            this.gpMessage.SuspendLayout();
            this.gbMessageType.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlSystemFilterOptions.SuspendLayout();
            this.pnlDataFilterOptions.SuspendLayout();
            this.pnlPrintFilterOptions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFilter
            // 
            this.gbFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbFilter.BorderColor = System.Drawing.Color.DodgerBlue;
            this.gbFilter.Controls.Add(this.tableLayoutPanel1);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilter.EnableParentResize = true;
            this.gbFilter.Location = new System.Drawing.Point(0, 0);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.ShowBorder = true;
            this.gbFilter.ShowRadioButton = false;
            this.gbFilter.ShowToogleButton = true;
            this.gbFilter.Size = new System.Drawing.Size(902, 406);
            this.gbFilter.TabIndex = 21;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "Filter";
            this.gbFilter.TypGroup = BrameLinViewer.Controls.SCollapsibleGroupBox.TYPEGROUP.Simple;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 285F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbMessageType, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(896, 387);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbDate);
            this.panel1.Controls.Add(this.btnCopyFilter);
            this.panel1.Controls.Add(this.gbBlock);
            this.panel1.Controls.Add(this.gpMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(279, 381);
            this.panel1.TabIndex = 0;
            // 
            // gbDate
            // 
            this.gbDate.Controls.Add(this.btnPickDate);
            this.gbDate.Controls.Add(this.rbFilterStartDate);
            this.gbDate.Controls.Add(this.chkDateTo);
            this.gbDate.Controls.Add(this.rbStartBlock);
            this.gbDate.Controls.Add(this.chkDateFrom);
            this.gbDate.Controls.Add(this.dtdDateTo);
            this.gbDate.Controls.Add(this.lbFilterToDate);
            this.gbDate.Controls.Add(this.dtdDateFrom);
            this.gbDate.Location = new System.Drawing.Point(3, 0);
            this.gbDate.MinimumSize = new System.Drawing.Size(273, 132);
            this.gbDate.Name = "gbDate";
            this.gbDate.Size = new System.Drawing.Size(273, 132);
            this.gbDate.TabIndex = 8;
            this.gbDate.TabStop = false;
            this.gbDate.Text = "Časový filter";
            // 
            // btnPickDate
            // 
            this.btnPickDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPickDate.Location = new System.Drawing.Point(27, 99);
            this.btnPickDate.Name = "btnPickDate";
            this.btnPickDate.Size = new System.Drawing.Size(226, 23);
            this.btnPickDate.TabIndex = 29;
            this.btnPickDate.Text = "Vyber dátum";
            this.btnPickDate.UseVisualStyleBackColor = true;
            this.btnPickDate.Click += new System.EventHandler(this.btnPickDate_Click);
            // 
            // rbFilterStartDate
            // 
            this.rbFilterStartDate.AutoSize = true;
            this.rbFilterStartDate.Checked = true;
            this.rbFilterStartDate.Enabled = false;
            this.rbFilterStartDate.Location = new System.Drawing.Point(6, 44);
            this.rbFilterStartDate.Name = "rbFilterStartDate";
            this.rbFilterStartDate.Size = new System.Drawing.Size(74, 17);
            this.rbFilterStartDate.TabIndex = 10;
            this.rbFilterStartDate.TabStop = true;
            this.rbFilterStartDate.Text = "Dátum od:";
            this.rbFilterStartDate.UseVisualStyleBackColor = true;
            this.rbFilterStartDate.CheckedChanged += new System.EventHandler(this.OnStartDate_CheckedChanged);
            // 
            // chkDateTo
            // 
            this.chkDateTo.AutoSize = true;
            this.chkDateTo.Location = new System.Drawing.Point(238, 75);
            this.chkDateTo.Name = "chkDateTo";
            this.chkDateTo.Size = new System.Drawing.Size(15, 14);
            this.chkDateTo.TabIndex = 9;
            this.chkDateTo.UseVisualStyleBackColor = true;
            this.chkDateTo.CheckedChanged += new System.EventHandler(this.chkDateTo_CheckedChanged);
            // 
            // rbStartBlock
            // 
            this.rbStartBlock.AutoSize = true;
            this.rbStartBlock.Enabled = false;
            this.rbStartBlock.Location = new System.Drawing.Point(6, 19);
            this.rbStartBlock.Name = "rbStartBlock";
            this.rbStartBlock.Size = new System.Drawing.Size(179, 17);
            this.rbStartBlock.TabIndex = 28;
            this.rbStartBlock.Text = "Začať od posledného štart bloku";
            this.rbStartBlock.UseVisualStyleBackColor = true;
            // 
            // chkDateFrom
            // 
            this.chkDateFrom.AutoSize = true;
            this.chkDateFrom.Location = new System.Drawing.Point(238, 45);
            this.chkDateFrom.Name = "chkDateFrom";
            this.chkDateFrom.Size = new System.Drawing.Size(15, 14);
            this.chkDateFrom.TabIndex = 8;
            this.chkDateFrom.UseVisualStyleBackColor = true;
            this.chkDateFrom.CheckedChanged += new System.EventHandler(this.chkDateFrom_CheckedChanged);
            // 
            // dtdDateTo
            // 
            this.dtdDateTo.Enabled = false;
            this.dtdDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtdDateTo.Location = new System.Drawing.Point(89, 73);
            this.dtdDateTo.Name = "dtdDateTo";
            this.dtdDateTo.Size = new System.Drawing.Size(141, 20);
            this.dtdDateTo.TabIndex = 7;
            // 
            // lbFilterToDate
            // 
            this.lbFilterToDate.AutoSize = true;
            this.lbFilterToDate.Location = new System.Drawing.Point(24, 76);
            this.lbFilterToDate.Name = "lbFilterToDate";
            this.lbFilterToDate.Size = new System.Drawing.Size(56, 13);
            this.lbFilterToDate.TabIndex = 5;
            this.lbFilterToDate.Text = "Dátum do:";
            // 
            // dtdDateFrom
            // 
            this.dtdDateFrom.Enabled = false;
            this.dtdDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtdDateFrom.Location = new System.Drawing.Point(89, 41);
            this.dtdDateFrom.Name = "dtdDateFrom";
            this.dtdDateFrom.Size = new System.Drawing.Size(141, 20);
            this.dtdDateFrom.TabIndex = 6;
            // 
            // btnCopyFilter
            // 
            this.btnCopyFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopyFilter.Location = new System.Drawing.Point(3, 359);
            this.btnCopyFilter.Name = "btnCopyFilter";
            this.btnCopyFilter.Size = new System.Drawing.Size(276, 23);
            this.btnCopyFilter.TabIndex = 21;
            this.btnCopyFilter.Text = "Prevziať filter";
            this.btnCopyFilter.UseVisualStyleBackColor = true;
            this.btnCopyFilter.Click += new System.EventHandler(this.btnCopyFilter_Click);
            // 
            // gbBlock
            // 
            this.gbBlock.Controls.Add(this.numStartBlock);
            this.gbBlock.Controls.Add(this.lblStartBlock);
            this.gbBlock.Controls.Add(this.chkEndBlock);
            this.gbBlock.Controls.Add(this.lblEndingBlock);
            this.gbBlock.Controls.Add(this.chkStartBlock);
            this.gbBlock.Controls.Add(this.numEndBlock);
            this.gbBlock.Location = new System.Drawing.Point(3, 137);
            this.gbBlock.MinimumSize = new System.Drawing.Size(273, 97);
            this.gbBlock.Name = "gbBlock";
            this.gbBlock.Size = new System.Drawing.Size(273, 97);
            this.gbBlock.TabIndex = 19;
            this.gbBlock.TabStop = false;
            this.gbBlock.Text = "Blok";
            // 
            // numStartBlock
            // 
            this.numStartBlock.Enabled = false;
            this.numStartBlock.Location = new System.Drawing.Point(90, 25);
            this.numStartBlock.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numStartBlock.Name = "numStartBlock";
            this.numStartBlock.Size = new System.Drawing.Size(140, 20);
            this.numStartBlock.TabIndex = 13;
            // 
            // lblStartBlock
            // 
            this.lblStartBlock.AutoSize = true;
            this.lblStartBlock.Location = new System.Drawing.Point(6, 27);
            this.lblStartBlock.Name = "lblStartBlock";
            this.lblStartBlock.Size = new System.Drawing.Size(86, 13);
            this.lblStartBlock.TabIndex = 11;
            this.lblStartBlock.Text = "Počiatočný blok:";
            // 
            // chkEndBlock
            // 
            this.chkEndBlock.AutoSize = true;
            this.chkEndBlock.Location = new System.Drawing.Point(238, 58);
            this.chkEndBlock.Name = "chkEndBlock";
            this.chkEndBlock.Size = new System.Drawing.Size(15, 14);
            this.chkEndBlock.TabIndex = 18;
            this.chkEndBlock.UseVisualStyleBackColor = true;
            this.chkEndBlock.CheckedChanged += new System.EventHandler(this.chkEndBlock_CheckedChanged);
            // 
            // lblEndingBlock
            // 
            this.lblEndingBlock.AutoSize = true;
            this.lblEndingBlock.Location = new System.Drawing.Point(6, 58);
            this.lblEndingBlock.Name = "lblEndingBlock";
            this.lblEndingBlock.Size = new System.Drawing.Size(75, 13);
            this.lblEndingBlock.TabIndex = 12;
            this.lblEndingBlock.Text = "Koncový blok:";
            // 
            // chkStartBlock
            // 
            this.chkStartBlock.AutoSize = true;
            this.chkStartBlock.Location = new System.Drawing.Point(238, 27);
            this.chkStartBlock.Name = "chkStartBlock";
            this.chkStartBlock.Size = new System.Drawing.Size(15, 14);
            this.chkStartBlock.TabIndex = 17;
            this.chkStartBlock.UseVisualStyleBackColor = true;
            this.chkStartBlock.CheckedChanged += new System.EventHandler(this.chkStartBlock_CheckedChanged);
            // 
            // numEndBlock
            // 
            this.numEndBlock.Enabled = false;
            this.numEndBlock.Location = new System.Drawing.Point(90, 56);
            this.numEndBlock.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numEndBlock.Name = "numEndBlock";
            this.numEndBlock.Size = new System.Drawing.Size(141, 20);
            this.numEndBlock.TabIndex = 14;
            // 
            // gpMessage
            // 
            this.gpMessage.Controls.Add(this.chkMessageGroupPrint);
            this.gpMessage.Controls.Add(this.chkMessageGroupData);
            this.gpMessage.Controls.Add(this.chkMessageGroupSystem);
            this.gpMessage.Location = new System.Drawing.Point(3, 240);
            this.gpMessage.MinimumSize = new System.Drawing.Size(273, 54);
            this.gpMessage.Name = "gpMessage";
            this.gpMessage.Size = new System.Drawing.Size(273, 54);
            this.gpMessage.TabIndex = 20;
            this.gpMessage.TabStop = false;
            this.gpMessage.Text = "Skupina správ:";
            // 
            // chkMessageGroupPrint
            // 
            this.chkMessageGroupPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMessageGroupPrint.AutoSize = true;
            this.chkMessageGroupPrint.Checked = true;
            this.chkMessageGroupPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageGroupPrint.Location = new System.Drawing.Point(202, 26);
            this.chkMessageGroupPrint.Name = "chkMessageGroupPrint";
            this.chkMessageGroupPrint.Size = new System.Drawing.Size(65, 17);
            this.chkMessageGroupPrint.TabIndex = 19;
            this.chkMessageGroupPrint.Text = "Tlačové";
            this.chkMessageGroupPrint.UseVisualStyleBackColor = true;
            // 
            // chkMessageGroupData
            // 
            this.chkMessageGroupData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMessageGroupData.AutoSize = true;
            this.chkMessageGroupData.Checked = true;
            this.chkMessageGroupData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageGroupData.Location = new System.Drawing.Point(110, 26);
            this.chkMessageGroupData.Name = "chkMessageGroupData";
            this.chkMessageGroupData.Size = new System.Drawing.Size(61, 17);
            this.chkMessageGroupData.TabIndex = 18;
            this.chkMessageGroupData.Text = "Dátové";
            this.chkMessageGroupData.UseVisualStyleBackColor = true;
            // 
            // chkMessageGroupSystem
            // 
            this.chkMessageGroupSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkMessageGroupSystem.AutoSize = true;
            this.chkMessageGroupSystem.Checked = true;
            this.chkMessageGroupSystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageGroupSystem.Location = new System.Drawing.Point(9, 26);
            this.chkMessageGroupSystem.Name = "chkMessageGroupSystem";
            this.chkMessageGroupSystem.Size = new System.Drawing.Size(78, 17);
            this.chkMessageGroupSystem.TabIndex = 17;
            this.chkMessageGroupSystem.Text = "Systémové";
            this.chkMessageGroupSystem.UseVisualStyleBackColor = true;
            // 
            // gbMessageType
            // 
            this.gbMessageType.Controls.Add(this.tableLayoutPanel2);
            this.gbMessageType.Controls.Add(this.flowLayoutPanel1);
            this.gbMessageType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMessageType.Location = new System.Drawing.Point(288, 3);
            this.gbMessageType.Name = "gbMessageType";
            this.gbMessageType.Size = new System.Drawing.Size(605, 381);
            this.gbMessageType.TabIndex = 15;
            this.gbMessageType.TabStop = false;
            this.gbMessageType.Text = "Typ správy";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.pnlSystemFilterOptions, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlDataFilterOptions, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlPrintFilterOptions, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(599, 332);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pnlSystemFilterOptions
            // 
            this.pnlSystemFilterOptions.Controls.Add(this.chkBeforeLoginMessage);
            this.pnlSystemFilterOptions.Controls.Add(this.chkChangePayment);
            this.pnlSystemFilterOptions.Controls.Add(this.chkRepairFailDocument);
            this.pnlSystemFilterOptions.Controls.Add(this.chkRepairFailLocation);
            this.pnlSystemFilterOptions.Controls.Add(this.chkNastavenieVynimky48);
            this.pnlSystemFilterOptions.Controls.Add(this.chkStartChdu);
            this.pnlSystemFilterOptions.Controls.Add(this.chkAuthData);
            this.pnlSystemFilterOptions.Controls.Add(this.chkRepairEntireSum);
            this.pnlSystemFilterOptions.Controls.Add(this.chkIdData);
            this.pnlSystemFilterOptions.Controls.Add(this.chkRepairLastDocNum);
            this.pnlSystemFilterOptions.Controls.Add(this.chkServWriting);
            this.pnlSystemFilterOptions.Controls.Add(this.chkExportCHDU);
            this.pnlSystemFilterOptions.Controls.Add(this.chkChangePPEKK);
            this.pnlSystemFilterOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSystemFilterOptions.Location = new System.Drawing.Point(3, 3);
            this.pnlSystemFilterOptions.Name = "pnlSystemFilterOptions";
            this.pnlSystemFilterOptions.Size = new System.Drawing.Size(193, 326);
            this.pnlSystemFilterOptions.TabIndex = 0;
            // 
            // chkBeforeLoginMessage
            // 
            this.chkBeforeLoginMessage.AutoSize = true;
            this.chkBeforeLoginMessage.Location = new System.Drawing.Point(3, 280);
            this.chkBeforeLoginMessage.Name = "chkBeforeLoginMessage";
            this.chkBeforeLoginMessage.Size = new System.Drawing.Size(188, 17);
            this.chkBeforeLoginMessage.TabIndex = 36;
            this.chkBeforeLoginMessage.Text = "(36) Správa pred odoslaním na FS";
            this.chkBeforeLoginMessage.UseVisualStyleBackColor = true;
            // 
            // chkChangePayment
            // 
            this.chkChangePayment.AutoSize = true;
            this.chkChangePayment.Location = new System.Drawing.Point(3, 257);
            this.chkChangePayment.Name = "chkChangePayment";
            this.chkChangePayment.Size = new System.Drawing.Size(169, 17);
            this.chkChangePayment.TabIndex = 28;
            this.chkChangePayment.Text = "(38) Správa pre zmenu platidla";
            this.chkChangePayment.UseVisualStyleBackColor = true;
            // 
            // chkRepairFailDocument
            // 
            this.chkRepairFailDocument.AutoSize = true;
            this.chkRepairFailDocument.Location = new System.Drawing.Point(3, 211);
            this.chkRepairFailDocument.Name = "chkRepairFailDocument";
            this.chkRepairFailDocument.Size = new System.Drawing.Size(164, 17);
            this.chkRepairFailDocument.TabIndex = 26;
            this.chkRepairFailDocument.Text = "(32) Oprava chybového dokl.";
            this.chkRepairFailDocument.UseVisualStyleBackColor = true;
            // 
            // chkRepairFailLocation
            // 
            this.chkRepairFailLocation.AutoSize = true;
            this.chkRepairFailLocation.Location = new System.Drawing.Point(3, 234);
            this.chkRepairFailLocation.Name = "chkRepairFailLocation";
            this.chkRepairFailLocation.Size = new System.Drawing.Size(162, 17);
            this.chkRepairFailLocation.TabIndex = 27;
            this.chkRepairFailLocation.Text = "(33) Oprava chybovej polohy";
            this.chkRepairFailLocation.UseVisualStyleBackColor = true;
            // 
            // chkNastavenieVynimky48
            // 
            this.chkNastavenieVynimky48.AutoSize = true;
            this.chkNastavenieVynimky48.Location = new System.Drawing.Point(3, 188);
            this.chkNastavenieVynimky48.Name = "chkNastavenieVynimky48";
            this.chkNastavenieVynimky48.Size = new System.Drawing.Size(154, 17);
            this.chkNastavenieVynimky48.TabIndex = 17;
            this.chkNastavenieVynimky48.Text = "(9) Nastavenie výminky 48 ";
            this.chkNastavenieVynimky48.UseVisualStyleBackColor = true;
            // 
            // chkStartChdu
            // 
            this.chkStartChdu.AutoSize = true;
            this.chkStartChdu.Location = new System.Drawing.Point(3, 4);
            this.chkStartChdu.Name = "chkStartChdu";
            this.chkStartChdu.Size = new System.Drawing.Size(97, 17);
            this.chkStartChdu.TabIndex = 9;
            this.chkStartChdu.Text = "(1) Štart CHDU";
            this.chkStartChdu.UseVisualStyleBackColor = true;
            // 
            // chkAuthData
            // 
            this.chkAuthData.AutoSize = true;
            this.chkAuthData.Location = new System.Drawing.Point(3, 27);
            this.chkAuthData.Name = "chkAuthData";
            this.chkAuthData.Size = new System.Drawing.Size(138, 17);
            this.chkAuthData.TabIndex = 10;
            this.chkAuthData.Text = "(2) Autentifikačné údaje";
            this.chkAuthData.UseVisualStyleBackColor = true;
            // 
            // chkRepairEntireSum
            // 
            this.chkRepairEntireSum.AutoSize = true;
            this.chkRepairEntireSum.Location = new System.Drawing.Point(3, 165);
            this.chkRepairEntireSum.Name = "chkRepairEntireSum";
            this.chkRepairEntireSum.Size = new System.Drawing.Size(149, 17);
            this.chkRepairEntireSum.TabIndex = 16;
            this.chkRepairEntireSum.Text = "(8) Oprava celkovej sumy ";
            this.chkRepairEntireSum.UseVisualStyleBackColor = true;
            // 
            // chkIdData
            // 
            this.chkIdData.AutoSize = true;
            this.chkIdData.Location = new System.Drawing.Point(3, 50);
            this.chkIdData.Name = "chkIdData";
            this.chkIdData.Size = new System.Drawing.Size(131, 17);
            this.chkIdData.TabIndex = 11;
            this.chkIdData.Text = "(3) Identifikačné údaje";
            this.chkIdData.UseVisualStyleBackColor = true;
            // 
            // chkRepairLastDocNum
            // 
            this.chkRepairLastDocNum.AutoSize = true;
            this.chkRepairLastDocNum.Location = new System.Drawing.Point(3, 142);
            this.chkRepairLastDocNum.Name = "chkRepairLastDocNum";
            this.chkRepairLastDocNum.Size = new System.Drawing.Size(139, 17);
            this.chkRepairLastDocNum.TabIndex = 15;
            this.chkRepairLastDocNum.Text = "(7) Oprava posl. č. dokl.";
            this.chkRepairLastDocNum.UseVisualStyleBackColor = true;
            // 
            // chkServWriting
            // 
            this.chkServWriting.AutoSize = true;
            this.chkServWriting.Location = new System.Drawing.Point(3, 73);
            this.chkServWriting.Name = "chkServWriting";
            this.chkServWriting.Size = new System.Drawing.Size(108, 17);
            this.chkServWriting.TabIndex = 12;
            this.chkServWriting.Text = "(4) Servisný zápis";
            this.chkServWriting.UseVisualStyleBackColor = true;
            // 
            // chkExportCHDU
            // 
            this.chkExportCHDU.AutoSize = true;
            this.chkExportCHDU.Location = new System.Drawing.Point(3, 119);
            this.chkExportCHDU.Name = "chkExportCHDU";
            this.chkExportCHDU.Size = new System.Drawing.Size(113, 17);
            this.chkExportCHDU.TabIndex = 14;
            this.chkExportCHDU.Text = "(6) Export z CHDU";
            this.chkExportCHDU.UseVisualStyleBackColor = true;
            // 
            // chkChangePPEKK
            // 
            this.chkChangePPEKK.AutoSize = true;
            this.chkChangePPEKK.Location = new System.Drawing.Point(3, 96);
            this.chkChangePPEKK.Name = "chkChangePPEKK";
            this.chkChangePPEKK.Size = new System.Drawing.Size(143, 17);
            this.chkChangePPEKK.TabIndex = 13;
            this.chkChangePPEKK.Text = "(5) Zmena verzie PPEKK";
            this.chkChangePPEKK.UseVisualStyleBackColor = true;
            // 
            // pnlDataFilterOptions
            // 
            this.pnlDataFilterOptions.Controls.Add(this.chkTurnsFinancialStatement);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginDocumentFailFS);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginLocationFailFS);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginDocumentFailFS);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginLocationFailFS);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginDocumentSuccess);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginLocationFail);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginLocationSuccess);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginLocationSuccess);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginLocationFail);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginDocumentFail);
            this.pnlDataFilterOptions.Controls.Add(this.chkFinancialStatement);
            this.pnlDataFilterOptions.Controls.Add(this.chkReLoginDocumentSuccess);
            this.pnlDataFilterOptions.Controls.Add(this.chkLoginDocumentFail);
            this.pnlDataFilterOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataFilterOptions.Location = new System.Drawing.Point(202, 3);
            this.pnlDataFilterOptions.Name = "pnlDataFilterOptions";
            this.pnlDataFilterOptions.Size = new System.Drawing.Size(193, 326);
            this.pnlDataFilterOptions.TabIndex = 1;
            // 
            // chkTurnsFinancialStatement
            // 
            this.chkTurnsFinancialStatement.AutoSize = true;
            this.chkTurnsFinancialStatement.Location = new System.Drawing.Point(2, 211);
            this.chkTurnsFinancialStatement.Name = "chkTurnsFinancialStatement";
            this.chkTurnsFinancialStatement.Size = new System.Drawing.Size(185, 17);
            this.chkTurnsFinancialStatement.TabIndex = 36;
            this.chkTurnsFinancialStatement.Text = "(19) Smenová finančná uzávierka";
            this.chkTurnsFinancialStatement.UseVisualStyleBackColor = true;
            // 
            // chkReLoginDocumentFailFS
            // 
            this.chkReLoginDocumentFailFS.AutoSize = true;
            this.chkReLoginDocumentFailFS.Location = new System.Drawing.Point(2, 280);
            this.chkReLoginDocumentFailFS.Name = "chkReLoginDocumentFailFS";
            this.chkReLoginDocumentFailFS.Size = new System.Drawing.Size(330, 17);
            this.chkReLoginDocumentFailFS.TabIndex = 34;
            this.chkReLoginDocumentFailFS.Text = "(34) Prihlasenie pokladničného dokladu (opakovane neúspešné)";
            this.chkReLoginDocumentFailFS.UseVisualStyleBackColor = true;
            // 
            // chkReLoginLocationFailFS
            // 
            this.chkReLoginLocationFailFS.AutoSize = true;
            this.chkReLoginLocationFailFS.Location = new System.Drawing.Point(2, 303);
            this.chkReLoginLocationFailFS.Name = "chkReLoginLocationFailFS";
            this.chkReLoginLocationFailFS.Size = new System.Drawing.Size(250, 17);
            this.chkReLoginLocationFailFS.TabIndex = 35;
            this.chkReLoginLocationFailFS.Text = "(35) Prihlásenie polohy (opakovane neúspešné)";
            this.chkReLoginLocationFailFS.UseVisualStyleBackColor = true;
            // 
            // chkLoginDocumentFailFS
            // 
            this.chkLoginDocumentFailFS.AutoSize = true;
            this.chkLoginDocumentFailFS.Location = new System.Drawing.Point(2, 234);
            this.chkLoginDocumentFailFS.Name = "chkLoginDocumentFailFS";
            this.chkLoginDocumentFailFS.Size = new System.Drawing.Size(273, 17);
            this.chkLoginDocumentFailFS.TabIndex = 32;
            this.chkLoginDocumentFailFS.Text = "(30) Prihlasenie pokladničného dokladu (neúspešné)";
            this.chkLoginDocumentFailFS.UseVisualStyleBackColor = true;
            // 
            // chkLoginLocationFailFS
            // 
            this.chkLoginLocationFailFS.AutoSize = true;
            this.chkLoginLocationFailFS.Location = new System.Drawing.Point(2, 257);
            this.chkLoginLocationFailFS.Name = "chkLoginLocationFailFS";
            this.chkLoginLocationFailFS.Size = new System.Drawing.Size(193, 17);
            this.chkLoginLocationFailFS.TabIndex = 33;
            this.chkLoginLocationFailFS.Text = "(31) Prihlásenie polohy (neúspešné)";
            this.chkLoginLocationFailFS.UseVisualStyleBackColor = true;
            // 
            // chkLoginDocumentSuccess
            // 
            this.chkLoginDocumentSuccess.AutoSize = true;
            this.chkLoginDocumentSuccess.Location = new System.Drawing.Point(3, 4);
            this.chkLoginDocumentSuccess.Name = "chkLoginDocumentSuccess";
            this.chkLoginDocumentSuccess.Size = new System.Drawing.Size(161, 17);
            this.chkLoginDocumentSuccess.TabIndex = 17;
            this.chkLoginDocumentSuccess.Text = "(10) Úspešný poklad. doklad";
            this.chkLoginDocumentSuccess.UseVisualStyleBackColor = true;
            // 
            // chkLoginLocationFail
            // 
            this.chkLoginLocationFail.AutoSize = true;
            this.chkLoginLocationFail.Location = new System.Drawing.Point(2, 119);
            this.chkLoginLocationFail.Name = "chkLoginLocationFail";
            this.chkLoginLocationFail.Size = new System.Drawing.Size(136, 17);
            this.chkLoginLocationFail.TabIndex = 22;
            this.chkLoginLocationFail.Text = "(15) Neúspešná poloha";
            this.chkLoginLocationFail.UseVisualStyleBackColor = true;
            // 
            // chkReLoginLocationSuccess
            // 
            this.chkReLoginLocationSuccess.AutoSize = true;
            this.chkReLoginLocationSuccess.Location = new System.Drawing.Point(2, 142);
            this.chkReLoginLocationSuccess.Name = "chkReLoginLocationSuccess";
            this.chkReLoginLocationSuccess.Size = new System.Drawing.Size(154, 17);
            this.chkReLoginLocationSuccess.TabIndex = 23;
            this.chkReLoginLocationSuccess.Text = "(16) Úspešná opak. poloha";
            this.chkReLoginLocationSuccess.UseVisualStyleBackColor = true;
            // 
            // chkLoginLocationSuccess
            // 
            this.chkLoginLocationSuccess.AutoSize = true;
            this.chkLoginLocationSuccess.Location = new System.Drawing.Point(2, 96);
            this.chkLoginLocationSuccess.Name = "chkLoginLocationSuccess";
            this.chkLoginLocationSuccess.Size = new System.Drawing.Size(124, 17);
            this.chkLoginLocationSuccess.TabIndex = 21;
            this.chkLoginLocationSuccess.Text = "(14) Úspešná poloha";
            this.chkLoginLocationSuccess.UseVisualStyleBackColor = true;
            // 
            // chkReLoginLocationFail
            // 
            this.chkReLoginLocationFail.AutoSize = true;
            this.chkReLoginLocationFail.Location = new System.Drawing.Point(2, 165);
            this.chkReLoginLocationFail.Name = "chkReLoginLocationFail";
            this.chkReLoginLocationFail.Size = new System.Drawing.Size(166, 17);
            this.chkReLoginLocationFail.TabIndex = 24;
            this.chkReLoginLocationFail.Text = "(17) Neúspešná opak. poloha";
            this.chkReLoginLocationFail.UseVisualStyleBackColor = true;
            // 
            // chkReLoginDocumentFail
            // 
            this.chkReLoginDocumentFail.AutoSize = true;
            this.chkReLoginDocumentFail.Location = new System.Drawing.Point(3, 73);
            this.chkReLoginDocumentFail.Name = "chkReLoginDocumentFail";
            this.chkReLoginDocumentFail.Size = new System.Drawing.Size(142, 17);
            this.chkReLoginDocumentFail.TabIndex = 20;
            this.chkReLoginDocumentFail.Text = "(13) Neúspešný paragón";
            this.chkReLoginDocumentFail.UseVisualStyleBackColor = true;
            // 
            // chkFinancialStatement
            // 
            this.chkFinancialStatement.AutoSize = true;
            this.chkFinancialStatement.Location = new System.Drawing.Point(2, 188);
            this.chkFinancialStatement.Name = "chkFinancialStatement";
            this.chkFinancialStatement.Size = new System.Drawing.Size(134, 17);
            this.chkFinancialStatement.TabIndex = 25;
            this.chkFinancialStatement.Text = "(18) Finančná závierka";
            this.chkFinancialStatement.UseVisualStyleBackColor = true;
            // 
            // chkReLoginDocumentSuccess
            // 
            this.chkReLoginDocumentSuccess.AutoSize = true;
            this.chkReLoginDocumentSuccess.Location = new System.Drawing.Point(3, 50);
            this.chkReLoginDocumentSuccess.Name = "chkReLoginDocumentSuccess";
            this.chkReLoginDocumentSuccess.Size = new System.Drawing.Size(130, 17);
            this.chkReLoginDocumentSuccess.TabIndex = 19;
            this.chkReLoginDocumentSuccess.Text = "(12) Úspešný paragón";
            this.chkReLoginDocumentSuccess.UseVisualStyleBackColor = true;
            // 
            // chkLoginDocumentFail
            // 
            this.chkLoginDocumentFail.AutoSize = true;
            this.chkLoginDocumentFail.Location = new System.Drawing.Point(3, 27);
            this.chkLoginDocumentFail.Name = "chkLoginDocumentFail";
            this.chkLoginDocumentFail.Size = new System.Drawing.Size(173, 17);
            this.chkLoginDocumentFail.TabIndex = 18;
            this.chkLoginDocumentFail.Text = "(11) Neúspešný poklad. doklad";
            this.chkLoginDocumentFail.UseVisualStyleBackColor = true;
            // 
            // pnlPrintFilterOptions
            // 
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintUnsendMessage);
            this.pnlPrintFilterOptions.Controls.Add(this.chkSendLogo);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintTreasuryDocument);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintFinancialStatement);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintPaymentOfInvoices);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintDeposit);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintText);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintWithdrawalCash);
            this.pnlPrintFilterOptions.Controls.Add(this.chkPrintParagon);
            this.pnlPrintFilterOptions.Controls.Add(this.chkCopyDocument);
            this.pnlPrintFilterOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrintFilterOptions.Location = new System.Drawing.Point(401, 3);
            this.pnlPrintFilterOptions.Name = "pnlPrintFilterOptions";
            this.pnlPrintFilterOptions.Size = new System.Drawing.Size(195, 326);
            this.pnlPrintFilterOptions.TabIndex = 2;
            // 
            // chkPrintUnsendMessage
            // 
            this.chkPrintUnsendMessage.AutoSize = true;
            this.chkPrintUnsendMessage.Location = new System.Drawing.Point(3, 211);
            this.chkPrintUnsendMessage.Name = "chkPrintUnsendMessage";
            this.chkPrintUnsendMessage.Size = new System.Drawing.Size(164, 17);
            this.chkPrintUnsendMessage.TabIndex = 36;
            this.chkPrintUnsendMessage.Text = "(29) Tlač neprejdených správ";
            this.chkPrintUnsendMessage.UseVisualStyleBackColor = true;
            // 
            // chkSendLogo
            // 
            this.chkSendLogo.AutoSize = true;
            this.chkSendLogo.Location = new System.Drawing.Point(3, 4);
            this.chkSendLogo.Name = "chkSendLogo";
            this.chkSendLogo.Size = new System.Drawing.Size(108, 17);
            this.chkSendLogo.TabIndex = 27;
            this.chkSendLogo.Text = "(20) Poslane logo";
            this.chkSendLogo.UseVisualStyleBackColor = true;
            // 
            // chkPrintTreasuryDocument
            // 
            this.chkPrintTreasuryDocument.AutoSize = true;
            this.chkPrintTreasuryDocument.Location = new System.Drawing.Point(3, 27);
            this.chkPrintTreasuryDocument.Name = "chkPrintTreasuryDocument";
            this.chkPrintTreasuryDocument.Size = new System.Drawing.Size(163, 17);
            this.chkPrintTreasuryDocument.TabIndex = 28;
            this.chkPrintTreasuryDocument.Text = "(21) Tlac pokladničný doklad";
            this.chkPrintTreasuryDocument.UseVisualStyleBackColor = true;
            // 
            // chkPrintFinancialStatement
            // 
            this.chkPrintFinancialStatement.AutoSize = true;
            this.chkPrintFinancialStatement.Location = new System.Drawing.Point(3, 188);
            this.chkPrintFinancialStatement.Name = "chkPrintFinancialStatement";
            this.chkPrintFinancialStatement.Size = new System.Drawing.Size(189, 17);
            this.chkPrintFinancialStatement.TabIndex = 35;
            this.chkPrintFinancialStatement.Text = "(28) Tlač nefiškálneho dokladu f.z.";
            this.chkPrintFinancialStatement.UseVisualStyleBackColor = true;
            // 
            // chkPrintPaymentOfInvoices
            // 
            this.chkPrintPaymentOfInvoices.AutoSize = true;
            this.chkPrintPaymentOfInvoices.Location = new System.Drawing.Point(3, 50);
            this.chkPrintPaymentOfInvoices.Name = "chkPrintPaymentOfInvoices";
            this.chkPrintPaymentOfInvoices.Size = new System.Drawing.Size(139, 17);
            this.chkPrintPaymentOfInvoices.TabIndex = 29;
            this.chkPrintPaymentOfInvoices.Text = "(22) Tlač úhrada faktúry";
            this.chkPrintPaymentOfInvoices.UseVisualStyleBackColor = true;
            // 
            // chkPrintDeposit
            // 
            this.chkPrintDeposit.AutoSize = true;
            this.chkPrintDeposit.Location = new System.Drawing.Point(3, 73);
            this.chkPrintDeposit.Name = "chkPrintDeposit";
            this.chkPrintDeposit.Size = new System.Drawing.Size(97, 17);
            this.chkPrintDeposit.TabIndex = 30;
            this.chkPrintDeposit.Text = "(23) Tlac vklad";
            this.chkPrintDeposit.UseVisualStyleBackColor = true;
            // 
            // chkPrintText
            // 
            this.chkPrintText.AutoSize = true;
            this.chkPrintText.Location = new System.Drawing.Point(3, 165);
            this.chkPrintText.Name = "chkPrintText";
            this.chkPrintText.Size = new System.Drawing.Size(172, 17);
            this.chkPrintText.TabIndex = 34;
            this.chkPrintText.Text = "(27) Tlač nefiškálneho dokladu";
            this.chkPrintText.UseVisualStyleBackColor = true;
            // 
            // chkPrintWithdrawalCash
            // 
            this.chkPrintWithdrawalCash.AutoSize = true;
            this.chkPrintWithdrawalCash.Location = new System.Drawing.Point(3, 96);
            this.chkPrintWithdrawalCash.Name = "chkPrintWithdrawalCash";
            this.chkPrintWithdrawalCash.Size = new System.Drawing.Size(97, 17);
            this.chkPrintWithdrawalCash.TabIndex = 31;
            this.chkPrintWithdrawalCash.Text = "(24) Tlac vyber";
            this.chkPrintWithdrawalCash.UseVisualStyleBackColor = true;
            // 
            // chkPrintParagon
            // 
            this.chkPrintParagon.AutoSize = true;
            this.chkPrintParagon.Location = new System.Drawing.Point(3, 119);
            this.chkPrintParagon.Name = "chkPrintParagon";
            this.chkPrintParagon.Size = new System.Drawing.Size(110, 17);
            this.chkPrintParagon.TabIndex = 32;
            this.chkPrintParagon.Text = "(25) Tlac paragon";
            this.chkPrintParagon.UseVisualStyleBackColor = true;
            // 
            // chkCopyDocument
            // 
            this.chkCopyDocument.AutoSize = true;
            this.chkCopyDocument.Location = new System.Drawing.Point(3, 142);
            this.chkCopyDocument.Name = "chkCopyDocument";
            this.chkCopyDocument.Size = new System.Drawing.Size(138, 17);
            this.chkCopyDocument.TabIndex = 33;
            this.chkCopyDocument.Text = "(26) Tlac kopia dokladu";
            this.chkCopyDocument.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnUnceckAll);
            this.flowLayoutPanel1.Controls.Add(this.btnCheckAll);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 348);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(599, 30);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnUnceckAll
            // 
            this.btnUnceckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnceckAll.Location = new System.Drawing.Point(478, 3);
            this.btnUnceckAll.Name = "btnUnceckAll";
            this.btnUnceckAll.Size = new System.Drawing.Size(118, 23);
            this.btnUnceckAll.TabIndex = 21;
            this.btnUnceckAll.Text = "Odznačiť všetky";
            this.btnUnceckAll.UseVisualStyleBackColor = true;
            this.btnUnceckAll.Click += new System.EventHandler(this.btnUnceckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckAll.Location = new System.Drawing.Point(360, 3);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(112, 23);
            this.btnCheckAll.TabIndex = 22;
            this.btnCheckAll.Text = "Označiť všetky";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // BrameLinFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFilter);
            this.Name = "BrameLinFilter";
            this.Size = new System.Drawing.Size(902, 406);
            this.gbFilter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbDate.ResumeLayout(false);
            this.gbDate.PerformLayout();
            this.gbBlock.ResumeLayout(false);
            this.gbBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStartBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEndBlock)).EndInit();
            this.gpMessage.ResumeLayout(false);
            this.gpMessage.PerformLayout();
            this.gbMessageType.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlSystemFilterOptions.ResumeLayout(false);
            this.pnlSystemFilterOptions.PerformLayout();
            this.pnlDataFilterOptions.ResumeLayout(false);
            this.pnlDataFilterOptions.PerformLayout();
            this.pnlPrintFilterOptions.ResumeLayout(false);
            this.pnlPrintFilterOptions.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fills a new ExtensionChduFilterMessages, so every criterion that is switched off keeps
        /// that type's own default.
        /// </summary>
        internal ExtensionChduFilterMessages BuildChduFilter() {
            var filter = new ExtensionChduFilterMessages();
            return BuildChduFilter(filter);
        }

        /// <summary>
        /// Builds the filter and, in "start from last start block" mode, raises StartBlockId to the
        /// driver's stored start-CHDU id when that id is higher. For example, a start block of 100
        /// against a stored id of 250 becomes 250, while 300 stays 300.
        /// </summary>
        internal ChduFilterMessages BuildBaseChduFilter(DriverProxy driver) {
            var chduFilter =  BuildChduFilter();
            // A null driver or a null result from GetChduStoredInfo skips the adjustment, and the
            // filter goes out as the controls built it.
            if (driver != null && chduFilter.StartFromLastStartBlock) {
                var driverStartBlock = driver.GetChduStoredInfo();
                if (driverStartBlock != null) {
                    if (chduFilter.StartBlockId < driverStartBlock.StartChduID) { chduFilter.StartBlockId = driverStartBlock.StartChduID; }
                } 
            }
            return chduFilter;
        }

        /// <summary>
        /// Writes into the caller's instance and returns that same instance. The block and date
        /// fields are set only when their criterion is on, so whatever the passed filter held for
        /// an inactive criterion stays unchanged.
        /// </summary>
        internal ExtensionChduFilterMessages BuildChduFilter(ExtensionChduFilterMessages filter) {
            filter.MessageGroup = MessageGroup;
            // MessageType yields an empty list when every type box shares one state, so the array
            // is then empty.
            filter.MessageTypes = MessageType.ToArray();

            // True only with the from-date checkbox ticked and the block radio button chosen. In
            // that case DateFrom is null and StartDate is left alone, so the two from-criteria
            // never come from the same state.
            filter.StartFromLastStartBlock = rbStartBlock.Checked && chkDateFrom.Checked ? true : false;

            long? ret;
            ret = StartingBlock;
            // The cast unwraps the nullable value, which has just been checked for null.
            if (ret != null) filter.StartBlockId = (long)ret;
            

            ret = EndBlock;
            if (ret != null) filter.EndBlockId = (long)ret;

            DateTime? dt;
            dt = DateFrom;
            // The time of day is dropped. A picker value of 15:30 on a given day becomes 00:00:00
            // of that day, so the whole first day is included.
            if (dt != null) filter.StartDate = new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, 0, 0, 0);

            dt = DateTo;
            // The end bound moves to 23:59:59 of the chosen day, so messages from that day up to
            // that second are included.
            if (dt != null) filter.EndDate = new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day, 23, 59, 59);
           
            
            return filter;
        }


        /// <summary>
        /// Replaces the designer labels with "(n) text", where n is the enum member's integer value
        /// and the text comes from SFunctions.GetMessageTypeStr. The checkbox captions therefore
        /// follow the library's enum and not the designer strings.
        /// </summary>
        void ApplyNames() {
            chkStartChdu.Text = string.Format("({0}) {1}", (int)EMessageType.StartChdu, SFunctions.GetMessageTypeStr(EMessageType.StartChdu));
            chkAuthData.Text = string.Format("({0}) {1}", (int)EMessageType.AuthData, SFunctions.GetMessageTypeStr(EMessageType.AuthData));
            chkIdData.Text = string.Format("({0}) {1}", (int)EMessageType.IdData, SFunctions.GetMessageTypeStr(EMessageType.IdData));
            chkServWriting.Text = string.Format("({0}) {1}", (int)EMessageType.ServWriting, SFunctions.GetMessageTypeStr(EMessageType.ServWriting));
            chkChangePPEKK.Text = string.Format("({0}) {1}", (int)EMessageType.ChangePPEKK, SFunctions.GetMessageTypeStr(EMessageType.ChangePPEKK));
            chkExportCHDU.Text = string.Format("({0}) {1}", (int)EMessageType.ExportCHDU, SFunctions.GetMessageTypeStr(EMessageType.ExportCHDU));
            chkRepairLastDocNum.Text = string.Format("({0}) {1}", (int)EMessageType.RepairLastDocNum, SFunctions.GetMessageTypeStr(EMessageType.RepairLastDocNum));
            chkRepairEntireSum.Text = string.Format("({0}) {1}", (int)EMessageType.RepairEntireSum, SFunctions.GetMessageTypeStr(EMessageType.RepairEntireSum));
            chkNastavenieVynimky48.Text = string.Format("({0}) {1}", (int)EMessageType.NastavenieVynimky48, SFunctions.GetMessageTypeStr(EMessageType.NastavenieVynimky48));

            chkLoginDocumentSuccess.Text = string.Format("({0}) {1}", (int)EMessageType.LoginDocumentSuccess, SFunctions.GetMessageTypeStr(EMessageType.LoginDocumentSuccess));
            chkLoginDocumentFail.Text = string.Format("({0}) {1}", (int)EMessageType.LoginDocumentFail, SFunctions.GetMessageTypeStr(EMessageType.LoginDocumentFail));
            chkReLoginDocumentSuccess.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginDocumentSuccess, SFunctions.GetMessageTypeStr(EMessageType.ReLoginDocumentSuccess));
            chkReLoginDocumentFail.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginDocumentFail, SFunctions.GetMessageTypeStr(EMessageType.ReLoginDocumentFail));
            chkLoginLocationSuccess.Text = string.Format("({0}) {1}", (int)EMessageType.LoginLocationSuccess, SFunctions.GetMessageTypeStr(EMessageType.LoginLocationSuccess));
            chkLoginLocationFail.Text = string.Format("({0}) {1}", (int)EMessageType.LoginLocationFail, SFunctions.GetMessageTypeStr(EMessageType.LoginLocationFail));
            chkReLoginLocationSuccess.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginLocationSuccess, SFunctions.GetMessageTypeStr(EMessageType.ReLoginLocationSuccess));
            chkReLoginLocationFail.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginLocationFail, SFunctions.GetMessageTypeStr(EMessageType.ReLoginLocationFail));
            chkFinancialStatement.Text = string.Format("({0}) {1}", (int)EMessageType.FinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.FinancialStatement));
            chkRepairFailDocument.Text = string.Format("({0}) {1}", (int)EMessageType.RepairFailDocument, SFunctions.GetMessageTypeStr(EMessageType.RepairFailDocument));
            chkRepairFailLocation.Text = string.Format("({0}) {1}", (int)EMessageType.RepairFailLocation, SFunctions.GetMessageTypeStr(EMessageType.RepairFailLocation));

            chkSendLogo.Text = string.Format("({0}) {1}", (int)EMessageType.SendLogo, SFunctions.GetMessageTypeStr(EMessageType.SendLogo));
            chkPrintTreasuryDocument.Text = string.Format("({0}) {1}", (int)EMessageType.PrintTreasuryDocument, SFunctions.GetMessageTypeStr(EMessageType.PrintTreasuryDocument));
            chkPrintPaymentOfInvoices.Text = string.Format("({0}) {1}", (int)EMessageType.PrintPaymentOfInvoices, SFunctions.GetMessageTypeStr(EMessageType.PrintPaymentOfInvoices));
            chkPrintDeposit.Text = string.Format("({0}) {1}", (int)EMessageType.PrintDeposit, SFunctions.GetMessageTypeStr(EMessageType.PrintDeposit));
            chkPrintWithdrawalCash.Text = string.Format("({0}) {1}", (int)EMessageType.PrintWithdrawalCash, SFunctions.GetMessageTypeStr(EMessageType.PrintWithdrawalCash));
            chkPrintParagon.Text = string.Format("({0}) {1}", (int)EMessageType.PrintParagon, SFunctions.GetMessageTypeStr(EMessageType.PrintParagon));
            chkCopyDocument.Text = string.Format("({0}) {1}", (int)EMessageType.CopyDocument, SFunctions.GetMessageTypeStr(EMessageType.CopyDocument));
            chkPrintText.Text = string.Format("({0}) {1}", (int)EMessageType.PrintText, SFunctions.GetMessageTypeStr(EMessageType.PrintText));
            chkPrintFinancialStatement.Text = string.Format("({0}) {1}", (int)EMessageType.PrintFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.PrintFinancialStatement));
            chkPrintUnsendMessage.Text = string.Format("({0}) {1}", (int)EMessageType.PrintUnsendMessage, SFunctions.GetMessageTypeStr(EMessageType.PrintUnsendMessage));

            chkLoginDocumentFailFS.Text = string.Format("({0}) {1}", (int)EMessageType.LoginDocumentFailFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.LoginDocumentFailFinancialStatement));
            chkLoginLocationFailFS.Text = string.Format("({0}) {1}", (int)EMessageType.LoginLocationFailFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.LoginLocationFailFinancialStatement));
            chkReLoginDocumentFailFS.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginDocumentFailFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.ReLoginDocumentFailFinancialStatement));
            chkReLoginLocationFailFS.Text = string.Format("({0}) {1}", (int)EMessageType.ReLoginLocationFailFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.ReLoginLocationFailFinancialStatement));

            chkBeforeLoginMessage.Text = string.Format("({0}) {1}", (int)EMessageType.BeforeLoginMessage, SFunctions.GetMessageTypeStr(EMessageType.BeforeLoginMessage));
            chkTurnsFinancialStatement.Text = string.Format("({0}) {1}", (int)EMessageType.TurnsFinancialStatement, SFunctions.GetMessageTypeStr(EMessageType.TurnsFinancialStatement));
            chkChangePayment.Text = string.Format("({0}) {1}", (int)EMessageType.ChangePayment, SFunctions.GetMessageTypeStr(EMessageType.ChangePayment));
        }

        /// <summary>
        /// Opens the copy dialog with this control as its argument, and copies the settings only
        /// when the dialog closes with OK and offers a source filter. The using block disposes the
        /// dialog afterwards.
        /// </summary>
        private void btnCopyFilter_Click(object sender, EventArgs e) {
            using (var frm = new BrameLinViewer.Controls.FormCopyFilter(this)) {
                if (frm.ShowDialog(this) == DialogResult.OK && frm.Result != null) { ApplyFilter(frm.Result); }
            }
        }

        /// <summary>
        /// Copies control states from another instance, which this class can do because it may read
        /// the other instance's private fields. Only control states are copied: FilterGroup,
        /// DisplayText and the set of enabled group boxes stay as they were on this instance.
        /// </summary>
        internal void ApplyFilter(BrameLinFilter filter) {
            // The radio buttons are copied before chkDateFrom. A change to chkDateFrom then runs
            // its handler, which recomputes the enabled states from the radio buttons already in
            // place.
            rbStartBlock.Checked = filter.rbStartBlock.Checked;
            rbStartBlock.Enabled = filter.rbStartBlock.Enabled;
            rbFilterStartDate.Checked = filter.rbFilterStartDate.Checked;
            rbFilterStartDate.Enabled = filter.rbFilterStartDate.Enabled;
            // CheckedChanged fires only when the value actually changes. When it already matches,
            // the radio Enabled values copied above are kept as they are.
            chkDateFrom.Checked =filter.chkDateFrom.Checked;
            dtdDateFrom.Value = filter.dtdDateFrom.Value;
            chkDateTo.Checked = filter.chkDateTo.Checked;
            dtdDateTo.Value = filter.dtdDateTo.Value;
            chkStartBlock.Checked = filter.chkStartBlock.Checked;
            numStartBlock.Value = filter.numStartBlock.Value;
            chkEndBlock.Checked = filter.chkEndBlock.Checked ;
            numEndBlock.Value = filter.numEndBlock.Value;
           
            // The three group checkboxes are outside messageTypeCheckboxes, so they are copied one
            // by one like everything else.
            chkMessageGroupSystem.Checked = filter.chkMessageGroupSystem.Checked;
            chkMessageGroupData.Checked = filter.chkMessageGroupData.Checked;
            chkMessageGroupPrint.Checked = filter.chkMessageGroupPrint.Checked;
            chkStartChdu.Checked = filter.chkStartChdu.Checked;
            chkAuthData.Checked = filter.chkAuthData.Checked;
            chkIdData.Checked = filter.chkIdData.Checked;
            chkServWriting.Checked = filter.chkServWriting.Checked;
            chkChangePPEKK.Checked = filter.chkChangePPEKK.Checked;
            chkExportCHDU.Checked = filter.chkExportCHDU.Checked;
            chkRepairLastDocNum.Checked = filter.chkRepairLastDocNum.Checked;
            chkRepairEntireSum.Checked = filter.chkRepairEntireSum.Checked;
            chkNastavenieVynimky48.Checked = filter.chkNastavenieVynimky48.Checked;

            chkLoginDocumentSuccess.Checked = filter.chkLoginDocumentSuccess.Checked;
            chkLoginDocumentFail.Checked =filter.chkLoginDocumentFail.Checked;
            chkReLoginDocumentSuccess.Checked =filter.chkReLoginDocumentSuccess.Checked;
            chkReLoginDocumentFail.Checked =filter.chkReLoginDocumentFail.Checked;
            chkLoginLocationSuccess.Checked =filter.chkLoginLocationSuccess.Checked;
            chkLoginLocationFail.Checked =filter.chkLoginLocationFail.Checked;
            chkReLoginLocationSuccess.Checked =filter.chkReLoginLocationSuccess.Checked;
            chkReLoginLocationFail.Checked = filter.chkReLoginLocationFail.Checked;
            chkFinancialStatement.Checked = filter.chkFinancialStatement.Checked;

            chkRepairFailDocument.Checked =  filter.chkRepairFailDocument.Checked;
            chkRepairFailLocation.Checked = filter.chkRepairFailLocation.Checked;

            chkSendLogo.Checked = filter.chkSendLogo.Checked;
            chkPrintTreasuryDocument.Checked = filter.chkPrintTreasuryDocument.Checked;
            chkPrintPaymentOfInvoices.Checked = filter.chkPrintPaymentOfInvoices.Checked;
            chkPrintDeposit.Checked = filter.chkPrintDeposit.Checked;
            chkPrintWithdrawalCash.Checked = filter.chkPrintWithdrawalCash.Checked;
            chkPrintParagon.Checked = filter.chkPrintParagon.Checked;
            chkCopyDocument.Checked = filter.chkCopyDocument.Checked;
            chkPrintText.Checked = filter.chkPrintText.Checked;
            chkPrintFinancialStatement.Checked = filter.chkPrintFinancialStatement.Checked;
            chkPrintUnsendMessage.Checked = filter.chkPrintUnsendMessage.Checked;
            
            chkLoginDocumentFailFS.Checked = filter.chkLoginDocumentFailFS.Checked;
            chkLoginLocationFailFS.Checked = filter.chkLoginLocationFailFS.Checked;
            chkReLoginDocumentFailFS.Checked = filter.chkReLoginDocumentFailFS.Checked;
            chkReLoginLocationFailFS.Checked = filter.chkReLoginLocationFailFS.Checked;

            chkBeforeLoginMessage.Checked = filter.chkBeforeLoginMessage.Checked;
            chkTurnsFinancialStatement.Checked = filter.chkTurnsFinancialStatement.Checked;
            chkChangePayment.Checked = filter.chkChangePayment.Checked;
        }

        #region ISavable Members

        /// <summary>
        /// Stores every checkbox as 0 or 1 and the block numbers as int, which holds the spinner
        /// maximum of 999999999. Neither radio button is stored, so after Restore the choice
        /// between a fixed from-date and the last start block stays whatever it was.
        /// </summary>
        public object Save() {
            return new FilterSettingsSer() {
                DateFromEnabled = Convert.ToInt32(chkDateFrom.Checked),
                DateFrom = dtdDateFrom.Value,
                DateToEnabled = Convert.ToInt32(chkDateTo.Checked),
                DateTo = dtdDateTo.Value,
                StartBlockEnabled = Convert.ToInt32(chkStartBlock.Checked),
                StartBlock = Convert.ToInt32(numStartBlock.Value),
                EndBlockEnabled = Convert.ToInt32(chkEndBlock.Checked),
                EndBlock = Convert.ToInt32(numEndBlock.Value),
                MessageGroupSystem = Convert.ToInt32(chkMessageGroupSystem.Checked),
                MessageGroupData = Convert.ToInt32(chkMessageGroupData.Checked),
                MessageGroupPrint = Convert.ToInt32(chkMessageGroupPrint.Checked),
                StartChdu = Convert.ToInt32(chkStartChdu.Checked),
                AuthData = Convert.ToInt32(chkAuthData.Checked),
                IdData = Convert.ToInt32(chkIdData.Checked),
                ServWriting = Convert.ToInt32(chkServWriting.Checked),
                ChangePPEKK = Convert.ToInt32(chkChangePPEKK.Checked),
                ExportCHDU = Convert.ToInt32(chkExportCHDU.Checked),
                RepairLastDocNum = Convert.ToInt32(chkRepairLastDocNum.Checked),
                RepairEntireSum = Convert.ToInt32(chkRepairEntireSum.Checked),
                NastavenieVynimky48 = Convert.ToInt32(chkNastavenieVynimky48.Checked),
                LoginDocumentSuccess = Convert.ToInt32(chkLoginDocumentSuccess.Checked),
                LoginDocumentFail = Convert.ToInt32(chkLoginDocumentFail.Checked),
                ReLoginDocumentSuccess = Convert.ToInt32(chkReLoginDocumentSuccess.Checked),
                ReLoginDocumentFail = Convert.ToInt32(chkReLoginDocumentFail.Checked),
                LoginLocationSuccess = Convert.ToInt32(chkLoginLocationSuccess.Checked),
                LoginLocationFail = Convert.ToInt32(chkLoginLocationFail.Checked),
                ReLoginLocationSuccess = Convert.ToInt32(chkReLoginLocationSuccess.Checked),
                ReLoginLocationFail = Convert.ToInt32(chkReLoginLocationFail.Checked),
                FinancialStatement = Convert.ToInt32(chkFinancialStatement.Checked),
                RepairFailDocument = Convert.ToInt32(chkRepairFailDocument.Checked),
                RepairFailLocation = Convert.ToInt32(chkRepairFailLocation.Checked),
                SendLogo = Convert.ToInt32(chkSendLogo.Checked),
                PrintTreasuryDocument = Convert.ToInt32(chkPrintTreasuryDocument.Checked),
                PrintPaymentOfInvoices = Convert.ToInt32(chkPrintPaymentOfInvoices.Checked),
                PrintDeposit = Convert.ToInt32(chkPrintDeposit.Checked),
                PrintWithdrawalCash = Convert.ToInt32(chkPrintWithdrawalCash.Checked),
                PrintParagon = Convert.ToInt32(chkPrintParagon.Checked),
                CopyDocument = Convert.ToInt32(chkCopyDocument.Checked),
                PrintText = Convert.ToInt32(chkPrintText.Checked),
                PrintFinancialStatement = Convert.ToInt32(chkPrintFinancialStatement.Checked),
                PrintUnsendMessage = Convert.ToInt32(chkPrintUnsendMessage.Checked),
                LoginDocumentFailFS = Convert.ToInt32(chkLoginDocumentFailFS.Checked),
                LoginLocationFailFS = Convert.ToInt32(chkLoginLocationFailFS.Checked),
                ReLoginDocumentFailFS = Convert.ToInt32(chkReLoginDocumentFailFS.Checked),
                ReLoginLocationFailFS = Convert.ToInt32(chkReLoginLocationFailFS.Checked),
                BeforeLoginMessage = Convert.ToInt32(chkBeforeLoginMessage.Checked),
                TurnsFinancialStatement = Convert.ToInt32(chkTurnsFinancialStatement.Checked),
                ChangePayment = Convert.ToInt32(chkChangePayment.Checked)
            };
        }

        /// <summary>
        /// Does nothing when the data is null or is not a FilterSettingsSer. Stored integers become
        /// checkbox states through Convert.ToBoolean, where any non-zero value counts as ticked.
        /// </summary>
        public void Restore(object Data) {
            var settings = Data as FilterSettingsSer;
            if (settings != null) { 
                // Ticking chkDateFrom here runs its handler, which updates the radio buttons and
                // the picker's enabled state.
                chkDateFrom.Checked=Convert.ToBoolean(settings.DateFromEnabled);
                dtdDateFrom.Value=settings.DateFrom;
           
                chkDateTo.Checked=Convert.ToBoolean(settings.DateToEnabled);
                dtdDateTo.Value=settings.DateTo;
           
                chkStartBlock.Checked=Convert.ToBoolean(settings.StartBlockEnabled);
                // NumericUpDown rejects values outside its range of 0 to 999999999 with
                // ArgumentOutOfRangeException, so a stored block number outside that range stops
                // the restore at this point.
                numStartBlock.Value=settings.StartBlock;
               
                chkEndBlock.Checked=Convert.ToBoolean(settings.EndBlockEnabled);
                numEndBlock.Value=settings.EndBlock;
              
                chkMessageGroupSystem.Checked=Convert.ToBoolean(settings.MessageGroupSystem);
                chkMessageGroupData.Checked=Convert.ToBoolean(settings.MessageGroupData);
                chkMessageGroupPrint.Checked=Convert.ToBoolean(settings.MessageGroupPrint);
                chkStartChdu.Checked=Convert.ToBoolean(settings.StartChdu);
                chkAuthData.Checked=Convert.ToBoolean(settings.AuthData);
                chkIdData.Checked=Convert.ToBoolean(settings.IdData);
                chkServWriting.Checked=Convert.ToBoolean(settings.ServWriting);
                chkChangePPEKK.Checked=Convert.ToBoolean(settings.ChangePPEKK);
                chkExportCHDU.Checked=Convert.ToBoolean(settings.ExportCHDU);
                chkRepairLastDocNum.Checked=Convert.ToBoolean(settings.RepairLastDocNum);
                chkRepairEntireSum.Checked=Convert.ToBoolean(settings.RepairEntireSum);
                chkNastavenieVynimky48.Checked=Convert.ToBoolean(settings.NastavenieVynimky48);
               
                chkLoginDocumentSuccess.Checked=Convert.ToBoolean(settings.LoginDocumentSuccess);
                chkLoginDocumentFail.Checked=Convert.ToBoolean(settings.LoginDocumentFail);
                chkReLoginDocumentSuccess.Checked=Convert.ToBoolean(settings.ReLoginDocumentSuccess);
                chkReLoginDocumentFail.Checked=Convert.ToBoolean(settings.ReLoginDocumentFail);
                chkLoginLocationSuccess.Checked=Convert.ToBoolean(settings.LoginLocationSuccess);
                chkLoginLocationFail.Checked=Convert.ToBoolean(settings.LoginLocationFail);
                chkReLoginLocationSuccess.Checked=Convert.ToBoolean(settings.ReLoginLocationSuccess);
                chkReLoginLocationFail.Checked=Convert.ToBoolean(settings.ReLoginLocationFail);
                chkFinancialStatement.Checked=Convert.ToBoolean(settings.FinancialStatement);
                
                chkRepairFailDocument.Checked=Convert.ToBoolean(settings.RepairFailDocument);
                chkRepairFailLocation.Checked=Convert.ToBoolean(settings.RepairFailLocation);
               
                chkSendLogo.Checked=Convert.ToBoolean(settings.SendLogo);
                chkPrintTreasuryDocument.Checked=Convert.ToBoolean(settings.PrintTreasuryDocument);
                chkPrintPaymentOfInvoices.Checked=Convert.ToBoolean(settings.PrintPaymentOfInvoices);
                chkPrintDeposit.Checked=Convert.ToBoolean(settings.PrintDeposit);
                chkPrintWithdrawalCash.Checked=Convert.ToBoolean(settings.PrintWithdrawalCash);
                chkPrintParagon.Checked=Convert.ToBoolean(settings.PrintParagon);
                chkCopyDocument.Checked=Convert.ToBoolean(settings.CopyDocument);
                chkPrintText.Checked=Convert.ToBoolean(settings.PrintText);
                chkPrintFinancialStatement.Checked=Convert.ToBoolean(settings.PrintFinancialStatement);
                chkPrintUnsendMessage.Checked=Convert.ToBoolean(settings.PrintUnsendMessage);

                chkLoginDocumentFailFS.Checked=Convert.ToBoolean(settings.LoginDocumentFailFS);
                chkLoginLocationFailFS.Checked=Convert.ToBoolean(settings.LoginLocationFailFS);
                chkReLoginDocumentFailFS.Checked=Convert.ToBoolean(settings.ReLoginDocumentFailFS);
                chkReLoginLocationFailFS.Checked=Convert.ToBoolean(settings.ReLoginLocationFailFS);

                chkBeforeLoginMessage.Checked=Convert.ToBoolean(settings.BeforeLoginMessage);
                chkTurnsFinancialStatement.Checked=Convert.ToBoolean(settings.TurnsFinancialStatement);
                chkChangePayment.Checked=Convert.ToBoolean(settings.ChangePayment);
            }
        }
        #endregion

        /// <summary>
        /// Wired only to rbFilterStartDate. Since selecting rbStartBlock clears rbFilterStartDate,
        /// this handler also runs for that choice and disables the picker.
        /// </summary>
        private void OnStartDate_CheckedChanged(object sender, EventArgs e) {
            dtdDateFrom.Enabled = (chkDateFrom.Checked && rbFilterStartDate.Checked);
        }

        /// <summary>
        /// Any menu already attached to the button is disposed and detached first.
        /// </summary>
        private void btnPickDate_Click(object sender, EventArgs e) {
            if (btnPickDate.ContextMenuStrip != null) {
                btnPickDate.ContextMenuStrip.Dispose();
                btnPickDate.ContextMenuStrip = null;
          }
          // The point (0, Height) is the button's bottom-left corner in its own coordinates, and
          // PointToScreen turns it into the screen position where the menu opens.
          GenerateDynamicContextMenu(btnPickDate.PointToScreen(new Point(0, btnPickDate.Height)));
        }

        /// <summary>
        /// Builds a new menu on each call with eight quick-pick items that all share one click
        /// handler. Each item's Name, taken from the constants below, is what the handler switches
        /// on. The method is virtual.
        /// </summary>
        protected virtual void GenerateDynamicContextMenu(Point Location) {
            ContextMenuStrip contMenu = new ContextMenuStrip();
            ToolStripMenuItem menuItem = new ToolStripMenuItem("Dnes", Resource.empty, menu_item_pick_date_click) { Name = DAY_1 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("2 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_2 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("3 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_3 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("4 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_4 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("5 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_5 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("6 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_6 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("7 dni", Resource.empty, menu_item_pick_date_click) { Name = DAY_7 };
            contMenu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem("Atktuálny mesiac", Resource.empty, menu_item_pick_date_click) { Name = MONTH };
            contMenu.Items.Add(menuItem);
            // Shows the menu at a screen point, here the one computed in btnPickDate_Click.
            contMenu.Show(Location);
        }

        /// <summary>
        /// Sets both pickers from the clicked item's Name. For the day items, DAY_n gives a range
        /// from n−1 days before today through today; "3 dni" (DAY_3), for example, starts two days
        /// before today. MONTH covers the first through the last day of the current month.
        /// </summary>
        private void menu_item_pick_date_click(object sender, EventArgs e) {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null) {
                bool doit = false;
                // A name that matches no constant falls to default and leaves doit false, so
                // neither picker nor checkbox changes.
                switch (menuItem.Name) {
                    case DAY_1: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today;
                        doit = true;
                        break;
                    }
                    case DAY_2: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-1);
                        doit = true;
                        break;
                    }
                    case DAY_3: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-2);
                        doit = true;
                        break;
                    }
                    case DAY_4: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-3);
                        doit = true;
                        break;
                    }
                    case DAY_5: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-4);
                        doit = true;
                        break;
                    }
                    case DAY_6: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-5);
                        doit = true;
                        break;
                    }
                    case DAY_7: {
                        dtdDateTo.Value = DateTime.Today;
                        dtdDateFrom.Value = DateTime.Today.AddDays(-6);
                        doit = true;
                        break;
                    }
                    case MONTH: {
                        dtdDateFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                        // DaysInMonth gives each month's real last day, so in February the range
                        // ends on day 28, or 29 in a leap year.
                        dtdDateTo.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
                        doit = true;
                        break;
                    }
                    default: {
                        break;
                    }
                }

                // Both date checkboxes are ticked so the chosen range takes effect, and their
                // handlers enable the pickers. The menu does not touch the radio buttons, so with
                // rbStartBlock selected the from-date is still not used.
                if (doit) {
                    chkDateFrom.Checked = doit;
                    chkDateTo.Checked = doit;

                }
            }
        }

        /// <summary>
        /// Menu item names that tie GenerateDynamicContextMenu to the switch in
        /// menu_item_pick_date_click. The switch needs them as compile-time constants, and they
        /// must stay distinct so each item reaches its own case.
        /// </summary>
        private const string DAY_1 = "today";
        private const string DAY_2 = "day_2";
        private const string DAY_3 = "day_3";
        private const string DAY_4 = "day_4";
        private const string DAY_5 = "day_5";
        private const string DAY_6 = "day_6";
        private const string DAY_7 = "day_7";
        private const string MONTH = "month";
    }
}
