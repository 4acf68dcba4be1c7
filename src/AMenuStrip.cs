namespace Selsanix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Menu strip that can show the hovered menu item in a title and a description label and
    /// draw a divider at its left edge.
    /// </summary>
    [ToolboxBitmap(typeof(MenuStrip))]
    public class AMenuStrip : MenuStrip
    {
        private bool showLabels;
        private bool leftSeparator;

        /// <summary>
        /// Label showing the text of the hovered item.
        /// </summary>
        [DefaultValue(null)]
        public ToolStripLabel TitleLabel { get; set; }

        /// <summary>
        /// Label showing the tooltip text of the hovered item.
        /// </summary>
        [DefaultValue(null)]
        public ToolStripLabel DescriptionLabel { get; set; }

        /// <summary>
        /// Show the hovered item in TitleLabel and DescriptionLabel.
        /// </summary>
        public bool ShowLabels
        {
            get { return showLabels; }
            set { showLabels = value; }
        }

        /// <summary>
        /// Draw a divider along the left edge.
        /// </summary>
        public bool LeftSeparator
        {
            get { return leftSeparator; }
            set
            {
                leftSeparator = value;
                Invalidate();
            }
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            HookItem(e.Item);
        }

        protected override void OnMenuDeactivate(EventArgs e)
        {
            base.OnMenuDeactivate(e);
            SetLabels(null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!leftSeparator)
                return;
            Color c = BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor;
            int contrast = VistaStripManager.Current.SeparatorContrast;
            using (Pen p = new Pen(c.AdjustColor(-contrast)))
            {
                e.Graphics.DrawLine(p, 0, 3, 0, Height - 4);
                p.Color = c.AdjustColor(contrast);
                e.Graphics.DrawLine(p, 1, 3, 1, Height - 4);
            }
        }

        private void HookItem(ToolStripItem aItem)
        {
            aItem.MouseEnter += Item_MouseEnter;
            ToolStripMenuItem mi = aItem as ToolStripMenuItem;
            if (mi == null)
                return;
            foreach (ToolStripItem sub in mi.DropDownItems)
                HookItem(sub);
            mi.DropDown.ItemAdded += (s, e) => HookItem(e.Item);
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            SetLabels((ToolStripItem)sender);
        }

        private void SetLabels(ToolStripItem aItem)
        {
            if (!showLabels)
                return;
            if (TitleLabel != null)
                TitleLabel.Text = aItem == null ? string.Empty : aItem.Text.Replace("&&", "\u0001").Replace("&", string.Empty).Replace("\u0001", "&");
            if (DescriptionLabel != null)
                DescriptionLabel.Text = aItem == null ? string.Empty : aItem.ToolTipText;
        }
    }
}
