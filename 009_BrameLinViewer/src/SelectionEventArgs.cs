/*
 * Event data carrying one ContentCell, fixed by the constructor and readable through
 * GetSelectedItem, since its setter is private.
 */
using System;

public sealed class SelectionEventArgs : EventArgs
{
	// поля
	ContentCell _selectedItem;

	// конструкторы
	public SelectionEventArgs(ContentCell selectedItem)
	{
		this.SetSelectedItem(selectedItem);
	}

	public ContentCell GetSelectedItem()
	{
		return _selectedItem;
	}
	private void SetSelectedItem(ContentCell value)
	{
		_selectedItem = value;
	}
}
