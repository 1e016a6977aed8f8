namespace BrameLinViewer
{
  /// <summary>
  /// Describes the message part nature
  /// </summary>
  public enum EMessagePartType
  {
    /// <summary>
    /// The values are implicit from zero, so keep this order if values are persisted.
    /// </summary>
    Request,
    Response,
    Print,
    Stamp
  }
}
