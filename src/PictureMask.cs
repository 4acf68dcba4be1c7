/*
 * Draws an adjustable measuring overlay on a zoomable picture and reports each change through the
 * MaskChanged event. Centre, angle and the three radii are kept in picture pixels and degrees.
 * Paint multiplies them by the picture's zoom on every call, so the overlay follows the zoom
 * without storing screen coordinates. Property setters clamp their value and then raise
 * MaskChanged, except while the picture reports that it is changing. The hover and drag flags are
 * public and only choose highlight colours. Release must come last, because it disposes the pen,
 * brush and path that Paint reuses.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selsanix
{
	/// <summary>
	/// Picture placement mask.
	/// </summary>
	public class PictureMask
	{
		/// <summary>
		/// Shared user configuration, read for antialiasing and for the vertical 2-D results
		/// direction.
		/// </summary>
		private ConfigData cfg;
		private MainPicture pic;
		/// <summary>
		/// One pen is reused for every shape, and each drawing step changes its colour, width or
		/// dash style in place, so each step sets what it needs before drawing.
		/// </summary>
		private Pen pen;
		private Brush brushContact;
		/// <summary>
		/// Mask centre in picture pixels, not screen pixels.
		/// </summary>
		private Point center;
		private Font font;
		/// <summary>
		/// Whether the minimum and user thickness marks are painted.
		/// </summary>
		private bool showMinimum, showUsrMark;
		/// <summary>
		/// Mark positions in picture pixels, scaled by zoom only when painted.
		/// </summary>
		private Point minPos, usrPos;
		private int minVal, cntVal, usrVal;
		/// <summary>
		/// Rotation in degrees; it turns counter-clockwise on screen because Paint subtracts the
		/// sine from Y.
		/// </summary>
		private double angle;
		private Point dragStart;
		/// <summary>
		/// Centre, limit and contact circle radii in picture pixels, clamped by their properties.
		/// </summary>
		private int crad, lrad, contactRadius;
		private bool hoverDrg, hoverRot, hoverRsz;
		private bool dragging, rotating, resizing, contact;
		private TextFormatFlags tf;
		/// <summary>
		/// Reused path that is reset and rebuilt on each paint with contact shown.
		/// </summary>
		private GraphicsPath gp;
		private Bitmap bmpOverburns;
		private float[] dashPattern = { 3, 3 };
		private Color colIdle = Color.FromArgb(255, 255, 255);
		private Color colHover = Color.FromArgb(64, 255, 0);
		/// <summary>
		/// Half-transparent black that dims the area outside the contact circle.
		/// </summary>
		private Color colCntMask = Color.FromArgb(128, 0, 0, 0);
		private Color colMarkMin = Color.FromArgb(128, 255, 128);
		private Color colMarkUsr = Color.FromArgb(255, 255, 255);

		#region Events

		// Notification rutines may be subscribed to following events
		public event MaskEventHandler MaskChanged;
		#endregion

		#region Read/write properties

		public Font MaskFont
		{
			get { return font; }
			set { font = value; }
		}

		public Point DragStart
		{
			get { return dragStart; }
			set { dragStart = value; }
		}

		public double Angle
		{
			get { return angle; }
			set
			{
				angle = value;
				// Raises with ProfileChanged true and UpdatePicture true.
				OnMaskChanged(true);
			}
		}

		public bool Dragging
		{
			get { return dragging; }
			set { dragging = value; }
		}

		public bool Rotating
		{
			get { return rotating; }
			set { rotating = value; }
		}

		public bool Resizing
		{
			get { return resizing; }
			set { resizing = value; }
		}

		public bool Contact
		{
			get { return contact; }
			set
			{
				contact = value;
				// Raises with both ProfileChanged and UpdatePicture false.
				OnMaskChanged(false, false);
			}
		}

		public bool ShowMinimum
		{
			get { return showMinimum; }
			set
			{
				showMinimum = value;
				// Setting the minimum state, true or false, also clears the user mark.
				showUsrMark = false;
				OnMaskChanged(false, false);
			}
		}

		public bool ShowUsrThickMark
		{
			get { return showUsrMark; }
			set
			{
				showUsrMark = value;
				OnMaskChanged(false, false);
			}
		}

		public int ThickCnt
		{
			get { return cntVal; }
			set { cntVal = value; }
		}

		public int ThickMin
		{
			get { return minVal; }
			set { minVal = value; }
		}

		public Bitmap Overburns
		{
			get { return bmpOverburns; }
			set { bmpOverburns = value; }
		}

		public bool HoverDrg
		{
			get { return hoverDrg; }
			set
			{
				// Raises only on a real change, so repeated mouse moves over the same handle send
				// no events.
				if (value != hoverDrg)
				{
					hoverDrg = value;
					OnMaskChanged(false);
				}
			}
		}

		public bool HoverRot
		{
			get { return hoverRot; }
			set
			{
				if (hoverRot != value)
				{
					hoverRot = value;
					OnMaskChanged(false);
				}
			}
		}

		public bool HoverRsz
		{
			get { return hoverRsz; }
			set
			{
				if (hoverRsz != value)
				{
					hoverRsz = value;
					OnMaskChanged(false);
				}
			}
		}

		public Point Center
		{
			get { return center; }
			set
			{
				center = value;
				if (!pic.IsEmpty)
				{
					// Clamps to the picture: with a width of 640, X = 700 becomes 639 and X = -5
					// becomes 0. For an empty picture the value is kept as given.
					if (center.X < 0) center.X = 0;
					if (center.X > pic.Width - 1) center.X = pic.Width - 1;
					if (center.Y < 0) center.Y = 0;
					if (center.Y > pic.Height - 1) center.Y = pic.Height - 1;
				}
				OnMaskChanged(true);
			}
		}

		public int RadiusCenter
		{
			get { return crad; }
			set
			{
				crad = value;
				// Keeps the centre circle between 5 and 200 picture pixels, so 3 becomes 5 and 250
				// becomes 200.
				if (crad < 5) crad = 5;
				if (crad > 200) crad = 200;
				OnMaskChanged(true);
			}
		}

		public int RadiusLimit
		{
			get { return lrad; }
			set
			{
				lrad = value;
				// Keeps the limit circle between 10 and 10000 picture pixels.
				if (lrad < 10) lrad = 10;
				if (lrad > 10000) lrad = 10000;
				OnMaskChanged(true);
			}
		}

		public int RadiusContact
		{
			get { return contactRadius; }
			set
			{
				contactRadius = value;
				// Keeps the contact radius between 10 and 2000; unlike the other radii, this
				// setter raises no MaskChanged.
				if (contactRadius < 10) contactRadius = 10;
				if (contactRadius > 2000) contactRadius = 2000;
			}
		}
		#endregion
	
		#region Constructor / Destructor / Rutines
		
		public PictureMask(MainPicture aPicture)
		{
			// Fields are assigned directly, so construction raises no events and applies no
			// clamping.
			cfg = UserConfig.Data;

			pic = aPicture;
			pen = new Pen(colIdle);
			brushContact = new SolidBrush(colCntMask);
			pen.Width = 1;
			pen.MiterLimit = 0;
			center = dragStart = Point.Empty;
			angle = 0;
			// Default radii are 99 for the centre circle and 240 for the limit circle.
			crad = 99;
			lrad = 240;
			dragging = rotating = resizing = false;
			showMinimum = showUsrMark = false;
			minPos = usrPos = Point.Empty;
			minVal = cntVal = usrVal = 0;
			font = null;
			gp = new GraphicsPath();
			bmpOverburns = null;

			// Set text format for minimum and user measured values
			tf = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix |
				TextFormatFlags.SingleLine | TextFormatFlags.NoPadding |
				TextFormatFlags.PreserveGraphicsTranslateTransform;
		}

		/// <summary>
		/// Reset the mask.
		/// </summary>
		public void Reset()
		{			
			// Centres the mask on the picture by assigning the field, which skips clamping and
			// raises no MaskChanged; a 640 by 480 picture gives (320, 240).
			center = new Point(pic.Width / 2, pic.Height / 2);
		}

		/// <summary>
		/// MainPicture about to be released.
		/// </summary>
		public void Release()
		{
			// The mask must not be painted after this, since Paint reuses the disposed pen, brush
			// and path.
			if (pen != null) pen.Dispose();
			if (brushContact != null) brushContact.Dispose();
			if (gp != null) gp.Dispose();
			ResetExtremes();
		}

		/// <summary>
		/// Reset extremes.
		/// </summary>
		public void ResetExtremes()
		{
			if (bmpOverburns != null)
			{
				// Nulling after disposal makes a second call do nothing.
				bmpOverburns.Dispose();
				bmpOverburns = null;
			}
		}

		/// <summary>
		/// Set minimum thickness mark.
		/// </summary>
		/// <param name="X">Minimum thickness X-coordinate.</param>
		/// <param name="Y">Minimum thickness Y-coordinate.</param>
		/// <param name="aThickness">Minimum thickness.</param>
		public void SetMinMark(double X, double Y, int aThickness)
		{
			showMinimum = true;
			// X and Y are offsets from the centre with Y pointing up, so Y is subtracted: centre
			// (100, 80) with X 10.4 and Y 3.6 gives (110, 76).
			minPos = new Point(center.X + (int)Math.Round(X), center.Y - (int)Math.Round(Y));
			minVal = aThickness;

			OnMaskChanged(false, false);
		}

		/// <summary>
		/// Set user selected thickness mark.
		/// </summary>
		/// <param name="aRadius">Thickness radius.</param>
		/// <param name="aThickness">Thickness.</param>
		public void SetUsrMark(double aRadius, int aThickness)
		{
			showUsrMark = true;
			// The vertical 2-D results option turns the direction by 90 degrees, then degrees
			// become radians.
			double angl = (angle + (cfg.Results2DVertical ? 90 : 0)) * Math.PI / 180;
			// Point at aRadius along that direction, with Y subtracted for screen coordinates:
			// centre (100, 80), angle 0 and radius 50 give (150, 80); with the vertical option
			// they give (100, 30).
			usrPos = new Point(center.X + (int)Math.Round(aRadius * Math.Cos(angl)), center.Y - (int)Math.Round(aRadius * Math.Sin(angl)));
			usrVal = aThickness;

			OnMaskChanged(false, false);
		}
	
		/// <summary>
		/// Mask changed.
		/// </summary>
		/// <param name="aProfileChanged">UI has to be updated.</param>
		public void OnMaskChanged(bool aProfileChanged)
		{
			// Raise an event
			if (MaskChanged != null && !pic.Changing)
				MaskChanged(this, new MaskEventArgs(aProfileChanged));
		}

		/// <summary>
		/// Mask changed.
		/// </summary>
		/// <param name="aProfileChanged">UI has to be updated.</param>
		/// <param name="aUpdatePicture">Picture has to be redraw.</param>
		public void OnMaskChanged(bool aProfileChanged, bool aUpdatePicture)
		{
			// Raise an event
			if (MaskChanged != null && !pic.Changing)
				MaskChanged(this, new MaskEventArgs(aProfileChanged, aUpdatePicture));
		}

		/// <summary>
		/// Draw center longest thickness value.
		/// </summary>
		/// <param name="aGrph">Graphics.</param>
		/// <param name="aValue">Thickness.</param>
		/// <param name="x">X-coordinate.</param>
		/// <param name="y">Y-coordinate.</param>
		/// <param name="aColor">Text color.</param>
		private void DrawCenterThickness(Graphics aGrph, string aValue, int x, int y, Color aColor)
		{
			pen.Color = aColor;
			// Text is drawn only once a font is assigned; the black copy one pixel down and right
			// is drawn first, so the coloured text lies over its shadow.
			if (font != null)
			{
				// Draw text shadow
				TextRenderer.DrawText(aGrph, aValue, font,
					new Point(x + 1, y + 1), Color.Black, Color.Transparent,
					tf);

				// Draw value
				TextRenderer.DrawText(aGrph, aValue, font,
					new Point(x, y), aColor, Color.Transparent,
					tf);
			}
		}

		/// <summary>
		/// Draw thickness mark.
		/// </summary>
		/// <param name="aGrph">Graphics.</param>
		/// <param name="aValue">Thickness.</param>
		/// <param name="x">X-coordinate.</param>
		/// <param name="y">Y-coordinate.</param>
		/// <param name="sz">Size.</param>
		/// <param name="aColor">Mark color.</param>
		private void DrawThicknessMark(Graphics aGrph, string aValue, int x, int y, int sz, Color aColor)
		{
			// Draw mark shadow
			x++;
			y++;
			// Shadow pass: a black cross and label one pixel down and right of the real position.
			pen.Color = Color.Black;
			// Each cross arm reaches sz pixels from the point in both directions.
			aGrph.DrawLine(pen, x - sz, y, x + sz, y);
			aGrph.DrawLine(pen, x, y - sz, x, y + sz);
			// The label starts at the lower right of the cross, raised by 3 pixels.
			if (font != null) TextRenderer.DrawText(aGrph, aValue, font,
				new Point(x + sz, y + sz - 3), Color.Black, Color.Transparent,
				tf);

			// Draw mark
			x--;
			y--;
			// Back at the real position, the coloured pass is drawn over the shadow.
			pen.Color = aColor;
			aGrph.DrawLine(pen, x - sz, y, x + sz, y);
			aGrph.DrawLine(pen, x, y - sz, x, y + sz);
			if (font != null) TextRenderer.DrawText(aGrph, aValue, font,
				new Point(x + sz, y + sz - 3), aColor, Color.Transparent,
				tf);
		}

		/// <summary>
		/// Paint the mask.
		/// </summary>
		/// <param name="aGrph">Graphics.</param>
		public void Paint(Graphics aGrph)
		{
			double angl, sina, cosa, len;

			// Antialiasing follows the user configuration on every paint.
			aGrph.SmoothingMode = cfg.Antialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;

			// Paint mask of contact-revealed area
			int px = (int)(center.X * pic.Zoom);
			// Screen position of the centre is picture pixels times zoom, truncated; centre (100,
			// 80) at zoom 1.5 gives (150, 120).
			int py = (int)(center.Y * pic.Zoom);
			if (contact)
			{
				// The contact radius is scaled the same way.
				int apr = (int)(contactRadius * pic.Zoom);
				Rectangle rm = new Rectangle(px - apr, py - apr, apr * 2, apr * 2);
				gp.Reset();
				// A rectangle with the circle inside, filled with the path's default alternate
				// fill mode, shades everything outside the circle and leaves the circle clear.
				gp.AddRectangle(pic.ZoomRect);
				gp.AddEllipse(rm);
				aGrph.FillPath(brushContact, gp);
				// The contact outline is solid, because the dash pattern is set only after this
				// block.
				pen.Color = colIdle;
				pen.DashStyle = DashStyle.Solid;
				aGrph.DrawEllipse(pen, rm);
			}

			// Paint map of markers
			int pcr = (int)(crad * pic.Zoom);
			// Zoomed centre and limit radii for the dashed circles and spokes.
			int plr = (int)(lrad * pic.Zoom);
			pen.DashPattern = dashPattern;
			// Line width follows zoom but never drops below one pixel.
			pen.Width = pic.Zoom < 1 ? 1 : pic.Zoom;
			// A circle turns green while hovered or while its drag or resize is active.
			pen.Color = hoverDrg || dragging ? colHover : colIdle;
			aGrph.DrawEllipse(pen, px - pcr, py - pcr, pcr * 2, pcr * 2);
			pen.Color = hoverRsz || resizing ? colHover : colIdle;
			aGrph.DrawEllipse(pen, px - plr, py - plr, plr * 2, plr * 2);
			pen.Color = colIdle;
			// Draws eight spokes at 30-degree steps between the two circles; multiples of 3 (0,
			// 90, 180 and 270 degrees) are skipped, since the orientation cross below draws those
			// directions.
			for (int i = 0; i < 12; i++)
				if (i % 3 != 0)
				{
					angl = (angle + i * 30) * Math.PI / 180;
					sina = Math.Sin(angl);
					cosa = Math.Cos(angl);
					// Screen Y grows downwards, so the sine is subtracted.
					aGrph.DrawLine(pen,
						px + (int)(plr * cosa), py - (int)(plr * sina),
						px + (int)(pcr * cosa), py - (int)(pcr * sina));
				}

			// Paint orientation cross
			angl = angle * Math.PI / 180;
			// Each arm is twice the smaller side of the zoomed picture rectangle.
			len = Math.Min(pic.ZoomRect.Width * 2, pic.ZoomRect.Height * 2);
			sina = Math.Truncate(len * Math.Sin(angl));
			cosa = Math.Truncate(len * Math.Cos(angl));
			// Three arms stay dashed; the arm along the mask angle is drawn last, solid, and green
			// while hovered or rotating.
			aGrph.DrawLine(pen, px, py, px - (int)cosa, py + (int)sina); // 0-180
			aGrph.DrawLine(pen, px, py, px + (int)sina, py + (int)cosa); // 90-270
			aGrph.DrawLine(pen, px, py, px - (int)sina, py - (int)cosa); // 270-90
			pen.DashStyle = DashStyle.Solid;
			pen.Color = hoverRot || rotating ? colHover : colIdle;
			aGrph.DrawLine(pen, px, py, px + (int)cosa, py - (int)sina); // 180-0

			// Paint center thickness
			int val = (int)(5.0 * (pic.Zoom < 2 ? 1 : pic.Zoom * 0.5));
			// Text offset and mark half-size grow with zoom from 2 upward: zoom 1 gives 5, zoom 4
			// gives 10.
			DrawCenterThickness(aGrph, cntVal.ToString(), px + val, py + val - 3, colIdle);

			// Paint minimum thickness
			if (showMinimum)
			{
				// Marks are stored in picture pixels and scaled here like the centre.
				int pmx = (int)(minPos.X * pic.Zoom);
				int pmy = (int)(minPos.Y * pic.Zoom);
				DrawThicknessMark(aGrph, minVal.ToString(), pmx, pmy, val, colMarkMin);
			}

			// Paint user measured thickness
			if (showUsrMark)
			{
				int pmx = (int)(usrPos.X * pic.Zoom);
				int pmy = (int)(usrPos.Y * pic.Zoom);
				DrawThicknessMark(aGrph, usrVal.ToString(), pmx, pmy, val, colMarkUsr);
			}
		}
		#endregion
	}
}
