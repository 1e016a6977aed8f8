namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageServiceMessagesControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.chduRangeControl = new ChduRangeControl();
            this.btnLoadServiceMessages = new System.Windows.Forms.Button();
            this.tblServiceMessages = new BrameLinTable(this.components);
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlockID = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBlockCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader.SuspendLayout();
            this.gbParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblServiceMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.gbParameters);
            this.pnlHeader.Controls.Add(this.btnLoadServiceMessages);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlHeader.Size = new System.Drawing.Size(1048, 132);
            this.pnlHeader.TabIndex = 3;
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.chduRangeControl);
            this.gbParameters.Location = new System.Drawing.Point(3, 5);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(246, 121);
            this.gbParameters.TabIndex = 17;
            this.gbParameters.TabStop = false;
            this.gbParameters.Text = "Parametre výberu servisných správ";
            // 
            // chduRangeControl
            // 
            this.chduRangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chduRangeControl.Location = new System.Drawing.Point(3, 16);
            this.chduRangeControl.Name = "chduRangeControl";
            this.chduRangeControl.Size = new System.Drawing.Size(240, 102);
            this.chduRangeControl.TabIndex = 0;
            // 
            // btnLoadServiceMessages
            // 
            this.btnLoadServiceMessages.AutoSize = true;
            this.btnLoadServiceMessages.Location = new System.Drawing.Point(255, 91);
            this.btnLoadServiceMessages.Name = "btnLoadServiceMessages";
            this.btnLoadServiceMessages.Size = new System.Drawing.Size(125, 32);
            this.btnLoadServiceMessages.TabIndex = 12;
            this.btnLoadServiceMessages.Text = "Vyber servisné správy";
            this.btnLoadServiceMessages.UseVisualStyleBackColor = true;
            this.btnLoadServiceMessages.Click += new System.EventHandler(this.btnLoadServiceMessages_Click);
            // 
            // tblServiceMessages
            // 
            this.tblServiceMessages.AllowUserToAddRows = false;
            this.tblServiceMessages.AllowUserToDeleteRows = false;
            this.tblServiceMessages.AllowUserToResizeRows = false;
            this.tblServiceMessages.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblServiceMessages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.tblServiceMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblServiceMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMessageType,
            this.colBlockID,
            this.colBlockCount,
            this.colDate,
            this.colServiceCode,
            this.colNote});
            this.tblServiceMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblServiceMessages.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblServiceMessages.Location = new System.Drawing.Point(0, 132);
            this.tblServiceMessages.Name = "tblServiceMessages";
            this.tblServiceMessages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblServiceMessages.RowHeadersWidth = 20;
            this.tblServiceMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblServiceMessages.Size = new System.Drawing.Size(1048, 231);
            this.tblServiceMessages.TabIndex = 4;
            this.tblServiceMessages.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tbl_CellContentClick);
            // 
            // colMessageType
            // 
            this.colMessageType.DataPropertyName = "colMessageType";
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.colMessageType.DefaultCellStyle = dataGridViewCellStyle11;
            this.colMessageType.HeaderText = "Typ správy";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Width = 320;
            // 
            // colBlockID
            // 
            this.colBlockID.DataPropertyName = "colBlockID";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockID.DefaultCellStyle = dataGridViewCellStyle12;
            this.colBlockID.HeaderText = "Blok správy";
            this.colBlockID.Name = "colBlockID";
            this.colBlockID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBlockID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBlockID.ToolTipText = "Blok začiatku správy";
            this.colBlockID.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colBlockID.Width = 80;
            // 
            // colBlockCount
            // 
            this.colBlockCount.DataPropertyName = "colBlockCount";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockCount.DefaultCellStyle = dataGridViewCellStyle13;
            this.colBlockCount.HeaderText = "Počet blokov";
            this.colBlockCount.Name = "colBlockCount";
            this.colBlockCount.ToolTipText = "Počet blokov správy";
            this.colBlockCount.Width = 60;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "colDate";
            dataGridViewCellStyle14.Format = "dd.MM.yyyy HH:mm:ss";
            this.colDate.DefaultCellStyle = dataGridViewCellStyle14;
            this.colDate.HeaderText = "Dátum";
            this.colDate.Name = "colDate";
            this.colDate.ToolTipText = "Dátum vytvorenia správy";
            this.colDate.Width = 110;
            // 
            // colServiceCode
            // 
            this.colServiceCode.DataPropertyName = "colServiceCode";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colServiceCode.DefaultCellStyle = dataGridViewCellStyle15;
            this.colServiceCode.HeaderText = "Kód správy";
            this.colServiceCode.Name = "colServiceCode";
            this.colServiceCode.ToolTipText = "Kód správy";
            this.colServiceCode.Width = 85;
            // 
            // colNote
            // 
            this.colNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNote.DataPropertyName = "colNote";
            this.colNote.HeaderText = "Poznámka";
            this.colNote.MinimumWidth = 180;
            this.colNote.Name = "colNote";
            this.colNote.ToolTipText = "Poznámka";
            // 
            // tabPageServiceMessagesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblServiceMessages);
            this.Controls.Add(this.pnlHeader);
            this.Name = "tabPageServiceMessagesControl";
            this.Size = new System.Drawing.Size(1048, 363);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblServiceMessages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.Button btnLoadServiceMessages;
        private BrameLinTable tblServiceMessages;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewLinkColumn colBlockID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
        private ChduRangeControl chduRangeControl;
    }
}
