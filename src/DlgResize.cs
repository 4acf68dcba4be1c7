/*
 * Modal dialog that picks how an image is resized (image pixels, work area or both) and a scale
 * ratio. Execute hands in the owner form, calls Init to fill the controls from a ResizeInfo, and
 * on OK builds a new ResizeInfo from the radio choice and the ratio. The label of the both option
 * previews the scaled picture size and is refreshed whenever the ratio changes.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace Selsanix
{
	public class DlgResize : DialogForm
	{
		private System.ComponentModel.IContainer components = null;

		private ABtnPanel aBtnPanel1;
		private Button buttonCancel;
		private Button buttonOK;
		private AFramePanel panelMain;
		private ATablePanel aTablePanel;
		private ALabel labelScale;
		private RadioButton radioPixels;
		private RadioButton radioWorkArea;
		private RadioButton radioBoth;
		private ALabel aLabel1;
		private ANumericUpDown numRatio;

		/// <summary>
		/// Must be set before Init, which reads its font and picture.
		/// </summary>
		private MainForm mf;
		private Size origSize;
		/// <summary>
		/// Set only by radio_CheckedChanged; stays 0 when Init matches no case.
		/// </summary>
		private int resizeType;

		private ConfigData cfg = UserConfig.Data;

		public DlgResize()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			InitDialog(DlgTopTypes.Raised, false, true);
		}
		
		public void Init(ResizeInfo aResize)
		{
			this.Text = "Custom Resize";
			this.Font = mf.Font;
			this.BackColor = panelMain.BackColor = ColorTranslator.FromHtml(cfg.BackColor);
			
			// Must come before SetValue, whose ValueChanged event reads origSize to build the
			// label.
			origSize = new Size(mf.Picture.Width, mf.Picture.Height);

            labelScale.Text = String.Format("Scale {0} x {1} image as:", origSize.Width, origSize.Height);
            
            switch (aResize.Type)
            {
                case ResizeTypes.ImagePixels: radioPixels.Checked = true; break;
                case ResizeTypes.WorkArea: radioWorkArea.Checked = true; break;
                case ResizeTypes.Both: radioBoth.Checked = true; break;
            }
		    
			// SetValue clamps the ratio to the designer range of 0.1 to 10 and assigns nothing
			// when the value already matches, so no event fires then, which is why the label is
			// refreshed explicitly below.
			numRatio.SetValue(aResize.Ratio);

            UpdateBothRadioLabel();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panelMain = new AFramePanel();
			this.aTablePanel = new ATablePanel();
			this.labelScale = new ALabel();
			this.radioPixels = new System.Windows.Forms.RadioButton();
			this.radioWorkArea = new System.Windows.Forms.RadioButton();
			this.radioBoth = new System.Windows.Forms.RadioButton();
			this.aLabel1 = new ALabel();
			this.numRatio = new ANumericUpDown();
			this.aBtnPanel1 = new ABtnPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.aTablePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRatio)).BeginInit();
			this.aBtnPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.aTablePanel);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.FrameColor = System.Drawing.Color.Black;
			this.panelMain.FrameSize = 0;
			this.panelMain.FrameType = FrameTypes.None;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Margin = new System.Windows.Forms.Padding(0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Padding = new System.Windows.Forms.Padding(10);
			this.panelMain.Size = new System.Drawing.Size(222, 193);
			this.panelMain.TabIndex = 0;
			// 
			// aTablePanel
			// 
			this.aTablePanel.AutoSize = true;
			this.aTablePanel.ColumnCount = 2;
			this.aTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel.Controls.Add(this.labelScale, 0, 0);
			this.aTablePanel.Controls.Add(this.radioPixels, 0, 1);
			this.aTablePanel.Controls.Add(this.radioWorkArea, 0, 2);
			this.aTablePanel.Controls.Add(this.radioBoth, 0, 3);
			this.aTablePanel.Controls.Add(this.aLabel1, 0, 4);
			this.aTablePanel.Controls.Add(this.numRatio, 1, 4);
			this.aTablePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel.Location = new System.Drawing.Point(10, 10);
			this.aTablePanel.Name = "aTablePanel";
			this.aTablePanel.RowCount = 5;
			this.aTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel.Size = new System.Drawing.Size(202, 96);
			this.aTablePanel.TabIndex = 0;
			this.aTablePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.aTablePanel_Paint);
			// 
			// labelScale
			// 
			this.labelScale.AutoSize = true;
			this.aTablePanel.SetColumnSpan(this.labelScale, 2);
			this.labelScale.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelScale.Location = new System.Drawing.Point(0, 0);
			this.labelScale.Margin = new System.Windows.Forms.Padding(0);
			this.labelScale.Name = "labelScale";
			this.labelScale.Size = new System.Drawing.Size(56, 13);
			this.labelScale.TabIndex = 0;
			this.labelScale.Text = "labelScale";
			this.labelScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioPixels
			// 
			this.radioPixels.AutoSize = true;
			this.aTablePanel.SetColumnSpan(this.radioPixels, 2);
			this.radioPixels.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioPixels.Location = new System.Drawing.Point(6, 13);
			this.radioPixels.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.radioPixels.Name = "radioPixels";
			this.radioPixels.Size = new System.Drawing.Size(83, 17);
			this.radioPixels.TabIndex = 1;
			this.radioPixels.TabStop = true;
			this.radioPixels.Tag = "0";
			this.radioPixels.Text = "Image pixels";
			this.radioPixels.UseVisualStyleBackColor = true;
			this.radioPixels.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radioWorkArea
			// 
			this.radioWorkArea.AutoSize = true;
			this.aTablePanel.SetColumnSpan(this.radioWorkArea, 2);
			this.radioWorkArea.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioWorkArea.Location = new System.Drawing.Point(6, 30);
			this.radioWorkArea.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.radioWorkArea.Name = "radioWorkArea";
			this.radioWorkArea.Size = new System.Drawing.Size(75, 17);
			this.radioWorkArea.TabIndex = 2;
			this.radioWorkArea.TabStop = true;
			this.radioWorkArea.Tag = "1";
			this.radioWorkArea.Text = "Work area";
			this.radioWorkArea.UseVisualStyleBackColor = true;
			this.radioWorkArea.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// radioBoth
			// 
			this.radioBoth.AutoSize = true;
			this.aTablePanel.SetColumnSpan(this.radioBoth, 2);
			this.radioBoth.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioBoth.Location = new System.Drawing.Point(6, 47);
			this.radioBoth.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.radioBoth.Name = "radioBoth";
			this.radioBoth.Size = new System.Drawing.Size(68, 17);
			this.radioBoth.TabIndex = 3;
			this.radioBoth.TabStop = true;
			this.radioBoth.Tag = "2";
			this.radioBoth.Text = "Both to ?";
			this.radioBoth.UseVisualStyleBackColor = true;
			this.radioBoth.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// aLabel1
			// 
			this.aLabel1.AutoSize = true;
			this.aLabel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel1.Location = new System.Drawing.Point(0, 74);
			this.aLabel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.aLabel1.Name = "aLabel1";
			this.aLabel1.Size = new System.Drawing.Size(35, 22);
			this.aLabel1.TabIndex = 4;
			this.aLabel1.Text = "Ratio:";
			this.aLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numRatio
			// 
			this.numRatio.DecimalPlaces = 3;
			this.numRatio.Dock = System.Windows.Forms.DockStyle.Left;
			this.numRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numRatio.Location = new System.Drawing.Point(35, 76);
			this.numRatio.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.numRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numRatio.Name = "numRatio";
			this.numRatio.Size = new System.Drawing.Size(82, 20);
			this.numRatio.TabIndex = 0;
			this.numRatio.ToolTip = ToolTipsTypes.Disabled;
			this.numRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numRatio.ValueChanged += new System.EventHandler(this.numRatio_ValueChanged);
			// 
			// aBtnPanel1
			// 
			this.aBtnPanel1.Controls.Add(this.buttonCancel);
			this.aBtnPanel1.Controls.Add(this.buttonOK);
			this.aBtnPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.aBtnPanel1.Location = new System.Drawing.Point(0, 229);
			this.aBtnPanel1.Name = "aBtnPanel1";
			this.aBtnPanel1.Size = new System.Drawing.Size(222, 44);
			this.aBtnPanel1.TabIndex = 1;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(123, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(24, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// DlgResize
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(222, 273);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.aBtnPanel1);
			this.Name = "DlgResize";
			this.Text = "DlgResize";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.aTablePanel.ResumeLayout(false);
			this.aTablePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRatio)).EndInit();
			this.aBtnPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		
		public static bool Execute(MainForm aOwner, ref ResizeInfo aResize)
		{
            using (DlgResize dlg = new DlgResize())
            {
                dlg.mf = aOwner;
                dlg.Init(aResize);

                if (dlg.ShowDialog(aOwner) == DialogResult.OK)
                {
                    //update resize parameters
                    aResize = new ResizeInfo((ResizeTypes)dlg.resizeType, (double)dlg.numRatio.Value);
                    return true;
                }
                else
                {
                    return false;
                }
            }
		}

        private void aTablePanel_Paint(object sender, PaintEventArgs e)
        {
            // Places the separator halfway into numRatio's top margin, 12 / 2 = 6 pixels above it
            // as designed.
            int y = numRatio.Top - numRatio.Margin.Top / 2;

            using (Pen p = new Pen(Tools.AdjustColor(this.BackColor, -Tools.Contrast)))
                e.Graphics.DrawLine(p, 0, y, this.Width - 1, y);
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            // Tags 0, 1 and 2 are cast straight to ResizeTypes in Execute, so they must keep
            // matching that enum's values as mapped in Init.
            resizeType = Convert.ToInt32(rb.Tag);
        }

        private void numRatio_ValueChanged(object sender, EventArgs e)
        {
            UpdateBothRadioLabel();
        }

        private void UpdateBothRadioLabel()
        {
            double ratio = (double)numRatio.Value;

            // Sizes are truncated: 800 x 600 at ratio 1.5 gives 1200 x 900, and a width of 333 at
            // 0.1 gives 33.
            radioBoth.Text = String.Format("Both to {0} x {1}", 
                (int)(origSize.Width * ratio), 
                (int)(origSize.Height * ratio));
        }
    }
}
