namespace BrameLinViewer.Controls
{
partial class ChduRangeControl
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
		this.btnRange				= new System.Windows.Forms.Button();
		this.rdbCurDay				= new System.Windows.Forms.RadioButton();
		this.rdbCustom				= new System.Windows.Forms.RadioButton();
		this.dtpDateFrom			= new System.Windows.Forms.DateTimePicker();
		this.lblDateTo				= new System.Windows.Forms.Label();
		this.dtpDateTo				= new System.Windows.Forms.DateTimePicker();
        this.SuspendLayout();
        // 
        // btnRange
        // 
        this.btnRange.Location = new System.Drawing.Point(23, 72);
		this.btnRange.Name		= "btnRange";
        this.btnRange.Size		= new System.Drawing.Size(212, 23);
        this.btnRange.TabIndex	= 37;
        this.btnRange.Text		= "Діапазон дат";
        this.btnRange.UseVisualStyleBackColor = true;
        this.btnRange.Click += new System.EventHandler(this.OnRangeButtonClick);
        // 
        // rdbCurDay
        // 
        this.rdbCurDay.AutoSize = true;
        this.rdbCurDay.Checked = true;
        this.rdbCurDay.Location = new System.Drawing.Point(3, 3);
		this.rdbCurDay.Name		= "rdbCurDay";
        this.rdbCurDay.Size		= new System.Drawing.Size(179, 17);
        this.rdbCurDay.TabIndex = 35;
        this.rdbCurDay.TabStop	= true;
        this.rdbCurDay.Text		= "За поточну дату (біжучої зміни)";
        this.rdbCurDay.UseVisualStyleBackColor = true;
        this.rdbCurDay.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
        // 
        // rdbCustom
        // 
        this.rdbCustom.AutoSize = true;
		this.rdbCustom.Location = new System.Drawing.Point(3, 28);
		this.rdbCustom.Name		= "rdbCustom";
		this.rdbCustom.Size		= new System.Drawing.Size(74, 17);
        this.rdbCustom.TabIndex = 36;
		this.rdbCustom.Text		= "За період";
        this.rdbCustom.UseVisualStyleBackColor = true;
        this.rdbCustom.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
        // 
        // dtpDateFrom
        // 
        this.dtpDateFrom.Enabled = false;
        this.dtpDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpDateFrom.Location = new System.Drawing.Point(94, 24);
		this.dtpDateFrom.Name		= "dtpDateFrom";
        this.dtpDateFrom.Size		= new System.Drawing.Size(141, 20);
		this.dtpDateFrom.TabIndex	= 33;
        // 
        // lblDateTo
        // 
        this.lblDateTo.AutoSize = true;
        this.lblDateTo.Location = new System.Drawing.Point(20, 56);
		this.lblDateTo.Name		= "lblDateTo";
        this.lblDateTo.Size		= new System.Drawing.Size(56, 13);
		this.lblDateTo.TabIndex = 32;
		this.lblDateTo.Text		= "                        по";
        // 
        // dtpDateTo
        // 
        this.dtpDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtpDateTo.Location = new System.Drawing.Point(94, 50);
		this.dtpDateTo.Name		= "dtpDateTo";
        this.dtpDateTo.Size		= new System.Drawing.Size(141, 20);
        this.dtpDateTo.TabIndex = 34;
        // 
        // DateRangePanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.btnRange);
        this.Controls.Add(this.rdbCurDay);
        this.Controls.Add(this.rdbCustom);
        this.Controls.Add(this.dtpDateFrom);
        this.Controls.Add(this.lblDateTo);
        this.Controls.Add(this.dtpDateTo);
        this.Name = "ChduRangeControl";
        this.Size = new System.Drawing.Size(237, 97);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

	private System.Windows.Forms.Button btnRange;
	private System.Windows.Forms.RadioButton rdbCurDay;
	private System.Windows.Forms.RadioButton rdbCustom;
	private System.Windows.Forms.DateTimePicker dtpDateFrom;
	private System.Windows.Forms.Label lblDateTo;
	private System.Windows.Forms.DateTimePicker dtpDateTo;
}
}
