/*
 * Draws a small zigzag along the bottom edge of a cell, using a pen of the given alpha and colour
 * that the renderer creates and disposes itself.
 */
using System.Drawing;

public sealed class ZigzagBorderRenderer : NotifyingComponent
{
    public ZigzagBorderRenderer(int alpha, Color color)
    {
        this.SetPen(new Pen(Color.FromArgb(alpha, color)));
    }

    private Pen pen;
    private Pen GetPen()
    {
        return this.pen;
    }
    private void SetPen(Pen value)
    {
        this.pen = value;
    }

    public override void DrawBorder(Graphics g, Point location, CellContext item)
    {
        Size sizeDir = NotifyingComponent.ComputeSize(item);

        Point p1 = new Point(location.X, (location.Y + sizeDir.Height) - 1);
        Point p2 = new Point((location.X + sizeDir.Width), (location.Y + sizeDir.Height) - 1);
        this.DrawZigzag(g, p1, p2);
    }

    /// <summary>
    /// Steps 2 pixels at a time, alternating 1 pixel above and below the line: from x=0 to x=6 the
    /// points are (0,y-1), (2,y+1), (4,y-1) and (6,y+1). Spans narrower than 2 pixels get a
    /// straight line.
    /// </summary>
    private void DrawZigzag(Graphics g, Point point1, Point point2)
    {
        if ((point2.X - point1.X) < 2)
        {
            g.DrawLine(this.GetPen(), point1, point2);
            return;
        }
        int dir = -1;
        System.Collections.Generic.List<Point> points = new System.Collections.Generic.List<Point>();
        for (int i = point1.X; i <= point2.X; i = i + 2)
        {
            points.Add(new Point(i, point1.Y + dir));
            dir = -dir;
        }
        g.DrawLines(this.GetPen(), points.ToArray());
    }

    public override void Dispose()
    {
        base.Dispose();
        if (this.GetPen() != null) this.GetPen().Dispose();
    }

}
