namespace BrameLinViewer
{
  /// <summary>
  /// Provides different mode to save content into files
  /// </summary>
  internal enum EExportMode
  {
    /// <summary>
    /// Values are implicit, so reordering members changes any stored numeric value.
    /// </summary>
    Files,
    Messages,
    MessagesFromStart,
    Chdu,
    ChduFromStartBlock,
    Chdu4G,
    Chdu16G,
    ChduPeriod
  }
}
