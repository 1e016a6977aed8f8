namespace BrameLinViewer
{
  /// <summary>
  /// Describes the different tree node state
  /// </summary>
  internal enum ETreeNodeState
  {
    /// <summary>
    /// None is 0, the default, meaning neither collapsed nor expanded.
    /// </summary>
    None,
    Collapsed,
    Expanded,
  }
}
