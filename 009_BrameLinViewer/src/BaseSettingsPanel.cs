using System.Windows.Forms;

/// <summary>
/// Base for settings pages; by default it stores nothing and ignores applied settings.
/// </summary>
public class BaseSettingsPanel : UserControl, ConfigurableBase
{
	// поля
	string _displayName;
	private System.ComponentModel.IContainer components;

	// конструкторы
	public BaseSettingsPanel()
	{
		InitializeComponent();
	}

	public string GetDisplayName()
	{
		return _displayName;
	}
	public void SetDisplayName(string value)
	{
		_displayName = value;
	}

	public virtual void OnActivated()
	{
	}
	public virtual void OnDeactivated()
	{
	}

	public virtual object GetSettings()
	{
		// Null means this page has no settings to save; subclasses override this together with
		// ApplySettings.
		return null;
	}
	public virtual void ApplySettings(object settings)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = AutoScaleMode.Font;
	}
}
