/// <summary>
/// Base class of executable records.
/// </summary>
public abstract class RecordBase
{
    public DocumentContext Context;

    /// <summary>
    /// Constructor.
    /// </summary>
    protected RecordBase() : base()
    {
    }

    /// <summary>
    /// Derived records implement the action and may use Context.
    /// </summary>
    public abstract void Execute();
}
