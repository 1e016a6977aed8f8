/*
 * A white user control that shows one DataMessage's fee, dates, status, receipt number and send
 * count in read-only boxes. Text can be passed raw through ShowMessageText, which builds the
 * message first, or as a ready DataMessage through ShowMessage. Passing null or failing on the
 * text clears every box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrv.WebClient;

public sealed class ReceiptDetailsControl2 : UserControl, IReceiptView
{
    private IContainer components;
    private Label lblCreateDate;
    private ReadOnlyTextBox txtCreateDate;
    private Label lblSendCounter;
    private ReadOnlyTextBox txtSendCounter;
    private Label lblHeader;
    private GroupBox gbReply;
    private Label lblUsageFee;
    private ReadOnlyTextBox txtUsageFee;
    private Label lblException;
    private ReadOnlyTextBox txtException;
    private Label lblIssueDate;
    private ReadOnlyTextBox txtIssueDate;
    private Label lblReceiptNumber;
    private ReadOnlyTextBox txtReceiptNumber;

    public ReceiptDetailsControl2()
    {
        this.InitializeComponent();
    }

    public void ShowMessageText(string text)
    {
        // The try covers both parsing and display, so an exception from either falls back to
        // ShowMessage(null), which clears all boxes rather than leaving some filled.
        try
        {
            DataMessage message = new DataMessage(text);
            this.ShowMessage(message);
        }
        catch (Exception)
        {
            this.ShowMessage(null);
        }
    }

    public void ShowMessage(DataMessage message)
    {
        if (message != null)
        {
            this.txtUsageFee.Text = message.getAmount();
            // Both dates use the same fixed pattern of year.month.day. followed by 24-hour time.
            this.txtCreateDate.Text = message.createDateDT.ToString("yyyy.MM.dd. HH:mm:ss");
            this.txtIssueDate.Text = message.issueDateDT.ToString("yyyy.MM.dd. HH:mm:ss");
            // The status text is lowercased before comparing with "igaz"; any other value,
            // including an empty one, shows "VISSZAUTASÍTVA".
            this.txtException.Text = (message.getException().ToLower() == "igaz") ? "JÓVÁHAGYVA" : "VISSZAUTASÍTVA";
            this.txtReceiptNumber.Text = message.getReceiptNumber();
            this.txtSendCounter.Text = message.getSendingCount().ToString();
        }
        else
        {
            // Clearing sets empty text rather than the "0" the designer starts each box with.
            this.txtUsageFee.Text = string.Empty;
            this.txtCreateDate.Text = string.Empty;
            this.txtIssueDate.Text = string.Empty;
            this.txtException.Text = string.Empty;
            this.txtReceiptNumber.Text = string.Empty;
            this.txtSendCounter.Text = string.Empty;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; the header label and group box keep their "..." text here, since
    /// ShowMessage does not set them.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblCreateDate = new Label();
        this.txtCreateDate = new ReadOnlyTextBox();
        this.lblSendCounter = new Label();
        this.txtSendCounter = new ReadOnlyTextBox();
        this.lblHeader = new Label();
        this.gbReply = new GroupBox();
        this.lblException = new Label();
        this.txtException = new ReadOnlyTextBox();
        this.lblIssueDate = new Label();
        this.txtIssueDate = new ReadOnlyTextBox();
        this.lblReceiptNumber = new Label();
        this.txtReceiptNumber = new ReadOnlyTextBox();
        this.lblUsageFee = new Label();
        this.txtUsageFee = new ReadOnlyTextBox();
        this.gbReply.SuspendLayout();
        base.SuspendLayout();
        this.lblCreateDate.AutoSize = true;
        this.lblCreateDate.Location = new Point(6, 0x2e);
        this.lblCreateDate.Name = "lblCreateDate";
        this.lblCreateDate.Size = new Size(0x5d, 13);
        this.lblCreateDate.TabIndex = 20;
        this.lblCreateDate.Text = "Válasz üzenet:";
        this.txtCreateDate.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtCreateDate.BackColor = Color.Transparent;
        this.txtCreateDate.BorderStyle = BorderStyle.None;
        this.txtCreateDate.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtCreateDate.Location = new Point(0x66, 0x2f);
        this.txtCreateDate.Name = "txtCreateDate";
        this.txtCreateDate.ReadOnly = true;
        this.txtCreateDate.Size = new Size(0x147, 13);
        this.txtCreateDate.TabIndex = 0x15;
        this.txtCreateDate.Text = "0";
        this.lblSendCounter.AutoSize = true;
        this.lblSendCounter.Location = new Point(0x1b3, 0x16);
        this.lblSendCounter.Name = "lblSendCounter";
        this.lblSendCounter.Size = new Size(80, 13);
        this.lblSendCounter.TabIndex = 0x10;
        this.lblSendCounter.Text = "Küldés sorszám:";
        this.txtSendCounter.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtSendCounter.BackColor = Color.Transparent;
        this.txtSendCounter.BorderStyle = BorderStyle.None;
        this.txtSendCounter.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtSendCounter.Location = new Point(0x214, 0x16);
        this.txtSendCounter.Name = "txtSendCounter";
        this.txtSendCounter.ReadOnly = true;
        this.txtSendCounter.Size = new Size(0xc5, 13);
        this.txtSendCounter.TabIndex = 0x11;
        this.txtSendCounter.Text = "0";
        this.lblHeader.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.lblHeader.Font = new Font("Segoe UI", 18f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.lblHeader.ForeColor = Color.Blue;
        this.lblHeader.Location = new Point(3, 1);
        this.lblHeader.Name = "txtReceiptNumber";
        this.lblHeader.Size = new Size(0x2ef, 0x1d);
        this.lblHeader.TabIndex = 0x17;
        this.lblHeader.Text = "...";
        this.lblHeader.TextAlign = ContentAlignment.TopCenter;
        this.gbReply.Controls.Add(this.lblException);
        this.gbReply.Controls.Add(this.txtException);
        this.gbReply.Controls.Add(this.lblSendCounter);
        this.gbReply.Controls.Add(this.txtSendCounter);
        this.gbReply.Controls.Add(this.lblIssueDate);
        this.gbReply.Controls.Add(this.txtIssueDate);
        this.gbReply.Controls.Add(this.lblCreateDate);
        this.gbReply.Controls.Add(this.txtCreateDate);
        this.gbReply.Controls.Add(this.lblReceiptNumber);
        this.gbReply.Controls.Add(this.txtReceiptNumber);
        this.gbReply.Controls.Add(this.lblUsageFee);
        this.gbReply.Controls.Add(this.txtUsageFee);
        this.gbReply.Location = new Point(8, 0x20);
        this.gbReply.Name = "gbReply";
        this.gbReply.Size = new Size(0x2ea, 0x7b);
        this.gbReply.TabIndex = 0x19;
        this.gbReply.TabStop = false;
        this.gbReply.Text = "...";
        this.lblException.AutoSize = true;
        this.lblException.Location = new Point(0x1b3, 0x2c);
        this.lblException.Name = "lblException";
        this.lblException.Size = new Size(0x60, 13);
        this.lblException.TabIndex = 0x18;
        this.lblException.Text = "Visszajelzés státusz:";
        this.txtException.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtException.BackColor = Color.Transparent;
        this.txtException.BorderStyle = BorderStyle.None;
        this.txtException.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtException.Location = new Point(0x214, 0x2c);
        this.txtException.Name = "txtException";
        this.txtException.ReadOnly = true;
        this.txtException.Size = new Size(0xc5, 13);
        this.txtException.TabIndex = 0x19;
        this.txtException.Text = "0";
        this.lblIssueDate.AutoSize = true;
        this.lblIssueDate.Location = new Point(6, 0x44);
        this.lblIssueDate.Name = "lblIssueDate";
        this.lblIssueDate.Size = new Size(0x5f, 13);
        this.lblIssueDate.TabIndex = 0x16;
        this.lblIssueDate.Text = "Kiállítás dátuma:";
        this.txtIssueDate.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtIssueDate.BackColor = Color.Transparent;
        this.txtIssueDate.BorderStyle = BorderStyle.None;
        this.txtIssueDate.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtIssueDate.Location = new Point(0x66, 0x44);
        this.txtIssueDate.Name = "txtIssueDate";
        this.txtIssueDate.ReadOnly = true;
        this.txtIssueDate.Size = new Size(0x147, 13);
        this.txtIssueDate.TabIndex = 0x17;
        this.txtIssueDate.Text = "0";
        this.lblReceiptNumber.AutoSize = true;
        this.lblReceiptNumber.Location = new Point(6, 0x19);
        this.lblReceiptNumber.Name = "lblReceiptNumber";
        this.lblReceiptNumber.Size = new Size(0x49, 13);
        this.lblReceiptNumber.TabIndex = 0x18;
        this.lblReceiptNumber.Text = "Nyugta szám:";
        this.txtReceiptNumber.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtReceiptNumber.BackColor = Color.Transparent;
        this.txtReceiptNumber.BorderStyle = BorderStyle.None;
        this.txtReceiptNumber.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtReceiptNumber.Location = new Point(0x66, 0x19);
        this.txtReceiptNumber.Name = "txtReceiptNumberBottom";
        this.txtReceiptNumber.ReadOnly = true;
        this.txtReceiptNumber.Size = new Size(0x147, 13);
        this.txtReceiptNumber.TabIndex = 0x19;
        this.txtReceiptNumber.Text = "0";
        this.lblUsageFee.AutoSize = true;
        this.lblUsageFee.Location = new Point(6, 0x61);
        this.lblUsageFee.Name = "lblUsageFee";
        this.lblUsageFee.Size = new Size(0x56, 13);
        this.lblUsageFee.TabIndex = 0x16;
        this.lblUsageFee.Text = "Használati díj:";
        this.txtUsageFee.Anchor = AnchorStyles.Top | (AnchorStyles.Left | AnchorStyles.Right);
        this.txtUsageFee.BackColor = Color.Transparent;
        this.txtUsageFee.BorderStyle = BorderStyle.None;
        this.txtUsageFee.Font = new Font("Segoe UI", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this.txtUsageFee.Location = new Point(0x66, 0x58);
        this.txtUsageFee.Name = "txtUsageFee";
        this.txtUsageFee.ReadOnly = true;
        this.txtUsageFee.Size = new Size(0x13b, 0x18);
        this.txtUsageFee.TabIndex = 0x17;
        this.txtUsageFee.Text = "0";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        base.Controls.Add(this.gbReply);
        base.Controls.Add(this.lblHeader);
        base.Name = "ucDataReply";
        base.Size = new Size(0x2f5, 160);
        this.gbReply.ResumeLayout(false);
        this.gbReply.PerformLayout();
        base.ResumeLayout(false);
    }
}
