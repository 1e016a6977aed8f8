using BrameLinViewer.Controls;
using System;
namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageDocumentAnalysisControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblAnalysis = new BrameLinTable(this.components);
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
            this.pnlSatatisticsHeader = new System.Windows.Forms.Panel();
            this.gbStatParameters = new System.Windows.Forms.GroupBox();
            this.chduRangeControl = new ChduRangeControl();
            this.gbAnalysisOptions = new System.Windows.Forms.GroupBox();
            this.rbUseMessages = new System.Windows.Forms.RadioButton();
            this.rbUseStamps = new System.Windows.Forms.RadioButton();
            this.btnAnalysis = new System.Windows.Forms.Button();
            this.btnExportUnsentMessage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tblAnalysis)).BeginInit();
            this.pnlSatatisticsHeader.SuspendLayout();
            this.gbStatParameters.SuspendLayout();
            this.gbAnalysisOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAnalysis
            // 
            this.tblAnalysis.AllowUserToAddRows = false;
            this.tblAnalysis.AllowUserToDeleteRows = false;
            this.tblAnalysis.AllowUserToResizeRows = false;
            this.tblAnalysis.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblAnalysis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.tblAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAnalysis.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblAnalysis.Location = new System.Drawing.Point(0, 128);
            this.tblAnalysis.Name = "tblAnalysis";
            this.tblAnalysis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblAnalysis.RowHeadersWidth = 20;
            this.tblAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblAnalysis.Size = new System.Drawing.Size(1009, 284);
            this.tblAnalysis.TabIndex = 5;
            this.tblAnalysis.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblAnalysis_CellContentClick);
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
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentSuccessful.DefaultCellStyle = dataGridViewCellStyle7;
            this.colDocumentSuccessful.HeaderText = "Počet úspešných";
            this.colDocumentSuccessful.Name = "colDocumentSuccessful";
            this.colDocumentSuccessful.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocumentSuccessful.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDocumentSuccessful.Width = 110;
            // 
            // colDocumentFailed
            // 
            this.colDocumentFailed.DataPropertyName = "colDocumentFailed";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentFailed.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDocumentFailed.HeaderText = "Počet neúspešných";
            this.colDocumentFailed.Name = "colDocumentFailed";
            this.colDocumentFailed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDocumentFailed.Width = 110;
            // 
            // colFirstDocumentBlock
            // 
            this.colFirstDocumentBlock.DataPropertyName = "colFirstDocumentBlock";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFirstDocumentBlock.DefaultCellStyle = dataGridViewCellStyle6;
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
            dataGridViewCellStyle10.Format = "dd.MM.yyyy HH:mm:ss";
            this.colFirstMessageDate.DefaultCellStyle = dataGridViewCellStyle10;
            this.colFirstMessageDate.HeaderText = "Prvá správa\r\n[dátum]";
            this.colFirstMessageDate.Name = "colFirstMessageDate";
            this.colFirstMessageDate.ToolTipText = "Dátum prvej správy";
            this.colFirstMessageDate.Width = 110;
            // 
            // colLastDocumentBlock
            // 
            this.colLastDocumentBlock.DataPropertyName = "colLastDocumentBlock";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastDocumentBlock.DefaultCellStyle = dataGridViewCellStyle8;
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
            dataGridViewCellStyle9.Format = "dd.MM.yyyy HH:mm:ss";
            this.colLastMessageDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.colLastMessageDate.HeaderText = "Posledná správa\r\n [dátum]";
            this.colLastMessageDate.Name = "colLastMessageDate";
            this.colLastMessageDate.ToolTipText = "Dátum poslednej správy";
            this.colLastMessageDate.Width = 120;
            // 
            // colParagonNumner
            // 
            this.colParagonNumner.DataPropertyName = "colParagonNumner";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colParagonNumner.DefaultCellStyle = dataGridViewCellStyle13;
            this.colParagonNumner.HeaderText = "Číslo paragónu";
            this.colParagonNumner.Name = "colParagonNumner";
            // 
            // colItemsCount
            // 
            this.colItemsCount.DataPropertyName = "colItemsCount";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.colItemsCount.DefaultCellStyle = dataGridViewCellStyle11;
            this.colItemsCount.HeaderText = "Počet položiek";
            this.colItemsCount.Name = "colItemsCount";
            this.colItemsCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colItemsCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colItemsCount.Visible = false;
            this.colItemsCount.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colBase0
            // 
            this.colBase0.DataPropertyName = "colBase0";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.colBase0.DefaultCellStyle = dataGridViewCellStyle12;
            this.colBase0.HeaderText = "Základ 0";
            this.colBase0.Name = "colBase0";
            this.colBase0.Visible = false;
            // 
            // colBase10
            // 
            this.colBase10.DataPropertyName = "colBase10";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            this.colBase10.DefaultCellStyle = dataGridViewCellStyle14;
            this.colBase10.HeaderText = "Základ 10";
            this.colBase10.Name = "colBase10";
            this.colBase10.Visible = false;
            // 
            // colBase20
            // 
            this.colBase20.DataPropertyName = "colBase20";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.colBase20.DefaultCellStyle = dataGridViewCellStyle15;
            this.colBase20.HeaderText = "Základ 20";
            this.colBase20.Name = "colBase20";
            this.colBase20.Visible = false;
            // 
            // colDPH10
            // 
            this.colDPH10.DataPropertyName = "colDPH10";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.colDPH10.DefaultCellStyle = dataGridViewCellStyle16;
            this.colDPH10.HeaderText = "DPH 10";
            this.colDPH10.Name = "colDPH10";
            this.colDPH10.Visible = false;
            // 
            // colDPH20
            // 
            this.colDPH20.DataPropertyName = "colDPH20";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N2";
            this.colDPH20.DefaultCellStyle = dataGridViewCellStyle17;
            this.colDPH20.HeaderText = "DPH 20";
            this.colDPH20.Name = "colDPH20";
            this.colDPH20.Visible = false;
            // 
            // _empty_
            // 
            this._empty_.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._empty_.HeaderText = "";
            this._empty_.Name = "_empty_";
            // 
            // pnlSatatisticsHeader
            // 
            this.pnlSatatisticsHeader.Controls.Add(this.btnExportUnsentMessage);
            this.pnlSatatisticsHeader.Controls.Add(this.gbStatParameters);
            this.pnlSatatisticsHeader.Controls.Add(this.gbAnalysisOptions);
            this.pnlSatatisticsHeader.Controls.Add(this.btnAnalysis);
            this.pnlSatatisticsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSatatisticsHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlSatatisticsHeader.Name = "pnlSatatisticsHeader";
            this.pnlSatatisticsHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlSatatisticsHeader.Size = new System.Drawing.Size(1009, 128);
            this.pnlSatatisticsHeader.TabIndex = 4;
            // 
            // gbStatParameters
            // 
            this.gbStatParameters.Controls.Add(this.chduRangeControl);
            this.gbStatParameters.Location = new System.Drawing.Point(3, 5);
            this.gbStatParameters.Name = "gbStatParameters";
            this.gbStatParameters.Size = new System.Drawing.Size(246, 117);
            this.gbStatParameters.TabIndex = 17;
            this.gbStatParameters.TabStop = false;
            this.gbStatParameters.Text = "Parametre výpočtu štatistiky";
            // 
            // chduRangeControl
            // 
            this.chduRangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chduRangeControl.Location = new System.Drawing.Point(3, 16);
            this.chduRangeControl.Name = "chduRangeControl";
            this.chduRangeControl.Size = new System.Drawing.Size(240, 98);
            this.chduRangeControl.TabIndex = 0;
            // 
            // gbAnalysisOptions
            // 
            this.gbAnalysisOptions.Controls.Add(this.rbUseMessages);
            this.gbAnalysisOptions.Controls.Add(this.rbUseStamps);
            this.gbAnalysisOptions.Location = new System.Drawing.Point(255, 5);
            this.gbAnalysisOptions.Name = "gbAnalysisOptions";
            this.gbAnalysisOptions.Size = new System.Drawing.Size(122, 77);
            this.gbAnalysisOptions.TabIndex = 14;
            this.gbAnalysisOptions.TabStop = false;
            this.gbAnalysisOptions.Text = "Spoôsob analýzy:";
            // 
            // rbUseMessages
            // 
            this.rbUseMessages.AutoSize = true;
            this.rbUseMessages.Checked = true;
            this.rbUseMessages.Location = new System.Drawing.Point(6, 47);
            this.rbUseMessages.Name = "rbUseMessages";
            this.rbUseMessages.Size = new System.Drawing.Size(77, 17);
            this.rbUseMessages.TabIndex = 17;
            this.rbUseMessages.TabStop = true;
            this.rbUseMessages.Text = "Cez správy";
            this.rbUseMessages.UseVisualStyleBackColor = true;
            this.rbUseMessages.CheckedChanged += new System.EventHandler(this.rbUseMessages_CheckedChanged);
            // 
            // rbUseStamps
            // 
            this.rbUseStamps.AutoSize = true;
            this.rbUseStamps.Location = new System.Drawing.Point(6, 24);
            this.rbUseStamps.Name = "rbUseStamps";
            this.rbUseStamps.Size = new System.Drawing.Size(102, 17);
            this.rbUseStamps.TabIndex = 16;
            this.rbUseStamps.Text = "Cez stamp bloky";
            this.rbUseStamps.UseVisualStyleBackColor = true;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.AutoSize = true;
            this.btnAnalysis.Location = new System.Drawing.Point(255, 88);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(122, 32);
            this.btnAnalysis.TabIndex = 12;
            this.btnAnalysis.Text = "Analyzovať";
            this.btnAnalysis.UseVisualStyleBackColor = true;
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // btnExportUnsentMessage
            // 
            this.btnExportUnsentMessage.AutoSize = true;
            this.btnExportUnsentMessage.Location = new System.Drawing.Point(383, 10);
            this.btnExportUnsentMessage.Name = "btnExportUnsentMessage";
            this.btnExportUnsentMessage.Size = new System.Drawing.Size(172, 32);
            this.btnExportUnsentMessage.TabIndex = 18;
            this.btnExportUnsentMessage.Text = "Exportovať neprihlásené doklady";
            this.btnExportUnsentMessage.UseVisualStyleBackColor = true;
            this.btnExportUnsentMessage.Click += new System.EventHandler(this.btnExportUnsentMessage_Click);
            // 
            // tabPageDocumentAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblAnalysis);
            this.Controls.Add(this.pnlSatatisticsHeader);
            this.Name = "tabPageDocumentAnalysisControl";
            this.Size = new System.Drawing.Size(1009, 412);
            ((System.ComponentModel.ISupportInitialize)(this.tblAnalysis)).EndInit();
            this.pnlSatatisticsHeader.ResumeLayout(false);
            this.pnlSatatisticsHeader.PerformLayout();
            this.gbStatParameters.ResumeLayout(false);
            this.gbAnalysisOptions.ResumeLayout(false);
            this.gbAnalysisOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BrameLinTable tblAnalysis;
        private System.Windows.Forms.Panel pnlSatatisticsHeader;
        private System.Windows.Forms.GroupBox gbStatParameters;
        private System.Windows.Forms.GroupBox gbAnalysisOptions;
        private System.Windows.Forms.Button btnAnalysis;
        private System.Windows.Forms.RadioButton rbUseMessages;
        private System.Windows.Forms.RadioButton rbUseStamps;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstDocumentDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastDocumentDate;
        private ChduRangeControl chduRangeControl;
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
        private System.Windows.Forms.Button btnExportUnsentMessage;
    }
}
