/// <summary>
/// An empty class with no members or data.
/// </summary>
public sealed class PlaceholderRecord {
}
