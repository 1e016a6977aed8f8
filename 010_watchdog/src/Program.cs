/*
 * Loads the setup from the user's setup file and shows the action settings dialog modally.
 */
using System;
using System.Windows.Forms;
using brameLin.watchdog;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		new ActionSettingsForm(ApplicationSetup.Load(ConfigPaths.GetSetupFilePath())).ShowDialog();
	}
}
