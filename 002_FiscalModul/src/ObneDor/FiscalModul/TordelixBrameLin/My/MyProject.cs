using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace ObneDor.FiscalModul.TordelixBrameLin.My
{
    /// <summary>
    /// The VB "My" module the code calls (My.MyProject.Computer.FileSystem, My.MyProject.Application.Info),
    /// served by the Microsoft.VisualBasic classes a VB project generates it over.
    /// </summary>
    internal static class MyProject
    {
        private static readonly Computer _Computer = new Computer();
        private static readonly ApplicationBase _Application = new ApplicationBase();

        internal static Computer Computer
        {
            get { return _Computer; }
        }

        internal static ApplicationBase Application
        {
            get { return _Application; }
        }
    }
}
