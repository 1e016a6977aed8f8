/*
 * Holds four long values fixed by the constructor. Each one can be read through a named property
 * (ExportedBlocks, ExportedMessages, Position, Length) or through the matching GetFirst to
 * GetFourth method.
 */
using System.Runtime.CompilerServices;

namespace BrameLinViewer
{
/// <summary>
/// Immutable set of four longs, fixed at construction and exposed only through the getters.
/// </summary>
internal sealed class ProgressionInfo
{
    private readonly long first;
    private readonly long second;
    private readonly long third;
    private readonly long fourth;

    public ProgressionInfo(long first, long second, long third, long fourth)
    {
        this.first = first;
        this.second = second;
        this.third = third;
        this.fourth = fourth;
    }

    public long ExportedBlocks => this.first;
    public long ExportedMessages => this.second;
    public long Position => this.third;
    public long Length => this.fourth;

    /// <summary>
    /// The Get methods return the same fields as the properties above, so GetFirst always equals
    /// ExportedBlocks and GetFourth always equals Length.
    /// </summary>
    public long GetFirst() => 
        this.first;

    public long GetSecond() => 
        this.second;

    public long GetThird() => 
        this.third;

    public long GetFourth() => 
        this.fourth;
}
}
