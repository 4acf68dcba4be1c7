/*
 * Draws the panel's Text inside its padding and, when BottomLine is set, a one-pixel line under it
 * that fades from BottomLineColor to transparent across a percentage of the panel width. OnPaint
 * turns the TextAlign value into TextRenderer flags, draws the text, then draws the line. Every
 * property setter calls Invalidate so the change shows on the next paint. When AutoSize is on,
 * padding changes and resizes keep the minimum height large enough for one line of text plus the
 * vertical padding.
 */
namespace Selsanix
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Panel with big label text.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class ATitlePanel : Panel
    {
        /// <summary>
        /// Base text flags.
        /// </summary>
        private TextFormatFlags tfBase;

        /// <summary>
        /// Text align.
        /// </summary>
        private ContentAlignment textAlign;

        /// <summary>
        /// Draw bottom line.
        /// </summary>
        private bool bottomLine;

        /// <summary>
        /// Bottom line color.
        /// </summary>
        private Color bottomLineColor;

        /// <summary>
        /// Bottom line width in percents.
        /// </summary>
        private int bottomLineWidth;

        /// <summary>
        /// Initializes a new instance of the <see cref="ATitlePanel"/> class.
        /// </summary>
        public ATitlePanel()
        {
            // DoubleBuffered prevents flicker. ResizeRedraw repaints the whole panel on every
            // resize, which is needed because both the text position and the line length depend on
            // the current size.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.textAlign = ContentAlignment.TopLeft;
            this.bottomLine = true;
            this.bottomLineColor = SystemColors.ControlDark;
            this.bottomLineWidth = 75;

            // NoPrefix draws '&' literally instead of as a mnemonic underline. NoPadding drops
            // TextRenderer's side margin so the text starts exactly at Padding.Left. NoClipping
            // lets text that is too large spill past the padded rectangle. OnPaint adds its
            // alignment flags on top of these.
            this.tfBase
                = TextFormatFlags.NoClipping
                | TextFormatFlags.NoPrefix
                | TextFormatFlags.NoPadding;
        }

        /// <summary>
        /// Gets or sets text of the label.
        /// </summary>
        [Description("Text of the panel title label.")]
        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            set
            {
                // Assigning the same text again skips the repaint.
                if (base.Text != value)
                {
                    base.Text = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets value of text align.
        /// </summary>
        [Description("Alignment of the panel title label.")]
        public ContentAlignment TextAlign
        {
            get => this.textAlign;
            set
            {
                // No equality check here, so even assigning the current value triggers a repaint.
                this.textAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets value whether to draw bottom line under the title label.
        /// </summary>
        [DefaultValue(true)]
        [Description("Draw bottom line under the title label.")]
        public bool BottomLine
        {
            get => this.bottomLine;
            set
            {
                this.bottomLine = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets value of bottom line.
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        [Description("Color of the bottom line.")]
        public Color BottomLineColor
        {
            get => this.bottomLineColor;
            set
            {
                this.bottomLineColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets width of the bottom line in percents of panel width.
        /// </summary>
        [DefaultValue(75)]
        [Description("Width of the bottom line in percents of panel width.")]
        public int BottomLineWidth
        {
            get => this.bottomLineWidth;
            set
            {
                this.bottomLineWidth = value;

                // The value is clamped to 0..100, so the line is never wider than the panel. For
                // example, 150 is stored as 100 and -5 as 0.
                if (this.bottomLineWidth < 0)
                {
                    this.bottomLineWidth = 0;
                }

                if (this.bottomLineWidth > 100)
                {
                    this.bottomLineWidth = 100;
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets a value default size.
        /// </summary>
        protected override Size DefaultSize => new Size(200, this.Font.Height);

        /// <summary>
        /// Process OnPaddingChanged.
        /// </summary>
        protected override void OnPaddingChanged(System.EventArgs e)
        {
            base.OnPaddingChanged(e);

            if (this.AutoSize)
            {
                // Only the height of MinimumSize changes, to FontHeight + 2 + Padding.Vertical;
                // its width is kept. For example, a 13-pixel font with 3 pixels of top and bottom
                // padding gives 13 + 2 + 6 = 21.
                this.MinimumSize = new Size(this.MinimumSize.Width, this.FontHeight + 2 + this.Padding.Vertical);
            }
        }

        /// <summary>
        /// Event to process OnResize.
        /// </summary>
        protected override void OnResize(System.EventArgs eventargs)
        {
            base.OnResize(eventargs);

            if (this.AutoSize)
            {
                // Applies the same minimum-height rule as OnPaddingChanged after every resize, but
                // only while AutoSize is on.
                this.MinimumSize = new Size(this.MinimumSize.Width, this.FontHeight + 2 + this.Padding.Vertical);
            }
        }

        /// <summary>
        /// Process OnPaint.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The text area is the full panel minus its padding on all four sides.
            Rectangle rc = new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Horizontal, this.Height - this.Padding.Vertical);
            // Any alignment value not matched below keeps the base flags, which means top-left.
            TextFormatFlags tf = this.tfBase;
            switch (this.TextAlign)
            {
                case ContentAlignment.TopLeft:
                    tf = this.tfBase;
                    break;

                case ContentAlignment.TopCenter:
                    tf = this.tfBase | TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.TopRight:
                    tf = this.tfBase | TextFormatFlags.Right;
                    break;

                case ContentAlignment.MiddleRight:
                    tf = this.tfBase | TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;

                case ContentAlignment.MiddleLeft:
                    tf = this.tfBase | TextFormatFlags.VerticalCenter;
                    break;

                case ContentAlignment.MiddleCenter:
                    tf = this.tfBase | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;

                case ContentAlignment.BottomLeft:
                    tf = this.tfBase | TextFormatFlags.Bottom;
                    break;

                case ContentAlignment.BottomCenter:
                    tf = this.tfBase | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.BottomRight:
                    tf = this.tfBase | TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
            }

            // BackColor is passed as the text background, so the glyphs are painted over the
            // panel's own color.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rc, this.ForeColor, this.BackColor, tf);

            if (this.bottomLine)
            {
                // The length is a percentage of the full panel width, not the padded width, and
                // the cast truncates. For example, width 200 at 75 percent gives 150, and width 3
                // at 75 percent gives 2.25, which becomes 2.
                int bottomLineLength = (int)((float)this.Width * (float)this.bottomLineWidth / 100.0f);

                // A zero length, for example 0 percent or a panel one pixel wide at 75 percent,
                // draws nothing.
                if (bottomLineLength > 0)
                {
                    // The line is one pixel high, sits just above the bottom padding, and starts
                    // at x = 0 whatever the left padding is.
                    rc = new Rectangle(0, this.Height - 1 - this.Padding.Bottom, bottomLineLength, 1);
                    // The end color is BottomLineColor with alpha 0, and the mode is horizontal,
                    // so the line fades out toward the right.
                    Tools.DrawGrad(e.Graphics, rc, this.bottomLineColor, Color.FromArgb(0, this.bottomLineColor), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                }
            }

            // The base call comes last, so Paint event handlers draw on top of the title and line.
            base.OnPaint(e);
        }
    }
}
