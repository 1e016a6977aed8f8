using System.Windows.Forms;

/// <summary>
/// Menu item that takes data bindings like a control (Enabled bound to the session).
/// </summary>
public class BindableMenuItem : ToolStripMenuItem, IBindableComponent
{
    private BindingContext bindingContext;
    private ControlBindingsCollection dataBindings;

    public BindingContext BindingContext
    {
        get
        {
            if (this.bindingContext == null)
                this.bindingContext = new BindingContext();
            return this.bindingContext;
        }
        set { this.bindingContext = value; }
    }

    public ControlBindingsCollection DataBindings
    {
        get
        {
            if (this.dataBindings == null)
                this.dataBindings = new ControlBindingsCollection(this);
            return this.dataBindings;
        }
    }
}
