/*
 * Fills the background of a span of text cells with a brush, and can describe a solid brush's
 * colour as an options string; a null brush paints nothing.
 */
using System.Drawing;

public sealed class BrushFillRenderer : NotifyingComponent
{
	private System.Drawing.Brush brush;
	public BrushFillRenderer(System.Drawing.Brush brush)
	{
		this.SetBrush(brush);
		this.IsActive(true);
	}
	public System.Drawing.Brush GetBrush()
	{
		return this.brush;
	}
	public void SetBrush(System.Drawing.Brush brush)
	{
		this.brush = brush;
	}
	public override void Paint(Graphics graphics, Point location, CellContext context)
	{
		if (this.GetBrush() != null)
		{
			// Width is the column span times the character width: columns 3 to 7 at 8 px give 32
			// px. An empty span returns without drawing.
			Rectangle rect = new Rectangle(location.X, location.Y, (context.GetEndPosition().Column - context.GetStartPosition().Column) * context.Metrics.GetCharWidth(), context.Metrics.GetLineHeight());
			if (rect.Width == 0)
			{
				return;
			}
			graphics.FillRectangle(this.GetBrush(), rect);
		}
	}
	/// <summary>
	/// Only a SolidBrush with a non-empty HTML colour produces text, wrapped between two looked-up
	/// strings; any other brush returns an empty string.
	/// </summary>
	public override string CreateOptions()
	{
		string text = string.Empty;
		if (this.GetBrush() is System.Drawing.SolidBrush)
		{
			string color = ColorFormatter.ToHtmlColor((this.GetBrush() as System.Drawing.SolidBrush).Color);
			if (color != string.Empty)
			{
				text = string.Concat(new string[]
				{
					text,
					StringTable.Lookup(-1236746276),
					color,
					StringTable.Lookup(-1236749444)
				});
			}
		}
		return text;
	}
}
