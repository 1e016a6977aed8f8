/*
 * Dialog for choosing a position to jump to among totalCount items: the first, the last, the
 * current one, or a typed number. The radio buttons pick the mode, and OnOptionCheckedChanged
 * enables the number box only for the typed mode. OnOkClick keeps the dialog open until a typed
 * number parses and lies in range. After an OK close, the caller reads GetSelectedPosition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrameLinViewer.Shared;

public sealed class JumpDialog : Form
{
	private readonly long totalCount;
	private readonly long currentPosition;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel optionsPanel;
	private System.Windows.Forms.TextBox positionTextBox;
	private System.Windows.Forms.RadioButton lastRadioButton;
	private System.Windows.Forms.RadioButton currentRadioButton;
	private System.Windows.Forms.RadioButton customRadioButton;
	private System.Windows.Forms.RadioButton firstRadioButton;
	private System.Windows.Forms.FlowLayoutPanel buttonPanel;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Button okButton;
	/// <summary>
	/// This constructor loads the window icon but leaves totalCount and currentPosition at 0; the
	/// other constructor sets both counts and loads no icon.
	/// </summary>
	public JumpDialog()
	{
		this.InitializeComponent();
		this.Icon = ResourceLoader.Load<Icon>(StringTable.Lookup(-1236747756), StringTable.Lookup(-1236747774), StringTable.Lookup(-1236747726), new Func<System.IO.Stream, Icon>(Converter.LoadIcon));
	}
	public JumpDialog(long totalCount, long currentPosition)
	{
		this.InitializeComponent();
		this.totalCount = totalCount;
		this.currentPosition = currentPosition;
	}
	/// <summary>
	/// Returns 0 for first, totalCount - 1 for last (50 items give 49), the stored current
	/// position, or the parsed text, and -1 if no option is checked. long.Parse throws on
	/// non-numeric text, which OnOkClick screens out before OK closes the dialog.
	/// </summary>
	public long GetSelectedPosition()
	{
		long position = -1L;
		if (this.firstRadioButton.Checked)
		{
			position = 0L;
		}
		else if (this.lastRadioButton.Checked)
		{
			position = this.GetTotalCount() - 1L;
		}
		else if (this.currentRadioButton.Checked)
		{
			position = this.currentPosition;
		}
		else if (this.customRadioButton.Checked)
		{
			position = long.Parse(this.positionTextBox.Text);
		}
		return position;
	}
	private long GetTotalCount()
	{
		return this.totalCount;
	}
	public long GetCurrentPosition()
	{
		return this.currentPosition;
	}
	/// <summary>
	/// Escape cancels and closes the dialog; returning true marks the key as handled.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (keyData == Keys.Escape)
		{
			this.DialogResult = DialogResult.Cancel;
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}
	private void OnOptionCheckedChanged(object sender, EventArgs e)
	{
		if (sender == this.customRadioButton)
		{
			this.positionTextBox.Enabled = true;
			if (string.IsNullOrWhiteSpace(this.positionTextBox.Text))
			{
				this.positionTextBox.Text = 0.ToString();
				return;
			}
		}
		else
		{
			this.positionTextBox.Enabled = false;
		}
	}
	/// <summary>
	/// Setting DialogResult to None stops the OK button's own result from closing the form. The
	/// valid range is 0 to totalCount - 1: with 50 items, 49 is accepted and 50 is rejected.
	/// </summary>
	private void OnOkClick(object sender, EventArgs e)
	{
		if (this.customRadioButton.Checked)
		{
			long num;
			if (!long.TryParse(this.positionTextBox.Text, out num))
			{
				this.DialogResult = DialogResult.None;
				this.positionTextBox.Focus();
				MessageBox.Show(this, StringTable.Lookup(-1236764913), StringTable.Lookup(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			if (num < 0L || num >= this.totalCount)
			{
				this.DialogResult = DialogResult.None;
				this.positionTextBox.Focus();
				MessageBox.Show(this, StringTable.Lookup(-1236764432), StringTable.Lookup(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
	}
	private void OnCustomMouseClick(object sender, MouseEventArgs e)
	{
		this.positionTextBox.Focus();
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		this.optionsPanel = new System.Windows.Forms.Panel();
		this.positionTextBox = new System.Windows.Forms.TextBox();
		this.lastRadioButton = new System.Windows.Forms.RadioButton();
		this.currentRadioButton = new System.Windows.Forms.RadioButton();
		this.customRadioButton = new System.Windows.Forms.RadioButton();
		this.firstRadioButton = new System.Windows.Forms.RadioButton();
		this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.cancelButton = new System.Windows.Forms.Button();
		this.okButton = new System.Windows.Forms.Button();
		this.optionsPanel.SuspendLayout();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		this.optionsPanel.Controls.Add(this.positionTextBox);
		this.optionsPanel.Controls.Add(this.lastRadioButton);
		this.optionsPanel.Controls.Add(this.currentRadioButton);
		this.optionsPanel.Controls.Add(this.customRadioButton);
		this.optionsPanel.Controls.Add(this.firstRadioButton);
		this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.optionsPanel.Location = new System.Drawing.Point(0, 0);
		this.optionsPanel.Name = StringTable.Lookup(-1236763214);
		this.optionsPanel.Size = new System.Drawing.Size(242, 113);
		this.optionsPanel.TabIndex = 2;
		this.positionTextBox.Enabled = false;
		this.positionTextBox.Location = new System.Drawing.Point(133, 80);
		this.positionTextBox.Name = StringTable.Lookup(-1236763368);
		this.positionTextBox.Size = new System.Drawing.Size(100, 20);
		this.positionTextBox.TabIndex = 6;
		this.lastRadioButton.AutoSize = true;
		this.lastRadioButton.Location = new System.Drawing.Point(12, 35);
		this.lastRadioButton.Name = StringTable.Lookup(-1236763948);
		this.lastRadioButton.Size = new System.Drawing.Size(91, 17);
		this.lastRadioButton.TabIndex = 1;
		this.lastRadioButton.TabStop = true;
		this.lastRadioButton.Text = StringTable.Lookup(-1236737646);
		this.lastRadioButton.UseVisualStyleBackColor = true;
		this.lastRadioButton.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
		this.currentRadioButton.AutoSize = true;
		this.currentRadioButton.Location = new System.Drawing.Point(12, 58);
		this.currentRadioButton.Name = StringTable.Lookup(-1236763923);
		this.currentRadioButton.Size = new System.Drawing.Size(81, 17);
		this.currentRadioButton.TabIndex = 4;
		this.currentRadioButton.TabStop = true;
		this.currentRadioButton.Text = StringTable.Lookup(-1236763389);
		this.currentRadioButton.UseVisualStyleBackColor = true;
		this.currentRadioButton.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
		this.customRadioButton.AutoSize = true;
		this.customRadioButton.Location = new System.Drawing.Point(12, 81);
		this.customRadioButton.Name = StringTable.Lookup(-1236763354);
		this.customRadioButton.Size = new System.Drawing.Size(115, 17);
		this.customRadioButton.TabIndex = 5;
		this.customRadioButton.TabStop = true;
		this.customRadioButton.Text = StringTable.Lookup(-1236762988);
		this.customRadioButton.UseVisualStyleBackColor = true;
		this.customRadioButton.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
		this.customRadioButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnCustomMouseClick);
		this.firstRadioButton.AutoSize = true;
		this.firstRadioButton.Checked = true;
		this.firstRadioButton.Location = new System.Drawing.Point(12, 12);
		this.firstRadioButton.Name = StringTable.Lookup(-1236763975);
		this.firstRadioButton.Size = new System.Drawing.Size(69, 17);
		this.firstRadioButton.TabIndex = 0;
		this.firstRadioButton.TabStop = true;
		this.firstRadioButton.Text = StringTable.Lookup(-1236738000);
		this.firstRadioButton.UseVisualStyleBackColor = true;
		this.firstRadioButton.CheckedChanged += new System.EventHandler(this.OnOptionCheckedChanged);
		this.buttonPanel.BackColor = SystemColors.ControlLight;
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Controls.Add(this.okButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		this.buttonPanel.Location = new System.Drawing.Point(0, 113);
		this.buttonPanel.Name = StringTable.Lookup(-1236731273);
		this.buttonPanel.Size = new System.Drawing.Size(242, 35);
		this.buttonPanel.TabIndex = 3;
		this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.cancelButton.Cursor = System.Windows.Forms.Cursors.Default;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(152, 5);
		this.cancelButton.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
		this.cancelButton.Name = StringTable.Lookup(-1236747346);
		this.cancelButton.Size = new System.Drawing.Size(85, 25);
		this.cancelButton.TabIndex = 8;
		this.cancelButton.Text = StringTable.Lookup(-1236733552);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.okButton.Cursor = System.Windows.Forms.Cursors.Default;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(64, 5);
		this.okButton.Margin = new System.Windows.Forms.Padding(5, 5, 3, 5);
		this.okButton.Name = StringTable.Lookup(-1236747387);
		this.okButton.Size = new System.Drawing.Size(85, 25);
		this.okButton.TabIndex = 7;
		this.okButton.Text = StringTable.Lookup(-1236733505);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OnOkClick);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(242, 148);
		this.Controls.Add(this.optionsPanel);
		this.Controls.Add(this.buttonPanel);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Lookup(-1236762963);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Lookup(-1236763652);
		this.optionsPanel.ResumeLayout(false);
		this.optionsPanel.PerformLayout();
		this.buttonPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
