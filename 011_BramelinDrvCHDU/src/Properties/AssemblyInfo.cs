using System.Reflection;

// BramelinDrv.dll ma rovnaku verziu ako BramelinDrvAPI.dll (BramelinDrvAPI.initialize ich porovnava)
[assembly: AssemblyTitle("BramelinDrv")]
[assembly: AssemblyVersion("2.0.5.0")]
[assembly: AssemblyFileVersion("2.0.5.0")]
