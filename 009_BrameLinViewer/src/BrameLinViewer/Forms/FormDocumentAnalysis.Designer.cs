namespace BrameLinViewer.Forms
{
    partial class FormDocumentAnalysis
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbDocumentId_text = new System.Windows.Forms.Label();
            this.lbDocumentId_value = new System.Windows.Forms.Label();
            this.tblStatistics = new System.Windows.Forms.DataGridView();
            this.colDocumentIdx = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDocumentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMessageType = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbDocumentType_value = new System.Windows.Forms.Label();
            this.lbDocumentType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).BeginInit();
            this.pnlMessageType.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDocumentId_text
            // 
            this.lbDocumentId_text.AutoSize = true;
            this.lbDocumentId_text.Location = new System.Drawing.Point(0, 0);
            this.lbDocumentId_text.Name = "lbDocumentId_text";
            this.lbDocumentId_text.Size = new System.Drawing.Size(75, 13);
            this.lbDocumentId_text.TabIndex = 0;
            this.lbDocumentId_text.Text = "Číslo dokladu:";
            // 
            // lbDocumentId_value
            // 
            this.lbDocumentId_value.AutoSize = true;
            this.lbDocumentId_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDocumentId_value.Location = new System.Drawing.Point(80, 0);
            this.lbDocumentId_value.Name = "lbDocumentId_value";
            this.lbDocumentId_value.Size = new System.Drawing.Size(86, 13);
            this.lbDocumentId_value.TabIndex = 11;
            this.lbDocumentId_value.Text = "[Document id]";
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
            this.colDocumentIdx,
            this.colDocumentType,
            this.colMessageType,
            this.colDocumentPrice,
            this.Column1});
            this.tblStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStatistics.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblStatistics.Location = new System.Drawing.Point(0, 30);
            this.tblStatistics.Name = "tblStatistics";
            this.tblStatistics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblStatistics.RowHeadersVisible = false;
            this.tblStatistics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblStatistics.Size = new System.Drawing.Size(648, 420);
            this.tblStatistics.TabIndex = 3;
            this.tblStatistics.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblStatistics_CellContentClick);
            // 
            // colDocumentIdx
            // 
            this.colDocumentIdx.DataPropertyName = "colDocumentIdx";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentIdx.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDocumentIdx.HeaderText = "Blok správy";
            this.colDocumentIdx.Name = "colDocumentIdx";
            this.colDocumentIdx.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocumentIdx.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDocumentIdx.ToolTipText = "Počet všetkých správ daného typu";
            this.colDocumentIdx.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // colDocumentType
            // 
            this.colDocumentType.DataPropertyName = "colDocumentDate";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.Format = "dd.MM.yyyy HH:mm:ss";
            this.colDocumentType.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDocumentType.HeaderText = "Dátum";
            this.colDocumentType.Name = "colDocumentType";
            this.colDocumentType.Width = 130;
            // 
            // colMessageType
            // 
            this.colMessageType.DataPropertyName = "colMessageType";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colMessageType.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMessageType.HeaderText = "Typ správy";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMessageType.Width = 270;
            // 
            // colDocumentPrice
            // 
            this.colDocumentPrice.DataPropertyName = "colDocumentPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDocumentPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDocumentPrice.HeaderText = "Cena";
            this.colDocumentPrice.Name = "colDocumentPrice";
            this.colDocumentPrice.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlMessageType
            // 
            this.pnlMessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageType.Controls.Add(this.lbDocumentId_value);
            this.pnlMessageType.Controls.Add(this.lbDocumentId_text);
            this.pnlMessageType.Location = new System.Drawing.Point(4, 4);
            this.pnlMessageType.Name = "pnlMessageType";
            this.pnlMessageType.Size = new System.Drawing.Size(254, 15);
            this.pnlMessageType.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.flowLayoutPanel1);
            this.pnlHeader.Controls.Add(this.pnlMessageType);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(648, 30);
            this.pnlHeader.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbDocumentType_value);
            this.flowLayoutPanel1.Controls.Add(this.lbDocumentType);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(437, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(208, 15);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // lbDocumentType_value
            // 
            this.lbDocumentType_value.AutoSize = true;
            this.lbDocumentType_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDocumentType_value.Location = new System.Drawing.Point(101, 0);
            this.lbDocumentType_value.Name = "lbDocumentType_value";
            this.lbDocumentType_value.Size = new System.Drawing.Size(104, 13);
            this.lbDocumentType_value.TabIndex = 11;
            this.lbDocumentType_value.Text = "[Document Type]";
            // 
            // lbDocumentType
            // 
            this.lbDocumentType.AutoSize = true;
            this.lbDocumentType.Location = new System.Drawing.Point(26, 0);
            this.lbDocumentType.Name = "lbDocumentType";
            this.lbDocumentType.Size = new System.Drawing.Size(69, 13);
            this.lbDocumentType.TabIndex = 0;
            this.lbDocumentType.Text = "Typ dokladu:";
            // 
            // FormDocumentAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 450);
            this.Controls.Add(this.tblStatistics);
            this.Controls.Add(this.pnlHeader);
            this.Name = "FormDocumentAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokumenty";
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).EndInit();
            this.pnlMessageType.ResumeLayout(false);
            this.pnlMessageType.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbDocumentId_text;
        private System.Windows.Forms.Label lbDocumentId_value;
        private System.Windows.Forms.DataGridView tblStatistics;
        private System.Windows.Forms.Panel pnlMessageType;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.DataGridViewLinkColumn colDocumentIdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbDocumentType;
        private System.Windows.Forms.Label lbDocumentType_value;
    }
}
