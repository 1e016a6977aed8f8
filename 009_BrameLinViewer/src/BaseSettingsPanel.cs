using System.Windows.Forms;
using BrameLinViewer.Core;

namespace BrameLinViewer.Controls.TabControls
{
/// <summary>
/// Base for the viewer's tab pages; by default it stores nothing and ignores applied settings.
/// </summary>
public class tabPageBase : UserControl, ISavable
{
	// поля
	string _displayName;
	private System.ComponentModel.IContainer components;

	// конструкторы
	public tabPageBase()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Identifies the page's entry in the saved settings (TabSettingSer.Id).
	/// </summary>
	public string ID
	{
		get { return _displayName; }
		set { _displayName = value; }
	}

	public virtual void OnActivated()
	{
	}
	public virtual void OnDeActivated()
	{
	}

	public virtual object Save()
	{
		// Null means this page has no settings to save; subclasses override this together with
		// Restore.
		return null;
	}
	public virtual void Restore(object settings)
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
}
