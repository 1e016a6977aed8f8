using System;

namespace BrameLinViewer
{
  /// <summary>
  /// Delegate for the GetParam event used to get configuration parameters
  /// </summary>
  /// <param name="Key">Configuration key</param>
  /// <returns>Configuration value</returns>
  public delegate string GetParamEventHandler(string Key);
}
