/*
 * After the form closes with OK, the caller reads the two checkboxes, the output kind and the
 * path. The output radio buttons drive the path controls: OutputChanged enables the path box and
 * browse button only for HTML. Ok_Click refuses HTML output without a path, so a caller that gets
 * OK with HTML always has a non-blank path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// Options of the shift closure: preliminary (summary) or not, VAT breakdown (detail), and the
/// output: printer, or HTML saved to a file.
/// </summary>
internal sealed class PrintOptionsForm2 : Form
{
    private CheckBox checkBoxSummary;
    private CheckBox checkBoxDetail;
    private RadioButton radioButtonPrinter;
    private RadioButton radioButtonHtml;
    private TextBox textBoxFilePath;
    private Button buttonBrowse;
    private FlowLayoutPanel buttonPanel;
    private Button buttonOk;
    private Button buttonCancel;

    public PrintOptionsForm2()
    {
        this.InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        // The printer button is checked before its handler is attached, so no event fires; this
        // call disables the path controls to match that default.
        this.OutputChanged(this, EventArgs.Empty);
    }

    public bool IsSummaryChecked()
    {
        return this.checkBoxSummary.Checked;
    }

    public bool IsDetailChecked()
    {
        return this.checkBoxDetail.Checked;
    }

    public TlacVystup GetSelectedOutput()
    {
        // Any state other than HTML checked maps to standard output.
        return this.radioButtonHtml.Checked ? TlacVystup.Html : TlacVystup.Stdout;
    }

    public string GetFilePath()
    {
        // With the printer chosen the result is an empty string, even if text is still left in the
        // box.
        return this.radioButtonHtml.Checked ? this.textBoxFilePath.Text : string.Empty;
    }

    private void OutputChanged(object sender, EventArgs e)
    {
        this.textBoxFilePath.Enabled = this.radioButtonHtml.Checked;
        this.buttonBrowse.Enabled = this.radioButtonHtml.Checked;
    }

    private void Browse_Click(object sender, EventArgs e)
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Filter = "HTML (*.html)|*.html|Všetky súbory (*.*)|*.*";
            // Cancelling the save dialog leaves the earlier path unchanged.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                this.textBoxFilePath.Text = dialog.FileName;
        }
    }

    private void Ok_Click(object sender, EventArgs e)
    {
        // A path made only of whitespace counts as missing.
        if (this.radioButtonHtml.Checked && string.IsNullOrWhiteSpace(this.textBoxFilePath.Text))
        {
            MessageBox.Show(this, "Musíte zadať súbor pre HTML.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxFilePath.Focus();
            return;
        }
        this.DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
        this.checkBoxSummary = new CheckBox();
        this.checkBoxDetail = new CheckBox();
        this.radioButtonPrinter = new RadioButton();
        this.radioButtonHtml = new RadioButton();
        this.textBoxFilePath = new TextBox();
        this.buttonBrowse = new Button();
        this.buttonPanel = new FlowLayoutPanel();
        this.buttonOk = new Button();
        this.buttonCancel = new Button();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.checkBoxSummary.AutoSize = true;
        this.checkBoxSummary.Location = new Point(12, 12);
        this.checkBoxSummary.Text = "Predbežná uzávierka";
        this.checkBoxDetail.AutoSize = true;
        this.checkBoxDetail.Location = new Point(12, 35);
        this.checkBoxDetail.Text = "Rozpis DPH";
        this.radioButtonPrinter.AutoSize = true;
        this.radioButtonPrinter.Checked = true;
        this.radioButtonPrinter.Location = new Point(12, 64);
        this.radioButtonPrinter.Text = "Tlač na tlačiareň";
        this.radioButtonPrinter.CheckedChanged += new EventHandler(this.OutputChanged);
        this.radioButtonHtml.AutoSize = true;
        this.radioButtonHtml.Location = new Point(12, 87);
        this.radioButtonHtml.Text = "HTML do súboru:";
        this.radioButtonHtml.CheckedChanged += new EventHandler(this.OutputChanged);
        this.textBoxFilePath.Location = new Point(130, 86);
        this.textBoxFilePath.Size = new Size(220, 20);
        this.buttonBrowse.Location = new Point(356, 84);
        this.buttonBrowse.Size = new Size(32, 23);
        this.buttonBrowse.Text = "...";
        this.buttonBrowse.Click += new EventHandler(this.Browse_Click);
        this.buttonPanel.BackColor = Color.WhiteSmoke;
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Size = new Size(400, 43);
        this.buttonPanel.Controls.Add(this.buttonCancel);
        this.buttonPanel.Controls.Add(this.buttonOk);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Size = new Size(110, 36);
        this.buttonCancel.Text = "Zrušiť";
        this.buttonOk.Size = new Size(110, 36);
        this.buttonOk.Text = "OK";
        this.buttonOk.Click += new EventHandler(this.Ok_Click);
        this.CancelButton = this.buttonCancel;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(400, 163);
        this.Controls.Add(this.checkBoxSummary);
        this.Controls.Add(this.checkBoxDetail);
        this.Controls.Add(this.radioButtonPrinter);
        this.Controls.Add(this.radioButtonHtml);
        this.Controls.Add(this.textBoxFilePath);
        this.Controls.Add(this.buttonBrowse);
        this.Controls.Add(this.buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PrintOptionsForm2";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Zmenová uzávierka";
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
