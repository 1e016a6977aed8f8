partial class AddressListControl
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
        this.panel1 = new System.Windows.Forms.Panel();
        this.rangeGroup = new System.Windows.Forms.GroupBox();
        this.rangeControl = new DateRangePanel();
        this.setting = new System.Windows.Forms.Button();
        this.dataGridView = new ExtendedDataGridView(this.components);
        this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colTaxIDLink = new System.Windows.Forms.DataGridViewLinkColumn();
        this.colTaxIDDraw = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ColCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ColTaxSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.ColPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.panel1.SuspendLayout();
        this.rangeGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.rangeGroup);
        this.panel1.Controls.Add(this.setting);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = global::StringTable.eba(-1236730444);
        this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.panel1.Size = new System.Drawing.Size(1048, 132);
        this.panel1.TabIndex = 3;
        // 
        // rangeGroup
        // 
        this.rangeGroup.Controls.Add(this.rangeControl);
        this.rangeGroup.Location = new System.Drawing.Point(3, 5);
        this.rangeGroup.Name = global::StringTable.eba(-1236730580);
        this.rangeGroup.Size = new System.Drawing.Size(246, 121);
        this.rangeGroup.TabIndex = 17;
        this.rangeGroup.TabStop = false;
        this.rangeGroup.Text = global::StringTable.eba(-1236742332);
        // 
        // rangeControl
        // 
        this.rangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rangeControl.Location = new System.Drawing.Point(3, 16);
        this.rangeControl.Name = global::StringTable.eba(-1236730128);
        this.rangeControl.Size = new System.Drawing.Size(240, 102);
        this.rangeControl.TabIndex = 0;
        // 
        // setting
        // 
        this.setting.AutoSize = true;
        this.setting.Location = new System.Drawing.Point(255, 91);
        this.setting.Name = global::StringTable.eba(-1236742372);
        this.setting.Size = new System.Drawing.Size(125, 32);
        this.setting.TabIndex = 12;
        this.setting.Text = global::StringTable.eba(-1236742399);
        this.setting.UseVisualStyleBackColor = true;
        this.setting.Click += new System.EventHandler(this.setting_Click);
        // 
        // dataGridView
        // 
        this.dataGridView.AllowUserToAddRows = false;
        this.dataGridView.AllowUserToDeleteRows = false;
        this.dataGridView.AllowUserToResizeRows = false;
        this.dataGridView.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font(global::StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colDescription,
        this.colTaxIDLink,
        this.colTaxIDDraw,
        this.ColCount,
        this.ColTaxSum,
        this.ColPrice});
        this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dataGridView.Location = new System.Drawing.Point(0, 132);
        this.dataGridView.Name = global::StringTable.eba(-1236742363);
        this.dataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.dataGridView.RowHeadersWidth = 20;
        this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView.Size = new System.Drawing.Size(1048, 231);
        this.dataGridView.TabIndex = 4;
        this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
        // 
        // colDescription
        // 
        this.colDescription.DataPropertyName = global::StringTable.eba(-1236745455);
        dataGridViewCellStyle2.Font = new System.Drawing.Font(global::StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.colDescription.DefaultCellStyle = dataGridViewCellStyle2;
        this.colDescription.HeaderText = global::StringTable.eba(-1236745414);
        this.colDescription.Name = global::StringTable.eba(-1236745455);
        this.colDescription.Width = 320;
        // 
        // colTaxIDLink
        // 
        this.colTaxIDLink.DataPropertyName = global::StringTable.eba(-1236745917);
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colTaxIDLink.DefaultCellStyle = dataGridViewCellStyle3;
        this.colTaxIDLink.HeaderText = global::StringTable.eba(-1236782902);
        this.colTaxIDLink.Name = global::StringTable.eba(-1236745917);
        this.colTaxIDLink.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colTaxIDLink.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colTaxIDLink.ToolTipText = global::StringTable.eba(-1236745429);
        this.colTaxIDLink.VisitedLinkColor = System.Drawing.Color.Blue;
        this.colTaxIDLink.Width = 80;
        // 
        // colTaxIDDraw
        // 
        this.colTaxIDDraw.DataPropertyName = global::StringTable.eba(-1236745170);
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colTaxIDDraw.DefaultCellStyle = dataGridViewCellStyle4;
        this.colTaxIDDraw.HeaderText = global::StringTable.eba(-1236744742);
        this.colTaxIDDraw.Name = global::StringTable.eba(-1236745170);
        this.colTaxIDDraw.ToolTipText = global::StringTable.eba(-1236744707);
        this.colTaxIDDraw.Width = 60;
        // 
        // ColCount
        // 
        this.ColCount.DataPropertyName = global::StringTable.eba(-1236744818);
        dataGridViewCellStyle5.Format = global::StringTable.eba(-1236734299);
        this.ColCount.DefaultCellStyle = dataGridViewCellStyle5;
        this.ColCount.HeaderText = global::StringTable.eba(-1236737817);
        this.ColCount.Name = global::StringTable.eba(-1236744818);
        this.ColCount.ToolTipText = global::StringTable.eba(-1236744784);
        this.ColCount.Width = 110;
        // 
        // ColTaxSum
        // 
        this.ColTaxSum.DataPropertyName = global::StringTable.eba(-1236782856);
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.ColTaxSum.DefaultCellStyle = dataGridViewCellStyle6;
        this.ColTaxSum.HeaderText = global::StringTable.eba(-1236782875);
        this.ColTaxSum.Name = global::StringTable.eba(-1236782856);
        this.ColTaxSum.ToolTipText = global::StringTable.eba(-1236782875);
        this.ColTaxSum.Width = 85;
        // 
        // ColPrice
        // 
        this.ColPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.ColPrice.DataPropertyName = global::StringTable.eba(-1236782958);
        this.ColPrice.HeaderText = global::StringTable.eba(-1236782972);
        this.ColPrice.MinimumWidth = 180;
        this.ColPrice.Name = global::StringTable.eba(-1236782958);
        this.ColPrice.ToolTipText = global::StringTable.eba(-1236782972);
        // 
        // AddressListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dataGridView);
        this.Controls.Add(this.panel1);
        this.Name = global::StringTable.eba(-1236782921);
        this.Size = new System.Drawing.Size(1048, 363);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.rangeGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button setting;
    private ExtendedDataGridView dataGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
    private System.Windows.Forms.DataGridViewLinkColumn colTaxIDLink;
    private System.Windows.Forms.DataGridViewTextBoxColumn colTaxIDDraw;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColCount;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColTaxSum;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColPrice;
    private System.Windows.Forms.GroupBox rangeGroup;
    private DateRangePanel rangeControl;

}
