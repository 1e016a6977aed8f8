using System;
using System.IO;

namespace brameLin.watchdog
{
  /// <summary>
  /// Where the setup file lives.
  /// </summary>
  internal static class ConfigPaths
  {
    /// <summary>
    /// The setup file in the user's application data folder (brameLin.watchdog\ApplicationSetup.xml);
    /// the folder is created when missing.
    /// </summary>
    internal static string GetSetupFilePath()
    {
      string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "brameLin.watchdog");
      Directory.CreateDirectory(folder);
      return Path.Combine(folder, "ApplicationSetup.xml");
    }
  }
}
