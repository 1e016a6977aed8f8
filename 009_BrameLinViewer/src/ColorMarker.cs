/*
 * A coloured marker tied to one row of a Document. It remembers the document, a label, a row index
 * and a colour, can move the document's caret to its row, and draws itself as a shaded circle.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BramelinDrv.CHDU;

public sealed class ColorMarker
{
    public ColorMarker(Document fclTable, string label, int row)
    {
        _fclTable = fclTable;
        _label = label;
        _row = row;
        // The starting colour comes from the owning document's euy() call; SetColor can replace it
        // later.
        _color = fclTable.euy();
    }
    public Document Owner()
    {
        return _fclTable;
    }
    private void SetOwner(Document value)
    {
        _fclTable = value;
    }
    Document _fclTable;
    public string Label()
    {
        return _label;
    }
    public void SetLabel(string value)
    {
        _label = value;
    }
    string _label;
    public int Index()
    {
        return _row;
    }
    public void SetIndex(int value)
    {
        _row = value;
    }
    int _row;
    public Color Color()
    {
        return _color;
    }
    public void SetColor(Color value)
    {
        _color = value;
    }

    Color _color;

    /// <summary>
    /// Places the caret at column 0 of the marker's row, then passes that caret to ajr with true
    /// and calls exh, in that order.
    /// </summary>
    public void Activate()
    {
        Owner().exo().fei(new GridPosition(0, Index()));
        Owner().ajr(Owner().exo(), true);
        Owner().exh();
    }

    public void Draw(Graphics g, Rectangle bounds)
    {
        // The circle's diameter is one less than ewy(): for example, ewy() of 16 gives a 15 by 15
        // circle at the left edge, top-aligned with bounds.
        var size = Owner().ewy() - 1;

        // The brush rectangle matches the circle, so the 45 degree gradient from white to the
        // marker colour spans it exactly.
        using (var linearBrush = new LinearGradientBrush(new Rectangle(0, bounds.Top, size, size), System.Drawing.Color.White, Color(), 45))
            g.FillEllipse(linearBrush, 0, bounds.Top, size, size);

        using (Pen pen = new Pen(Color()))
            g.DrawEllipse(pen, 0, bounds.Top, size, size);
    }
}
