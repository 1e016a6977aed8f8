/// <summary>
/// Result of an HTTP post: the response text, or the exception that stopped it.
/// </summary>
internal sealed class ErrorReport
{
    public string Message { get; set; }
    public System.Exception Error { get; set; }
}
