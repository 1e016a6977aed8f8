namespace BrameLinViewer
{
  /// <summary>
  /// Describes the different port types used to communicate with a BramelinIS
  /// </summary>
  public enum EPortType
  {
    /// <summary>
    /// Physical is 0, so an unset port type defaults to a physical port.
    /// </summary>
    Physical,
    Virtual,
    Remote,
    Rest,
    ChduServer
  }
}
