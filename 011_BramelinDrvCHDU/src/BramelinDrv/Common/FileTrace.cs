using System;
using System.Collections.Generic;
using System.IO;

namespace BramelinDrv.Common
{
    /// <summary>
    /// Zaznam udalosti driveru do suboru podla urovne (1 = chyby, 2 = + upozornenia, 3 = + info, 4 a viac = + debug).
    /// Zaznamy sa zbieraju a zapisu do suboru pri WriteToFile.
    /// </summary>
    public class FileTrace
    {
        private readonly string file;
        private readonly int level;
        private readonly List<string> lines = new List<string>();

        public FileTrace(string file, int level)
        {
            this.file = file;
            this.level = level;
        }

        public int GetTraceLevel()
        {
            return level;
        }

        /// <summary>
        /// Priecinok suboru zaznamu (bez suboru docasny priecinok)
        /// </summary>
        public string GetFolderPath()
        {
            string dir = string.IsNullOrEmpty(file) ? null : Path.GetDirectoryName(Path.GetFullPath(file));
            return string.IsNullOrEmpty(dir) ? Path.GetTempPath() : dir;
        }

        /// <summary>
        /// Priecinok pre datove subory zaznamu (posledne odoslane spravy)
        /// </summary>
        public string GetDataFolderPath()
        {
            return GetFolderPath();
        }

        public void Trace(global::BramelinDrv.BramelinDrv.TraceEventType type, string message)
        {
            if (level < LevelOf(type))
                return;
            lock (lines)
            {
                lines.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + type + " " + message);
            }
        }

        /// <summary>
        /// Zapise nazbierane zaznamy do suboru
        /// </summary>
        public void WriteToFile()
        {
            lock (lines)
            {
                if (lines.Count == 0 || string.IsNullOrEmpty(file))
                    return;
                File.AppendAllLines(file, lines);
                lines.Clear();
            }
        }

        private static int LevelOf(global::BramelinDrv.BramelinDrv.TraceEventType type)
        {
            switch (type)
            {
                case global::BramelinDrv.BramelinDrv.TraceEventType.Error: return 1;
                case global::BramelinDrv.BramelinDrv.TraceEventType.Warning: return 2;
                case global::BramelinDrv.BramelinDrv.TraceEventType.Info: return 3;
                default: return 4;
            }
        }
    }
}
