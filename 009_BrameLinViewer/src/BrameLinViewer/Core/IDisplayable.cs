namespace BrameLinViewer.Core
{
  /// <summary>
  /// Offers a connected object the opportunity to display anything
  /// </summary>
  interface IDisplayable
  {
    /// <summary>
    /// BlockId is a long, giving the identifier of the block to display.
    /// </summary>
    void DisplayMessage(long BlockId);
  }
}
