/*
 * Event data carrying one CellContext record, which the constructor stores through SetRecord and
 * GetRecord returns.
 */
using System;

public sealed partial class RecordEventArgs : EventArgs
{

    public RecordEventArgs(CellContext record)
    {
        this.SetRecord(record);
    }

    public CellContext GetRecord()
    {
        return this.mRecord;
    }

    public void SetRecord(CellContext record)
    {
        this.mRecord = record;
    }

}
