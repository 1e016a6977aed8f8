/*
 * Draws a run of grid cells from one line in a text view, using a text brush, a background brush
 * and a font style, and exports the same style as a CSS declaration string or as an Options
 * object. Draw takes its cell range, character size and line data from the CellContext and its
 * View. When no text brush is set, Draw creates one from the view's ForeColor and stores it, so
 * style exports made after drawing include that color. Only solid brushes contribute colors to the
 * exports.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// Zeichnet Zeichen mit Vordergrund-, Hintergrund-Brush und Schriftstil.
/// </summary>
public class StyledTextRenderer : NotifyingComponent {

    #region Felder

    /// <summary>
    /// Brush zum Rendern des Textes.
    /// </summary>
    private Brush foreground;

    /// <summary>
    /// Brush zum Rendern des Hintergrundes.
    /// </summary>
    private Brush background;

    /// <summary>
    /// Stil des Textes.
    /// </summary>
    private FontStyle fStyle;

    /// <summary>
    /// StringFormat zum Rendern des Textes.
    /// </summary>
    public StringFormat TextFormat;

    #endregion Felder

    #region Konstruktoren

    /// <summary>
    /// Dieser Konstruktor initialisiert eine neue Instanz der StyledTextRenderer-Klasse
    /// </summary>
    /// <param name="foreground">Legt die Brush fest, mit der der Text gezeichnet wird.</param>
    /// <param name="background">Legt die Brush fest, mit der der Hintergrund gefüllt wird.</param>
    /// <param name="fStyle">Legt den Schriftstil fest.</param>
    public StyledTextRenderer(Brush foreground, Brush background, FontStyle fStyle) {
        this.SetTextBrush(foreground); // Brush zum Rendern des Textes.
        this.SetBackBrush(background); // Brush zum Rendern des Hintergrundes.
        this.SetFontStyle(fStyle); // Legt den Schriftstil fest.
        // Trailing spaces are included when the string is measured and laid out.
        this.TextFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
    }

    #endregion Konstruktoren

    #region Methoden

    /// <summary>
    /// Liefert die Vordergrund-Brush.
    /// </summary>
    public Brush GetTextBrush() {
        return foreground;
    }

    /// <summary>
    /// Setzt die Vordergrund-Brush.
    /// </summary>
    public void SetTextBrush(Brush foreground) {
        // The renderer never disposes the brushes it holds, and replacing one leaves the old brush
        // untouched.
        this.foreground = foreground;
    }

    public Brush GetBackBrush() {
        return background;
    }

    public void SetBackBrush(Brush background) {
        this.background = background;
    }

    public FontStyle GetFontStyle() {
        return this.fStyle;
    }

    public void SetFontStyle(FontStyle fStyle) {
        this.fStyle = fStyle;
    }

    public override void Draw(Graphics g, Point cLoc, CellContext context) {
        if (GetBackBrush() != null) {
            // The fill spans the column count times the character width; columns 3 to 7 at width 8
            // give a rectangle 32 pixels wide and one character high.
            g.FillRectangle(GetBackBrush(), cLoc.X, cLoc.Y, (context.GetEnd().Column - context.GetStart().Column) * context.View.GetCharWidth(), context.View.GetCharHeight());
        }

        int i;
        float thisColumnX;

        // Derives a font from the view font with this style applied; the using block disposes it
        // when drawing ends.
        using (Font fnt = new Font(context.View.Font, GetFontStyle())) {
            CellItemList line = context.View.GetLine(context.GetStart().Line);
            float cellWidth = context.View.GetCharWidth();
            // Moves the text baseline down by half the line interval.
            float cell_Y = cLoc.Y + context.View.GetLineInterval() / 2;
            // Starts a third of a character width to the left of the cell; with X 100 and width 9,
            // the first glyph is drawn at 97.
            thisColumnX = cLoc.X - context.View.GetCharWidth() / 3;

            // This brush is created once and kept, so later draws reuse it.
            if (GetTextBrush() == null) {
                SetTextBrush(new SolidBrush(context.View.ForeColor));
            }

            if (context.View.ShouldFitChars()) {    // Zeichen auf die Zellenbreite skalieren
                for (i = context.GetStart().Column; i < context.GetEnd().Column; i++) {
                    // Each symbol is measured with the styled font, because bold or italic changes
                    // the glyph width.
                    SizeF s = Document.MeasureChar(fnt, line[i].Symbol);

                    GraphicsState state = g.Save();
                    // Glyphs up to one pixel wider than the cell keep scale 1. With cell width 8
                    // and a measured width of 12, zoomX is 8/12 ≈ 0.667.
                    float zoomX = s.Width > context.View.GetCharWidth() + 1 ? context.View.GetCharWidth() / s.Width : 1f;
                    // Shifts the glyph down by (1 − zoomX) × height / 2 to make up for the
                    // shrunken height; at 0.667 and height 14 that is about 2.3 pixels.
                    g.TranslateTransform(thisColumnX, cell_Y + ((1f - zoomX) * context.View.GetCharHeight() / 2f));
                    // Height is scaled by the square root of zoomX (≈0.816 at 0.667), so glyphs
                    // get narrower faster than they get shorter.
                    g.ScaleTransform(zoomX, (float)Math.Sqrt(zoomX));
                    g.DrawString(line[i].Symbol.ToString(), fnt, GetTextBrush(), 0f, 0f, TextFormat);
                    // Restoring the saved state keeps one cell's transform from adding to the next
                    // one.
                    g.Restore(state);

                    // Advances by exactly one cell whatever the glyph's size, so columns stay
                    // aligned.
                    thisColumnX += cellWidth;
                }
            } else {

                for (i = context.GetStart().Column; i < context.GetEnd().Column; i++) {
                    // Unscaled path: wide glyphs can overlap the next cell.
                    g.DrawString(line[i].Symbol.ToString(), fnt, GetTextBrush(), thisColumnX, cell_Y, TextFormat);
                    thisColumnX += cellWidth;
                }
            }
        } // using
    }

    /// <summary>
    /// Each declaration starts with a space; a result with no solid brushes and a regular style is
    /// empty.
    /// </summary>
    public override string ToStyleString() {
        string stylestring = string.Empty;

        if (GetBackBrush() is SolidBrush) {
            string colorstring = ColorFormatter.ToHtmlColor((GetBackBrush() as SolidBrush).Color);
            // A color that formats to an empty string is left out.
            if (colorstring != string.Empty) {
                stylestring += " background-color: " + colorstring + ";";
            }
        }

        if (GetTextBrush() is SolidBrush) {
            string colorstring = ColorFormatter.ToHtmlColor((GetTextBrush() as SolidBrush).Color);
            if (colorstring != string.Empty) {
                stylestring += " color: " + colorstring + ";";
            }
        }

        // Each style flag is tested separately, so combined styles such as bold italic emit
        // several declarations.
        if ((GetFontStyle() & FontStyle.Bold) != 0) {
            stylestring += " font-weight: bold;";
        }

        if ((GetFontStyle() & FontStyle.Italic) != 0) {
            stylestring += " font-style: italic;";
        }

        if ((GetFontStyle() & FontStyle.Strikeout) != 0) {
            stylestring += " text-decoration: line-through;";
        }

        if ((GetFontStyle() & FontStyle.Underline) != 0) {
            stylestring += " text-decoration: underline;";
        }

        return stylestring;
    }

    /// <summary>
    /// Colors are only taken from solid brushes. Style declarations are appended to whatever style
    /// the new Options already holds, each one ending with a space.
    /// </summary>
    public override Options CreateOptions() {
        Options options = new Options();

        if (GetBackBrush() is SolidBrush) {
            options.SetBackColor((GetBackBrush() as SolidBrush).Color);
        }

        if (GetTextBrush() is SolidBrush) {
            options.SetForeColor((GetTextBrush() as SolidBrush).Color);
        }

        if ((GetFontStyle() & FontStyle.Bold) != 0) {
            options.SetStyle(options.GetStyle() + "font-weight: bold; ");
        }

        if ((GetFontStyle() & FontStyle.Italic) != 0) {
            options.SetStyle(options.GetStyle() + "font-style: italic; ");
        }

        if ((GetFontStyle() & FontStyle.Strikeout) != 0) {
            options.SetStyle(options.GetStyle() + "text-decoration: line-through; ");
        }

        if ((GetFontStyle() & FontStyle.Underline) != 0) {
            options.SetStyle(options.GetStyle() + "text-decoration: underline; ");
        }

        return options;
    }

    #endregion Methoden
}
