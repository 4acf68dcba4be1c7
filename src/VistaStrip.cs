/*
 * Strip painting: the background types stored in the preferences, a renderer that paints tool
 * strips, menus and drop-downs with the Tools gradient painters, and the manager that gives every
 * registered strip that renderer with the colours and types chosen in the preferences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VistaStrip
{
    /// <summary>
    /// Strip background types. The values are the codes stored in the configuration.
    /// </summary>
    public enum StripBackTypes
    {
        None = 0,
        Solid = 1,
        GradVert = 2,
        GradHoriz = 3,
        Glass = 4,
        GradVista = 5,
        GradVertInv = 6,
        GradHorizInv = 7
    }
}

namespace Selsanix
{
    using VistaStrip;

    /// <summary>
    /// Renderer painting strips with a background type and colour per strip kind.
    /// </summary>
    public class VistaStripRenderer : ToolStripProfessionalRenderer
    {
        private VistaStripManager manager;

        public VistaStripRenderer(VistaStripManager aManager)
        {
            manager = aManager;
            RoundedEdges = false;
        }

        /// <summary>
        /// Paints a dock background of the given type; None paints nothing.
        /// </summary>
        public static void DrawDockBackground(Graphics aGrph, Rectangle aRect, StripBackTypes aType, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            if (aRect.Width <= 0 || aRect.Height <= 0)
                return;
            switch (aType)
            {
                case StripBackTypes.Solid:
                    Tools.DrawGradNone(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
                case StripBackTypes.GradVert:
                    Tools.DrawGradVert(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
                case StripBackTypes.GradHoriz:
                    Tools.DrawGradHoriz(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
                case StripBackTypes.Glass:
                    Tools.DrawGradGlass(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
                case StripBackTypes.GradVista:
                    // The plain Vista look has no bottom-line variant; the glass one has.
                    if (aBottomLine)
                        Tools.DrawGradVistaGlass(aGrph, aRect, aColor, aOrientation, true);
                    else
                        Tools.DrawGradVista(aGrph, aRect, aColor, aOrientation);
                    break;
                case StripBackTypes.GradVertInv:
                    Tools.DrawGradVertInvert(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
                case StripBackTypes.GradHorizInv:
                    Tools.DrawGradHorizInvert(aGrph, aRect, aColor, aOrientation, aBottomLine);
                    break;
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            if (ts is ToolStripDropDown)
            {
                base.OnRenderToolStripBackground(e);
                return;
            }
            ToolStripKinds kind = manager.KindOf(ts);
            Color color = manager.ColorOf(kind);
            StripBackTypes type = manager.TypeOf(kind);
            Rectangle r = new Rectangle(Point.Empty, ts.Size);
            // None paints nothing: the strip is transparent and shows the panel painted under it.
            DrawDockBackground(e.Graphics, r, type, color, ts.Orientation, kind == ToolStripKinds.Caption);

            // Caption strips show their text as a title.
            if (kind == ToolStripKinds.Caption && !string.IsNullOrEmpty(ts.Text))
            {
                Rectangle rt = new Rectangle(4, 0, ts.Width - 4, ts.Height - 1);
                TextFormatFlags tf = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
                    TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis;
                TextRenderer.DrawText(e.Graphics, ts.Text, ts.Font, rt, ts.ForeColor, tf);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Docked strips have no border; drop-downs keep the standard one.
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBorder(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
            {
                base.OnRenderSeparator(e);
                return;
            }
            // Two lines, dark and light, shaded from the strip colour by the separator contrast.
            Color c = manager.ColorOf(manager.KindOf(e.ToolStrip));
            Rectangle r = e.Item.ContentRectangle;
            using (Pen p = new Pen(c.AdjustColor(-manager.SeparatorContrast)))
            {
                if (e.Vertical)
                {
                    int x = r.Left + r.Width / 2;
                    e.Graphics.DrawLine(p, x, r.Top + 3, x, r.Bottom - 4);
                    p.Color = c.AdjustColor(manager.SeparatorContrast);
                    e.Graphics.DrawLine(p, x + 1, r.Top + 3, x + 1, r.Bottom - 4);
                }
                else
                {
                    int y = r.Top + r.Height / 2;
                    e.Graphics.DrawLine(p, r.Left + 3, y, r.Right - 4, y);
                    p.Color = c.AdjustColor(manager.SeparatorContrast);
                    e.Graphics.DrawLine(p, r.Left + 3, y + 1, r.Right - 4, y + 1);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the strip colours and background types and gives every registered strip and drop-down
    /// a renderer that uses them.
    /// </summary>
    public class VistaStripManager
    {
        private static VistaStripManager current;

        /// <summary>
        /// The "Vista Toolbar" colour offered by the preferences.
        /// </summary>
        public static readonly Color VistaToolbarColor = Color.FromArgb(200, 218, 240);

        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly HashSet<ToolStrip> transparent = new HashSet<ToolStrip>();
        private readonly VistaStripRenderer renderer;

        public Color StripMainColor { get; set; }
        public Color StripCaptionColor { get; set; }
        public Color StripNormalColor { get; set; }
        public StripBackTypes StripMainType { get; set; }
        public StripBackTypes StripCaptionType { get; set; }
        public StripBackTypes StripNormalType { get; set; }

        /// <summary>
        /// Brightness delta for separator lines drawn on strip colours.
        /// </summary>
        public int SeparatorContrast { get { return Tools.Contrast; } }

        private VistaStripManager()
        {
            StripMainColor = SystemColors.MenuBar;
            StripCaptionColor = StripNormalColor = SystemColors.Control;
            StripMainType = StripBackTypes.GradVert;
            StripCaptionType = StripBackTypes.GradVertInv;
            StripNormalType = StripBackTypes.Glass;
            renderer = new VistaStripRenderer(this);
        }

        /// <summary>
        /// The single manager, created on first use.
        /// </summary>
        public static VistaStripManager Current
        {
            get
            {
                if (current == null)
                    current = new VistaStripManager();
                return current;
            }
        }

        /// <summary>
        /// Registers the strips and context menus of the main form.
        /// </summary>
        public static void Init(Form aForm)
        {
            RegisterStrips(aForm);
        }

        /// <summary>
        /// Registers every tool strip, menu strip and context menu in the control tree.
        /// </summary>
        public static void RegisterStrips(Control aControl)
        {
            if (aControl.ContextMenuStrip != null)
                Current.RegisterDropDown(aControl.ContextMenuStrip);
            ToolStrip ts = aControl as ToolStrip;
            if (ts != null)
                Current.Register(ts);
            foreach (Control c in aControl.Controls)
                RegisterStrips(c);
        }

        /// <summary>
        /// Re-applies colours and types to all registered strips.
        /// </summary>
        public static void Update()
        {
            foreach (ToolStrip ts in Current.strips.ToArray())
            {
                Current.Apply(ts);
                ts.Invalidate(true);
            }
        }

        public void RegisterDropDown(ToolStripDropDown aDropDown)
        {
            Register(aDropDown);
        }

        /// <summary>
        /// Sets the width of an undocked strip to fit its visible items.
        /// </summary>
        public void UpdateToolStripWidth(ToolStrip aStrip)
        {
            int w = aStrip.Padding.Horizontal;
            foreach (ToolStripItem item in aStrip.Items)
                if (item.Available)
                    w += item.GetPreferredSize(Size.Empty).Width + item.Margin.Horizontal;
            aStrip.Width = w;
        }

        internal ToolStripKinds KindOf(ToolStrip aStrip)
        {
            AToolStrip ats = aStrip as AToolStrip;
            if (ats != null)
                return ats.Kind;
            return aStrip is MenuStrip ? ToolStripKinds.Main : ToolStripKinds.Normal;
        }

        internal Color ColorOf(ToolStripKinds aKind)
        {
            switch (aKind)
            {
                case ToolStripKinds.Main: return StripMainColor;
                case ToolStripKinds.Caption: return StripCaptionColor;
                default: return StripNormalColor;
            }
        }

        internal StripBackTypes TypeOf(ToolStripKinds aKind)
        {
            switch (aKind)
            {
                case ToolStripKinds.Main: return StripMainType;
                case ToolStripKinds.Caption: return StripCaptionType;
                default: return StripNormalType;
            }
        }

        /// <summary>
        /// Gives a strip the renderer; a docked strip without background becomes transparent.
        /// </summary>
        private void Apply(ToolStrip aStrip)
        {
            aStrip.Renderer = renderer;
            if (aStrip is ToolStripDropDown)
                return;
            bool none = TypeOf(KindOf(aStrip)) == StripBackTypes.None;
            if (none)
            {
                if (aStrip.BackColor != Color.Transparent)
                {
                    aStrip.BackColor = Color.Transparent;
                    transparent.Add(aStrip);
                }
            }
            else if (transparent.Remove(aStrip))
                aStrip.ResetBackColor();
        }

        private void Register(ToolStrip aStrip)
        {
            Apply(aStrip);
            if (strips.Contains(aStrip))
                return;
            strips.Add(aStrip);
            aStrip.Disposed += Strip_Disposed;
        }

        private void Strip_Disposed(object sender, EventArgs e)
        {
            strips.Remove((ToolStrip)sender);
            transparent.Remove((ToolStrip)sender);
        }
    }
}
