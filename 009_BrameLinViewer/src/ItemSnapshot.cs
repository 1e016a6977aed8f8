/*
 * Holds a flag, a count, a timestamp and a byte total that are fixed at construction; the getters
 * only read them back, so a snapshot never changes.
 */
using System;

internal sealed class ItemSnapshot
{
    readonly bool flag;
    readonly int count;
    readonly DateTime timestamp;
    readonly long totalBytes;

    public ItemSnapshot(bool flag, int count, DateTime timestamp, long totalBytes)
    {
        this.flag = flag;
        this.count = count;
        this.timestamp = timestamp;
        this.totalBytes = totalBytes;
    }

    public bool GetFlag() { return this.flag; }
    public int GetCount() { return this.count; }
    public DateTime GetTimestamp() { return this.timestamp; }
    public long GetTotalBytes() { return this.totalBytes; }
}
