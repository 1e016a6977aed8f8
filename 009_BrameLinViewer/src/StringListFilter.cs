/*
 * Holds a name, a list of strings and a boolean flag, each fixed at construction and returned by
 * its accessor.
 */
using System.Windows.Forms;
using BramelinDrv.CHDU;

public sealed class StringListFilter
{
    private readonly string _name;
    private readonly System.Collections.Generic.IList<string> _items;
    private readonly bool _isRequired;
    public StringListFilter(string functionName, System.Collections.Generic.IList<string> keywords, bool forceScanning)
    {
        this._name = functionName;
        // The list is kept by reference, so later changes by the caller show through Items().
        this._items = keywords;
        this._isRequired = forceScanning;
    }
    public string Name()
    {
        return _name;
    }
    public System.Collections.Generic.IList<string> Items()
    {
        return _items;
    }
    public bool IsRequired()
    {
        return _isRequired;
    }
}
