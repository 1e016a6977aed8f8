/// <summary>
/// Event arguments carrying a status message and a finished state.
/// </summary>
public sealed class StatusEventArgs : System.EventArgs
{
    private string message;
    private bool finished;

    /// <summary>
    /// Constructor.
    /// </summary>
    public StatusEventArgs() : base()
    {
    }

    /// <summary>
    /// Returns the status message.
    /// </summary>
    /// <returns>Status message.</returns>
    public string GetMessage()
    {
        return message;
    }

    /// <summary>
    /// Sets the status message.
    /// </summary>
    /// <param name="value">Status message.</param>
    public void SetMessage(string value)
    {
        message = value;
    }

    /// <summary>
    /// Returns the finished state.
    /// </summary>
    /// <returns>Finished state.</returns>
    public bool IsFinished()
    {
        return finished;
    }

    /// <summary>
    /// Sets the finished state.
    /// </summary>
    /// <param name="value">Finished state.</param>
    public void SetFinished(bool value)
    {
        finished = value;
    }
}
