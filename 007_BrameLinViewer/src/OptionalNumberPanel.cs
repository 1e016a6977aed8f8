using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The printer speed and its option checkbox, as the printer group of PrintSettingsDialog reads
/// them: an empty or non-numeric box gives null.
/// </summary>
public sealed class OptionalNumberPanel : NumericInputPanel
{
    private CheckBox checkBoxEnabled;

    public OptionalNumberPanel()
    {
        this.checkBoxEnabled = new CheckBox();
        this.SuspendLayout();
        this.checkBoxEnabled.AutoSize = true;
        this.checkBoxEnabled.Location = new Point(100, 34);
        this.checkBoxEnabled.Text = "Kontrola spojenia s tlačiarňou";
        this.Controls.Add(this.checkBoxEnabled);
        this.Size = new Size(330, 60);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public int? GetNumericValue()
    {
        return this.GetNumber();
    }

    public bool IsEnabled()
    {
        return this.checkBoxEnabled.Checked;
    }
}
