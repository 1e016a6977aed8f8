/*
 * Draws a run of grid cells through the base text renderer and queues a redraw region for it; when
 * the next position is not past the start, it instead draws the fixed word BrameLin with the
 * renderer's brush and font style.
 */
using System.Drawing;

public sealed class MergedCellRenderer : StyledTextRenderer
{
	public MergedCellRenderer(Brush styleBrushFore, Brush styleBrushBack, FontStyle styleFont)
		: base(styleBrushFore, styleBrushBack, styleFont)
	{
	}

	public override void Draw(Graphics graphics, Point drawPoint, CellContext formatViewer)
	{
		if (formatViewer.GetLineVisiblePositionNext().I > formatViewer.GetLineVisiblePositionBegin().I)
		{
			base.Draw(graphics, drawPoint, formatViewer);

			// Leading spaces are skipped so the region starts at the first non-space cell: with X
			// 100, cell size 8, a 5-cell run and two leading spaces, shiftPos is 116 and the width
			// is 100 + 40 − 116 = 24.
			int shiftPos = drawPoint.X;
			for (int i = formatViewer.GetLineVisiblePositionBegin().I;
					 i < formatViewer.GetLineVisiblePositionNext().I; i++)
			{
				if (formatViewer.Viewer.CharsRow(formatViewer.GetLineVisiblePositionBegin().J)[i].Char != ' ')
				  break;
				shiftPos += formatViewer.Viewer.GetCellSize();
			}

			formatViewer.Viewer.AddRegion(
				new GridRedrawRequest(formatViewer.GetLineVisiblePositionBegin().J,
					new Rectangle(shiftPos,
												drawPoint.Y,
												drawPoint.X + (formatViewer.GetLineVisiblePositionNext().I - formatViewer.GetLineVisiblePositionBegin().I) *
												 formatViewer.Viewer.GetCellSize() - shiftPos,
												formatViewer.Viewer.GetRowHeight())));
		}
		else
		{
			// The derived font is disposed right after drawing.
			Font specFont = new Font(formatViewer.Viewer.Font, GetFontStyle());
			using (specFont)
			{
				graphics.DrawString("BrameLin",
														specFont,
														GetTextBrush(),
														formatViewer.Viewer.GetCellBeginShift(),
														drawPoint.Y - 2);
			}
			formatViewer.Viewer.AddRegion(
				new GridRedrawRequest(formatViewer.GetLineVisiblePositionBegin().J,
					new Rectangle(formatViewer.Viewer.GetCellBeginShift() + 2,
										drawPoint.Y,
										2 * formatViewer.Viewer.GetRowHeight(),
										formatViewer.Viewer.GetRowHeight())));

		}

	}
}
