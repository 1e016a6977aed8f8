/*
 * Named Win32 message numbers, letting window-procedure and message-filter code compare incoming
 * messages by name instead of raw hex.
 */
using System;

namespace BrameLinViewer
{
  /// <summary>
  /// Provides Win32 constants
  /// </summary>
  public static class SWin32
  {
    public const Int32 WM_MDINEXT = 0x0224;
    public const Int32 WM_SYSKEYDOWN = 0x0104;
    public const Int32 WM_KEYDOWN = 0x0100;
    public const Int32 WM_KEYUP = 0x0101;
    /// <summary>
    /// Tab-control message that converts between a window rectangle and its display area.
    /// </summary>
    public const Int32 TCM_ADJUSTRECT = 0x1328;
  }
}
