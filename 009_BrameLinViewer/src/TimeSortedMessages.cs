/*
 * A SortedDictionary of DayEntry values keyed by DateTime, so enumeration runs in ascending time
 * order.
 */
using System.Collections.Generic;
using BramelinDrv.CHDU;

internal sealed class TimeSortedMessages : SortedDictionary<System.DateTime, DayEntry>
{
    public TimeSortedMessages()
    {
    }
    public long FirstBlockNumber()
    {
        return -1;
    }
    public long LastBlockNumber()
    {
        return -1;
    }
    public System.DateTime FirstTime()
    {
        return System.DateTime.MinValue;
    }
    public System.DateTime LastTime()
    {
        return System.DateTime.MinValue;
    }
}
