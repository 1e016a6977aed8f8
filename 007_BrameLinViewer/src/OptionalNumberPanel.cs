using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The printer speed and its option checkbox, as the printer group of PrintSettingsDialog reads
/// them: an empty or non-numeric box gives null.
/// </summary>
public sealed class OptionalNumberPanel : UserControl
{
    private Label labelNumber;
    private TextBox textBoxNumber;
    private CheckBox checkBoxEnabled;

    public OptionalNumberPanel()
    {
        this.labelNumber = new Label();
        this.textBoxNumber = new TextBox();
        this.checkBoxEnabled = new CheckBox();
        this.SuspendLayout();
        this.labelNumber.AutoSize = true;
        this.labelNumber.Location = new Point(12, 11);
        this.labelNumber.Text = "Rýchlosť:";
        this.textBoxNumber.Location = new Point(100, 8);
        this.textBoxNumber.Size = new Size(172, 20);
        this.checkBoxEnabled.AutoSize = true;
        this.checkBoxEnabled.Location = new Point(100, 34);
        this.checkBoxEnabled.Text = "Kontrola spojenia s tlačiarňou";
        this.Controls.Add(this.labelNumber);
        this.Controls.Add(this.textBoxNumber);
        this.Controls.Add(this.checkBoxEnabled);
        this.Size = new Size(330, 60);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public int? GetNumericValue()
    {
        int value;
        if (int.TryParse(this.textBoxNumber.Text, out value))
            return value;
        return null;
    }

    public bool IsEnabled()
    {
        return this.checkBoxEnabled.Checked;
    }
}
