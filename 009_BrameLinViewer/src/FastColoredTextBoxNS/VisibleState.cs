namespace FastColoredTextBoxNS
{
  /// <summary>
  /// Visible state of each char of text
  /// </summary>
  public enum VisibleState : byte
  {
    /// <summary>
    /// Line visible
    /// </summary>
    Visible = 0,
    /// <summary>
    /// Line is visible and it is starting of hidden blocks
    /// </summary>
    StartOfHiddenBlock = 1,
    /// <summary>
    /// Line is hidden
    /// </summary>
    Hidden = 2,
  }
}
