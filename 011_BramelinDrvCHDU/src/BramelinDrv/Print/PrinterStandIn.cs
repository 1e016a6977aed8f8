// Zastupna tlaciaren (stand-in za zariadenie): tlaciaren, pokladnicna zasuvka a ich ovladac
// su zariadenia, ktore tu nie su. Vytlaceny text sa pripise do suboru <nazov tlaciarne>.txt
// v priecinku PrinterOutputPath z nastavenia.xml (inak %TEMP%/BramelinDrvTlac).
using System;
using System.IO;
using BramelinDrv.CHDU;

namespace BramelinDrv.Print
{
    internal class PrinterStandIn
    {
        private readonly string outputPath;

        internal PrinterStandIn(string outputPath)
        {
            this.outputPath = string.IsNullOrEmpty(outputPath) ? Path.Combine(Path.GetTempPath(), "BramelinDrvTlac") : outputPath;
        }

        /// <summary>
        /// Subor, do ktoreho tlaci tlaciaren s danym nazvom
        /// </summary>
        internal string GetOutputFile(string printer)
        {
            string name = string.IsNullOrEmpty(printer) ? "default" : printer;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(outputPath, name + ".txt");
        }

        internal void Print(string printer, string text)
        {
            Directory.CreateDirectory(outputPath);
            File.AppendAllText(GetOutputFile(printer), text + Environment.NewLine + "----------------------------------------" + Environment.NewLine);
        }

        internal void OpenCashDrawer(string printer, ECashDrawerMode mode)
        {
            Print(printer, "[ZASUVKA " + mode + "]");
        }
    }
}
