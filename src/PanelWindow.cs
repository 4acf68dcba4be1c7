/*
 * Borderless floating panel forms that draw their own beveled border, frame and caption bar, and
 * do dragging and edge resizing themselves from mouse events. A derived panel calls InitPanel
 * after construction. It binds the main form, builds the caption strip with a hide button and an
 * optional maximize button, and sets Padding so the hit rectangles built in OnResize line up with
 * the painted border. Mouse down picks a move or resize mode, mouse move applies the pointer delta
 * against the stored start point, and mouse up clears the mode. Maximizing swaps between the saved
 * free bounds and bounds supplied by the owner, and a user close is handed back to the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
	#region PanelWindow

	/// <summary>
	/// Base for floating panels. mf and toolStrip are null until InitPanel runs, yet the closing,
	/// key, subtitle and maximize handlers all use them, so every panel must be initialized before
	/// it is shown.
	/// </summary>
	public class PanelWindow : BaseForm
	{
		#region Private types

		/// <summary>
		/// Which edge or corner the current drag resizes; None means no resize is in progress.
		/// </summary>
		private enum ResizeTypes
		{
			None,
			N,
			S,
			W,
			E,
			NW,
			NE,
			SW,
			SE,
		}

		#endregion

		/// <summary>
		/// szFrame is the border width: it is the left, right and bottom padding and is added to
		/// the strip height at the top. szEdge is how far each corner hit zone reaches along an
		/// edge.
		/// </summary>
		protected const int szFrame = 3;
		protected const int szEdge = 8;

		private System.ComponentModel.IContainer components = null;

		protected MainForm mf;
		protected MainPicture pic;
		protected PanelTypes panelType;
		protected Color colFrame;
		protected Color colTitle;

		protected AToolStrip toolStrip;
		private AToolStrip toolStripTitle;

		/// <summary>
		/// The same flags are used to measure and to draw the caption, so measured widths match the
		/// drawn text.
		/// </summary>
		private TextFormatFlags tf_cpt;

		private string subtitle, errtitle;

		// Taskbar
		protected int cptWidth;
		/// <summary>
		/// tsbMax stays null for panels that are not maximizable; the double-click path checks for
		/// this before toggling.
		/// </summary>
		protected ToolStripButton tsbHide, tsbMax;

		#region Movable, Resizable, Maximized, Resizing

		protected bool movable;
		/// <summary>
		/// Edges that may be dragged, held as AnchorStyles flags. A corner needs both of its
		/// adjoining edges.
		/// </summary>
		protected AnchorStyles resizable;
		protected bool maximized;

		/// <summary>
		/// Client-coordinate mouse position at press time. The form moves with the pointer during a
		/// move or a north/west resize, so later deltas against it are steps since the last move
		/// event, not totals.
		/// </summary>
		private Point ptStart;
		private bool move;
		private ResizeTypes resize;
		/// <summary>
		/// Bounds when a resize began; south and east resizing add the total pointer delta to this
		/// size.
		/// </summary>
		private Rectangle szrOrig;
		private Rectangle szrM; // sizing rectangle move
		private Rectangle szrN, szrS, szrW, szrE;
		private Rectangle szrNW1, szrNW2, szrSE1, szrSE2;
		private Rectangle szrNE1, szrNE2, szrSW1, szrSW2;
		/// <summary>
		/// winBounds keeps the last free bounds while the panel is maximized, and maxBounds is the
		/// area used when maximized.
		/// </summary>
		private Rectangle maxBounds, winBounds;

		public event EventHandler PanelShowed;

		/// <summary>
		/// Corner properties below combine these edge tests, so for example NW requires both Top
		/// and Left in resizable.
		/// </summary>
		private bool ResizableN
		{
			get { return (resizable & AnchorStyles.Top) > 0; }
		}
		private bool ResizableS
		{
			get { return (resizable & AnchorStyles.Bottom) > 0; }
		}
		private bool ResizableW
		{
			get { return (resizable & AnchorStyles.Left) > 0; }
		}
		private bool ResizableE
		{
			get { return (resizable & AnchorStyles.Right) > 0; }
		}
		private bool ResizableNW
		{
			get { return ResizableN && ResizableW; }
		}
		private bool ResizableNE
		{
			get { return ResizableN && ResizableE; }
		}
		private bool ResizableSW
		{
			get { return ResizableS && ResizableW; }
		}
		private bool ResizableSE
		{
			get { return ResizableS && ResizableE; }
		}

		#endregion

		/// <summary>
		/// Panel type.
		/// </summary>
		/// <remarks>Item used in tool strip.</remarks>
		public PanelTypes PanelType
		{
			get { return panelType; }
		}

		/// <summary>
		/// Is panel maximized or free?
		/// </summary>
		/// <remarks>Item used in tool strip.</remarks>
		public bool IsMaximized
		{
			get { return maximized; }
		}

        /// <summary>
        /// Maximized bounds.
        /// </summary>
        public Rectangle MaxBounds
        {
            get { return maxBounds; }
            // The new bounds apply at once only if the panel is already maximized; otherwise they
            // are kept for the next toggle.
            set { UpdateMaxBounds(value); }
        }

        /// <summary>
        /// Free bounds.
        /// </summary>
        public Rectangle WinBounds
        {
            // Kept current by OnMove and OnResize only while the panel is not maximized.
            get { return winBounds; }
        }

		/// <summary>
		/// Subtitle text.
		/// </summary>
		public string Subtitle
		{
			get { return (subtitle); }
			set
			{
				if (subtitle != value)
				{
					subtitle = value;
					// Repaints only the caption band, the full width at the strip's top and
					// height; false leaves child controls untouched.
					Invalidate(new Rectangle(0, toolStrip.Top, Width, toolStrip.Height), false);
				}
			}
		}

		/// <summary>
		/// Error title text.
		/// </summary>
		public string TitleError
		{
			get { return (errtitle); }
			set
			{
				if (errtitle != value)
				{
					errtitle = value;
					Invalidate(new Rectangle(0, toolStrip.Top, Width, toolStrip.Height), false);
				}
			}
		}

		#region CreateParams

		/// <summary>
		/// Strips the minimize, maximize and thick sizing frame styles, so the system frame never
		/// resizes the window and only the mouse handlers below do.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams p = base.CreateParams;

				p.Style &= ~0x00020000; // WS_MINIMIZEBOX
				p.Style &= ~0x20000000; // WS_MINIMIZE
				p.Style &= ~0x00010000; // WS_MAXIMIZEBOX
				p.Style &= ~0x01000000; // WS_MAXIMIZE
				p.Style &= ~0x00040000; // WS_THICKFRAME

				return (p);
			}
		}

		#endregion

		/// <summary>
		/// Source of the back color, caption color and caption strip style read by UpdateAppearance
		/// and OnPaint.
		/// </summary>
		protected ConfigData cfg = UserConfig.Data;

		public PanelWindow()
			: base()
		{
			InitializeComponent();

			DoubleBuffered = true;
			// Off because OnResize calls Refresh itself after rebuilding the hit rectangles.
			ResizeRedraw = false;

			FormBorderStyle = FormBorderStyle.None;

			tf_cpt = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
				TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

			movable = true;
			// Defaults: movable by the caption and resizable on all four edges; derived panels may
			// narrow these.
			resizable = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			subtitle = errtitle = null;
		}

		#region Overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// toolStrip is created in InitPanel rather than by the designer, so it is disposed
				// here explicitly.
				if (toolStrip != null)
				{
					toolStrip.Dispose();
				}

			}
			base.Dispose(disposing);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// A user close is cancelled and turned into a hide through the main form, so the same
			// panel instance can be shown again; other close reasons pass through.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Hide/show from main form, not from here
				e.Cancel = true;
				mf.ShowPanel(panelType, false);
			}

			base.OnFormClosing(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!DesignMode)
			{
				// Hit rectangles are rebuilt from the current size and Padding.Left, the frame
				// width. For a free 220x320 panel with pad 3, szrN is (8,0,204,3), szrSE1 is
				// (212,317,8,3) and szrSE2 is (217,312,3,5). The bottom-right corner therefore
				// covers the last 8 pixels of the bottom and right edges. Edge rectangles and
				// winBounds are left alone while maximized.
				Refresh();
				int pad, ww, wh;
				pad = Padding.Left;
				ww = Width;
				wh = Height;
				szrM = new Rectangle(pad, pad, ww - pad * 2, Padding.Top);
				if (!maximized)
				{
					winBounds = Bounds;
					// Resizing rectangles
					szrN = new Rectangle(szEdge, 0, ww - szEdge * 2, pad);
					szrS = new Rectangle(szEdge, wh - pad, ww - szEdge * 2, pad);
					szrW = new Rectangle(0, szEdge, pad, wh - szEdge * 2);
					szrE = new Rectangle(ww - pad, szEdge, pad, wh - szEdge * 2);
					szrNW1 = new Rectangle(0, 0, szEdge, pad);
					szrNW2 = new Rectangle(0, pad, szEdge, szEdge - pad);
					szrSE1 = new Rectangle(ww - szEdge, wh - pad, szEdge, pad);
					szrSE2 = new Rectangle(ww - pad, wh - szEdge, pad, szEdge - pad);
					szrNE1 = new Rectangle(ww - szEdge, 0, szEdge, pad);
					szrNE2 = new Rectangle(ww - pad, pad, pad, szEdge - pad);
					szrSW1 = new Rectangle(0, wh - pad, szEdge, pad);
					szrSW2 = new Rectangle(0, wh - szEdge, pad, szEdge - pad);
				}
			}
		}

		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);
			if (!DesignMode && !maximized)
			{
				winBounds = Bounds;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (DesignMode)
				return;

			if (e.Button == MouseButtons.Left)
			{
				// Maximize
				if (e.Clicks > 1 && tsbMax != null && szrM.Contains(e.Location))
				{
					tsbMax_Click(null, EventArgs.Empty);
					return;
				}
				if (!maximized)
				{
					// Move panels
					if (!move && movable && szrM.Contains(e.Location))
					{
						ptStart = e.Location;
						move = true;
					}
					// Resize panels
					if (resize == ResizeTypes.None)
					{
						// Tests run in order and later matches overwrite earlier ones, so corner
						// zones win over the edges they touch.
						ResizeTypes res = ResizeTypes.None;
						if (ResizableN && szrN.Contains(e.Location))
							res = ResizeTypes.N;
						if (ResizableS && szrS.Contains(e.Location))
							res = ResizeTypes.S;
						if (ResizableW && szrW.Contains(e.Location))
							res = ResizeTypes.W;
						if (ResizableE && szrE.Contains(e.Location))
							res = ResizeTypes.E;
						if (ResizableNW)
						{
							if (szrNW1.Contains(e.Location) || szrNW2.Contains(e.Location))
								res = ResizeTypes.NW;
						}
						if (ResizableNE)
						{
							if (szrNE1.Contains(e.Location) || szrNE2.Contains(e.Location))
								res = ResizeTypes.NE;
						}
						if (ResizableSW)
						{
							if (szrSW1.Contains(e.Location) || szrSW2.Contains(e.Location))
								res = ResizeTypes.SW;
						}
						if (ResizableSE)
						{
							if (szrSE1.Contains(e.Location) || szrSE2.Contains(e.Location))
								res = ResizeTypes.SE;
						}
						// All's ready to resize
						if (res != ResizeTypes.None)
						{
							ptStart = e.Location;
							resize = res;
							szrOrig = Bounds;
							// Paired with OnResizeEnd in OnMouseUp, so listeners see one begin/end
							// pair per drag.
							OnResizeBegin(EventArgs.Empty);
						}
					}
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (DesignMode || maximized)
				return;

			// Adjust cursor
			if (e.Button != MouseButtons.Left && resize == ResizeTypes.None)
			{
				Point pt = e.Location;
				if (szrM.Contains(pt))
					Cursor = Cursors.Default;
				else if ((ResizableN && szrN.Contains(pt)) || (ResizableS && szrS.Contains(pt)))
					Cursor = Cursors.SizeNS;
				else if ((ResizableE && szrE.Contains(pt)) || (ResizableW && szrW.Contains(pt)))
					Cursor = Cursors.SizeWE;
				else if ((ResizableNW && (szrNW1.Contains(pt) || szrNW2.Contains(pt))) ||
					(ResizableSE && (szrSE1.Contains(pt) || szrSE2.Contains(pt))))
					Cursor = Cursors.SizeNWSE;
				else if ((ResizableNE && (szrNE1.Contains(pt) || szrNE2.Contains(pt))) ||
					(ResizableSW && (szrSW1.Contains(pt) || szrSW2.Contains(pt))))
					Cursor = Cursors.SizeNESW;
				else if (Cursor == Cursors.SizeNS || Cursor == Cursors.SizeWE ||
					Cursor == Cursors.SizeNWSE || Cursor == Cursors.SizeNESW)
					Cursor = Cursors.Default;
			}

			if (e.Button == MouseButtons.Left)
			{
				// Move panels
				if (move)
				{
					// The form follows the pointer, which brings the pointer back to ptStart in
					// client coordinates, so each event applies just the step since the previous
					// one.
					Left += (e.X - ptStart.X);
					Top += (e.Y - ptStart.Y);
				}

				// Resize panels
				if (resize != ResizeTypes.None)
				{
					Rectangle bnd = Bounds;
					// The top edge follows the pointer, so the step works as in a move. Height
					// grows by the step and Y shifts the opposite way, keeping the bottom fixed. Y
					// only shifts while the height stays above MinimumSize: dragging up 5 pixels
					// gives a delta of -5, height +5 and Y -5.
					if ((resize == ResizeTypes.N || resize == ResizeTypes.NW || resize == ResizeTypes.NE))
					{
						bnd.Height -= (e.Y - ptStart.Y);
						if (bnd.Height > MinimumSize.Height)
							bnd.Y += (e.Y - ptStart.Y);
					}
					if ((resize == ResizeTypes.W || resize == ResizeTypes.NW || resize == ResizeTypes.SW))
					{
						bnd.Width -= (e.X - ptStart.X);
						if (bnd.Width > MinimumSize.Width)
							bnd.X += (e.X - ptStart.X);
					}
					// The client origin does not move for south and east, so the total delta is
					// added to szrOrig. Pressing at y 317 on a 320-high panel and moving to y 337
					// gives a height of 340.
					if ((resize == ResizeTypes.S || resize == ResizeTypes.SE || resize == ResizeTypes.SW))
						bnd.Height = szrOrig.Height + (e.Y - ptStart.Y);
					if ((resize == ResizeTypes.E || resize == ResizeTypes.SE || resize == ResizeTypes.NE))
						bnd.Width = szrOrig.Width + (e.X - ptStart.X);
					Bounds = bnd;
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!DesignMode)
			{
				// Releasing any button ends both a move and a resize.
				move = false;
				if (resize != ResizeTypes.None)
				{
					OnResizeEnd(EventArgs.Empty);
				}
				resize = ResizeTypes.None;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (!DesignMode)
			{
				// Adjust cursor
				if (Cursor == Cursors.SizeNS || Cursor == Cursors.SizeWE ||
					Cursor == Cursors.SizeNWSE || Cursor == Cursors.SizeNESW)
					Cursor = Cursors.Default;
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Keys go to the main form's menu and key handling first, since KeyPreview routes them
			// here; the base handler only runs if neither marked them handled.
			mf.PerformMenuKey(e);
			mf.MainForm_KeyDown(this, e);
			if (!e.Handled)
			{
				base.OnKeyDown(e);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (DesignMode)
				return;
			
			Rectangle rc;
			int ofs;

			if (!maximized)
			{
				// Borders
				using (Pen p = new Pen(BackColor))
				{
					// Bevel drawn one pixel ring at a time. The top and left lines get shade
					// arguments 24, 0 and -24 for rings 0, 1 and 2, and the bottom and right lines
					// are shaded 48 lower.
					for (ofs = 0; ofs < Padding.Left; ofs++)
					{
						p.Color = BackColor.AdjustColor(-24 * ofs + 24);
						e.Graphics.DrawLine(p, ofs, ofs, Width - 1 - ofs, ofs);
						e.Graphics.DrawLine(p, ofs, ofs, ofs, Height - 1 - ofs);
						p.Color = p.Color.AdjustColor(-48);
						e.Graphics.DrawLine(p, Width - 1 - ofs, ofs + 1, Width - 1 - ofs, Height - 1 - ofs);
						e.Graphics.DrawLine(p, ofs, Height - 1 - ofs, Width - 1 - ofs, Height - 1 - ofs);
					}
				}
				// Frame
				ofs = szFrame - 1;
				rc = new Rectangle(ofs, ofs, Width - ofs * 2, Height - ofs * 2);
				Tools.DrawFrame(e.Graphics, rc, colFrame, colFrame, 1);
			}
			else
			{
				// Frame
				using (Pen pen = new Pen(colFrame))
				{
					// When maximized the padding is (0, strip, 1, 1), so only the right and bottom
					// lines are drawn.
					e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
					e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
				}
			}

			// Title
			rc = new Rectangle(Padding.Left, Padding.Left, ClientSize.Width - Padding.Left - Padding.Right, 21);
			// The 21-pixel caption band starts at Padding.Left, which is 0 when maximized, so it
			// then touches the top edge.
			VistaStripRenderer.DrawDockBackground(e.Graphics, rc, (VistaStrip.StripBackTypes)cfg.StripCaptionType, colTitle, Orientation.Horizontal, true);
			rc = new Rectangle(rc.Left + 4, rc.Top, rc.Width - 3, rc.Height - 1);
			// - sub title
			string txt = Text;
			if (!string.IsNullOrEmpty(subtitle)) txt += ": " + subtitle;
			TextRenderer.DrawText(e.Graphics, txt, Font, rc, ForeColor, Color.Transparent, tf_cpt);
			// - err title
			if (!string.IsNullOrEmpty(errtitle))
			{
				// The error text starts 6 pixels after the measured width of the caption plus
				// subtitle, in dark red.
				ofs = TextRenderer.MeasureText(e.Graphics, txt, Font, Size.Empty, tf_cpt).Width + 6;
				rc.X += ofs;
				rc.Width -= ofs;
				TextRenderer.DrawText(e.Graphics, errtitle, Font, rc, Color.FromArgb(192, 0, 0), Color.Transparent, tf_cpt);
			}
		}

		#endregion

		#region Task bar

		private void tsbHide_Click(object sender, EventArgs e)
		{
			mf.ShowPanel(panelType, false);
		}

		private void tsbMax_Click(object sender, EventArgs e)
		{
			ToggleMaximized();
		}

		#endregion

		#region Public

		public void InitPanel(MainForm aMainForm, PanelTypes aType, string aText, bool aMaximizable, AToolStrip aTitleStrip)
		{
			// Init
			mf = aMainForm;
			// mf must be set before UpdateAppearance, which reads mf.Font. Font in turn must be
			// set before cptWidth is measured.
			pic = aMainForm.Picture;
			panelType = aType;
			Text = aText;
			toolStripTitle = aTitleStrip;

			// - variables
			Tools.AddDebugMsg(" - variables");
			move = false;
			resize = ResizeTypes.None;
			MinimumSize = new Size(100, 50);
			maximized = false;

			// - appearance
			Tools.AddDebugMsg(" - appearance");
			UpdateAppearance();

			// - create strip
			Tools.AddDebugMsg(" - create strip");
			// Reading Handle forces the window handle to exist so the text can be measured.
			using (Graphics g = Graphics.FromHwnd(Handle))
			{
				cptWidth = TextRenderer.MeasureText(g, Text, Font, Size.Empty, tf_cpt).Width + 8;
			}
			toolStrip = new AToolStrip();
			toolStrip.Dock = DockStyle.None;
			toolStrip.Padding = toolStrip.Margin = Padding.Empty;
			toolStrip.ImageScalingSize = new Size(12, 12);
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Text = null;
			tsbHide = new ToolStripButton(Properties.Resources.img_small_close);
			tsbHide.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsbHide.Alignment = ToolStripItemAlignment.Right;
			tsbHide.ToolTipText = string.Format("Hide {0}", Text);
			tsbHide.Click += new EventHandler(tsbHide_Click);
			toolStrip.Items.Add(tsbHide);
			//
			if (aMaximizable)
			{
				tsbMax = new ToolStripButton(Properties.Resources.img_small_maximize);
				tsbMax.DisplayStyle = ToolStripItemDisplayStyle.Image;
				tsbMax.Alignment = ToolStripItemAlignment.Right;
				tsbMax.ToolTipText = "Maximize";
				tsbMax.Click += new EventHandler(tsbMax_Click);
				toolStrip.Items.Add(tsbMax);
			}
			// Caption strip is placed inside the caption band and not docked, so the border and
			// title painting stay visible around it.
			toolStrip.ClickThrough = true;
			toolStrip.Kind = ToolStripKinds.Caption;
			toolStrip.ItemToolTips = ToolTipsTypes.Always;
			Controls.Add(toolStrip);

			// - register strip
			Tools.AddDebugMsg(" - register strip");
			// The strip width is updated before Padding is set, because the top padding is szFrame
			// plus the strip height.
			VistaStripManager.RegisterStrips(this);
			VistaStripManager.Current.UpdateToolStripWidth(toolStrip);
			// Set padding of panel
			Padding = new Padding(szFrame, szFrame + toolStrip.Height, szFrame, szFrame);
			// Locate taskbar
			toolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			// Anchored top-right just inside the right frame; its y is Padding.Left, which equals
			// szFrame here.
			toolStrip.Location = new Point(ClientSize.Width - toolStrip.Width - Padding.Right, Padding.Left);

			if (toolStripTitle != null)
			{
				// Locate title toolbar
				Tools.AddDebugMsg(" - title strip bounds");
				UpdateTitleStripBounds();
			}
		}

		public void InitPanel(MainForm aMainForm, PanelTypes aType, string aText)
		{
			// Plain panel with no maximize button and no title strip.
			InitPanel(aMainForm, aType, aText, false, null);
		}

		protected void UpdateTitleStripBounds()
		{
			if (toolStripTitle != null)
			{
				VistaStripManager.Current.UpdateToolStripWidth(toolStripTitle);
				// The title strip sits just left of the caption strip, overlapping it by one
				// pixel; its y is 0 when maximized and szFrame otherwise.
				toolStripTitle.Location = new Point(toolStrip.Left - toolStripTitle.Width + 1,
					maximized ? 0 : szFrame);
			}
		}

		/// <summary>
		/// Event for panels custom initialize.
		/// </summary>
		public void OnPanelShowed()
		{
			if (PanelShowed != null)
				PanelShowed(this, EventArgs.Empty);
		}

		public virtual void UpdateAppearance()
		{
			Font = mf.Font;
			BackColor = ColorTranslator.FromHtml(cfg.BackColor);
			colFrame = BackColor.AdjustColor(-Tools.Contrast * 2);
			colTitle = ColorTranslator.FromHtml(cfg.StripCaptionColor);
			Invalidate(false);
		}

		public void ShowPanel(bool aShow)
		{
			// Returns early when visibility already matches, so PanelShowed fires only on a real
			// hide-to-show change.
			if (Visible == aShow)
				return;

			if (aShow)
			{
				// Shown as owned by the main form.
				Show(mf);
				OnPanelShowed();
			}
			else
			{
				Hide();
				// Fix main form focus
				if (mf.CanFocus)
					mf.Activate();
			}
		}

        public void UpdateMaxBounds(Rectangle aBounds)
        {
            maxBounds = aBounds;
            if (maximized)
            {
                Bounds = maxBounds;
                Refresh();
            }
        }

		public void ToggleMaximized()
		{
			// The whole toggle is wrapped in one resize begin/end pair.
			OnResizeBegin(EventArgs.Empty);
			if (!maximized)
			{
				// maximized is set before Bounds changes, so the OnResize and OnMove it triggers
				// do not overwrite winBounds with the maximized bounds.
				maximized = true;
				// Padding changes before the bounds, so OnResize builds szrM from the maximized
				// padding.
				Padding = new Padding(0, toolStrip.Height, 1, 1);
				winBounds = Bounds;
				// Maximized
				Bounds = maxBounds;
				// Locate title toolbar
				UpdateTitleStripBounds();
				// Adjust taskbar button
				tsbMax.Image = Properties.Resources.img_small_restore;
				tsbMax.ToolTipText = "Restore";
			}
			else
			{
				// Cleared first, so the resize caused by restoring rebuilds the edge hit
				// rectangles.
				maximized = false;
				Padding = new Padding(szFrame, szFrame + toolStrip.Height, szFrame, szFrame);
				// Restore back panel bounds
				Bounds = winBounds;
				// Locate title toolbar
				UpdateTitleStripBounds();
				// Adjust taskbar button
				tsbMax.Image = Properties.Resources.img_small_maximize;
				tsbMax.ToolTipText = "Maximize";
			}
			OnResizeEnd(EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// The padding set here is replaced in InitPanel once the strip height is known.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PanelWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(220, 320);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PanelWindow";
			this.Padding = new System.Windows.Forms.Padding(3, 21, 3, 3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PanelWindow";
			this.ResumeLayout(false);

		}
	}

	#endregion

	#region Devices

	/// <summary>
	/// Devices panel with no behavior of its own; it initializes as a plain panel right after its
	/// designer setup.
	/// </summary>
	public class PWDevices : PanelWindow
	{
		private System.ComponentModel.IContainer components = null;

		public PWDevices(MainForm aMainForm) : base()
		{
			InitializeComponent();
			InitPanel(aMainForm, PanelTypes.Devices, "Devices");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PWDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 320);
            this.Name = "PWDevices";
            this.Text = "PWDevices";
            this.ResumeLayout(false);

        }

		#endregion
	}

	#endregion
}
