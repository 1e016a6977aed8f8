/*
 * Tracks one read position: a block position, an index and a message, changed together through
 * Assign.
 */
using BramelinDrv.CHDU;

internal sealed class MessageCursor
{
    private long _position;
    private int _index;
    private ChduMessage _message;
    public MessageCursor()
    {
        // Starts empty, with position -1, index 0 and no message.
        SetPosition(-1L);
        SetIndex(0);
        SetMessage(null);
    }
    public long Position()
    {
        return _position;
    }
    private void SetPosition(long value)
    {
        _position = value;
    }
    public int Index()
    {
        return _index;
    }
    private void SetIndex(int value)
    {
        _index = value;
    }
    public ChduMessage Message()
    {
        return _message;
    }
    private void SetMessage(ChduMessage value)
    {
        _message = value;
    }
    public bool IsAt(long position)
    {
        return false;
    }
    /// <summary>
    /// A null message always resets position to -1 and index to 0, ignoring the arguments, so the
    /// empty state matches the one set by the constructor.
    /// </summary>
    public void Assign(long position, int index, ChduMessage message)
    {
        if (message == null)
        {
            SetPosition(-1L);
            SetIndex(0);
        }
        else
        {
            SetPosition(position);
            SetIndex(index);
        }
        SetMessage(message);
    }
}
