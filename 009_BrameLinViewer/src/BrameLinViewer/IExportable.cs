using System;

namespace BrameLinViewer
{
  /// <summary>
  /// Provides a way to customize an exportable object
  /// </summary>
  public interface IExportable
  {
    /// <summary>
    /// Enable true turns export interaction on and false turns it off.
    /// </summary>
    void ToggleExportInteractibility(Boolean Enable);
  }
}
