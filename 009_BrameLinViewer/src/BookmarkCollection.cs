/// <summary>
/// Keeps a list of ColorMarker bookmarks tied to positions in a Document and keeps those positions
/// in step with edits to it. The constructor passes the two edit handlers to the document through
/// ajr, and Dispose passes equal delegates to ajs, so each instance should be disposed once it is
/// no longer used. Insertions push later bookmarks forward. Removals pull later bookmarks back and
/// fold or drop any bookmark inside the removed range. Add ignores a marker whose index is already
/// used, and nextId counts successful adds since the last Clear so that default labels can be
/// numbered.
/// </summary>
public sealed class BookmarkCollection : ItemCollection
{
    protected Document document;
    protected int nextId;
    protected System.Collections.Generic.List<ColorMarker> bookmarks = new System.Collections.Generic.List<ColorMarker>();
    
    // Constructor
    public BookmarkCollection(Document document)
    {
        this.document = document;
        document.ajr(new System.EventHandler<TextInsertedEventArgs>(this.OnTextInserted));
        document.ajr(new System.EventHandler<ResultEventArgs>(this.OnTextRemoved));
    }

    protected void OnTextRemoved(object sender, ResultEventArgs args)
    {
        // Count is read on every pass and i is stepped back after RemoveAt, so removing an item
        // does not skip the one after it.
        for (int i = 0; i < Count; i++)
        {
            if (bookmarks[i].Index() >= args.Key())
            {
                // Example: Key 5, Count 3 moves a bookmark at 10 to 7, while bookmarks at 5 to 7
                // go to the else branch.
                if (bookmarks[i].Index() >= args.Key() + args.Count())
                {
                    bookmarks[i].SetIndex(bookmarks[i].Index() - args.Count());
                }
                else
                {
                    // A bookmark inside the removed range moves to Key-1, unless Key is at most 0
                    // or another bookmark already sits at Key-1, in which case it is dropped so no
                    // two bookmarks share an index.
                    bool found = args.Key() <= 0;
                    foreach (ColorMarker other in bookmarks)
                    {
                        if (other.Index() == args.Key() - 1)
                        {
                            found = true;
                        }
                    }
                    if (found)
                    {
                        bookmarks.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        bookmarks[i].SetIndex(args.Key() - 1);
                    }
                }
            }
        }
    }

    protected void OnTextInserted(object sender, TextInsertedEventArgs args)
    {
        for (int i = 0; i < Count; i++)
        {
            // Bookmarks at or after the insert point ayw shift by the inserted count ayx.
            if (bookmarks[i].Index() >= args.ayw())
            {
                bookmarks[i].SetIndex(bookmarks[i].Index() + args.ayx());
            }
            else if (bookmarks[i].Index() == args.ayw() - 1 && args.ayx() == 1 &&
                     document.ajr(args.ayw() - 1).ebp() == document.ajr(args.ayw() - 1).Count)
            {
                bookmarks[i].SetIndex(bookmarks[i].Index() + args.ayx());
            }
        }
    }

    public override void Dispose()
    {
        document.ajs(new System.EventHandler<TextInsertedEventArgs>(this.OnTextInserted));
        document.ajs(new System.EventHandler<ResultEventArgs>(this.OnTextRemoved));
    }

    public override System.Collections.Generic.IEnumerator<ColorMarker> GetEnumerator()
    {
        foreach (ColorMarker marker in bookmarks)
        {
            yield return marker;
        }
    }

    public override void SetLabel(int position, string label)
    {
        // A null label falls back to the StringTable prefix followed by nextId.
        Add(new ColorMarker(document, label ?? StringTable.eba(-1236750112) + nextId.ToString(), position));
    }

    public override void AddAt(int position)
    {
        Add(new ColorMarker(document, StringTable.eba(-1236750112) + nextId.ToString(), position));
    }

    public override void Clear()
    {
        bookmarks.Clear();
        nextId = 0;
    }

    public override void Add(ColorMarker marker)
    {
        foreach (ColorMarker existing in bookmarks)
        {
            // When the index is a duplicate, nothing is added and nextId and exh are left
            // untouched.
            if (existing.Index() == marker.Index())
            {
                return;
            }
        }
        bookmarks.Add(marker);
        nextId++;
        document.exh();
    }

    public override bool Contains(ColorMarker marker)
    {
        return bookmarks.Contains(marker);
    }

    public override bool ContainsPosition(int position)
    {
        foreach (ColorMarker marker in bookmarks)
        {
            if (marker.Index() == position)
            {
                return true;
            }
        }
        return false;
    }

    public override void CopyTo(ColorMarker[] array, int arrayIndex)
    {
        bookmarks.CopyTo(array, arrayIndex);
    }

    public override int Count => bookmarks.Count;
    
    public override bool IsReadOnly => false;

    public override bool Remove(ColorMarker marker)
    {
        document.exh();
        return bookmarks.Remove(marker);
    }

    /// <summary>
    /// Removes every bookmark at the given position and reports whether any was found.
    /// </summary>
    public override bool ContainsIndex(int position)
    {
        bool removed = false;
        for (int i = 0; i < Count; i++)
        {
            if (bookmarks[i].Index() == position)
            {
                bookmarks.RemoveAt(i);
                i--;
                removed = true;
            }
        }
        document.exh();
        return removed;
    }

    public override ColorMarker GetAt(int index)
    {
        return bookmarks[index];
    }
}
