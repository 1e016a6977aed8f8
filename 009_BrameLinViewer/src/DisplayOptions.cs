/// <summary>
/// Holds display settings as plain fields with get/set pairs, with no validation or change
/// notification. The constructor makes the instance active and sets title, prefix and suffix to
/// empty strings, so those getters return non-null until a caller sets null. The header, footer and
/// visibility flags start false by the bool default.
/// </summary>
public sealed class DisplayOptions
{
	private bool includeHeader;
	private bool includeFooter;
	private bool isActive;
	private string title;
	private string prefix;
	private string suffix;
	private bool isVisible;
	public DisplayOptions()
	{
		this.SetIsActive(true);
		this.SetTitle(string.Empty);
		this.SetPrefix(string.Empty);
		this.SetSuffix(string.Empty);
	}
	public bool GetIncludeHeader()
	{
		return this.includeHeader;
	}
	public void SetIncludeHeader(bool value)
	{
		this.includeHeader = value;
	}
	public bool GetIncludeFooter()
	{
		return this.includeFooter;
	}
	public void SetIncludeFooter(bool value)
	{
		this.includeFooter = value;
	}
	public bool GetIsActive()
	{
		return this.isActive;
	}
	public void SetIsActive(bool value)
	{
		this.isActive = value;
	}
	public string GetTitle()
	{
		return this.title;
	}
	public void SetTitle(string value)
	{
		this.title = value;
	}
	public string GetPrefix()
	{
		return this.prefix;
	}
	public void SetPrefix(string value)
	{
		this.prefix = value;
	}
	public string GetSuffix()
	{
		return this.suffix;
	}
	public void SetSuffix(string value)
	{
		this.suffix = value;
	}
	public bool GetIsVisible()
	{
		return this.isVisible;
	}
	public void SetIsVisible(bool value)
	{
		this.isVisible = value;
	}
}
