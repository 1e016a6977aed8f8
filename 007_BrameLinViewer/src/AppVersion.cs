/// <summary>
/// Version strings come from file version resources, so they read "major.minor.build.revision" and
/// can be null when a file has none.
/// </summary>
public static class AppVersion
{
	/// <summary>
	/// Vrací aktuální verzi aplikace. Hodnotu převezme ze sestavení.
	/// </summary>
	public static string GetExecutingVersion()
	{
		// verze se převezme z exe
		return System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
	}

	/// <summary>
	/// Vrací aktuální verzi ovladače.
	/// </summary>
	public static string GetBramelinVersion()
	{
		// The looked-up string is a file path; a missing file makes GetVersionInfo throw.
		return System.Diagnostics.FileVersionInfo.GetVersionInfo(StringResources.Lookup(1497212609)).FileVersion;
	}

	/// <summary>
	/// Vrací aktuální verzi BOS.
	/// </summary>
	public static string GetBosVersion()
	{
		return System.Diagnostics.FileVersionInfo.GetVersionInfo(StringResources.Lookup(1497212662)).FileVersion;
	}
}
