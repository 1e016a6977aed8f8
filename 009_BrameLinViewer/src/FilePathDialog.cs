/*
 * Modal form that collects an input path and an output path, each typed in or chosen through a
 * browse button. Both browse buttons share one click handler, which tells them apart by sender and
 * fills the matching text box only when the file dialog returns OK. OK and Cancel close the form
 * through their DialogResult. After that the caller reads the raw text box contents through the
 * getters, with no validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class FilePathDialog : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button inputBrowseButton;
	private System.Windows.Forms.TextBox inputPathTextBox;
	private System.Windows.Forms.Label inputPathLabel;
	private System.Windows.Forms.Button outputBrowseButton;
	private System.Windows.Forms.TextBox outputPathTextBox;
	private System.Windows.Forms.Label outputPathLabel;
	private System.Windows.Forms.FlowLayoutPanel buttonPanel;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Button okButton;
	public FilePathDialog()
	{
		this.InitializeComponent();
	}
	public string GetInputPath()
	{
		return this.inputPathTextBox.Text;
	}
	public string GetOutputPath()
	{
		return this.outputPathTextBox.Text;
	}
	/// <summary>
	/// The input path comes from an OpenFileDialog limited to one file and the output path from a
	/// SaveFileDialog. Both dialogs get the same title and filter, and each is disposed in finally
	/// even if showing it throws.
	/// </summary>
	private void OnBrowseClick(object sender, EventArgs e)
	{
		if (sender == this.inputBrowseButton)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			try
			{
				openFileDialog.Title = StringTable.Lookup(-1236769871);
				openFileDialog.Filter = StringTable.Lookup(-1236740231);
				openFileDialog.Multiselect = false;
				if (openFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.inputPathTextBox.Text = openFileDialog.FileName;
				}
			}
			finally
			{
				((IDisposable)openFileDialog).Dispose();
			}
		}
		else if (sender == this.outputBrowseButton)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			try
			{
				saveFileDialog.Title = StringTable.Lookup(-1236769871);
				saveFileDialog.Filter = StringTable.Lookup(-1236740231);
				if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					this.outputPathTextBox.Text = saveFileDialog.FileName;
				}
			}
			finally
			{
				((IDisposable)saveFileDialog).Dispose();
			}
		}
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
		this.inputBrowseButton = new System.Windows.Forms.Button();
		this.inputPathTextBox = new System.Windows.Forms.TextBox();
		this.inputPathLabel = new System.Windows.Forms.Label();
		this.outputBrowseButton = new System.Windows.Forms.Button();
		this.outputPathTextBox = new System.Windows.Forms.TextBox();
		this.outputPathLabel = new System.Windows.Forms.Label();
		this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.cancelButton = new System.Windows.Forms.Button();
		this.okButton = new System.Windows.Forms.Button();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		this.inputBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.inputBrowseButton.Location = new System.Drawing.Point(476, 3);
		this.inputBrowseButton.Name = StringTable.Lookup(-1236769944);
		this.inputBrowseButton.Size = new System.Drawing.Size(28, 19);
		this.inputBrowseButton.TabIndex = 5;
		this.inputBrowseButton.Text = StringTable.Lookup(-1236747746);
		this.inputBrowseButton.UseVisualStyleBackColor = true;
		this.inputBrowseButton.Click += new System.EventHandler(this.OnBrowseClick);
		this.inputPathTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.inputPathTextBox.Location = new System.Drawing.Point(90, 4);
		this.inputPathTextBox.Name = StringTable.Lookup(-1236770038);
		this.inputPathTextBox.Size = new System.Drawing.Size(382, 20);
		this.inputPathTextBox.TabIndex = 4;
		this.inputPathLabel.Location = new System.Drawing.Point(9, 6);
		this.inputPathLabel.Name = StringTable.Lookup(-1236770004);
		this.inputPathLabel.Size = new System.Drawing.Size(80, 13);
		this.inputPathLabel.TabIndex = 3;
		this.inputPathLabel.Text = StringTable.Lookup(-1236769575);
		this.outputBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.outputBrowseButton.Location = new System.Drawing.Point(476, 26);
		this.outputBrowseButton.Name = StringTable.Lookup(-1236769597);
		this.outputBrowseButton.Size = new System.Drawing.Size(28, 19);
		this.outputBrowseButton.TabIndex = 8;
		this.outputBrowseButton.Text = StringTable.Lookup(-1236747746);
		this.outputBrowseButton.UseVisualStyleBackColor = true;
		this.outputBrowseButton.Click += new System.EventHandler(this.OnBrowseClick);
		this.outputPathTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.outputPathTextBox.Location = new System.Drawing.Point(90, 27);
		this.outputPathTextBox.Name = StringTable.Lookup(-1236769634);
		this.outputPathTextBox.Size = new System.Drawing.Size(382, 20);
		this.outputPathTextBox.TabIndex = 7;
		this.outputPathLabel.Location = new System.Drawing.Point(9, 29);
		this.outputPathLabel.Name = StringTable.Lookup(-1236769603);
		this.outputPathLabel.Size = new System.Drawing.Size(76, 13);
		this.outputPathLabel.TabIndex = 6;
		this.outputPathLabel.Text = StringTable.Lookup(-1236769629);
		this.buttonPanel.BackColor = System.Drawing.SystemColors.ControlLight;
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Controls.Add(this.okButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		this.buttonPanel.Location = new System.Drawing.Point(0, 52);
		this.buttonPanel.Name = StringTable.Lookup(-1236732119);
		this.buttonPanel.Size = new System.Drawing.Size(512, 35);
		this.buttonPanel.TabIndex = 9;
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(432, 5);
		this.cancelButton.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
		this.cancelButton.Name = StringTable.Lookup(-1236747346);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 0;
		this.cancelButton.Text = StringTable.Lookup(-1236733552);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.okButton.Location = new System.Drawing.Point(346, 5);
		this.okButton.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
		this.okButton.Name = StringTable.Lookup(-1236769666);
		this.okButton.Size = new System.Drawing.Size(81, 23);
		this.okButton.TabIndex = 2;
		this.okButton.Text = StringTable.Lookup(-1236769684);
		this.okButton.UseVisualStyleBackColor = true;
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(512, 87);
		base.Controls.Add(this.buttonPanel);
		base.Controls.Add(this.outputBrowseButton);
		base.Controls.Add(this.outputPathTextBox);
		base.Controls.Add(this.outputPathLabel);
		base.Controls.Add(this.inputBrowseButton);
		base.Controls.Add(this.inputPathTextBox);
		base.Controls.Add(this.inputPathLabel);
		base.Margin = new System.Windows.Forms.Padding(2);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Lookup(-1236769775);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Lookup(-1236769741);
		this.buttonPanel.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
