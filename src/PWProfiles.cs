/*
 * Shows a fixed-size panel in which twelve checkboxes, laid out in a circle over a background
 * image, toggle the twelve low bits of Calib.CalibRes, with checkbox i owning bit i. The All and
 * First links set every bit or only bit 0, and the numeric box edits mf.Picture.Mask.RadiusCenter
 * within 5 to 200. Return or Escape closes the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Selsanix
{
    public class PWProfiles : PanelWindow
    {
        private System.ComponentModel.IContainer components = null;
        private Image imgBack;
        private Font cbFont;
        /// <summary>
        /// Shared center of the checkbox circle and of the background image, in window coordinates.
        /// </summary>
        private Point ptc;
        private List<CheckBox> cbList;
        private ALink linkAll;
        private ALink linkFirst;
        private ANumericUpDown numRadius;

        public PWProfiles(MainForm aMainForm)
        {
            InitializeComponent();

            InitPanel(aMainForm, PanelTypes.Profiles, "Calibration Profiles");

            this.resizable = AnchorStyles.None;

            imgBack = Properties.Resources.img_big_profiles;
            int borders = 20;
            // Client area fits the image plus a 20-pixel margin and the padding, replacing the
            // designer's 220 by 320.
            this.ClientSize = new Size(imgBack.Width + borders + this.Padding.Horizontal,
                imgBack.Height + borders + this.Padding.Vertical);

            // Horizontal middle of the window, with the vertical middle pushed down by half the
            // top padding.
            ptc = new Point(this.Width / 2 - 1, this.Padding.Top / 2 + this.Height / 2 - 1);

            cbFont = new Font(Tools.CheckFontName("Arial"), 8.25f, FontStyle.Regular);
            cbList = new List<CheckBox>(12);
            Size cbSize = new Size(13, 13);
            // Uses the themed checkbox size when it is available, otherwise 13 by 13.
            if (WinStyles.Set(WinStyles.BUTTON, 3, 0))
            {
                Graphics g = Graphics.FromHwnd(Handle);
                try
                {
                    cbSize = WinStyles.Renderer.GetPartSize(g, System.Windows.Forms.VisualStyles.ThemeSizeType.Draw);
                }
                finally
                {
                    if (g != null) g.Dispose();
                }
            }
            for (int i = 0; i < 12; i++)
            {
                CheckBox cb = new CheckBox();
                // Tag carries the bit mask that the change handler sets or clears.
                cb.Tag = 1 << i;
                cb.Font = cbFont;
                cb.Text = string.Empty;
                cb.Size = cbSize;
                // State is read before the handler is attached, so building the panel writes
                // nothing back to CalibRes.
                cb.Checked = (Calib.CalibRes & (1 << i)) > 0;
                cb.CheckedChanged += new EventHandler(checkBox_CheckedChanged);
                // Steps 30 degrees per box. i = 0 sits at 360 degrees, right of center; i = 3 sits
                // at 270 degrees, where sin is -1, above center because screen Y grows downward.
                // So the boxes run counterclockwise, and both axes use the image width as radius,
                // giving a circle.
                double t = (360 - i * 30) * Math.PI / 180;
                int left = ptc.X + (int)(Math.Cos(t) * imgBack.Width / 2) - cbSize.Width / 2;
                int top = ptc.Y + (int)(Math.Sin(t) * imgBack.Width / 2) - cbSize.Height / 2;
                cb.Location = new Point(left, top);
                cbList.Add(cb);
                Controls.Add(cb);
            }
        }

        public void Release()
        {
            if (cbList != null)
                foreach (CheckBox cb in cbList) cb.Dispose();
            if (cbFont != null)
                cbFont.Dispose();
            if (imgBack != null)
                imgBack.Dispose();
        }

        private void PWProfiles_Shown(object sender, EventArgs e)
        {
            linkAll.Location = new Point(Padding.Left + 4, Padding.Top + 2);
            linkFirst.Location = new Point(Width - Padding.Right - 4 - linkFirst.Width, Padding.Top + 2);

            // Setting Value raises ValueChanged, which writes the same radius back to the mask.
            numRadius.Value = (decimal)mf.Picture.Mask.RadiusCenter;
            numRadius.Width = 45;
            numRadius.Location = new Point(ptc.X - numRadius.Width / 2, ptc.Y - numRadius.Height - 5);
        }

        private void PWProfiles_Paint(object sender, PaintEventArgs e)
        {
            int left = ptc.X - imgBack.Width / 2;
            int top = ptc.Y - imgBack.Height / 2;
            e.Graphics.DrawImage(imgBack, left, top);
        }

        private void PWProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// For box i = 2 the Tag is 4: checking ORs 4 into CalibRes, and unchecking clears only
        /// that bit.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
                Calib.CalibRes |= (int)cb.Tag;
            else
                Calib.CalibRes &= ~((int)cb.Tag);
        }

        private void linkAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in cbList)
            {
                cb.Checked = true;
            }
        }

        /// <summary>
        /// Each change passes through checkBox_CheckedChanged, so of the twelve bits only bit 0
        /// stays set.
        /// </summary>
        private void linkFirst_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in cbList)
            {
                cb.Checked = false;
            }
            cbList[0].Checked = true;
        }

        private void numRadius_ValueChanged(object sender, EventArgs e)
        {
            // The decimal-to-int cast drops any fraction.
            mf.Picture.Mask.RadiusCenter = (int)numRadius.Value;
        }

        #region Designer generated code

        /// <summary>
        /// Release runs only on explicit disposal, after the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                Release();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// The constructor later replaces ClientSize, and the Shown handler moves the links and the
        /// radius box, so these positions are only a starting point.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkAll = new Selsanix.ALink();
            this.linkFirst = new Selsanix.ALink();
            this.numRadius = new Selsanix.ANumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
            this.SuspendLayout();
            // 
            // linkAll
            // 
            this.linkAll.BackColor = System.Drawing.Color.Transparent;
            this.linkAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
            this.linkAll.Image = null;
            this.linkAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkAll.ImageMargin = 4;
            this.linkAll.Location = new System.Drawing.Point(15, 40);
            this.linkAll.Name = "linkAll";
            this.linkAll.Size = new System.Drawing.Size(11, 13);
            this.linkAll.TabIndex = 0;
            this.linkAll.TabStop = false;
            this.linkAll.Text = "All";
            this.linkAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkAll.Click += new System.EventHandler(this.linkAll_Click);
            // 
            // linkFirst
            // 
            this.linkFirst.BackColor = System.Drawing.Color.Transparent;
            this.linkFirst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
            this.linkFirst.Image = null;
            this.linkFirst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkFirst.ImageMargin = 4;
            this.linkFirst.Location = new System.Drawing.Point(15, 64);
            this.linkFirst.Name = "linkFirst";
            this.linkFirst.Size = new System.Drawing.Size(19, 13);
            this.linkFirst.TabIndex = 1;
            this.linkFirst.TabStop = false;
            this.linkFirst.Text = "First";
            this.linkFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkFirst.Click += new System.EventHandler(this.linkFirst_Click);
            // 
            // numRadius
            // 
            this.numRadius.Location = new System.Drawing.Point(34, 107);
            this.numRadius.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numRadius.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numRadius.Name = "numRadius";
            this.numRadius.Size = new System.Drawing.Size(38, 20);
            this.numRadius.TabIndex = 2;
            this.numRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRadius.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numRadius.ToolTipText = "Inner Limit Radius [pix]";
            this.numRadius.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numRadius.ValueChanged += new System.EventHandler(this.numRadius_ValueChanged);
            // 
            // PWProfiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 320);
            this.Controls.Add(this.numRadius);
            this.Controls.Add(this.linkFirst);
            this.Controls.Add(this.linkAll);
            this.Name = "PWProfiles";
            this.Text = "PWFilters";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PWProfiles_Paint);
            this.Shown += new System.EventHandler(this.PWProfiles_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PWProfiles_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
