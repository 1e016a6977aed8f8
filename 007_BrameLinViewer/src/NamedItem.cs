using System;

/// <summary>
/// Wrapper of an item for data binding into ComboBox controls, holding the string used for displaying it.
/// </summary>
/// <typeparam name="T">Type of the original item.</typeparam>
internal sealed class NamedItem<T>
{
    private readonly T item;
    private readonly string displayMember;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="item">Original item.</param>
    /// <param name="displayMember">String for displaying.</param>
    public NamedItem(T item, string displayMember)
    {
        // Neither argument is checked; a null item or name is stored as given.
        this.item = item;
        this.displayMember = displayMember;
    }

    /// <summary>
    /// Method for obtaining original object.
    /// </summary>
    public T GetValue()
    {
        return item;
    }

    /// <summary>
    /// Method for obtaining formatted string for displaying.
    /// </summary>
    public string GetName()
    {
        return displayMember;
    }

    /// <summary>
    /// ComboBox shows ToString() when no DisplayMember is set, so the display string appears
    /// without extra binding setup.
    /// </summary>
    public override string ToString()
    {
        return GetName();
    }
}
