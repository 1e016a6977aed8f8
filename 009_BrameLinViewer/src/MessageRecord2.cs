/*
 * A record of one message read from storage: its first block, block count, stamp flag, raw bytes,
 * message type and an lz value, each returned by an accessor.
 */
using System;
using BramelinDrv.CHDU;

internal sealed class MessageRecord2
{
    private readonly long _startBlock;
    private readonly long _blockCount;
    private readonly bool _isStamp;
    private readonly byte[] _data;
    private readonly lz _flags;
    private readonly BramelinDrv.CHDU.EMessageType _messageType;
    /// <summary>
    /// The five-argument form passes 0 for the lz value.
    /// </summary>
    public MessageRecord2(long startBlock, long blockCount, bool isStamp, byte[] data, BramelinDrv.CHDU.EMessageType messageType)
        : this(startBlock, blockCount, isStamp, data, messageType, 0)
    {
    }
    public MessageRecord2(long startBlock, long blockCount, bool isStamp, byte[] data, BramelinDrv.CHDU.EMessageType messageType, lz contextTag)
    {
        this._startBlock = startBlock;
        this._blockCount = blockCount;
        this._isStamp = isStamp;
        // The byte array is stored as given, not copied, so Data() hands out the same array and
        // writes to it change this record.
        this._data = data;
        this._messageType = messageType;
        this._flags = contextTag;
    }
    public long StartBlock()
    {
        return _startBlock;
    }
    public long BlockCount()
    {
        return _blockCount;
    }
    public bool IsStamp()
    {
        return _isStamp;
    }
    public BramelinDrv.CHDU.EMessageType MessageType()
    {
        return _messageType;
    }
    public byte[] Data()
    {
        return _data;
    }
    public lz Flags()
    {
        return _flags;
    }
}
