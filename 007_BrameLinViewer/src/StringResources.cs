/// <summary>
/// Stand-in for the obfuscator's hidden-string table (DreamCrypt). The table and its decoder are
/// not part of the sources; each lookup returns a marker made from the id ("#1497171626"), never
/// the text. Lookup and Lookup2 read the same table.
/// </summary>
internal static class StringResources
{
    internal static string Lookup(int id)
    {
        return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    internal static string Lookup2(int id)
    {
        return Lookup(id);
    }
}

/// <summary>
/// Stand-in for the hidden-string table that LoginDialog (from the viewer's copy) reads; returns a
/// marker made from the id, never the text.
/// </summary>
internal static class StringTable
{
    internal static string eba(int id)
    {
        return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
