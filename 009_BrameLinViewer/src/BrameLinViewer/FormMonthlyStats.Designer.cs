namespace BrameLinViewer
{
    partial class FormMonthlyStats
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblStatistics = new System.Windows.Forms.DataGridView();
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageCount = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colBlockCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstMessageBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastMessageBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlAvg = new System.Windows.Forms.FlowLayoutPanel();
            this.lbAvg_text = new System.Windows.Forms.Label();
            this.lbAvg_value = new System.Windows.Forms.Label();
            this.pnlMessagePart = new System.Windows.Forms.Panel();
            this.lbMessagePart_text = new System.Windows.Forms.Label();
            this.lbMessagePart_value = new System.Windows.Forms.Label();
            this.pnlMessageType = new System.Windows.Forms.Panel();
            this.lbMessageType_value = new System.Windows.Forms.Label();
            this.lbMessageType_text = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.pnlAvg.SuspendLayout();
            this.pnlMessagePart.SuspendLayout();
            this.pnlMessageType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblStatistics
            // 
            this.tblStatistics.AllowUserToAddRows = false;
            this.tblStatistics.AllowUserToDeleteRows = false;
            this.tblStatistics.AllowUserToResizeRows = false;
            this.tblStatistics.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblStatistics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMessageType,
            this.colMessageCount,
            this.colBlockCount,
            this.colFirstMessageBlock,
            this.colLastMessageBlock,
            this.Column1});
            this.tblStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStatistics.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblStatistics.Location = new System.Drawing.Point(0, 56);
            this.tblStatistics.Name = "tblStatistics";
            this.tblStatistics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblStatistics.RowHeadersVisible = false;
            this.tblStatistics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblStatistics.Size = new System.Drawing.Size(576, 394);
            this.tblStatistics.TabIndex = 1;
            this.tblStatistics.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblStatistics_CellContentClick);
            // 
            // colMessageType
            // 
            this.colMessageType.DataPropertyName = "colMessageDate";
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.colMessageType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colMessageType.HeaderText = "Mesiac";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Width = 65;
            // 
            // colMessageCount
            // 
            this.colMessageCount.DataPropertyName = "colMessageCount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMessageCount.DefaultCellStyle = dataGridViewCellStyle3;
            this.colMessageCount.HeaderText = "Počet správ";
            this.colMessageCount.Name = "colMessageCount";
            this.colMessageCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMessageCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colMessageCount.ToolTipText = "Počet všetkých správ daného typu";
            this.colMessageCount.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colMessageCount.Width = 60;
            // 
            // colBlockCount
            // 
            this.colBlockCount.DataPropertyName = "colBlockCount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockCount.DefaultCellStyle = dataGridViewCellStyle4;
            this.colBlockCount.HeaderText = "PočetBlokov";
            this.colBlockCount.Name = "colBlockCount";
            this.colBlockCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colFirstMessageBlock
            // 
            this.colFirstMessageBlock.DataPropertyName = "colFirstMessageBlock";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFirstMessageBlock.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFirstMessageBlock.HeaderText = "Prvá správa \\n [blok]";
            this.colFirstMessageBlock.Name = "colFirstMessageBlock";
            this.colFirstMessageBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFirstMessageBlock.ToolTipText = "Počiatočný blok prvej správy.";
            this.colFirstMessageBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colFirstMessageBlock.Width = 110;
            // 
            // colLastMessageBlock
            // 
            this.colLastMessageBlock.DataPropertyName = "colLastMessageBlock";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastMessageBlock.DefaultCellStyle = dataGridViewCellStyle6;
            this.colLastMessageBlock.HeaderText = "Posledná správa \\n [blok]";
            this.colLastMessageBlock.Name = "colLastMessageBlock";
            this.colLastMessageBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLastMessageBlock.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLastMessageBlock.ToolTipText = "Posledný blok prvej správy.";
            this.colLastMessageBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colLastMessageBlock.Width = 110;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlAvg);
            this.pnlHeader.Controls.Add(this.pnlMessagePart);
            this.pnlHeader.Controls.Add(this.pnlMessageType);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(576, 56);
            this.pnlHeader.TabIndex = 2;
            // 
            // pnlAvg
            // 
            this.pnlAvg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAvg.AutoSize = true;
            this.pnlAvg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlAvg.Controls.Add(this.lbAvg_text);
            this.pnlAvg.Controls.Add(this.lbAvg_value);
            this.pnlAvg.Location = new System.Drawing.Point(441, 4);
            this.pnlAvg.Name = "pnlAvg";
            this.pnlAvg.Size = new System.Drawing.Size(126, 13);
            this.pnlAvg.TabIndex = 18;
            // 
            // lbAvg_text
            // 
            this.lbAvg_text.AutoSize = true;
            this.lbAvg_text.Location = new System.Drawing.Point(3, 0);
            this.lbAvg_text.Margin = new System.Windows.Forms.Padding(3, 0, 15, 0);
            this.lbAvg_text.Name = "lbAvg_text";
            this.lbAvg_text.Size = new System.Drawing.Size(45, 13);
            this.lbAvg_text.TabIndex = 0;
            this.lbAvg_text.Text = "Priemer:";
            // 
            // lbAvg_value
            // 
            this.lbAvg_value.AutoSize = true;
            this.lbAvg_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAvg_value.Location = new System.Drawing.Point(66, 0);
            this.lbAvg_value.Name = "lbAvg_value";
            this.lbAvg_value.Size = new System.Drawing.Size(57, 13);
            this.lbAvg_value.TabIndex = 11;
            this.lbAvg_value.Text = "[Priemer]";
            // 
            // pnlMessagePart
            // 
            this.pnlMessagePart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessagePart.Controls.Add(this.lbMessagePart_text);
            this.pnlMessagePart.Controls.Add(this.lbMessagePart_value);
            this.pnlMessagePart.Location = new System.Drawing.Point(4, 25);
            this.pnlMessagePart.Name = "pnlMessagePart";
            this.pnlMessagePart.Size = new System.Drawing.Size(410, 15);
            this.pnlMessagePart.TabIndex = 17;
            // 
            // lbMessagePart_text
            // 
            this.lbMessagePart_text.AutoSize = true;
            this.lbMessagePart_text.Location = new System.Drawing.Point(0, 0);
            this.lbMessagePart_text.Name = "lbMessagePart_text";
            this.lbMessagePart_text.Size = new System.Drawing.Size(69, 13);
            this.lbMessagePart_text.TabIndex = 15;
            this.lbMessagePart_text.Text = "Časť  správy:";
            // 
            // lbMessagePart_value
            // 
            this.lbMessagePart_value.AutoSize = true;
            this.lbMessagePart_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMessagePart_value.Location = new System.Drawing.Point(80, 0);
            this.lbMessagePart_value.Name = "lbMessagePart_value";
            this.lbMessagePart_value.Size = new System.Drawing.Size(82, 13);
            this.lbMessagePart_value.TabIndex = 16;
            this.lbMessagePart_value.Text = "[Časť správy]";
            // 
            // pnlMessageType
            // 
            this.pnlMessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageType.Controls.Add(this.lbMessageType_value);
            this.pnlMessageType.Controls.Add(this.lbMessageType_text);
            this.pnlMessageType.Location = new System.Drawing.Point(4, 4);
            this.pnlMessageType.Name = "pnlMessageType";
            this.pnlMessageType.Size = new System.Drawing.Size(410, 15);
            this.pnlMessageType.TabIndex = 0;
            // 
            // lbMessageType_value
            // 
            this.lbMessageType_value.AutoSize = true;
            this.lbMessageType_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMessageType_value.Location = new System.Drawing.Point(80, 0);
            this.lbMessageType_value.Name = "lbMessageType_value";
            this.lbMessageType_value.Size = new System.Drawing.Size(77, 13);
            this.lbMessageType_value.TabIndex = 11;
            this.lbMessageType_value.Text = "[Typ správy]";
            // 
            // lbMessageType_text
            // 
            this.lbMessageType_text.AutoSize = true;
            this.lbMessageType_text.Location = new System.Drawing.Point(0, 0);
            this.lbMessageType_text.Name = "lbMessageType_text";
            this.lbMessageType_text.Size = new System.Drawing.Size(62, 13);
            this.lbMessageType_text.TabIndex = 0;
            this.lbMessageType_text.Text = "Typ správy:";
            // 
            // FormMonthlyStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 450);
            this.Controls.Add(this.tblStatistics);
            this.Controls.Add(this.pnlHeader);
            this.Name = "FormMonthlyStats";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mesačné štatistiky";
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlAvg.ResumeLayout(false);
            this.pnlAvg.PerformLayout();
            this.pnlMessagePart.ResumeLayout(false);
            this.pnlMessagePart.PerformLayout();
            this.pnlMessageType.ResumeLayout(false);
            this.pnlMessageType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView tblStatistics;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewLinkColumn colMessageCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockCount;
        private System.Windows.Forms.DataGridViewLinkColumn colFirstMessageBlock;
        private System.Windows.Forms.DataGridViewLinkColumn colLastMessageBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Panel pnlMessageType;
        private System.Windows.Forms.Label lbMessageType_text;
        private System.Windows.Forms.Label lbMessageType_value;
        private System.Windows.Forms.Panel pnlMessagePart;
        private System.Windows.Forms.Label lbMessagePart_value;
        private System.Windows.Forms.Label lbMessagePart_text;
        private System.Windows.Forms.FlowLayoutPanel pnlAvg;
        private System.Windows.Forms.Label lbAvg_value;
        private System.Windows.Forms.Label lbAvg_text;
    }
}
