/*
 * Wizard page that can set the RS232 speed, set the printer speed with an option flag, and send
 * free text through the driver's TlacTextu call. Choosing a "set" radio button enables its input
 * fields, and choosing "keep" disables them again. Apply does work only when the page is selected.
 * It runs the chosen steps in the order RS232, printer, text. The first exception stops the
 * remaining steps, shows its message, and makes Apply return false.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BramelinDrvAPI;


public sealed class PrintSettingsDialog : WizardPage
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TextBox textTextBox;
	private System.Windows.Forms.GroupBox rs232GroupBox;
	private System.Windows.Forms.TextBox rs232SpeedTextBox;
	private System.Windows.Forms.RadioButton setRs232RadioButton;
	private System.Windows.Forms.RadioButton keepRs232RadioButton;
	private System.Windows.Forms.GroupBox printerGroupBox;
	private System.Windows.Forms.CheckBox printerOptionCheckBox;
	private System.Windows.Forms.TextBox printerSpeedTextBox;
	private System.Windows.Forms.RadioButton setPrinterRadioButton;
	private System.Windows.Forms.RadioButton keepPrinterRadioButton;
	private System.Windows.Forms.GroupBox textGroupBox;

	public PrintSettingsDialog()
	{
		this.InitializeComponent();
	}

	// hodnoty
	public int? GetNumber()
	{
		// Empty or non-integer text gives null. For example, "9600" gives 9600 and "96k" gives
		// null; Apply passes the null on to SetRs232Speed unchanged.
		int? num = null;
		int value;
		if (int.TryParse(this.rs232SpeedTextBox.Text, out value))
		{
			num = new int?(value);
		}
		return num;
	}
	public void SetNumber(int? value)
	{
		// A null value clears the box.
		this.rs232SpeedTextBox.Text = (value.HasValue ? value.Value.ToString() : null);
	}
	public int? GetOptionNumber()
	{
		int? num = null;
		int value;
		// Parsed the same way as GetNumber, but reads the printer speed box.
		if (int.TryParse(this.printerSpeedTextBox.Text, out value))
		{
			num = new int?(value);
		}
		return num;
	}
	public void SetOptionNumber(int? value)
	{
		this.printerSpeedTextBox.Text = (value.HasValue ? value.Value.ToString() : null);
	}

	internal void OnSessionChanged(BramelinSession uu)
	{
	}

	// události
	private void SetRs232RadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.rs232SpeedTextBox.Enabled = this.setRs232RadioButton.Checked;
	}

	/// <summary>
	/// Wired to both printer radio buttons, so switching to either one keeps the speed box and the
	/// option check box enabled together only while "set" is checked.
	/// </summary>
	private void SetPrinterRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.printerSpeedTextBox.Enabled = (this.printerOptionCheckBox.Enabled = this.setPrinterRadioButton.Checked);
	}

	// abstraktní metody
	public override bool RequiresConfirmation()
	{
		return false;
	}

	public override bool Apply()
	{
		bool result = true;
		// When the page is not selected, nothing is sent to the driver and Apply reports success.
		if (base.IsSelected())
		{
			try
			{
				if (this.setRs232RadioButton.Checked)
				{
					BramelinDialogs.SetRs232Speed(this, BramelinSession.GetInstance(), this.GetNumber());
				}
				if (this.setPrinterRadioButton.Checked)
				{
					BramelinDialogs.SetPrinterSpeed(this, BramelinSession.GetInstance(), this.GetOptionNumber(), this.printerOptionCheckBox.Checked);
				}
				// Text that is empty or only whitespace is not sent.
				if (!string.IsNullOrWhiteSpace(this.textTextBox.Text))
				{
					BramelinSession.GetInstance().BramelinDriver.TlacTextu(new BramelinDrvAPITlacTextParams
					{
						Text = this.textTextBox.Text
					});
				}
			}
			catch (Exception ex)
			{
				// The error box is modal and owned by this page, so the wizard stays on the page
				// when Apply fails.
				MessageBox.Show(this, ex.Message, StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return result;
		}
		return result = true;
	}

	public override ImageEntry GetImageEntry()
	{
		return new ImageEntry(StringResources.Lookup(1497211386), null);
	}

	// vlastní metody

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
		this.textTextBox = new TextBox();
		this.rs232GroupBox = new GroupBox();
		this.rs232SpeedTextBox = new TextBox();
		this.setRs232RadioButton = new RadioButton();
		this.keepRs232RadioButton = new RadioButton();
		this.printerGroupBox = new GroupBox();
		this.printerOptionCheckBox = new CheckBox();
		this.printerSpeedTextBox = new TextBox();
		this.setPrinterRadioButton = new RadioButton();
		this.keepPrinterRadioButton = new RadioButton();
		this.textGroupBox = new GroupBox();
		this.rs232GroupBox.SuspendLayout();
		this.printerGroupBox.SuspendLayout();
		this.textGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.textTextBox.Dock = DockStyle.Fill;
		this.textTextBox.Location = new Point(3, 16);
		this.textTextBox.Multiline = true;
		this.textTextBox.Name = StringResources.Lookup(1497211373);
		this.textTextBox.Size = new Size(595, 124);
		this.textTextBox.TabIndex = 3;
		this.rs232GroupBox.Controls.Add(this.rs232SpeedTextBox);
		this.rs232GroupBox.Controls.Add(this.setRs232RadioButton);
		this.rs232GroupBox.Controls.Add(this.keepRs232RadioButton);
		this.rs232GroupBox.Location = new Point(5, 80);
		this.rs232GroupBox.Name = StringResources.Lookup(1497211166);
		this.rs232GroupBox.Size = new Size(399, 72);
		this.rs232GroupBox.TabIndex = 4;
		this.rs232GroupBox.TabStop = false;
		this.rs232GroupBox.Text = StringResources.Lookup(1497211139);
		this.rs232SpeedTextBox.Enabled = false;
		this.rs232SpeedTextBox.Location = new Point(212, 44);
		this.rs232SpeedTextBox.Name = StringResources.Lookup(1497211172);
		this.rs232SpeedTextBox.Size = new Size(172, 20);
		this.rs232SpeedTextBox.TabIndex = 8;
		this.setRs232RadioButton.AutoSize = true;
		this.setRs232RadioButton.Location = new Point(6, 45);
		this.setRs232RadioButton.Name = StringResources.Lookup(1497211214);
		this.setRs232RadioButton.Size = new Size(183, 17);
		this.setRs232RadioButton.TabIndex = 7;
		this.setRs232RadioButton.Text = StringResources.Lookup(1497211249);
		this.setRs232RadioButton.UseVisualStyleBackColor = true;
		this.setRs232RadioButton.CheckedChanged += new EventHandler(this.SetRs232RadioButton_CheckedChanged);
		this.keepRs232RadioButton.AutoSize = true;
		this.keepRs232RadioButton.Checked = true;
		this.keepRs232RadioButton.Location = new Point(6, 19);
		this.keepRs232RadioButton.Name = StringResources.Lookup(1497211048);
		this.keepRs232RadioButton.Size = new Size(198, 17);
		this.keepRs232RadioButton.TabIndex = 6;
		this.keepRs232RadioButton.TabStop = true;
		this.keepRs232RadioButton.Text = StringResources.Lookup(1497211095);
		this.keepRs232RadioButton.UseVisualStyleBackColor = true;
		this.printerGroupBox.Controls.Add(this.printerOptionCheckBox);
		this.printerGroupBox.Controls.Add(this.printerSpeedTextBox);
		this.printerGroupBox.Controls.Add(this.setPrinterRadioButton);
		this.printerGroupBox.Controls.Add(this.keepPrinterRadioButton);
		this.printerGroupBox.Location = new Point(5, 158);
		this.printerGroupBox.Name = StringResources.Lookup(1497210892);
		this.printerGroupBox.Size = new Size(399, 90);
		this.printerGroupBox.TabIndex = 5;
		this.printerGroupBox.TabStop = false;
		this.printerGroupBox.Text = StringResources.Lookup(1497210935);
		this.printerOptionCheckBox.AutoSize = true;
		this.printerOptionCheckBox.Checked = true;
		this.printerOptionCheckBox.CheckState = CheckState.Checked;
		this.printerOptionCheckBox.Enabled = false;
		this.printerOptionCheckBox.Location = new Point(212, 69);
		this.printerOptionCheckBox.Name = StringResources.Lookup(1497210944);
		this.printerOptionCheckBox.Size = new Size(172, 17);
		this.printerOptionCheckBox.TabIndex = 6;
		this.printerOptionCheckBox.Text = StringResources.Lookup(1497177599);
		this.printerOptionCheckBox.UseVisualStyleBackColor = true;
		this.printerSpeedTextBox.Enabled = false;
		this.printerSpeedTextBox.Location = new Point(212, 43);
		this.printerSpeedTextBox.Name = StringResources.Lookup(1497210977);
		this.printerSpeedTextBox.Size = new Size(172, 20);
		this.printerSpeedTextBox.TabIndex = 5;
		this.setPrinterRadioButton.AutoSize = true;
		this.setPrinterRadioButton.Location = new Point(6, 46);
		this.setPrinterRadioButton.Name = StringResources.Lookup(1497214856);
		this.setPrinterRadioButton.Size = new Size(199, 17);
		this.setPrinterRadioButton.TabIndex = 4;
		this.setPrinterRadioButton.Text = StringResources.Lookup(1497214896);
		this.setPrinterRadioButton.UseVisualStyleBackColor = true;
		this.setPrinterRadioButton.CheckedChanged += new EventHandler(this.SetPrinterRadioButton_CheckedChanged);
		this.keepPrinterRadioButton.AutoSize = true;
		this.keepPrinterRadioButton.Checked = true;
		this.keepPrinterRadioButton.Location = new Point(6, 19);
		this.keepPrinterRadioButton.Name = StringResources.Lookup(1497214951);
		this.keepPrinterRadioButton.Size = new Size(198, 17);
		this.keepPrinterRadioButton.TabIndex = 3;
		this.keepPrinterRadioButton.TabStop = true;
		this.keepPrinterRadioButton.Text = StringResources.Lookup(1497211095);
		this.keepPrinterRadioButton.UseVisualStyleBackColor = true;
		this.keepPrinterRadioButton.CheckedChanged += new EventHandler(this.SetPrinterRadioButton_CheckedChanged);
		this.textGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.textGroupBox.Controls.Add(this.textTextBox);
		this.textGroupBox.Location = new Point(5, 254);
		this.textGroupBox.Name = StringResources.Lookup(1497173065);
		this.textGroupBox.Size = new Size(601, 143);
		this.textGroupBox.TabIndex = 6;
		this.textGroupBox.TabStop = false;
		this.textGroupBox.Text = StringResources.Lookup(1497214723);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.SetTitle(StringResources.Lookup(1497214800));
		base.Controls.Add(this.textGroupBox);
		base.Controls.Add(this.printerGroupBox);
		base.Controls.Add(this.rs232GroupBox);
		base.Margin = new Padding(4, 5, 4, 5);
		base.Name = StringResources.Lookup(1497214609);
		base.Size = new Size(609, 412);
		base.Controls.SetChildIndex(this.rs232GroupBox, 0);
		base.Controls.SetChildIndex(this.printerGroupBox, 0);
		base.Controls.SetChildIndex(this.textGroupBox, 0);
		this.rs232GroupBox.ResumeLayout(false);
		this.rs232GroupBox.PerformLayout();
		this.printerGroupBox.ResumeLayout(false);
		this.printerGroupBox.PerformLayout();
		this.textGroupBox.ResumeLayout(false);
		this.textGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}


}
