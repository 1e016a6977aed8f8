/*
 * A clickable rectangle whose base form draws nothing and shows a hand cursor; subclasses can
 * override either.
 */
using System.Drawing;
using System.Windows.Forms;

public class ClickableRegion
{
    public readonly Rectangle bounds;
    public ClickableRegion(Rectangle bounds)
    {
        this.bounds = bounds;
    }
    public virtual void Draw(Graphics graphics, Pen pen)
    {
    }
    public virtual Cursor GetCursor()
    {
        return Cursors.Hand;
    }
}
