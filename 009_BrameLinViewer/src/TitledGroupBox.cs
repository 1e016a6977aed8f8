using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Modified GroupBox which allows changing the border color.
/// </summary>
internal class TitledGroupBox : GroupBox {

    #region Private Members

    /// <summary>
    /// The border is shown by default; when hidden, OnPaint clears the whole control and draws only
    /// the title.
    /// </summary>
    private Boolean      showBorder = true;
    private Color        borderColor;

    #endregion // Private Members

    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public TitledGroupBox() {

        // Sets the initial border color.
        ResetAppearance();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="container"></param>
    public TitledGroupBox(IContainer container) {
        // Adds the components.
        container.Add(this);

        // Sets the initial border color.
        ResetAppearance();
    }

    #endregion //Constructors

    #region Public Methods

    /// <summary>
    /// Restores the default border color.
    /// </summary>
    public void ResetAppearance() {

        // The constructors call this, so every new box starts with this border color.
        SetBorderColor(Color.AliceBlue);
    }

    #endregion // Public Methods

    #region Public Properties

    /// <summary>
    /// Gets whether the border is visible.
    /// </summary>
    public Boolean GetShowBorder() {

        return showBorder;
    }

    /// <summary>
    /// Sets whether the border is visible.
    /// </summary>
    public void SetShowBorder(Boolean value) {

        showBorder = value;
    }

    /// <summary>
    /// Gets the border color.
    /// </summary>
    public Color GetBorderColor() {

        return borderColor;
    }

    /// <summary>
    /// Sets the border color.
    /// </summary>
    public void SetBorderColor(Color value) {

        borderColor = value;
    }

    #endregion // Public Properties

    #region Event Handlers

    /// <summary>
    /// Handles paint event for the control.
    /// </summary>
    /// <param name="e">Provides data for the Paint event</param>
    protected override void OnPaint(PaintEventArgs e) {

        // Base painting runs first so the custom border and title are drawn over it.
        base.OnPaint(e);

        if (!showBorder) {
            // Clearing with the system control color erases the base painting, border and title
            // alike, so the title is drawn again at its place.
            e.Graphics.Clear(SystemColors.Control);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(7, 0), ForeColor);
            return;
        }

        DrawTitleBorder(e.Graphics);
    }

    /// <summary>
    /// Draws the border and the title.
    /// </summary>
    /// <param name="graphics">Graphics device to use for rendering.</param>
    protected virtual void DrawTitleBorder(Graphics graphics) {

        // The text width decides where the top border line resumes after the title.
        System.Drawing.SizeF textSize = graphics.MeasureString(Text, Font);

        Pen pen = new Pen(GetBorderColor(), 2);

        try {
            // The title background is filled with the parent's color, so Parent must be set before
            // painting.
            Brush backgroundBrush = new SolidBrush(Parent.BackColor);
            try {
                Brush textBrush = new SolidBrush(GetBorderColor());
                try {
                    // The 2-pixel pen is drawn at offsets 1 and -2 so the line stays inside the
                    // client area; the top edge sits at y 7, about the title's vertical middle.
                    graphics.DrawLine(pen, new Point(1, 7), new Point(1, ClientRectangle.Height - 2));
                    graphics.DrawLine(pen, new Point(1, 7), new Point(7, 7));
                    // The top line restarts at text width + 1, leaving a gap for the title drawn
                    // from x 7.
                    graphics.DrawLine(pen, textSize.Width + 1, 7, ClientRectangle.Width - 2, 7);
                    graphics.DrawLine(pen, new Point(ClientRectangle.Width - 2, 7), new Point(ClientRectangle.Width - 2, ClientRectangle.Height - 2));
                    graphics.DrawLine(pen, new Point(ClientRectangle.Width - 2, ClientRectangle.Height - 1), new Point(1, ClientRectangle.Height - 1));

                    // Painting the title background hides any border pixels under the text before
                    // the title is drawn.
                    graphics.FillRectangle(backgroundBrush, 7, 0, textSize.Width, textSize.Height);
                    graphics.DrawString(Text, Font, textBrush, new Point(7, 0));
                }
                finally {
                    textBrush.Dispose();
                }
            }
            finally {
                backgroundBrush.Dispose();
            }
        }
        finally {
            pen.Dispose();
        }
    }

    /// <summary>
    /// Gets or sets the text associated with the control.
    /// </summary>
    public override string Text {

        get { return base.Text; }
        set {
            // Both branches assign the same value, so design mode has no effect on the text.
            if (this.DesignMode) {
                base.Text = value;
            }
            else {
                base.Text = value;
            }
        }
    }

    #endregion
}
