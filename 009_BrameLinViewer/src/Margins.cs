/// <summary>
/// Holds four independent integer edge sizes, set together by the constructor with no range checks.
/// </summary>
public struct Margins
{
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
    public Margins(int left, int top, int right, int bottom)
    {
        this.Left = left;
        this.Top = top;
        this.Right = right;
        this.Bottom = bottom;
    }
}
