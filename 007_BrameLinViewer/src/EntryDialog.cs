/*
 * Collects a block number and a multiline code from the user and keeps the dialog open until both
 * pass validation. The OK button handler checks the block field for presence and integer form,
 * then the code field, and only then returns OK, so callers should read the values with
 * GetEnteredText and GetEnteredNumber after an OK result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class EntryDialog : Form
{
    internal EntryDialog()
    {
        InitializeComponent();
			Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), (Stream X) => new System.Drawing.Icon(X));
    }

    internal string GetEnteredText()
    {
        return _tbCode.Text;
    }

    /// <summary>
    /// Converts again without a guard, so this is reliable only after the OK handler accepted the
    /// field; an empty or non-numeric text such as "12a" makes Convert.ToInt32 throw.
    /// </summary>
    internal Int32 GetEnteredNumber()
    {
        return System.Convert.ToInt32(_tbBlock.Text);
    }

    private void _pbOk_Click(Object sender, System.EventArgs e)
    {
        // The designer binds DialogResult.OK to this button, so it is reset first; every early
        // return below then leaves the dialog open.
        DialogResult = DialogResult.None;

        if (String.IsNullOrEmpty(_tbBlock.Text))
        {
            MessageBox.Show(this, "Blok nebol zadaný", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            _tbBlock.Focus();
            return;
        }

        try
        {
            System.Convert.ToInt32(_tbBlock.Text);
        }
        catch
        {
            MessageBox.Show(this, "Zadaný blok nemá platný tvar", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            _tbBlock.Focus();
            return;
        }

        if (String.IsNullOrEmpty(_tbCode.Text))
        {
            MessageBox.Show(this, "Kód nebol zadaný", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            _tbCode.Focus();
            return;
        }

        DialogResult = DialogResult.OK;
        Close();
    }
}
