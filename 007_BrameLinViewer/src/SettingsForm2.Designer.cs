sealed partial class SettingsForm2
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Panel buttonPanel;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.DateTimePicker datePicker;
	private System.Windows.Forms.RadioButton currentDateRadioButton;
	private System.Windows.Forms.RadioButton selectedDateRadioButton;

	private void InitializeComponent()
	{
		buttonPanel = new System.Windows.Forms.Panel();
		okButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		this.datePicker = new System.Windows.Forms.DateTimePicker();
		this.currentDateRadioButton = new System.Windows.Forms.RadioButton();
		this.selectedDateRadioButton = new System.Windows.Forms.RadioButton();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// buttonPanel
		// 
		this.buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.buttonPanel.Controls.Add(this.okButton);
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 88);
		this.buttonPanel.Name = StringResources.Lookup2(1497176497);
		this.buttonPanel.Size = new System.Drawing.Size(355, 51);
		this.buttonPanel.TabIndex = 35;
		// 
		// okButton
		// 
		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(106, 8);
		this.okButton.Name = StringResources.Lookup2(1497187403);
		this.okButton.Size = new System.Drawing.Size(134, 36);
		this.okButton.TabIndex = 3;
		this.okButton.Text = StringResources.Lookup2(1497192893);
		this.okButton.UseVisualStyleBackColor = true;
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(246, 8);
		this.cancelButton.Name = StringResources.Lookup2(1497176492);
		this.cancelButton.Size = new System.Drawing.Size(102, 36);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = StringResources.Lookup2(1497176540);
		this.cancelButton.UseVisualStyleBackColor = true;
		// 
		// datePicker
		// 
		this.datePicker.CustomFormat = StringResources.Lookup2(1497171218);
		this.datePicker.Enabled = false;
		this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.datePicker.Location = new System.Drawing.Point(219, 44);
		this.datePicker.Name = StringResources.Lookup2(1497206255);
		this.datePicker.Size = new System.Drawing.Size(98, 20);
		this.datePicker.TabIndex = 32;
		// 
		// currentDateRadioButton
		// 
		this.currentDateRadioButton.AutoSize = true;
		this.currentDateRadioButton.Checked = true;
		this.currentDateRadioButton.Location = new System.Drawing.Point(22, 16);
		this.currentDateRadioButton.Name = StringResources.Lookup2(1497206041);
		this.currentDateRadioButton.Size = new System.Drawing.Size(188, 17);
		this.currentDateRadioButton.TabIndex = 36;
		this.currentDateRadioButton.TabStop = true;
		this.currentDateRadioButton.Text = StringResources.Lookup2(1497206074);
		this.currentDateRadioButton.UseVisualStyleBackColor = true;
		this.currentDateRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
		// 
		// selectedDateRadioButton
		// 
		this.selectedDateRadioButton.AutoSize = true;
		this.selectedDateRadioButton.Location = new System.Drawing.Point(22, 45);
		this.selectedDateRadioButton.Name = StringResources.Lookup2(1497206129);
		this.selectedDateRadioButton.Size = new System.Drawing.Size(191, 17);
		this.selectedDateRadioButton.TabIndex = 37;
		this.selectedDateRadioButton.Text = StringResources.Lookup2(1497205911);
		this.selectedDateRadioButton.UseVisualStyleBackColor = true;
		this.selectedDateRadioButton.CheckedChanged += new System.EventHandler(this.OnRadioButtonCheckedChanged);
		// 
		// SettingsForm2
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(355, 139);
		this.Controls.Add(this.selectedDateRadioButton);
		this.Controls.Add(this.currentDateRadioButton);
		this.Controls.Add(this.buttonPanel);
		this.Controls.Add(this.datePicker);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResources.Lookup2(1497205964);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringResources.Lookup2(1497181099);
		this.buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
