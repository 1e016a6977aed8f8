using System.Reflection;
using System.Runtime.InteropServices;

// Version of the API (BramelinDrvAPI.VerziaAPI, GetAssemblyVersion): the fiscal module (002) requires protocol 2.0.5.0.
[assembly: AssemblyTitle("BramelinDrvAPI")]
[assembly: AssemblyVersion("2.0.5.0")]
[assembly: AssemblyFileVersion("2.0.5.0")]
[assembly: ComVisible(false)]
