namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageMessageStamps
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            this.brameLinFilter1 = new BrameLinFilter();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.cbShowDefaultValues = new System.Windows.Forms.CheckBox();
            this.btnLoadStamps = new System.Windows.Forms.Button();
            this.tblStamps = new BrameLinTable(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbCheckMessageState = new System.Windows.Forms.CheckBox();
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlockStartID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBlockID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFirstLoginMessageBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBlockCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colError = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colReceiptNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiptType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal_P1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal_P2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal_P3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal_P4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal_P5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExternalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFailCounts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOldestFailBlock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBeforeFailBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastFailBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastTurnsFinancialStatement = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastReceiptNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastFinancialStatement = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBeforeFinancialStatement = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colVerzia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepairBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colVynimka48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentificationID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colAutentificationID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colStartChduID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblStamps)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // brameLinFilter1
            // 
            this.brameLinFilter1.DisplayText = "Stamp správy";
            this.brameLinFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brameLinFilter1.FilterGroup = EBramelinFilterCategory.All;
            this.brameLinFilter1.Location = new System.Drawing.Point(0, 0);
            this.brameLinFilter1.Margin = new System.Windows.Forms.Padding(0);
            this.brameLinFilter1.Name = "brameLinFilter1";
            this.brameLinFilter1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.brameLinFilter1.Size = new System.Drawing.Size(1032, 400);
            this.brameLinFilter1.TabIndex = 2;
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.cbCheckMessageState);
            this.pnlAction.Controls.Add(this.cbShowDefaultValues);
            this.pnlAction.Controls.Add(this.btnLoadStamps);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Location = new System.Drawing.Point(0, 400);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(1032, 35);
            this.pnlAction.TabIndex = 0;
            // 
            // cbShowDefaultValues
            // 
            this.cbShowDefaultValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowDefaultValues.Checked = true;
            this.cbShowDefaultValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowDefaultValues.Location = new System.Drawing.Point(791, 6);
            this.cbShowDefaultValues.Name = "cbShowDefaultValues";
            this.cbShowDefaultValues.Size = new System.Drawing.Size(116, 24);
            this.cbShowDefaultValues.TabIndex = 1;
            this.cbShowDefaultValues.Text = "Zobrazovať default";
            this.cbShowDefaultValues.UseVisualStyleBackColor = true;
            // 
            // btnLoadStamps
            // 
            this.btnLoadStamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadStamps.Location = new System.Drawing.Point(913, 5);
            this.btnLoadStamps.Name = "btnLoadStamps";
            this.btnLoadStamps.Size = new System.Drawing.Size(116, 24);
            this.btnLoadStamps.TabIndex = 0;
            this.btnLoadStamps.Text = "Načítať bloky";
            this.btnLoadStamps.UseVisualStyleBackColor = true;
            this.btnLoadStamps.Click += new System.EventHandler(this.btnLoadStamps_Click);
            // 
            // tblStamps
            // 
            this.tblStamps.AllowUserToAddRows = false;
            this.tblStamps.AllowUserToResizeRows = false;
            this.tblStamps.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblStamps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblStamps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblStamps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMessageType,
            this.colBlockStartID,
            this.colBlockID,
            this.colFirstLoginMessageBlock,
            this.colBlockCount,
            this.colDate,
            this.colError,
            this.colReceiptNumber,
            this.colReceiptType,
            this.colAmount,
            this.colAmount_1,
            this.colAmount_2,
            this.colAmount_3,
            this.colAmount_4,
            this.colAmount_5,
            this.colTotal_P1,
            this.colTotal_P2,
            this.colTotal_P3,
            this.colTotal_P4,
            this.colTotal_P5,
            this.colExternalId,
            this.colFailCounts,
            this.colOldestFailBlock,
            this.colBeforeFailBlock,
            this.colLastFailBlock,
            this.colLastTurnsFinancialStatement,
            this.colLastReceiptNumber,
            this.colLastReceiptDate,
            this.colLastFinancialStatement,
            this.colBeforeFinancialStatement,
            this.colVerzia,
            this.colErrorCode,
            this.colRepairBlock,
            this.colVynimka48,
            this.colIdentificationID,
            this.colAutentificationID,
            this.colStartChduID});
            this.tblStamps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStamps.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblStamps.Location = new System.Drawing.Point(3, 438);
            this.tblStamps.Name = "tblStamps";
            this.tblStamps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblStamps.RowHeadersWidth = 20;
            this.tblStamps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblStamps.Size = new System.Drawing.Size(1026, 93);
            this.tblStamps.TabIndex = 1;
            this.tblStamps.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblStamps_CellContentClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tblStamps, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlAction, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.brameLinFilter1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1032, 534);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // cbCheckMessageState
            // 
            this.cbCheckMessageState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCheckMessageState.Location = new System.Drawing.Point(629, 6);
            this.cbCheckMessageState.Name = "cbCheckMessageState";
            this.cbCheckMessageState.Size = new System.Drawing.Size(156, 24);
            this.cbCheckMessageState.TabIndex = 2;
            this.cbCheckMessageState.Text = "Kontroluj kontinuitu blokov";
            this.cbCheckMessageState.UseVisualStyleBackColor = true;
            // 
            // colMessageType
            // 
            this.colMessageType.DataPropertyName = "colMessageType";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.colMessageType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colMessageType.HeaderText = "Typ správy";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Width = 320;
            // 
            // colBlockStartID
            // 
            this.colBlockStartID.DataPropertyName = "colBlockStartID";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockStartID.DefaultCellStyle = dataGridViewCellStyle3;
            this.colBlockStartID.HeaderText = "Blok začiatku správy";
            this.colBlockStartID.Name = "colBlockStartID";
            this.colBlockStartID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBlockStartID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBlockStartID.ToolTipText = "Blok začiatku správy";
            this.colBlockStartID.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colBlockStartID.Width = 80;
            // 
            // colBlockID
            // 
            this.colBlockID.DataPropertyName = "colBlockID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colBlockID.HeaderText = "Blok konca správy";
            this.colBlockID.Name = "colBlockID";
            this.colBlockID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBlockID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBlockID.ToolTipText = "Blok konca správy";
            this.colBlockID.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colBlockID.Width = 80;
            // 
            // colFirstLoginMessageBlock
            // 
            this.colFirstLoginMessageBlock.DataPropertyName = "colFirstLoginMessageBlock";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFirstLoginMessageBlock.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFirstLoginMessageBlock.HeaderText = "Prvé prihlásenie dokladu";
            this.colFirstLoginMessageBlock.Name = "colFirstLoginMessageBlock";
            this.colFirstLoginMessageBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFirstLoginMessageBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFirstLoginMessageBlock.ToolTipText = "Číslo bloku CHDÚ na ktorom je zapísané prvý pokus o prihlásenie dokladu";
            this.colFirstLoginMessageBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colFirstLoginMessageBlock.Width = 90;
            // 
            // colBlockCount
            // 
            this.colBlockCount.DataPropertyName = "colBlockCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.colBlockCount.HeaderText = "Počet blokov";
            this.colBlockCount.Name = "colBlockCount";
            this.colBlockCount.ToolTipText = "Počet blokov správy";
            this.colBlockCount.Width = 60;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "colDate";
            dataGridViewCellStyle7.Format = "dd.MM.yyyy HH:mm:ss";
            this.colDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDate.HeaderText = "Dátum\r\nDT";
            this.colDate.Name = "colDate";
            this.colDate.ToolTipText = "Dátum vytvorenia správy";
            this.colDate.Width = 110;
            // 
            // colError
            // 
            this.colError.DataPropertyName = "colError";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colError.DefaultCellStyle = dataGridViewCellStyle8;
            this.colError.HeaderText = "Chybový blok";
            this.colError.Name = "colError";
            this.colError.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colError.ToolTipText = "Číslo bloku CHDÚ na ktorom je nesprávne poradové číslo bloku";
            this.colError.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colError.Width = 90;
            // 
            // colReceiptNumber
            // 
            this.colReceiptNumber.DataPropertyName = "colReceiptNumber";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colReceiptNumber.DefaultCellStyle = dataGridViewCellStyle9;
            this.colReceiptNumber.HeaderText = "P.č. dok.\r\nRN";
            this.colReceiptNumber.Name = "colReceiptNumber";
            this.colReceiptNumber.ToolTipText = "Poradové číslo dokladu";
            this.colReceiptNumber.Width = 85;
            // 
            // colReceiptType
            // 
            this.colReceiptType.DataPropertyName = "colReceiptType";
            this.colReceiptType.HeaderText = "Typ dokl.\r\nRT";
            this.colReceiptType.Name = "colReceiptType";
            this.colReceiptType.ToolTipText = "Typ dokladu";
            this.colReceiptType.Width = 90;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "colAmount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle10;
            this.colAmount.HeaderText = "Hodn. dokl.\r\nA";
            this.colAmount.Name = "colAmount";
            this.colAmount.ToolTipText = "Suma aktuálneho dokladu";
            // 
            // colAmount_1
            // 
            this.colAmount_1.DataPropertyName = "colAmount_1";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.colAmount_1.DefaultCellStyle = dataGridViewCellStyle11;
            this.colAmount_1.HeaderText = "Zaplatené platidlom P1";
            this.colAmount_1.Name = "colAmount_1";
            this.colAmount_1.ToolTipText = "Suma zaplatená platidlom P1";
            // 
            // colAmount_2
            // 
            this.colAmount_2.DataPropertyName = "colAmount_2";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.colAmount_2.DefaultCellStyle = dataGridViewCellStyle12;
            this.colAmount_2.HeaderText = "Zaplatené platidlom P2";
            this.colAmount_2.Name = "colAmount_2";
            this.colAmount_2.ToolTipText = "Suma zaplatená platidlom P2";
            // 
            // colAmount_3
            // 
            this.colAmount_3.DataPropertyName = "colAmount_3";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.colAmount_3.DefaultCellStyle = dataGridViewCellStyle13;
            this.colAmount_3.HeaderText = "Zaplatené platidlom P3";
            this.colAmount_3.Name = "colAmount_3";
            this.colAmount_3.ToolTipText = "Suma zaplatená platidlom P3";
            // 
            // colAmount_4
            // 
            this.colAmount_4.DataPropertyName = "colAmount_4";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.colAmount_4.DefaultCellStyle = dataGridViewCellStyle14;
            this.colAmount_4.HeaderText = "Zaplatené platidlom P4";
            this.colAmount_4.Name = "colAmount_4";
            this.colAmount_4.ToolTipText = "Suma zaplatená platidlom P4";
            // 
            // colAmount_5
            // 
            this.colAmount_5.DataPropertyName = "colAmount_5";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.colAmount_5.DefaultCellStyle = dataGridViewCellStyle15;
            this.colAmount_5.HeaderText = "Zaplatené platidlom P5";
            this.colAmount_5.Name = "colAmount_5";
            this.colAmount_5.ToolTipText = "Suma zaplatená platidlom P5";
            // 
            // colTotal_P1
            // 
            this.colTotal_P1.DataPropertyName = "colTotal_P1";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.colTotal_P1.DefaultCellStyle = dataGridViewCellStyle16;
            this.colTotal_P1.HeaderText = "Total\r\n P1";
            this.colTotal_P1.Name = "colTotal_P1";
            this.colTotal_P1.ToolTipText = "Celková suma v pokladni patidla 1";
            // 
            // colTotal_P2
            // 
            this.colTotal_P2.DataPropertyName = "colTotal_P2";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.colTotal_P2.DefaultCellStyle = dataGridViewCellStyle17;
            this.colTotal_P2.HeaderText = "Total P2";
            this.colTotal_P2.Name = "colTotal_P2";
            this.colTotal_P2.ToolTipText = "Celková suma v pokladni patidla 2";
            // 
            // colTotal_P3
            // 
            this.colTotal_P3.DataPropertyName = "colTotal_P3";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N2";
            this.colTotal_P3.DefaultCellStyle = dataGridViewCellStyle18;
            this.colTotal_P3.HeaderText = "Total P3";
            this.colTotal_P3.Name = "colTotal_P3";
            this.colTotal_P3.ToolTipText = "Celková suma v pokladni patidla 3";
            // 
            // colTotal_P4
            // 
            this.colTotal_P4.DataPropertyName = "colTotal_P4";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N2";
            this.colTotal_P4.DefaultCellStyle = dataGridViewCellStyle19;
            this.colTotal_P4.HeaderText = "Total P4";
            this.colTotal_P4.Name = "colTotal_P4";
            this.colTotal_P4.ToolTipText = "Celková suma v pokladni patidla 4";
            // 
            // colTotal_P5
            // 
            this.colTotal_P5.DataPropertyName = "colTotal_P5";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            this.colTotal_P5.DefaultCellStyle = dataGridViewCellStyle20;
            this.colTotal_P5.HeaderText = "Total P5";
            this.colTotal_P5.Name = "colTotal_P5";
            this.colTotal_P5.ToolTipText = "Celková suma v pokladni patidla 5";
            // 
            // colExternalId
            // 
            this.colExternalId.DataPropertyName = "colExternalId";
            this.colExternalId.HeaderText = "Ext. číslo\r\nEI";
            this.colExternalId.Name = "colExternalId";
            this.colExternalId.ToolTipText = "Externé číslo dokladu";
            // 
            // colFailCounts
            // 
            this.colFailCounts.DataPropertyName = "colFailCounts";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFailCounts.DefaultCellStyle = dataGridViewCellStyle21;
            this.colFailCounts.HeaderText = "Počet ne.\r\nFC";
            this.colFailCounts.Name = "colFailCounts";
            this.colFailCounts.ToolTipText = "Počet neodoslaných dokladov";
            this.colFailCounts.Width = 85;
            // 
            // colOldestFailBlock
            // 
            this.colOldestFailBlock.DataPropertyName = "colOldestFailBlock";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.Format = "dd.MM.yyyy HH:mm:ss";
            this.colOldestFailBlock.DefaultCellStyle = dataGridViewCellStyle22;
            this.colOldestFailBlock.HeaderText = "OFDT";
            this.colOldestFailBlock.Name = "colOldestFailBlock";
            this.colOldestFailBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOldestFailBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOldestFailBlock.ToolTipText = "Dátum a čas najstaršieho neprihláseného dokladu";
            this.colOldestFailBlock.Width = 110;
            // 
            // colBeforeFailBlock
            // 
            this.colBeforeFailBlock.DataPropertyName = "colBeforeFailBlock";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBeforeFailBlock.DefaultCellStyle = dataGridViewCellStyle23;
            this.colBeforeFailBlock.HeaderText = "Predch. ND\r\nBFB";
            this.colBeforeFailBlock.Name = "colBeforeFailBlock";
            this.colBeforeFailBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBeforeFailBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBeforeFailBlock.ToolTipText = "Predchádzajúci neprihlásený doklad";
            this.colBeforeFailBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colBeforeFailBlock.Width = 90;
            // 
            // colLastFailBlock
            // 
            this.colLastFailBlock.DataPropertyName = "colLastFailBlock";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastFailBlock.DefaultCellStyle = dataGridViewCellStyle24;
            this.colLastFailBlock.HeaderText = "Posledný ND\r\nLFB";
            this.colLastFailBlock.Name = "colLastFailBlock";
            this.colLastFailBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLastFailBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLastFailBlock.ToolTipText = "Posledný neprihlásený doklad";
            this.colLastFailBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colLastFailBlock.Width = 90;
            // 
            // colLastTurnsFinancialStatement
            // 
            this.colLastTurnsFinancialStatement.DataPropertyName = "colLastTurnsFinancialStatement";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastTurnsFinancialStatement.DefaultCellStyle = dataGridViewCellStyle25;
            this.colLastTurnsFinancialStatement.HeaderText = "Posledná zmenová uzávierka";
            this.colLastTurnsFinancialStatement.Name = "colLastTurnsFinancialStatement";
            this.colLastTurnsFinancialStatement.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLastTurnsFinancialStatement.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLastTurnsFinancialStatement.ToolTipText = "Číslo bloku kde je posledná zmenová uzávierka";
            this.colLastTurnsFinancialStatement.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colLastTurnsFinancialStatement.Width = 90;
            // 
            // colLastReceiptNumber
            // 
            this.colLastReceiptNumber.DataPropertyName = "colLastReceiptNumber";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastReceiptNumber.DefaultCellStyle = dataGridViewCellStyle26;
            this.colLastReceiptNumber.HeaderText = "P.č. posl.\\nLRN";
            this.colLastReceiptNumber.Name = "colLastReceiptNumber";
            this.colLastReceiptNumber.ToolTipText = "Poradové číslo posledného dokladu";
            this.colLastReceiptNumber.Width = 80;
            // 
            // colLastReceiptDate
            // 
            this.colLastReceiptDate.DataPropertyName = "colLastReceiptDate";
            dataGridViewCellStyle27.Format = "dd.MM.yyyy";
            this.colLastReceiptDate.DefaultCellStyle = dataGridViewCellStyle27;
            this.colLastReceiptDate.HeaderText = "Posl. dok.\r\nLRNDT";
            this.colLastReceiptDate.Name = "colLastReceiptDate";
            this.colLastReceiptDate.ToolTipText = "Dátum posledného dokladu";
            // 
            // colLastFinancialStatement
            // 
            this.colLastFinancialStatement.DataPropertyName = "colLastFinancialStatement";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastFinancialStatement.DefaultCellStyle = dataGridViewCellStyle28;
            this.colLastFinancialStatement.HeaderText = "Uzávierka\r\nU";
            this.colLastFinancialStatement.Name = "colLastFinancialStatement";
            this.colLastFinancialStatement.ToolTipText = "Odkaz na blok s poslednou uzávierkou";
            this.colLastFinancialStatement.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colBeforeFinancialStatement
            // 
            this.colBeforeFinancialStatement.DataPropertyName = "colBeforeFinancialStatement";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBeforeFinancialStatement.DefaultCellStyle = dataGridViewCellStyle29;
            this.colBeforeFinancialStatement.HeaderText = "Predch. uz.\r\nPU";
            this.colBeforeFinancialStatement.Name = "colBeforeFinancialStatement";
            this.colBeforeFinancialStatement.ToolTipText = "Odkaz na blok s predchádzajúcou uzávierkou";
            this.colBeforeFinancialStatement.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colVerzia
            // 
            this.colVerzia.DataPropertyName = "colVerzia";
            this.colVerzia.HeaderText = "Verzia\\nV";
            this.colVerzia.Name = "colVerzia";
            this.colVerzia.ToolTipText = "Verzia drivera";
            this.colVerzia.Width = 80;
            // 
            // colErrorCode
            // 
            this.colErrorCode.DataPropertyName = "colErrorCode";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colErrorCode.DefaultCellStyle = dataGridViewCellStyle30;
            this.colErrorCode.HeaderText = "Chyba\r\nE";
            this.colErrorCode.Name = "colErrorCode";
            this.colErrorCode.ToolTipText = "Kód chyby";
            this.colErrorCode.Width = 80;
            // 
            // colRepairBlock
            // 
            this.colRepairBlock.DataPropertyName = "colRepairBlock";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRepairBlock.DefaultCellStyle = dataGridViewCellStyle31;
            this.colRepairBlock.HeaderText = "Oprava\\nR";
            this.colRepairBlock.Name = "colRepairBlock";
            this.colRepairBlock.ToolTipText = "Odkaz na správu, ktorá bola opravená týmto blokom";
            this.colRepairBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colRepairBlock.Width = 80;
            // 
            // colVynimka48
            // 
            this.colVynimka48.DataPropertyName = "colVynimka48";
            this.colVynimka48.HeaderText = "Výnimka\r\nW";
            this.colVynimka48.Name = "colVynimka48";
            this.colVynimka48.ToolTipText = "Výnimka 48 hodín";
            this.colVynimka48.Width = 70;
            // 
            // colIdentificationID
            // 
            this.colIdentificationID.DataPropertyName = "colIdentificationID";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIdentificationID.DefaultCellStyle = dataGridViewCellStyle32;
            this.colIdentificationID.HeaderText = "Ident. údaje\r\nIU";
            this.colIdentificationID.Name = "colIdentificationID";
            this.colIdentificationID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIdentificationID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colIdentificationID.ToolTipText = "Odkaz na blok s identifikačnými údajmi";
            this.colIdentificationID.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colAutentificationID
            // 
            this.colAutentificationID.DataPropertyName = "colAutentificationID";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colAutentificationID.DefaultCellStyle = dataGridViewCellStyle33;
            this.colAutentificationID.HeaderText = "Aut. údaje\r\nAU";
            this.colAutentificationID.Name = "colAutentificationID";
            this.colAutentificationID.ToolTipText = "Odkaz na blok s autentifikačnými údajmi";
            this.colAutentificationID.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colAutentificationID.Width = 80;
            // 
            // colStartChduID
            // 
            this.colStartChduID.DataPropertyName = "colStartChduID";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStartChduID.DefaultCellStyle = dataGridViewCellStyle34;
            this.colStartChduID.HeaderText = "Štart blok\r\nSU";
            this.colStartChduID.Name = "colStartChduID";
            this.colStartChduID.ToolTipText = "Štartovací blok CHDU";
            this.colStartChduID.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colStartChduID.Width = 80;
            // 
            // tabPageMessageStamps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tabPageMessageStamps";
            this.Size = new System.Drawing.Size(1032, 534);
            this.pnlAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblStamps)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BrameLinTable tblStamps;
        private BrameLinFilter brameLinFilter1;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Button btnLoadStamps;
        private System.Windows.Forms.CheckBox cbShowDefaultValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbCheckMessageState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewLinkColumn colBlockStartID;
        private System.Windows.Forms.DataGridViewLinkColumn colBlockID;
        private System.Windows.Forms.DataGridViewLinkColumn colFirstLoginMessageBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewLinkColumn colError;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiptNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiptType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal_P1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal_P2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal_P3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal_P4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal_P5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExternalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFailCounts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOldestFailBlock;
        private System.Windows.Forms.DataGridViewLinkColumn colBeforeFailBlock;
        private System.Windows.Forms.DataGridViewLinkColumn colLastFailBlock;
        private System.Windows.Forms.DataGridViewLinkColumn colLastTurnsFinancialStatement;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastReceiptNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastReceiptDate;
        private System.Windows.Forms.DataGridViewLinkColumn colLastFinancialStatement;
        private System.Windows.Forms.DataGridViewLinkColumn colBeforeFinancialStatement;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerzia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErrorCode;
        private System.Windows.Forms.DataGridViewLinkColumn colRepairBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVynimka48;
        private System.Windows.Forms.DataGridViewLinkColumn colIdentificationID;
        private System.Windows.Forms.DataGridViewLinkColumn colAutentificationID;
        private System.Windows.Forms.DataGridViewLinkColumn colStartChduID;
    }
}
