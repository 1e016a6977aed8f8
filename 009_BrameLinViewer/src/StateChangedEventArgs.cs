/*
 * Event arguments that carry a source filter, two flags and a count. Every value starts at its
 * default (null, false, 0) and is filled in through setters after construction. The source can
 * only be set from within the same assembly, while the flags and the count are publicly settable.
 */
using System;

public sealed class StateChangedEventArgs : EventArgs
{
    /// <summary>
    /// Sender of the Event
    /// </summary>
    private FilterBase m_Item;
    private bool m_Expanding;
    private int m_changedItem;
    private bool m_mirror;

    
    public StateChangedEventArgs()
   	{

     }

    /// <summary>
    /// Gets the Sender
    /// </summary>
    public FilterBase GetSource()
    {
        return this.m_Item;
    }


    /// <summary>
    /// Sets the SEnder
    /// </summary>
    /// <param name="value">New Sender</param>
    internal void SetSource(FilterBase value)
    {
        this.m_Item = value;
    }

    public bool GetIsActive()
    {
        return this.m_Expanding;
    }


    public void SetIsActive(bool value)
    {
        this.m_Expanding = value;
    }


    public int GetCount()
    {
        return this.m_changedItem;
    }


    public void SetCount(int value)
    {
        this.m_changedItem = value;
    }

    public bool GetIsReady()
    {
        return this.m_mirror;
    }

    public void SetIsReady(bool value)
    {
        this.m_mirror = value;
    }

}
