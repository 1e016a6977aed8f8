using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Pairs a display name with an arbitrary value; either may be null. ToString shows the name,
    /// empty when it is null.
    /// </summary>
    class SComboBoxItem
    {

        #region Properties
        object _value;
        public object Value { get { return _value; } set { _value = value; } }

        string _name;
        public string Name { get { return _name; } set { _name = value; } }
        #endregion

        #region Constructor
        public SComboBoxItem()
        {
        }
        public SComboBoxItem(string name, object val)
        {
            _name = name;
            _value = val;
        }
        #endregion

        public override string ToString()
        {
            // Returns the display name, so a combo box listing these items shows the bare name.
            return _name ?? string.Empty;
        }
    }
    /// <summary>
    /// Group box that paints its own frame in BorderColor instead of the themed border.
    /// </summary>
    class SGroupBoxBase : GroupBox
    {
        #region Attributes
        bool _showBorder = true;
        #endregion

        #region Properties
        public bool ShowBorder { get { return _showBorder; } set { _showBorder = value; } }
        public Color BorderColor { get; set; }
        #endregion

        #region Constructor
        public SGroupBoxBase() : base()
        {
            Init();
        }
        /// <summary>
        /// Registers the control with the given container so it is disposed with it; a null
        /// container throws here before Init runs.
        /// </summary>
        public SGroupBoxBase(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            Init();
        }
        public void Init()
        {
            BorderColor = Color.AliceBlue;
        }
        #endregion

        #region Overrides
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // With the border off, the whole client area is cleared to the system control colour,
            // which also wipes what base.OnPaint drew, caption included, so the caption is drawn
            // again at its place.
            if (!_showBorder)
            {
                e.Graphics.Clear(SystemColors.Control);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(7, 0), ForeColor);
                return;
            }

            DrawGroupBox(e.Graphics);
        }
        protected virtual void DrawGroupBox(Graphics g)
        {
            SizeF sstrSize = g.MeasureString(Text, Font);

            using (Pen p = new Pen(BorderColor, 2))
            {
                // The caption background is filled with the parent's colour to cut a gap in the
                // top line, so Parent must not be null when painting.
                using (Brush b1 = new SolidBrush(Parent.BackColor))
                {
                    using (Brush b2 = new SolidBrush(BorderColor))
                    {
                        g.DrawLine(p, 1, 7, 1, ClientRectangle.Height - 2);
                        g.DrawLine(p, 1, 7, 7, 7);
                        // The top line restarts at the caption width plus one, leaving the gap the
                        // caption sits in.
                        g.DrawLine(p, sstrSize.Width + 1, 7, ClientRectangle.Width - 2, 7);
                        g.DrawLine(p, ClientRectangle.Width - 2, 7, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
                        g.DrawLine(p, ClientRectangle.Width - 2, ClientRectangle.Height - 1, 1, ClientRectangle.Height - 1);
                        // Painted after the lines so the caption box covers any line pixels
                        // beneath the text.
                        g.FillRectangle(b1, 7, 0, sstrSize.Width, sstrSize.Height);
                        g.DrawString(Text, Font, b2, new Point(7, 0));
                    }
                }
            }
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (this.DesignMode)
                    base.Text = value;
                else
                    base.Text = value;
            }
        }
        #endregion
    }
}
