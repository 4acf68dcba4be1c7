namespace Selsanix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Panel holding notebook pages in its Controls, of which only the selected one is visible.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class ANotebook : Panel
    {
        private NotebookPage selectedPage;

        public ANotebook()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Gets or sets the visible page; null hides all pages.
        /// </summary>
        [DefaultValue(null)]
        public NotebookPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                ShowSelected();
            }
        }

        /// <summary>
        /// Gets or sets the index of the visible page in Controls; -1 when none is visible.
        /// </summary>
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return selectedPage == null ? -1 : Controls.IndexOf(selectedPage); }
            set
            {
                SelectedPage = (value >= 0 && value < Controls.Count) ? Controls[value] as NotebookPage : null;
            }
        }

        /// <summary>
        /// Returns the page whose Tag equals aTag, or null.
        /// </summary>
        public NotebookPage PageByTag(object aTag)
        {
            foreach (Control c in Controls)
            {
                NotebookPage page = c as NotebookPage;
                if (page != null && object.Equals(page.Tag, aTag))
                    return page;
            }
            return null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Visible = e.Control == selectedPage;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == selectedPage)
                selectedPage = null;
        }

        private void ShowSelected()
        {
            SuspendLayout();
            // The new page is shown before the others are hidden, so the notebook never goes blank.
            if (selectedPage != null && Controls.Contains(selectedPage))
                selectedPage.Visible = true;
            foreach (Control c in Controls)
                if (c != selectedPage)
                    c.Visible = false;
            ResumeLayout(true);
        }
    }

    /// <summary>
    /// Notebook page; it can draw its text as a title with an underline in its top padding.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class NotebookPage : AFramePanel
    {
        private Color bottomLineColor;
        private bool showText;

        public NotebookPage()
        {
            FrameSize = 0;
            ResizeRedraw = true;
            bottomLineColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Colour of the line under the title.
        /// </summary>
        [Description("Color of the line under the title.")]
        public Color BottomLineColor
        {
            get { return bottomLineColor; }
            set
            {
                bottomLineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Draw Text as a title in the top padding.
        /// </summary>
        [DefaultValue(false)]
        [Description("Draw the page text as a title in the top padding.")]
        public bool ShowText
        {
            get { return showText; }
            set
            {
                showText = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Copies the whole page to the clipboard as an image.
        /// </summary>
        public bool CopyImage()
        {
            return CopyImage(new Rectangle(0, 0, Width, Height));
        }

        /// <summary>
        /// Copies the part of the page from its top left corner to the clipboard as an image.
        /// </summary>
        public bool CopyImage(Rectangle aRect)
        {
            if (aRect.Width <= 0 || aRect.Height <= 0)
                return false;
            try
            {
                CopyToClipboard(aRect);
                return true;
            }
            catch (ExternalException)
            {
                // The clipboard is in use by another process.
                return false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showText)
                return;
            // Title in the top padding, with the fading line of ATitlePanel under it.
            Rectangle rc = new Rectangle(Padding.Left, 0, Width - Padding.Horizontal, Padding.Top - 4);
            TextFormatFlags tf = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine |
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(e.Graphics, Text, Font, rc, ForeColor, tf);
            int length = Width * 75 / 100;
            if (length > 0)
            {
                rc = new Rectangle(0, Padding.Top - 4, length, 1);
                Tools.DrawGrad(e.Graphics, rc, bottomLineColor, Color.FromArgb(0, bottomLineColor), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            }
        }
    }
}
