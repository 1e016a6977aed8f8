/*
 * Lazily splits the entries from GetEntries by message type, yielding those that IsUnpairedType
 * accepts or those that IsPairType accepts, in their original order.
 */
using System.Collections.Generic;

internal sealed partial class ItemFilter
{
    public IEnumerable<ListItem> GetUnpairedItems()
    {
        foreach (ListItem item in GetEntries())
        {
            if (IsUnpairedType(item.GetMessageType()))
            {
                yield return item;
            }
        }
    }

    public IEnumerable<ListItem> GetPairedItems()
    {
        foreach (ListItem item in GetEntries())
        {
            if (IsPairType(item.GetMessageType()))
            {
                yield return item;
            }
        }
    }
}
