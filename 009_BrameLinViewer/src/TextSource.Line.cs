/*
 * Holds one line's characters as a list of StyledChar, with every IList member forwarding to an
 * inner List, plus per-line metadata: label, tag, selection flag, timestamp, background brush,
 * start and length. Start is fixed at construction because its setter is private. ClearStyle and
 * Reset both clear label and tag, and ClearStyle also strips the given style bits from each
 * character. ToText and CountLeadingSpaces read the characters in order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;

public sealed class CellItemList : System.Collections.Generic.IList<StyledChar>
{
	/// <summary>
	/// Backing store; the IList members, RemoveRange, TrimExcess and AddRange all forward to it.
	/// </summary>
	protected List<StyledChar> chars;

	string label;
	string tag;
	bool selected;
	DateTime timestamp;
	Brush background;
	int start;
	/// <summary>
	/// Changed only through SetLength; no code here ties it to Count.
	/// </summary>
	int length;

	internal CellItemList(int start)
	{
		SetStart(start);
		chars = new List<StyledChar>();
	}

	public string GetLabel()
	{
		return this.label;
	}

	public void SetLabel(string value)
	{
		this.label = value;
	}

	public string GetTag()
	{
		return this.tag;
	}

	public void SetTag(string value)
	{
		this.tag = value;
	}

	public bool IsSelected()
	{
		return this.selected;
	}

	public void SetSelected(bool value)
	{
		this.selected = value;
	}

	public DateTime GetTimestamp()
	{
		return this.timestamp;
	}

	public void SetTimestamp(DateTime value)
	{
		this.timestamp = value;
	}

	/// <summary>
	/// Background brush
	/// </summary>
	public Brush GetBackground()
	{
		return this.background;
	}

	public void SetBackground(Brush value)
	{
		this.background = value;
	}

	public int GetStart()
	{
		return this.start;
	}

	private void SetStart(int value)
	{
		this.start = value;
	}

	public int GetLength()
	{
		return this.length;
	}

	public void SetLength(int value)
	{
		this.length = value;
	}

	/// <summary>
	/// Clear styles
	/// </summary>
	public void ClearStyle(FastColoredTextBoxNS.StyleIndex styleIndex)
	{
		SetLabel(null);
		SetTag(null);
        // Each char is read, has the styleIndex bits masked off, and is stored back at its index,
        // so its other style bits stay set. An empty line leaves the loop without work.
        for (int i = 0; i < this.Count; i++)
        {
			var c = this[i];
			c.Style &= ~styleIndex;
			this[i] = c;
        }
	}

	public string ToText()
	{
		// Sized to Count up front; one Symbol is appended per char, in list order.
		var sb = new StringBuilder(this.Count);
		foreach (var c in this)
			sb.Append(c.Symbol);
		return sb.ToString();
	}

    public void Reset()
    {
        SetLabel(null);
        SetTag(null);
    }

    /// <summary>
	/// First nonspace char position
	/// </summary>
	public int CountLeadingSpaces()
	{
		int x = 0;
		// Only ' ' is counted, and any other symbol, such as a tab, ends the scan. "  ab" gives 2,
		// and an all-space line gives Count.
		for (int i = 0; i < this.Count; i++)
		{
			if (this[i].Symbol == ' ')
				x++;
			else break;
		}
		return x;
	}

	public int IndexOf(StyledChar item)
	{
		return this.chars.IndexOf(item);
	}

	public void Insert(int index, StyledChar item)
	{
		this.chars.Insert(index, item);
	}

	public void RemoveAt(int index)
	{
		this.chars.RemoveAt(index);
	}

	public StyledChar this[int index]
	{
		get
		{
			return this.chars[index];
		}
		set
		{
			this.chars[index] = value;
		}
	}

	public void Add(StyledChar item)
	{
		this.chars.Add(item);
	}

	public void Clear()
	{
		this.chars.Clear();
	}

	public bool Contains(StyledChar item)
	{
		return this.chars.Contains(item);
	}

	public void CopyTo(StyledChar[] array, int arrayIndex)
	{
		this.chars.CopyTo(array, arrayIndex);
	}

	public int Count
	{
		get { return this.chars.Count; }
	}

	public bool IsReadOnly
	{
		get { return false; }
	}

	public bool Remove(StyledChar item)
	{
		return this.chars.Remove(item);
	}

	public IEnumerator<StyledChar> GetEnumerator()
	{
		return this.chars.GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return this.chars.GetEnumerator();
	}

	public void RemoveRange(int index, int count)
	{
        // An index at or past the end removes nothing. Otherwise count is clamped, so Count 5,
        // index 3 and count 10 removes 2.
        if (index >= this.Count)
            return;

        this.chars.RemoveRange(index, Math.Min(this.Count - index, count));
	}

	public void TrimExcess()
	{
        chars.TrimExcess();
	}

	public void AddRange(IEnumerable<StyledChar> collection)
	{
		this.chars.AddRange(collection);
	}
}
