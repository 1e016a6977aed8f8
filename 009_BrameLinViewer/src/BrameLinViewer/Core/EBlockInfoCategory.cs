using System;

namespace BrameLinViewer.Core
{
  /// <summary>
  /// Describes the stored object merged with a block information
  /// </summary>
  [Flags]
  internal enum EBlockInfoCategory
  {
    Messages = 0x1,
    BrameLinBlocks = 0x2,
    Blocks = 0x4,
    /// <summary>
    /// All is 0x7, the three flags combined; any new category must be added here too.
    /// </summary>
    All = Messages | BrameLinBlocks | Blocks
  }
}
