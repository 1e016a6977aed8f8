using System;

namespace FastColoredTextBoxNS
{
  /// <summary>
  /// Type of strings wordwrappimg
  /// </summary>
  public enum WordWrapMode
  {
    /// <summary>Words are wrapped at the width of the control</summary>
    WordWrapControlWidth = 0,
    /// <summary>Words are wrapped at the preferred width</summary>
    WordWrapPreferredWidth = 1,
    /// <summary>Any characters can be wrapped at the width of the control</summary>
    CharWrapControlWidth = 2,
    /// <summary>Any characters can be wrapped at the preferred width</summary>
    CharWrapPreferredWidth = 3,
    /// <summary>Custom word wrapping</summary>
    Custom = 4
  }
}
