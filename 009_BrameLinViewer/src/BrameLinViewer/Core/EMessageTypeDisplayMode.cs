namespace BrameLinViewer.Core
{
  /// <summary>
  /// Describes the display mode
  /// </summary>
  internal enum EMessageTypeDisplayMode
  {
    /// <summary>
    /// Default is 0, so an unset field of this type reads as Default.
    /// </summary>
    Default,
    UserDefined,
    MessageSpecific
  }
}
