/*
 * Base dialog. InitDialog, called by a derived dialog once its controls exist, copies the main
 * form's font and hooks painting of a child named "panelMain" to draw a top banner and a corner
 * logo. It can also fit the form height to that panel plus a button row. When ResizeComposition is
 * set, window composition is on only during a user resize, and only on XP.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
	public class DialogForm : BaseForm
	{
		private System.ComponentModel.IContainer components = null;

		private DlgTopTypes topType;
		private bool cornerLogo;
		private bool resizeComposition;

		#region Constructor

		public DialogForm()
			: base()
		{
			InitializeComponent();
			topType = DlgTopTypes.None;
			cornerLogo = false;
			// Defaults draw no banner or logo and leave composition off until InitDialog or the
			// property says otherwise.
			resizeComposition = false;
		}

		#endregion

		#region Overrides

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
            // DialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DialogForm";
            this.ResumeLayout(false);

        }
		#endregion

		#endregion

		//=======================================================
		#region Resize composition after OnResize event

		protected bool ResizeComposition
		{
			get { return (resizeComposition); }
			set { resizeComposition = value; }
		}

		protected override void OnResizeBegin(EventArgs e)
		{
			// Composition is turned on at resize start and off again in OnResizeEnd, only when the
			// flag is set and OSInfo.IsXP holds.
			if (!DesignMode && OSInfo.IsXP && resizeComposition)
			{
				Tools.EnableWindowComposition(Handle, true);
			}
			base.OnResizeBegin(e);
		}

		protected override void OnResizeEnd(EventArgs e)
		{
			if (!DesignMode && OSInfo.IsXP && resizeComposition)
			{
				Tools.EnableWindowComposition(Handle, false);
			}
			base.OnResizeEnd(e);
		}

		#endregion
		//=======================================================

		//=======================================================
		#region Dialog initiailization
		//
		// Initialize dialog form:
		// 1) font
		// 2) autoheight: require panel with "panelMain" Name, docked at the top
		// 3) top and corner logos: apply to panel
		//
		// Notes:
		// - 'Control.DoubleBuffered' doesn't works in nested controls
		// - Dialog designer auto sets form font, so it's well controlled here
		// - Dialogs doesn't use Task bar

		protected void InitDialog(DlgTopTypes aTopGradient, bool aCornerLogo, bool aAutoHeight)
		{
			// Update colors
			topType = aTopGradient;
			cornerLogo = aCornerLogo;

			// Update font
			Form fm = Tools.GetMainForm();
			if (fm != null)
				Font = fm.Font;

			// Update main panel
			Control pnl = Controls["panelMain"];
			if (pnl != null)
			{
				pnl.Paint += new PaintEventHandler(panelMain_Paint);
				pnl.Padding = new Padding(Tools.DlgMargin);
				// Update auto height form
				if (aAutoHeight)
				{
					// Docked top with AutoSize, the panel takes its preferred height. The client
					// height becomes that plus the button row height, then Fill lets the panel
					// stretch with the form.
					pnl.Dock = DockStyle.Top;
					pnl.AutoSize = true;
					int h = pnl.Height + Tools.BtnPanelHeight(Font);
					ClientSize = new Size(ClientSize.Width, h);
					pnl.Dock = DockStyle.Fill;
				}
			}
		}

		protected void InitDialog()
		{
			InitDialog(DlgTopTypes.Raised, true, true);
		}

		/// <summary>
		/// The cast means panelMain must be a Panel. The banner is drawn before the corner logo, so
		/// the logo is painted over it.
		/// </summary>
		private void panelMain_Paint(object sender, PaintEventArgs e)
		{
			// Update colors of logos from parent form
			Panel pnl = (Panel)sender;
			// Top logo
			if (topType != DlgTopTypes.None)
				Tools.DrawDlgTop(e.Graphics, pnl.ClientRectangle, topType, pnl.BackColor);

			// Corner logo
			if (cornerLogo)
				Tools.DrawLogoCorner(e.Graphics, pnl.ClientRectangle);
		}


		#endregion
		//=======================================================
	}

}
