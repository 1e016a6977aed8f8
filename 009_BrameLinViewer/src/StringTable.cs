// Stand-in for the hidden-string table that the code calls (StringTable.eba / Get / Lookup).
// The real table is hidden by an obfuscator and is not decoded here: each call returns a marker
// made from the id ("#-1236767746"), never the text.

/// <summary>
/// Returns a marker made from the id of a hidden string.
/// </summary>
internal static class StringTable
{
    internal static string eba(int id)
    {
        return "#" + id;
    }

    internal static string Get(int id)
    {
        return "#" + id;
    }

    internal static string Lookup(int id)
    {
        return "#" + id;
    }
}
