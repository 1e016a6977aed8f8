/// <summary>
/// Pairs a name with a FilterPanel; both are fixed at construction and read back unchanged.
/// </summary>
internal sealed class NamedTarget
{
    private readonly string _name;
    private readonly FilterPanel _target;
    public NamedTarget(string name, FilterPanel target)
    {
        this._name = name;
        this._target = target;
    }
    public string GetName()
    {
        return _name;
    }
    public FilterPanel GetTarget()
    {
        return _target;
    }
}
