/*
 * Wraps a WinForms binding so that, when an IFormatConverter is supplied, values going from the
 * data source to the control pass through Convert, and values going back pass through ConvertBack.
 * Both calls receive the stored null substitute and culture. Without a converter, the base class
 * formatting and parsing run unchanged.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

public sealed class ConvertingBinding : Binding
{
	private readonly IFormatConverter converter;

	private readonly object nullValue;

	private readonly CultureInfo culture;

	/// <summary>
	/// Pushes edits to the source on every property change and turns off the base class's own
	/// formatting. The culture is stored exactly as given.
	/// </summary>
	public ConvertingBinding(string propertyName, object dataSource, string dataMember, IFormatConverter sot, CultureInfo culture, object nullValue = null) : base(propertyName, dataSource, dataMember)
	{
		if (sot != null)
		{
			this.converter = sot;
		}
		base.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
		base.FormattingEnabled = false;
		this.culture = culture;
		this.nullValue = nullValue;
	}

	/// <summary>
	/// Unlike the other constructor, leaves DataSourceUpdateMode and FormattingEnabled at the base
	/// class values.
	/// </summary>
	public ConvertingBinding(string propertyName, object dataSource, string dataMember, IFormatConverter sot, object nullValue = null) : base(propertyName, dataSource, dataMember)
	{
		if (sot != null)
		{
			this.converter = sot;
		}
		// The UI culture is captured once, from the constructing thread, so later culture changes
		// do not reach this binding.
		this.culture = Thread.CurrentThread.CurrentUICulture;
		this.nullValue = nullValue;
	}

	protected override void OnFormat(ConvertEventArgs cevent)
	{
		if (this.converter != null)
		{
			// The converter result replaces the value and base.OnFormat is skipped, so Format
			// handlers on this binding are not raised on this path.
			object value = this.converter.Convert(cevent.Value, cevent.DesiredType, this.nullValue, this.culture);
			cevent.Value = value;
			return;
		}
		base.OnFormat(cevent);
	}

	protected override void OnParse(ConvertEventArgs cevent)
	{
		if (this.converter != null)
		{
			object value = this.converter.ConvertBack(cevent.Value, cevent.DesiredType, this.nullValue, this.culture);
			cevent.Value = value;
			return;
		}
		base.OnParse(cevent);
	}
}
