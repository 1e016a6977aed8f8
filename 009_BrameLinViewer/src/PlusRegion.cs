/*
 * A clickable square for one line index that draws itself as a filled, outlined box with a plus
 * sign inside.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

public sealed class PlusRegion : ClickableRegion
{
    public readonly int Index;
    public PlusRegion(int lineIndex, Rectangle bounds)
        : base(bounds)
    {
        Index = lineIndex;
    }
    /// <summary>
    /// This overload takes extra pens and a brush and does not override the base Draw. The strokes
    /// are inset 2 pixels, so bounds (10, 20, 9, 9) get a horizontal stroke at y 24 from x 12 to
    /// 17.
    /// </summary>
    public void Draw(Graphics graphics, Pen pen, Brush backgroundBrush, Pen markPen)
    {
        graphics.FillRectangle(backgroundBrush, bounds);
        graphics.DrawRectangle(pen, bounds);
        graphics.DrawLine(markPen, bounds.Left + 2, bounds.Top + bounds.Height / 2, bounds.Right - 2, bounds.Top + bounds.Height / 2);
        graphics.DrawLine(markPen, bounds.Left + bounds.Width / 2, bounds.Top + 2, bounds.Left + bounds.Width / 2, bounds.Bottom - 2);
    }
}
