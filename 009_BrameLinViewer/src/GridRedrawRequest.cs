/*
 * A clickable region that stores an ordinal and draws itself as the outline of its bounds with the
 * given pen.
 */
using System.Drawing;

public sealed class GridRedrawRequest
    : ClickableRegion
{
    public readonly int ordinal;

    public GridRedrawRequest(int ordinal, Rectangle bounds) : base(bounds)
    {
        this.ordinal = ordinal;
    }

    public override void Draw(Graphics graphics, Pen pen)
    {
        graphics.DrawRectangle(pen, this.bounds);
    }
}
