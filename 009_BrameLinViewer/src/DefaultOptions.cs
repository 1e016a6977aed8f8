/// <summary>
/// An empty sealed class with no members or behaviour of its own.
/// </summary>
public sealed class DefaultOptions
{
}
