/*
 * A Windows Forms panel that paints its own border and keeps its Padding equal to the border
 * width, so child controls sit inside the frame. The frame type picks the painting path: a
 * theme-colored line or a sunken 3D border, a flat frame in FrameColor, or a lowered or raised
 * frame shaded from BackColor. Clipboard copies render the whole control to a bitmap and then crop
 * it.
 */
namespace Selsanix
{
	using System;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;
	using System.Drawing;
	using System.Drawing.Design;

	[ToolboxBitmap(typeof(Panel))]
	public class AFramePanel : Panel
	{
		private int 		frameSize;
		private FrameTypes 	frameType;

		private Color 		frameColor;
		private Color 		frameStyleColor;

		public int FrameSize
		{
			get { return frameSize; }
			set
			{
				frameSize = value;
				// Padding follows the border width so docked children don't cover the frame.
				Padding = new Padding(frameSize);
				Invalidate();
			}
		}

		public FrameTypes FrameType
		{
			get { return frameType; }
			set
			{
				if (frameType != value)
				{
					frameType = value;
					if (frameType == FrameTypes.ActualStyle)
					{
						// The styled frame reserves a fixed two-pixel inset, replacing any earlier
						// FrameSize.
						frameSize = 2;
						Padding = new Padding(frameSize);
					}
					Invalidate();
				}
			}
		}

		public Color FrameColor
		{
			get { return frameColor; }
			set
			{
				frameColor = value;
				Invalidate();
			}
		}

		public AFramePanel()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// Automatic resize redraw is off because OnResize repaints instead.
			ResizeRedraw = false;

			// Setting up property defaults
			frameSize = 1;
			frameType = FrameTypes.None;
			frameColor = Color.Black;

			// Gray stays as the fallback when the theme lookup fails.
			frameStyleColor = Color.Gray;
			Padding = new Padding(frameSize);

			// Getting some color from themes	
			if (WinStyles.Set(WinStyles.LISTBOX, 0, 0))
				frameStyleColor = WinStyles.Renderer.GetColor(ColorProperty.BorderColor);
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			if (!DesignMode)
			{
				// Invalidate(false) repaints only this panel, not its children, and Update paints
				// at once rather than waiting for the queue.
				this.Invalidate(false);
				this.Update();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// Skips painting at zero size, where the Width - 1 rectangle would go negative.
			if ((Width == 0) || (Height == 0)) return;
			Rectangle r = new Rectangle(0, 0, Width, Height);
			switch (frameType)
			{
				case FrameTypes.ActualStyle:
					if (WinStyles.Enabled)
					{
						using (Pen p = new Pen(frameStyleColor))
							e.Graphics.DrawRectangle(p, new Rectangle(0, 0, r.Width - 1, r.Height - 1));
					}
					else
						ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Sunken);
					break;
				case FrameTypes.Simple:
					Tools.DrawFrame(e.Graphics, r, frameColor, frameColor, frameSize);
					break;
				case FrameTypes.Lowered:
					// Lowered uses a darker first shade and a lighter second, and Raised swaps the
					// same two shades.
					Tools.DrawFrame(e.Graphics, r, Tools.AdjustColor(BackColor, -Tools.Contrast * 2), Tools.AdjustColor(BackColor, Tools.Contrast), frameSize);
					break;
				case FrameTypes.Raised:
					Tools.DrawFrame(e.Graphics, r, Tools.AdjustColor(BackColor, Tools.Contrast), Tools.AdjustColor(BackColor, -Tools.Contrast * 2), frameSize);
					break;
			}
		}

		public void SetOpaque(Boolean aValue)
		{
			SetStyle(ControlStyles.Opaque, aValue);
		}

		public void CopyToClipboard()
		{
			using (Bitmap bmp = new Bitmap(Width, Height))
			{
				DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
				// Crops the border away, so a 100x50 panel with frameSize 2 gives a 96x46 image
				// taken at (2,2).
				Rectangle rect = new Rectangle(frameSize, frameSize, Width - (frameSize * 2), Height - (frameSize * 2));
				using (Bitmap clip = bmp.Clone(rect, bmp.PixelFormat))
					Clipboard.SetImage(clip);
			}
		}

		public void CopyToClipboard(Rectangle aRect)
		{
			using (Bitmap bmp = new Bitmap(Width, Height))
			{
				DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
				// aRect is in control coordinates and must lie within the panel's bounds.
				using (Bitmap clip = bmp.Clone(aRect, bmp.PixelFormat))
					Clipboard.SetImage(clip);
			}
		}
	}
}
