namespace BrameLinViewer
{
  /// <summary>
  /// Provides different mode to save content into files
  /// </summary>
  public enum EExportMode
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
    ChduPeriod,
    /// <summary>
    /// Transfer modes of the REST export (RemoteExportChduPars.Mode): the image as it is, or
    /// compressed.
    /// </summary>
    FILE,
    GZIP
  }
}
