/*
 * Shows the fields of a parsed DataMessage in read-only text boxes inside a group box. SetXmlText
 * parses raw text into a DataMessage and passes it to SetDataMessage. A parse failure is passed on
 * as null, which blanks every field. The constructor's InitializeComponent call creates the boxes,
 * so it must run before either setter.
 */
using System;
using System.Windows.Forms;
using BramelinDrv.WebClient;

namespace BrameLinViewer.Controls
{

public sealed class UCDocument : UserControl, IMessageControl
{
    private System.ComponentModel.IContainer components;
    private GroupBox detailsGroupBox;
    private Label exceptionLabel;
    private LabeledTextBox exceptionTextBox;
    private Label sendingCountLabel;
    private LabeledTextBox sendingCountTextBox;
    private Label issueDateLabel;
    private LabeledTextBox issueDateTextBox;
    private Label createDateLabel;
    private LabeledTextBox createDateTextBox;
    private Label receiptNumberLabel;
    private LabeledTextBox receiptNumberTextBox;
    private Label amountLabel;
    private LabeledTextBox amountTextBox;
    private Label titleLabel;

    public UCDocument()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Any exception from building the DataMessage is swallowed, so a bad source leaves the panel
    /// empty instead of showing values from an earlier message.
    /// </summary>
    public void SetXmlText(string dataSMessageSource)
    {
        try
        {
            DataMessage parseMessage = new DataMessage(dataSMessageSource);
            SetDataMessage(parseMessage);
        }
        catch (Exception)
        {
            SetDataMessage((DataMessage)null);
        }
    }

    public void SetDataMessage(DataMessage source)
    {
        if (source != null)
        {
            amountTextBox.Text = source.getAmount();
            // Both dates use the same format string from StringTable.
            createDateTextBox.Text = source.createDateDT.ToString(StringTable.eba(-1236734299));
            issueDateTextBox.Text = source.issueDateDT.ToString(StringTable.eba(-1236734299));
            // The exception value is lowercased and compared with a StringTable string. The box
            // then shows one of two fixed StringTable strings, never the raw value.
            exceptionTextBox.Text = source.getException().ToLower() == StringTable.eba(-1236785642) ? StringTable.eba(-1236785661) : StringTable.eba(-1236785651);
            receiptNumberTextBox.Text = source.getReceiptNumber();
            sendingCountTextBox.Text = source.getSendingCount().ToString();
        }
        else
        {
            // A null source clears all six boxes.
            amountTextBox.Text = string.Empty;
            createDateTextBox.Text = string.Empty;
            issueDateTextBox.Text = string.Empty;
            exceptionTextBox.Text = string.Empty;
            receiptNumberTextBox.Text = string.Empty;
            sendingCountTextBox.Text = string.Empty;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.detailsGroupBox = new GroupBox();
        this.exceptionLabel = new Label();
        this.exceptionTextBox = new LabeledTextBox();
        this.sendingCountLabel = new Label();
        this.sendingCountTextBox = new LabeledTextBox();
        this.issueDateLabel = new Label();
        this.issueDateTextBox = new LabeledTextBox();
        this.createDateLabel = new Label();
        this.createDateTextBox = new LabeledTextBox();
        this.receiptNumberLabel = new Label();
        this.receiptNumberTextBox = new LabeledTextBox();
        this.amountLabel = new Label();
        this.amountTextBox = new LabeledTextBox();
        this.titleLabel = new Label();
        this.detailsGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // detailsGroupBox
        // 
        this.detailsGroupBox.Controls.Add(this.exceptionLabel);
        this.detailsGroupBox.Controls.Add(this.exceptionTextBox);
        this.detailsGroupBox.Controls.Add(this.sendingCountLabel);
        this.detailsGroupBox.Controls.Add(this.sendingCountTextBox);
        this.detailsGroupBox.Controls.Add(this.issueDateLabel);
        this.detailsGroupBox.Controls.Add(this.issueDateTextBox);
        this.detailsGroupBox.Controls.Add(this.createDateLabel);
        this.detailsGroupBox.Controls.Add(this.createDateTextBox);
        this.detailsGroupBox.Controls.Add(this.receiptNumberLabel);
        this.detailsGroupBox.Controls.Add(this.receiptNumberTextBox);
        this.detailsGroupBox.Controls.Add(this.amountLabel);
        this.detailsGroupBox.Controls.Add(this.amountTextBox);
        this.detailsGroupBox.Location = new System.Drawing.Point(3, 30);
        this.detailsGroupBox.Name = StringTable.eba(-1236783917);
        this.detailsGroupBox.Size = new System.Drawing.Size(746, 123);
        this.detailsGroupBox.TabIndex = 27;
        this.detailsGroupBox.TabStop = false;
        this.detailsGroupBox.Text = StringTable.eba(-1236746088);
        // 
        // exceptionLabel
        // 
        this.exceptionLabel.AutoSize = true;
        this.exceptionLabel.Location = new System.Drawing.Point(435, 44);
        this.exceptionLabel.Name = StringTable.eba(-1236785620);
        this.exceptionLabel.Size = new System.Drawing.Size(96, 13);
        this.exceptionLabel.TabIndex = 24;
        this.exceptionLabel.Text = StringTable.eba(-1236785189);
        // 
        // exceptionTextBox
        // 
        this.exceptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.exceptionTextBox.BackColor = System.Drawing.Color.Transparent;
        this.exceptionTextBox.BorderStyle = BorderStyle.None;
        this.exceptionTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.exceptionTextBox.Location = new System.Drawing.Point(532, 44);
        this.exceptionTextBox.Name = StringTable.eba(-1236785213);
        this.exceptionTextBox.ReadOnly = true;
        this.exceptionTextBox.Size = new System.Drawing.Size(197, 13);
        this.exceptionTextBox.TabIndex = 25;
        this.exceptionTextBox.Text = StringTable.eba(-1236785170);
        // 
        // sendingCountLabel
        // 
        this.sendingCountLabel.AutoSize = true;
        this.sendingCountLabel.Location = new System.Drawing.Point(435, 22);
        this.sendingCountLabel.Name = StringTable.eba(-1236785221);
        this.sendingCountLabel.Size = new System.Drawing.Size(80, 13);
        this.sendingCountLabel.TabIndex = 16;
        this.sendingCountLabel.Text = StringTable.eba(-1236785243);
        // 
        // sendingCountTextBox
        // 
        this.sendingCountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.sendingCountTextBox.BackColor = System.Drawing.Color.Transparent;
        this.sendingCountTextBox.BorderStyle = BorderStyle.None;
        this.sendingCountTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.sendingCountTextBox.Location = new System.Drawing.Point(532, 22);
        this.sendingCountTextBox.Name = StringTable.eba(-1236785379);
        this.sendingCountTextBox.ReadOnly = true;
        this.sendingCountTextBox.Size = new System.Drawing.Size(197, 13);
        this.sendingCountTextBox.TabIndex = 17;
        this.sendingCountTextBox.Text = StringTable.eba(-1236785401);
        // 
        // issueDateLabel
        // 
        this.issueDateLabel.AutoSize = true;
        this.issueDateLabel.Location = new System.Drawing.Point(6, 69);
        this.issueDateLabel.Name = StringTable.eba(-1236785360);
        this.issueDateLabel.Size = new System.Drawing.Size(95, 13);
        this.issueDateLabel.TabIndex = 22;
        this.issueDateLabel.Text = StringTable.eba(-1236784929);
        // 
        // issueDateTextBox
        // 
        this.issueDateTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.issueDateTextBox.BackColor = System.Drawing.Color.Transparent;
        this.issueDateTextBox.BorderStyle = BorderStyle.None;
        this.issueDateTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.issueDateTextBox.Location = new System.Drawing.Point(102, 69);
        this.issueDateTextBox.Name = StringTable.eba(-1236784953);
        this.issueDateTextBox.ReadOnly = true;
        this.issueDateTextBox.Size = new System.Drawing.Size(327, 13);
        this.issueDateTextBox.TabIndex = 23;
        this.issueDateTextBox.Text = StringTable.eba(-1236784910);
        // 
        // createDateLabel
        // 
        this.createDateLabel.AutoSize = true;
        this.createDateLabel.Location = new System.Drawing.Point(6, 46);
        this.createDateLabel.Name = StringTable.eba(-1236784986);
        this.createDateLabel.Size = new System.Drawing.Size(93, 13);
        this.createDateLabel.TabIndex = 20;
        this.createDateLabel.Text = StringTable.eba(-1236785070);
        // 
        // createDateTextBox
        // 
        this.createDateTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.createDateTextBox.BackColor = System.Drawing.Color.Transparent;
        this.createDateTextBox.BorderStyle = BorderStyle.None;
        this.createDateTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.createDateTextBox.Location = new System.Drawing.Point(102, 47);
        this.createDateTextBox.Name = StringTable.eba(-1236785137);
        this.createDateTextBox.ReadOnly = true;
        this.createDateTextBox.Size = new System.Drawing.Size(327, 13);
        this.createDateTextBox.TabIndex = 21;
        this.createDateTextBox.Text = StringTable.eba(-1236785093);
        // 
        // receiptNumberLabel
        // 
        this.receiptNumberLabel.AutoSize = true;
        this.receiptNumberLabel.Location = new System.Drawing.Point(6, 25);
        this.receiptNumberLabel.Name = StringTable.eba(-1236785114);
        this.receiptNumberLabel.Size = new System.Drawing.Size(73, 13);
        this.receiptNumberLabel.TabIndex = 24;
        this.receiptNumberLabel.Text = StringTable.eba(-1236784687);
        // 
        // receiptNumberTextBox
        // 
        this.receiptNumberTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.receiptNumberTextBox.BackColor = System.Drawing.Color.Transparent;
        this.receiptNumberTextBox.BorderStyle = BorderStyle.None;
        this.receiptNumberTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.receiptNumberTextBox.Location = new System.Drawing.Point(102, 25);
        this.receiptNumberTextBox.Name = StringTable.eba(-1236784660);
        this.receiptNumberTextBox.ReadOnly = true;
        this.receiptNumberTextBox.Size = new System.Drawing.Size(327, 13);
        this.receiptNumberTextBox.TabIndex = 25;
        this.receiptNumberTextBox.Text = StringTable.eba(-1236784745);
        // 
        // amountLabel
        // 
        this.amountLabel.AutoSize = true;
        this.amountLabel.Location = new System.Drawing.Point(6, 97);
        this.amountLabel.Name = StringTable.eba(-1236785726);
        this.amountLabel.Size = new System.Drawing.Size(86, 13);
        this.amountLabel.TabIndex = 22;
        this.amountLabel.Text = StringTable.eba(-1236783931);
        // 
        // amountTextBox
        // 
        this.amountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.amountTextBox.BackColor = System.Drawing.Color.Transparent;
        this.amountTextBox.BorderStyle = BorderStyle.None;
        this.amountTextBox.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.amountTextBox.Location = new System.Drawing.Point(102, 88);
        this.amountTextBox.Name = StringTable.eba(-1236785777);
        this.amountTextBox.ReadOnly = true;
        this.amountTextBox.Size = new System.Drawing.Size(315, 24);
        this.amountTextBox.TabIndex = 23;
        this.amountTextBox.Text = StringTable.eba(-1236785729);
        // 
        // titleLabel
        // 
        this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.titleLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.titleLabel.ForeColor = System.Drawing.Color.Blue;
        this.titleLabel.Location = new System.Drawing.Point(3, -2);
        this.titleLabel.Name = StringTable.eba(-1236786062);
        this.titleLabel.Size = new System.Drawing.Size(746, 29);
        this.titleLabel.TabIndex = 26;
        this.titleLabel.Text = StringTable.eba(-1236746088);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // DataMessageDetailPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.detailsGroupBox);
        this.Controls.Add(this.titleLabel);
        this.Name = StringTable.eba(-1236783889);
        this.Size = new System.Drawing.Size(757, 160);
        this.detailsGroupBox.ResumeLayout(false);
        this.detailsGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }
}
}
