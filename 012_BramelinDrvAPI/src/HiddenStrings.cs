namespace BramelinDrvAPI
{
    /// <summary>
    /// Stand-in for the obfuscator's hidden string table t.db (its data is not in the repository).
    /// It returns a marker made from the id ("#" + id), never the text.
    /// </summary>
    internal static class t
    {
        internal static string db(int id)
        {
            return "#" + id.ToString();
        }
    }

    /// <summary>
    /// Stand-in for the obfuscator's hidden string table Retazce.Daj (its data is not in the repository).
    /// It returns a marker made from the id ("#" + id), never the text.
    /// </summary>
    internal static class Retazce
    {
        internal static string Daj(int id)
        {
            return "#" + id.ToString();
        }
    }
}

/// <summary>
/// Stand-in for the viewer's hidden string table StringTable.eba, which the daily closure
/// (009_BrameLinViewer/src/BramelinDrvAPI/DennaUzavierka.cs, built into this library) calls.
/// It returns a marker made from the id ("#" + id), never the text.
/// </summary>
internal static class StringTable
{
    internal static string eba(int id)
    {
        return "#" + id.ToString();
    }
}
