/*
 * The three choice buttons map to distinct DialogResult values that the caller reads after
 * ShowDialog, and the entered texts are then read through the three getters, which pass straight
 * through to the credentials panel. Choice_Click validates before setting a result, so the form
 * closes with a choice only once the required fields are filled, while Cancel closes without any
 * check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks how the info report is made: print (OK), preview with print (Yes) or preview only
/// (Abort), with the name, code and notes that go with it. Print and preview with print need name
/// and code, preview only needs the code.
/// </summary>
internal sealed class ConfirmDialog : Form
{
    private CredentialsInputPanel credentialsInputPanel;
    private FlowLayoutPanel buttonPanel;
    private Button buttonPrint;
    private Button buttonPreviewPrint;
    private Button buttonPreview;
    private Button buttonCancel;

    public ConfirmDialog()
    {
        this.InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
    }

    public string GetFirstValue()
    {
        return this.credentialsInputPanel.GetNameText();
    }

    public string GetSecondValue()
    {
        return this.credentialsInputPanel.GetCodeText();
    }

    public string GetThirdValue()
    {
        return this.credentialsInputPanel.GetNotesText();
    }

    private void Choice_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // Only the preview-only button relaxes the check to the code; print and preview with print
        // need both name and code.
        CredentialsInputPanel.RequiredFields fields = button == this.buttonPreview ? CredentialsInputPanel.RequiredFields.Code : CredentialsInputPanel.RequiredFields.NameAndCode;
        // Returning without a DialogResult keeps the dialog open after the panel's message.
        if (!this.credentialsInputPanel.ValidateRequiredFields(fields))
            return;
        if (button == this.buttonPrint)
            this.DialogResult = DialogResult.OK;
        else if (button == this.buttonPreviewPrint)
            this.DialogResult = DialogResult.Yes;
        else
            this.DialogResult = DialogResult.Abort;
    }

    /// <summary>
    /// Cancel is added first because the panel flows right to left, so from the left the buttons
    /// read print, preview and print, preview, cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.credentialsInputPanel = new CredentialsInputPanel();
        this.buttonPanel = new FlowLayoutPanel();
        this.buttonPrint = new Button();
        this.buttonPreviewPrint = new Button();
        this.buttonPreview = new Button();
        this.buttonCancel = new Button();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.credentialsInputPanel.Dock = DockStyle.Fill;
        this.credentialsInputPanel.TabIndex = 0;
        this.buttonPanel.BackColor = Color.WhiteSmoke;
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Size = new Size(470, 43);
        this.buttonPanel.Controls.Add(this.buttonCancel);
        this.buttonPanel.Controls.Add(this.buttonPreview);
        this.buttonPanel.Controls.Add(this.buttonPreviewPrint);
        this.buttonPanel.Controls.Add(this.buttonPrint);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Size = new Size(110, 36);
        this.buttonCancel.Text = "Zrušiť";
        this.buttonPreview.Size = new Size(110, 36);
        this.buttonPreview.Text = "Náhľad";
        this.buttonPreview.Click += new EventHandler(this.Choice_Click);
        this.buttonPreviewPrint.Size = new Size(110, 36);
        this.buttonPreviewPrint.Text = "Náhľad a tlač";
        this.buttonPreviewPrint.Click += new EventHandler(this.Choice_Click);
        this.buttonPrint.Size = new Size(110, 36);
        this.buttonPrint.Text = "Tlačiť";
        this.buttonPrint.Click += new EventHandler(this.Choice_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.buttonCancel;
        this.ClientSize = new Size(470, 203);
        this.Controls.Add(this.credentialsInputPanel);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConfirmDialog";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Info protokol";
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
