using System.Windows.Forms;

/// <summary>
/// Text box for a whole number: only digits and control keys such as Backspace are typed.
/// </summary>
internal sealed class DigitsOnlyTextBox : TextBox
{
	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
		base.OnKeyPress(e);
	}

	/// <summary>
	/// The number in the box; an empty or too large value gives 0.
	/// </summary>
	internal int ParseIntValue()
	{
		int value;
		return int.TryParse(this.Text, out value) ? value : 0;
	}
}
