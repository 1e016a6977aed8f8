using System;
using System.Windows.Forms;

/// <summary>
/// Dialog for choosing between the current date and a date selected by user.
/// </summary>
public sealed partial class SettingsForm2 : Form
{
    public SettingsForm2()
    {
        InitializeComponent();
        Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(StringResources.Lookup2(1497176950), StringResources.Lookup2(1497176934), StringResources.Lookup2(1497176726), (System.IO.Stream stream) => new System.Drawing.Icon(stream));
    }

    /// <summary>
    /// Returns value of date selected by user.
    /// </summary>
    public DateTime SelectedDate()
    {
        // Returns the picker's value even while the current-date option is checked, so callers
        // should test UsesCurrentDate first. The time part is dropped.
        return datePicker.Value.Date;
    }

    public bool UsesCurrentDate()
    {
        // Starts true, since the designer checks the current-date option.
        return currentDateRadioButton.Checked;
    }

    /// <summary>
    /// Event handler for CheckedChanged event of both radiobuttons.
    /// </summary>
    private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
    {
        // disable/enable date picker
        datePicker.Enabled = selectedDateRadioButton.Checked;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
