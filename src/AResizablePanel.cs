/*
 * Provides a panel that the user can resize by dragging frames on chosen edges. SizeFrames selects
 * the edges; UpdateSizeFrames turns them into Padding of frameWidth on each chosen side, and
 * UpdateSizeRects builds the hit strips along the edges from the current size. A left press in an
 * enabled strip records the start point and original bounds, mouse moves then compute a new size
 * clamped to the limits and the parent's inner area, and mouse up ends the drag. OnPaint fills
 * each enabled frame with a gradient based on SizeFramesColor.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Selsanix
{
	[ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
	public class AResizablePanel : Panel
	{
		#region resize types
		private enum ResizeTypes
		{
			None,
			N,
			S,
			W,
			E
		}
		#endregion

		#region private data
		/// <summary>
		/// Frame thickness in pixels; it sets the padding, hit strips and painted frames, and is
		/// the smallest width and height a drag allows.
		/// </summary>
		private		int					frameWidth;
		private		Color				frameColor;
		/// <summary>
		/// Flags for the resizable edges (Top, Bottom, Left, Right), each tested with a bitwise
		/// AND.
		/// </summary>
		private		AnchorStyles		sizeFrames;
		private		bool				resizeEnabled;

		/// <summary>
		/// Hit strips in client coordinates that run the full width or height, so they overlap at
		/// the corners.
		/// </summary>
		private		Rectangle			szrN;
		private		Rectangle			szrS;
		private		Rectangle			szrW;
		private		Rectangle			szrE;
		/// <summary>
		/// Edge being dragged, or None when no drag is active.
		/// </summary>
		private		ResizeTypes			resize;
		private		Point				ptStart;
		/// <summary>
		/// Panel bounds at the press; S and E drags compute their size from these.
		/// </summary>
		private		Rectangle			szrOrig;

		/// <summary>
		/// A zero width or height in these limits means that dimension has no limit.
		/// </summary>
		private		Size				minSize;
		private		Size				maxSize;
		#endregion

		#region public properties

		/// <summary>
		/// Enables panel resizing with mouse
		/// </summary>
		[
		Description("Enables panel resizing with mouse"),
		DefaultValue(true)
		]
		public bool ResizeEnabled
		{
			get {return resizeEnabled;}
			set	{resizeEnabled = value;}
		}

		/// <summary>
		/// Select panel sides to allow resizing.
		/// </summary>
		[
		DefaultValue(AnchorStyles.None),
		Description("Select panel sides to allow resizing.")
		]
		public AnchorStyles SizeFrames
		{
			get {return sizeFrames;}
			set 
			{
				sizeFrames = value;
				// Reapplies the padding so the client area excludes the newly chosen frames.
				UpdateSizeFrames();
			}
		}

		/// <summary>
		/// Width of the size frames used for panel resizing
		/// </summary>
		[
		Description("Width of the size frames used for panel resizing."),
		DefaultValue(3)
		]
		public int SizeFramesWidth
		{
			get {return frameWidth;}
			set 
			{
				frameWidth = value;
				UpdateSizeFrames();
				UpdateSizeRects();
			}
		}

		/// <summary>
		/// Base color of the size frames.
		/// </summary>
		[
		Description("Base color of the size frames.")
		]
		public Color SizeFramesColor
		{
			get {return frameColor;}
			set 
			{
				frameColor = value;
				Invalidate();
			}
		}

		/// <summary>
		///Gets/Sets the control's minimum supported size.
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{
			// Kept in a local field and not passed to the base, so only ClientWidth, ClientHeight
			// and mouse dragging apply it.
			get {return minSize;}
			set {minSize = value;}
		}

		/// <summary>
		/// Gets/Sets the control's maximum supported size.
		/// </summary>
		public override System.Drawing.Size MaximumSize
		{
			get {return maxSize;}
			set {maxSize = value;}
		}

		/// <summary>
		/// Gets/Sets width of the drawing area (excluding borders/frames).
		/// </summary>
		[Browsable(false)]
		public int ClientWidth
		{
			// The setter adds the padding back, then clamps to the minimum, the maximum and the
			// parent's inner width, in that order. For example, 3-pixel left and right frames and
			// value 200 give 206, which a minimum of 250 raises to 250, which a parent 240 wide
			// with no padding cuts to 240.
			get {return Width - Padding.Horizontal;}
			set 
			{
				int nWidth = value + Padding.Horizontal;
				if (minSize.Width != 0 && nWidth < minSize.Width)
					nWidth = minSize.Width;
				if (maxSize.Width != 0 && nWidth > maxSize.Width)
					nWidth = maxSize.Width;
				if (Parent != null)
				{
					if (nWidth > (Parent.Width - Parent.Padding.Horizontal))
						nWidth = (Parent.Width - Parent.Padding.Horizontal);
				}
				Width = nWidth;
			}
		}

		/// <summary>
		/// Gets/Sets height of the drawing area (excluding borders/frames).
		/// </summary>
		[Browsable(false)]
		public int ClientHeight
		{
			get {return Height - Padding.Vertical;}
			set 
			{
				// Same clamping as ClientWidth, applied to height; the parent limit is applied
				// last, so it wins over the minimum.
				int nHeight = value + Padding.Vertical;
				if (minSize.Height != 0 && nHeight < minSize.Height)
					nHeight = minSize.Height;
				if (maxSize.Height != 0 && nHeight > maxSize.Height)
					nHeight = maxSize.Height;
				if (Parent != null)
				{
					if (nHeight > Parent.Height - Parent.Padding.Vertical)
						nHeight = Parent.Height - Parent.Padding.Vertical;
				}
				Height = nHeight;
			}
		}

		#endregion

		#region constructors
		public AResizablePanel()
		{
			// Enables double-buffered user painting; ResizeRedraw stays off, and OnResize
			// invalidates on its own terms instead.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			ResizeRedraw = false;

			resizeEnabled = true;

			sizeFrames = AnchorStyles.None;
			frameWidth = 3;
			frameColor = SystemColors.Control;

			Padding = new Padding(0);
			resize = ResizeTypes.None;

			// With no frames selected this sets zero padding.
			UpdateSizeFrames();

			if (!DesignMode)
				UpdateSizeRects();
		}
		#endregion

		#region overrides
		/// <summary>
		/// Rebuilds the hit strips on every resize. When no drag is active it paints pending areas
		/// at once, and repaints the whole panel if a right or bottom frame is on, because those
		/// frames move with the size.
		/// </summary>
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);

			if (!DesignMode)
			{
				UpdateSizeRects();
				if (resize == ResizeTypes.None)
				{
					Update();
					if ((sizeFrames & AnchorStyles.Right) > 0 ||
						(sizeFrames & AnchorStyles.Bottom) > 0)
						Invalidate(false);
				}
			}
		}

		/// <summary>
		/// Mouse down handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			if (DesignMode)
				return;
			// A drag starts only with the left button, resizing enabled and no drag already
			// running.
			if (resizeEnabled && e.Button == System.Windows.Forms.MouseButtons.Left && resize == ResizeTypes.None)
			{
				ResizeTypes rsz = ResizeTypes.None;
				// The checks run in order and later matches replace earlier ones, so at a corner W
				// beats N and S, and E beats all of them.
				if ((sizeFrames & AnchorStyles.Top) > 0 && szrN.Contains(e.Location))
					rsz = ResizeTypes.N;
				if ((sizeFrames & AnchorStyles.Bottom) > 0 && szrS.Contains(e.Location))
					rsz = ResizeTypes.S;
				if ((sizeFrames & AnchorStyles.Left) > 0 && szrW.Contains(e.Location))
					rsz = ResizeTypes.W;
				if ((sizeFrames & AnchorStyles.Right) > 0 && szrE.Contains(e.Location))
					rsz = ResizeTypes.E;
				if (rsz != ResizeTypes.None)
				{
					ptStart = e.Location;
					resize = rsz;
					szrOrig = Bounds;
				}
			}
		}

		/// <summary>
		/// Mouse move handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (DesignMode)
				return;

			// While idle, shows a vertical or horizontal resize cursor over an enabled strip, and
			// restores the default only if one of those cursors was set.
			if (resizeEnabled && resize == ResizeTypes.None)
			{
				Point pt = e.Location;

				if ((sizeFrames & AnchorStyles.Top) > 0 && szrN.Contains(pt) ||
					(sizeFrames & AnchorStyles.Bottom) > 0 && szrS.Contains(pt))
					Cursor = Cursors.SizeNS;
				else
					if ((sizeFrames & AnchorStyles.Left) > 0 && szrW.Contains(pt) ||
						(sizeFrames & AnchorStyles.Right) > 0 && szrE.Contains(pt))
					Cursor = Cursors.SizeWE;
				else
					if (Cursor == Cursors.SizeNS || Cursor == Cursors.SizeWE)
					Cursor = Cursors.Default;
			}

			if (e.Button == System.Windows.Forms.MouseButtons.Left && resize != ResizeTypes.None)
			{
				Size sz = Size;
				// North and west adjust the current size by the offset from ptStart, because the
				// client origin follows the mouse; the top or left edge is moved when the size is
				// applied below, so the opposite edge stays in place.
				if (resize == ResizeTypes.N)
					sz.Height -= e.Y - ptStart.Y;
				if (resize == ResizeTypes.W)
					sz.Width -= e.X - ptStart.X;
				// For example, szrOrig height 100, a press at y 98 and the mouse now at y 120 give
				// a new height of 122.
				if (resize == ResizeTypes.S)
					sz.Height = szrOrig.Height + (e.Y - ptStart.Y);
				if (resize == ResizeTypes.E)
					sz.Width = szrOrig.Width + (e.X - ptStart.X);


				// The maximum is applied before the minimum, so the minimum wins a conflict; then
				// frameWidth sets a floor and the parent's inner size a cap, which wins over
				// everything.
				if (maxSize.Width != 0 && sz.Width > maxSize.Width)
					sz.Width = maxSize.Width;
				if (minSize.Width != 0 && sz.Width < minSize.Width)
					sz.Width = minSize.Width;
				if (maxSize.Height != 0 && sz.Height > maxSize.Height)
					sz.Height = maxSize.Height;
				if (minSize.Height != 0 && sz.Height < minSize.Height)
					sz.Height = minSize.Height;

				if (sz.Width < frameWidth)
					sz.Width = frameWidth;
				if (sz.Width > (Parent.Width - Parent.Padding.Horizontal))
					sz.Width = (Parent.Width - Parent.Padding.Horizontal);
				if (sz.Height < frameWidth)
					sz.Height = frameWidth;
				if (sz.Height > (Parent.Height - Parent.Padding.Vertical))
					sz.Height = (Parent.Height - Parent.Padding.Vertical);

				if (Size != sz)
				{
					SuspendLayout();
					// A north drag keeps Bottom fixed and a west drag keeps Right fixed by moving
					// Top or Left; south and east drags only change Size.
					if (resize == ResizeTypes.N)
						Bounds = new Rectangle(Left, Bottom - sz.Height, sz.Width, sz.Height);
					else if (resize == ResizeTypes.W)
						Bounds = new Rectangle(Right - sz.Width, Top, sz.Width, sz.Height);
					else
						Size = sz;
					ResumeLayout();
					// Paints at once so the drag follows the mouse, then invalidates again when
					// right or bottom frames are drawn.
					Update();
					if ((sizeFrames & AnchorStyles.Right) > 0 ||
						(sizeFrames & AnchorStyles.Bottom) > 0)
						Invalidate(false);
				}
			}
		}

		/// <summary>
		/// Mouse up handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Ends any drag; the hit strips need no update because OnResize already rebuilt them.
			if (!DesignMode)
				resize = ResizeTypes.None;
		}

		/// <summary>
		/// Mouse leave handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			if (!DesignMode)
				if (resizeEnabled)
					if (Cursor == Cursors.SizeNS || Cursor == Cursors.SizeWE)
					Cursor = Cursors.Default;
		}

		protected override void OnClick(EventArgs e)
		{
			// Click is passed on only when no drag is active, or in the designer.
			if (DesignMode || resize == ResizeTypes.None)
				base.OnClick(e);
		}

		/// <summary>
		/// Paint handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;

			Rectangle rc = Bounds;
			// Nothing is drawn while the panel has zero width or height.
			if (rc.Width == 0 || rc.Height == 0)
				return;

			// The two gradient ends are frameColor adjusted by plus and minus twice
			// Tools.Contrast.
			Color clr1 = Tools.AdjustColor(frameColor, 2 * Tools.Contrast);
			Color clr2 = Tools.AdjustColor(frameColor, -2 * Tools.Contrast);

			if ((sizeFrames & AnchorStyles.Left) > 0)
				Tools.DrawGrad(gfx, new Rectangle(0, 0, frameWidth, Height),clr1,clr2, LinearGradientMode.Horizontal);
			if ((sizeFrames & AnchorStyles.Right) > 0)
				Tools.DrawGrad(gfx, new Rectangle(Width- frameWidth, 0, frameWidth, Height), clr1,clr2, LinearGradientMode.Horizontal);
			if ((sizeFrames & AnchorStyles.Top) > 0)
				Tools.DrawGrad(gfx, new Rectangle(0, 0, Width, frameWidth),clr1,clr2,LinearGradientMode.Vertical);
			if ((sizeFrames & AnchorStyles.Bottom) > 0)
				Tools.DrawGrad(gfx, new Rectangle(0, Height - frameWidth, Width, frameWidth),clr1,clr2,LinearGradientMode.Vertical);

			// The frames are drawn before base.OnPaint, so Paint event handlers draw on top of
			// them.
			base.OnPaint(e);
		}
		#endregion

		#region public functions
		public void SetOpaque(bool aValue)
		{
			// Sets the Opaque style, which tells WinForms not to paint the background.
			SetStyle(ControlStyles.Opaque, aValue);
		}
		#endregion

		#region private functions
		/// <summary>
		/// Updates padding and refreshes display to reflect size frames positions
		/// </summary>
		void UpdateSizeFrames()
		{
			// For example, Left and Top frames at width 3 give Padding(3,3,0,0).
			int pL = 0, pT = 0, pR = 0, pB = 0;

			if ((sizeFrames & AnchorStyles.Left) > 0)
				pL = frameWidth;
			if ((sizeFrames & AnchorStyles.Top) > 0)
				pT = frameWidth;
			if ((sizeFrames & AnchorStyles.Right) > 0)
				pR = frameWidth;
			if ((sizeFrames & AnchorStyles.Bottom) > 0)
				pB = frameWidth;

			Padding = new Padding(pL,pT,pR,pB);
			Invalidate();
		}

		/// <summary>
		/// Must be rerun whenever Width, Height or frameWidth change; the setter for frameWidth
		/// calls it directly.
		/// </summary>
		void UpdateSizeRects()
		{
			// For example, a 200x100 panel with fw 3 gives N (0,0,200,3), S (0,97,200,3), W
			// (0,0,3,100) and E (197,0,3,100).
			int fw = frameWidth;
			int w = Width;
			int h = Height;

			szrN = new Rectangle(0, 0, w, fw);
			szrS = new Rectangle(0, h - fw, w, fw);
			szrW = new Rectangle(0, 0, fw, h);
			szrE = new Rectangle(w - fw, 0, fw, h);
		}
        #endregion
    }
}
