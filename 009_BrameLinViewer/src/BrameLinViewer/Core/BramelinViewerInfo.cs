/*
 * Reports the file version of the assembly running this code. The version is read from the file at
 * that assembly's location, not from its assembly version attribute.
 */
using System.Reflection;
using System.Diagnostics;

namespace BrameLinViewer.Core
{
    public static class BramelinViewerInfo
    {
        /// <summary>
        /// Zisenie verzie aktualne nacitanej dll
        /// </summary>
        public static string GetBramelinManVersion()
        {
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            return myFileVersionInfo.FileVersion;
        }
    }
}
