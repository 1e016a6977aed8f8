namespace BrameLinViewer
{
  /// <summary>
  /// Describes all possible states
  /// </summary>
  internal enum StatisticsProgressionState
  {
    /// <summary>
    /// States are listed in progression order: collecting, then generating, then done.
    /// </summary>
    Collecting,
    Generating,
    Done
  }
}
