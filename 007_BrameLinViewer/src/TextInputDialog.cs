/*
 * Asks whether the §48 exception applies and for its reason. The constructor sets the check box
 * from the caller's value, and after the dialog closes with OK or Cancel the caller reads the box
 * and the text through the two getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Exception §48 on or off, with the reason text that goes with it.
/// </summary>
internal sealed class TextInputDialog : Form
{
    private CheckBox checkBoxOption;
    private Label labelText;
    private TextBox textBoxText;
    private FlowLayoutPanel buttonPanel;
    private Button buttonOk;
    private Button buttonCancel;

    public TextInputDialog(bool firstOptionChecked)
    {
        this.InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        this.checkBoxOption.Checked = firstOptionChecked;
    }

    public bool IsFirstOptionChecked()
    {
        return this.checkBoxOption.Checked;
    }

    public string GetEnteredText()
    {
        return this.textBoxText.Text;
    }

    private void InitializeComponent()
    {
        this.checkBoxOption = new CheckBox();
        this.labelText = new Label();
        this.textBoxText = new TextBox();
        this.buttonPanel = new FlowLayoutPanel();
        this.buttonOk = new Button();
        this.buttonCancel = new Button();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.checkBoxOption.AutoSize = true;
        this.checkBoxOption.Location = new Point(12, 12);
        this.checkBoxOption.Text = "Výnimka podľa §48";
        this.checkBoxOption.TabIndex = 0;
        this.labelText.AutoSize = true;
        this.labelText.Location = new Point(12, 40);
        this.labelText.Text = "Dôvod:";
        this.textBoxText.Location = new Point(12, 58);
        this.textBoxText.Multiline = true;
        this.textBoxText.Size = new Size(376, 60);
        this.textBoxText.TabIndex = 1;
        this.buttonPanel.BackColor = Color.WhiteSmoke;
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Size = new Size(400, 43);
        this.buttonPanel.Controls.Add(this.buttonCancel);
        this.buttonPanel.Controls.Add(this.buttonOk);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Size = new Size(110, 36);
        this.buttonCancel.Text = "Zrušiť";
        this.buttonOk.DialogResult = DialogResult.OK;
        this.buttonOk.Size = new Size(110, 36);
        this.buttonOk.Text = "OK";
        this.AcceptButton = this.buttonOk;
        this.CancelButton = this.buttonCancel;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(400, 170);
        this.Controls.Add(this.checkBoxOption);
        this.Controls.Add(this.labelText);
        this.Controls.Add(this.textBoxText);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TextInputDialog";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Výnimka §48";
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
