/*
 * Shows the outcome of a send as a modal form of read-only boxes. ShowReceipt copies the receipt
 * number, receipt id, OKP and block identifier from a BramelinDrvAPISendStatus, adds a
 * caller-supplied date, amount and note, and then waits for the user. Enter and Escape trigger the
 * OK and close buttons, which return OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed class ReceiptDialog : Form
{
    private IContainer components;
    private Panel buttonPanel;
    private Button closeButton;
    private Button okButton;
    private Label receiptNumberLabel;
    private Label dateLabel;
    private TextBox receiptNumberBox;
    private TextBox dateBox;
    private Label amountLabel;
    private TextBox amountBox;
    private TextBox receiptIdBox;
    private Label receiptIdLabel;
    private TextBox okpBox;
    private Label okpLabel;
    private TextBox blockIdBox;
    private Label blockIdLabel;
    private TextBox noteBox;
    private Label noteLabel;

    public ReceiptDialog()
    {
        InitializeComponent();
        // The window icon is built from a stream that ResourceLoader hands to the delegate.
        Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
    }

    /// <summary>
    /// The dialog is disposed as soon as ShowDialog returns, so only the DialogResult comes back to
    /// the caller. Date and amount are formatted with strings from StringResources.Lookup.
    /// </summary>
    public static DialogResult ShowReceipt(IWin32Window owner, string title, BramelinDrvAPISendStatus status, DateTime dateTime, double amount, string note)
    {
        using (ReceiptDialog dialog = new ReceiptDialog())
        {
            dialog.Text = title;
            dialog.receiptNumberBox.Text = status.ReceiptNumber.ToString();
            dialog.dateBox.Text = dateTime.ToString(StringResources.Lookup(1497179735));
            dialog.amountBox.Text = amount.ToString(StringResources.Lookup(1497186407));
            dialog.noteBox.Text = note;
            dialog.okpBox.Text = status.OKP;
            dialog.receiptIdBox.Text = status.ReceiptId;
            dialog.blockIdBox.Text = status.UniqueBlockIdentifier;
            return dialog.ShowDialog(owner);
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
        buttonPanel = new Panel();
        closeButton = new Button();
        okButton = new Button();
        receiptNumberLabel = new Label();
        dateLabel = new Label();
        receiptNumberBox = new TextBox();
        dateBox = new TextBox();
        amountLabel = new Label();
        amountBox = new TextBox();
        receiptIdBox = new TextBox();
        receiptIdLabel = new Label();
        okpBox = new TextBox();
        okpLabel = new Label();
        blockIdBox = new TextBox();
        blockIdLabel = new Label();
        noteBox = new TextBox();
        noteLabel = new Label();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        buttonPanel.BackColor = Color.WhiteSmoke;
        buttonPanel.Controls.Add(closeButton);
        buttonPanel.Controls.Add(okButton);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Location = new Point(0, 231);
        buttonPanel.Name = StringResources.Lookup(1497176497);
        buttonPanel.Size = new Size(717, 43);
        buttonPanel.TabIndex = 3;
        // 
        // closeButton
        // 
        closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Location = new Point(604, 3);
        closeButton.Name = StringResources.Lookup(1497176492);
        closeButton.Size = new Size(110, 36);
        closeButton.TabIndex = 1;
        closeButton.Text = StringResources.Lookup(1497176540);
        closeButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(488, 3);
        okButton.Name = StringResources.Lookup(1497176513);
        okButton.Size = new Size(110, 36);
        okButton.TabIndex = 0;
        okButton.Text = StringResources.Lookup(1497196534);
        okButton.UseVisualStyleBackColor = true;
        // 
        // receiptNumberLabel
        // 
        receiptNumberLabel.AutoSize = true;
        receiptNumberLabel.Location = new Point(12, 20);
        receiptNumberLabel.Name = StringResources.Lookup(1497196525);
        receiptNumberLabel.Size = new Size(123, 13);
        receiptNumberLabel.TabIndex = 4;
        receiptNumberLabel.Text = StringResources.Lookup(1497196310);
        // 
        // dateLabel
        // 
        dateLabel.AutoSize = true;
        dateLabel.Location = new Point(12, 48);
        dateLabel.Name = StringResources.Lookup(1497196377);
        dateLabel.Size = new Size(135, 13);
        dateLabel.TabIndex = 5;
        dateLabel.Text = StringResources.Lookup(1497196364);
        // 
        // receiptNumberBox
        // 
        receiptNumberBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        receiptNumberBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        receiptNumberBox.Location = new Point(153, 17);
        receiptNumberBox.Name = StringResources.Lookup(1497196387);
        receiptNumberBox.ReadOnly = true;
        receiptNumberBox.Size = new Size(561, 20);
        receiptNumberBox.TabIndex = 7;
        receiptNumberBox.Text = StringResources.Lookup(1497196180);
        // 
        // dateBox
        // 
        dateBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        dateBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        dateBox.Location = new Point(153, 45);
        dateBox.Name = StringResources.Lookup(1497196223);
        dateBox.ReadOnly = true;
        dateBox.Size = new Size(561, 20);
        dateBox.TabIndex = 8;
        dateBox.Text = StringResources.Lookup(1497196194);
        // 
        // amountLabel
        // 
        amountLabel.AutoSize = true;
        amountLabel.Location = new Point(12, 74);
        amountLabel.Name = StringResources.Lookup(1497196226);
        amountLabel.Size = new Size(92, 13);
        amountLabel.TabIndex = 9;
        amountLabel.Text = StringResources.Lookup(1497196274);
        // 
        // amountBox
        // 
        amountBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        amountBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        amountBox.Location = new Point(153, 71);
        amountBox.Name = StringResources.Lookup(1497196059);
        amountBox.ReadOnly = true;
        amountBox.Size = new Size(561, 20);
        amountBox.TabIndex = 10;
        amountBox.Text = StringResources.Lookup(1497196043);
        // 
        // receiptIdBox
        // 
        receiptIdBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        receiptIdBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        receiptIdBox.Location = new Point(153, 147);
        receiptIdBox.Name = StringResources.Lookup(1497196093);
        receiptIdBox.ReadOnly = true;
        receiptIdBox.Size = new Size(561, 20);
        receiptIdBox.TabIndex = 12;
        receiptIdBox.Text = StringResources.Lookup(1497196066);
        // 
        // receiptIdLabel
        // 
        receiptIdLabel.AutoSize = true;
        receiptIdLabel.Location = new Point(12, 150);
        receiptIdLabel.Name = StringResources.Lookup(1497196120);
        receiptIdLabel.Size = new Size(29, 13);
        receiptIdLabel.TabIndex = 11;
        receiptIdLabel.Text = StringResources.Lookup(1497196109);
        // 
        // okpBox
        // 
        okpBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        okpBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        okpBox.Location = new Point(153, 173);
        okpBox.Name = StringResources.Lookup(1497196154);
        okpBox.ReadOnly = true;
        okpBox.Size = new Size(561, 20);
        okpBox.TabIndex = 14;
        okpBox.Text = StringResources.Lookup(1497196149);
        // 
        // okpLabel
        // 
        okpLabel.AutoSize = true;
        okpLabel.Location = new Point(12, 176);
        okpLabel.Name = StringResources.Lookup(1497196131);
        okpLabel.Size = new Size(32, 13);
        okpLabel.TabIndex = 13;
        okpLabel.Text = StringResources.Lookup(1497195934);
        // 
        // blockIdBox
        // 
        blockIdBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        blockIdBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        blockIdBox.Location = new Point(153, 199);
        blockIdBox.Name = StringResources.Lookup(1497195915);
        blockIdBox.ReadOnly = true;
        blockIdBox.Size = new Size(561, 20);
        blockIdBox.TabIndex = 16;
        blockIdBox.Text = StringResources.Lookup(1497195955);
        // 
        // blockIdLabel
        // 
        blockIdLabel.AutoSize = true;
        blockIdLabel.Location = new Point(12, 202);
        blockIdLabel.Name = StringResources.Lookup(1497195994);
        blockIdLabel.Size = new Size(92, 13);
        blockIdLabel.TabIndex = 15;
        blockIdLabel.Text = StringResources.Lookup(1497195970);
        // 
        // noteBox
        // 
        noteBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        noteBox.Font = new Font(StringResources.Lookup(1497171027), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        noteBox.Location = new Point(153, 97);
        noteBox.Name = StringResources.Lookup(1497196008);
        noteBox.ReadOnly = true;
        noteBox.Size = new Size(561, 20);
        noteBox.TabIndex = 18;
        noteBox.Text = StringResources.Lookup(1497195804);
        // 
        // noteLabel
        // 
        noteLabel.AutoSize = true;
        noteLabel.Location = new Point(12, 100);
        noteLabel.Name = StringResources.Lookup(1497195865);
        noteLabel.Size = new Size(135, 13);
        noteLabel.TabIndex = 17;
        noteLabel.Text = StringResources.Lookup(1497195853);
        // 
        // ReceiptDialog
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = closeButton;
        ClientSize = new Size(717, 274);
        Controls.Add(noteBox);
        Controls.Add(noteLabel);
        Controls.Add(blockIdBox);
        Controls.Add(blockIdLabel);
        Controls.Add(okpBox);
        Controls.Add(okpLabel);
        Controls.Add(receiptIdBox);
        Controls.Add(receiptIdLabel);
        Controls.Add(amountBox);
        Controls.Add(amountLabel);
        Controls.Add(dateBox);
        Controls.Add(receiptNumberBox);
        Controls.Add(dateLabel);
        Controls.Add(receiptNumberLabel);
        Controls.Add(buttonPanel);
        HelpButton = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.Lookup(1497195656);
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.Lookup(1497195656);
        buttonPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
