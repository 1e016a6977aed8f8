using System;
using System.Windows.Forms;

namespace BrameLinViewer
{
    /// <summary>
    /// Trieda aplikácie 
    /// </summary> 
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Stored before Run, so the main form is reachable through
            // BrameLinViewerApp.FormApplication while the application runs.
            BrameLinViewerApp.FormApplication = new FormMain();
            Application.Run(BrameLinViewerApp.FormApplication);
        }
    }
}
