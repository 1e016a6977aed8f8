/*
 * Holds one request for a binary handler as a set of values fixed at construction: a name, a flag,
 * a byte payload, a handler mode, a length, an encryption flag and a context object. Each value is
 * read back through its own accessor method, and Clone builds a new instance from those accessors.
 */
using System.Collections.Generic;

using BramelinDrv.CHDU;

internal class BinaryHandlerRequest
{
    private readonly string _name;
    private readonly bool _isFlagged;
    private readonly System.Collections.Generic.IList<byte> _payload;
    private readonly BramelinDrv.CHDU.EBinaryHandlerMode _handlerMode;
    private readonly long _length;
    private readonly bool _isEncrypted;
    private readonly BinaryContext _options;
    /// <summary>
    /// Public construction always sets the flag to false; only derived types can choose it, through
    /// the protected constructor.
    /// </summary>
    public BinaryHandlerRequest(string key, System.Collections.Generic.IList<byte> hashedData, BramelinDrv.CHDU.EBinaryHandlerMode procRealm, long dateExpires, bool isEncrypted, BinaryContext options)
        : this(key, false, hashedData, procRealm, dateExpires, isEncrypted, options)
    {
    }
    protected BinaryHandlerRequest(string key, bool hashedKey, System.Collections.Generic.IList<byte> hashedData, BramelinDrv.CHDU.EBinaryHandlerMode procRealm, long dateExpires, bool isEncrypted, BinaryContext options)
    {
        this._name = key;
        this._isFlagged = hashedKey;
        // The payload list is kept by reference, not copied, so later changes the caller makes to
        // it show through Payload().
        this._payload = hashedData;
        this._handlerMode = procRealm;
        this._length = dateExpires;
        this._isEncrypted = isEncrypted;
        this._options = options;
    }
    public virtual BinaryHandlerRequest Clone()
    {
        // The clone shares the same payload list and context object with this instance rather than
        // copying them.
        return new BinaryHandlerRequest(this.Name(), false, this.Payload(), this.HandlerMode(), this.Length(), this.IsEncrypted(), this.Options());
    }
    public string Name()
    {
        return _name;
    }
    public bool IsFlagged()
    {
        return _isFlagged;
    }
    public System.Collections.Generic.IList<byte> Payload()
    {
        return _payload;
    }
    public BramelinDrv.CHDU.EBinaryHandlerMode HandlerMode()
    {
        return _handlerMode;
    }
    public long Length()
    {
        return _length;
    }
    public bool IsEncrypted()
    {
        return _isEncrypted;
    }
    public BinaryContext Options()
    {
        return _options;
    }
}
