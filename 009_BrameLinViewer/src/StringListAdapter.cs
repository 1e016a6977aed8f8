/*
 * Read-only IList<String> view over a list of CellItemList, where each entry is the string
 * returned by that item's __na8e2ad5ac6316de0bc776646 method. It holds the given list and reads
 * through to it on every call, so Count, the indexer and enumeration follow later changes to that
 * list. Every mutating member throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using BramelinDrv;

/// <summary>
/// read-only list of strings taken from a list of cell items
/// </summary>

public sealed class StringListAdapter : IList<String>
{
    private IList<CellItemList> m_items;

    public StringListAdapter(IList<CellItemList> messageList)
    {
        m_items = messageList;
    }

    /// <summary>
    /// returns the index of the item with the given text, or -1
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    public int IndexOf(String p)
    {
        // Linear scan using string ==, an ordinal comparison; when entries repeat, the lowest
        // index is returned.
        for (int i = 0; i < m_items.Count; i++)
        {
            if (m_items[i].__na8e2ad5ac6316de0bc776646() == p)
            {
                return i;
            }
        }

        return -1;


    }
    public void Insert(int index, String item)
    {
        throw new NotSupportedException();
    }

    public void RemoveAt(int index)
    {
        throw new NotSupportedException();
    }

    public String this[int index]
    {
        get
        {
            return m_items[index].__na8e2ad5ac6316de0bc776646();

        }
        set
        {
            throw new NotSupportedException();
        }
    }

    public void Add(String item)
    {
        throw new NotSupportedException();
    }

    public void Clear()
    {
        throw new NotSupportedException();
    }

    public bool Contains(String item)
    {
        for (int i = 0; i < m_items.Count; i++)
        {
            if (m_items[i].__na8e2ad5ac6316de0bc776646() == item)
            {
                return true;
            }
        }
        return false;
    }

    public void CopyTo(String[] array, int arrayIndex)
    {
        // No bounds check: items land at arrayIndex + i, so 3 items with arrayIndex 2 fill
        // array[2] through array[4], and an array that is too short throws
        // IndexOutOfRangeException.
        for (int i = 0; i < m_items.Count; i++)
        {
            array[i + arrayIndex] = m_items[i].__na8e2ad5ac6316de0bc776646();
        }
    }


    public int Count
    {
        get { return m_items.Count; }
    }

    public bool IsReadOnly
    {
        get { return true; }
    }

    public bool Remove(String item)
    {
        throw new NotSupportedException();
    }


    public IEnumerator<string> GetEnumerator()
    {
        int i;
        String file;
        // Strings are fetched lazily, one per MoveNext, and Count is read again on each pass.
        for (i = 0; i < m_items.Count; i++)
        {
            file = m_items[i].__na8e2ad5ac6316de0bc776646();
            yield return file;

        }
    }


    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }





}
