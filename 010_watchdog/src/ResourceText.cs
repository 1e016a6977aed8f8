/// <summary>
/// Stand-in for the obfuscator's hidden string table: the table is not in the repository and is not
/// decoded, so each id gives a marker made from the id (e.g. "#-1241562564"), never the text.
/// </summary>
internal static class ResourceText
{
	internal static string hb(int id)
	{
		return "#" + id;
	}
}
