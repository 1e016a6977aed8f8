/*
 * User control that shows the receipt number and receipt id carried in a message's XML text.
 * SetXmlText turns the text into UTF-8 bytes, converts them to a CorrectReceiptId and copies its
 * two values into read-only text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrameLinViewer.Shared;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Controls
{

public sealed class UCCorrectReceiptId : System.Windows.Forms.UserControl, IMessageControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Label receiptIdLabel;
	private LabeledTextBox receiptIdTextBox;
	private System.Windows.Forms.Label receiptNumberLabel;
	private LabeledTextBox receiptNumberTextBox;
	public UCCorrectReceiptId()
	{
		this.InitializeComponent();
	}
	/// <summary>
	/// Any exception or a null conversion result falls through to clearing both boxes, so bad input
	/// shows blanks instead of the previous receipt's values.
	/// </summary>
	public void SetXmlText(string data)
	{
		try
		{
			byte[] bytes = Encoding.UTF8.GetBytes(data);
			CorrectReceiptId correctReceiptId = BConvert.GetObject<CorrectReceiptId>(bytes.ToList<byte>());
			if (correctReceiptId != null)
			{
				this.receiptNumberTextBox.Text = correctReceiptId.ReceiptNumber().ToString();
				this.receiptIdTextBox.Text = correctReceiptId.ReceiptId();
				return;
			}
		}
		catch (Exception)
		{
		}
		this.receiptNumberTextBox.Text = string.Empty;
		this.receiptIdTextBox.Text = string.Empty;
	}
	/// <summary>
	/// This view shows nothing from a DataMessage.
	/// </summary>
	public void SetDataMessage(BramelinDrv.WebClient.DataMessage dataMessage)
	{
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// The number box is single-line, while the id box is multiline and anchored on all sides so it
	/// grows with the control.
	/// </summary>
	private void InitializeComponent()
	{
		this.titleLabel = new System.Windows.Forms.Label();
		this.receiptIdLabel = new System.Windows.Forms.Label();
		this.receiptIdTextBox = new LabeledTextBox();
		this.receiptNumberLabel = new System.Windows.Forms.Label();
		this.receiptNumberTextBox = new LabeledTextBox();
		this.SuspendLayout();
		this.titleLabel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
		this.titleLabel.Font = new System.Drawing.Font(StringTable.Lookup(-1236747223), 18f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.titleLabel.ForeColor = Color.Blue;
		this.titleLabel.Location = new System.Drawing.Point(3, 0);
		this.titleLabel.Name = StringTable.Lookup(-1236786062);
		this.titleLabel.Size = new System.Drawing.Size(580, 29);
		this.titleLabel.TabIndex = 31;
		this.titleLabel.Text = StringTable.Lookup(-1236785896);
		this.titleLabel.TextAlign = ContentAlignment.TopCenter;
		this.receiptIdLabel.AutoSize = true;
		this.receiptIdLabel.Location = new System.Drawing.Point(3, 62);
		this.receiptIdLabel.Name = StringTable.Lookup(-1236785746);
		this.receiptIdLabel.Size = new System.Drawing.Size(60, 13);
		this.receiptIdLabel.TabIndex = 38;
		this.receiptIdLabel.Text = StringTable.Lookup(-1236785825);
		this.receiptIdTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.receiptIdTextBox.BackColor = Color.Transparent;
		this.receiptIdTextBox.BorderStyle = BorderStyle.None;
		this.receiptIdTextBox.Font = new System.Drawing.Font(StringTable.Lookup(-1236747223), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.receiptIdTextBox.Location = new System.Drawing.Point(99, 62);
		this.receiptIdTextBox.Multiline = true;
		this.receiptIdTextBox.Name = StringTable.Lookup(-1236785841);
		this.receiptIdTextBox.ReadOnly = true;
		this.receiptIdTextBox.Size = new System.Drawing.Size(484, 227);
		this.receiptIdTextBox.TabIndex = 39;
		this.receiptIdTextBox.Text = StringTable.Lookup(-1236785796);
		this.receiptNumberLabel.AutoSize = true;
		this.receiptNumberLabel.Location = new System.Drawing.Point(3, 38);
		this.receiptNumberLabel.Name = StringTable.Lookup(-1236785451);
		this.receiptNumberLabel.Size = new System.Drawing.Size(76, 13);
		this.receiptNumberLabel.TabIndex = 36;
		this.receiptNumberLabel.Text = StringTable.Lookup(-1236785472);
		this.receiptNumberTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.receiptNumberTextBox.BackColor = Color.Transparent;
		this.receiptNumberTextBox.BorderStyle = BorderStyle.None;
		this.receiptNumberTextBox.Font = new System.Drawing.Font(StringTable.Lookup(-1236747223), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.receiptNumberTextBox.Location = new System.Drawing.Point(99, 38);
		this.receiptNumberTextBox.Name = StringTable.Lookup(-1236785507);
		this.receiptNumberTextBox.ReadOnly = true;
		this.receiptNumberTextBox.Size = new System.Drawing.Size(484, 13);
		this.receiptNumberTextBox.TabIndex = 37;
		this.receiptNumberTextBox.Text = StringTable.Lookup(-1236785528);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = Color.White;
		this.Controls.Add(this.receiptIdLabel);
		this.Controls.Add(this.receiptIdTextBox);
		this.Controls.Add(this.receiptNumberLabel);
		this.Controls.Add(this.receiptNumberTextBox);
		this.Controls.Add(this.titleLabel);
		this.Name = StringTable.Lookup(-1236785482);
		this.Size = new System.Drawing.Size(586, 292);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
