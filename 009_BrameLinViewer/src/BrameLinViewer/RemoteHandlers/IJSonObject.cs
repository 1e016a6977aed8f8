using System;

namespace BrameLinViewer.RemoteHandlers
{
  /// <summary>
  /// Provides a way to build a JSON representation
  /// </summary>
  public interface IJSonObject
  {
    /// <summary>
    /// Each implementer builds and returns its own JSON text as a string.
    /// </summary>
    String GetJSon();
  }
}
