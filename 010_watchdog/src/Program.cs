using System;
using System.Windows.Forms;
using brameLin.watchdog;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new ActionSettingsForm(ApplicationSetup.Load(ConfigPaths.GetSetupFilePath())));
	}
}
