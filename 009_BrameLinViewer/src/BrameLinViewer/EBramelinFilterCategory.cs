using System;

namespace BrameLinViewer
{
  /// <summary>
  /// Provides different categories. Flags can be combined
  /// </summary>
  [Flags]
  public enum EBramelinFilterCategory
  {
    /// <summary>
    /// Include standard message criterias such as last hour, last day, between and exact date
    /// </summary>
    Date = 0x1,
    Blocks = 0x2,
    MessageGroup = 0x4,
    MessageType = 0x8,
    /// <summary>
    /// All is the OR of every category, value 0xF, so a newly added flag must also be ORed in here.
    /// </summary>
    All = Date|Blocks|MessageGroup|MessageType
  }
}
