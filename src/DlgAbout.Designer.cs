namespace Selsanix
{
  partial class DlgAbout
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonOK = new System.Windows.Forms.Button();
      this.linkHome = new Selsanix.ALink();
      this.labelVersion = new Selsanix.ALabel();
      this.SuspendLayout();
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Image = global::Selsanix.Properties.Resources.img_icon;
      this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonOK.Location = new System.Drawing.Point(261, 310);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 4;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // linkHome
      // 
      this.linkHome.BackColor = System.Drawing.Color.Transparent;
      this.linkHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
      this.linkHome.Image = null;
      this.linkHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkHome.ImageMargin = 4;
      this.linkHome.Location = new System.Drawing.Point(9, 307);
      this.linkHome.Margin = new System.Windows.Forms.Padding(0);
      this.linkHome.Name = "linkHome";
      this.linkHome.Size = new System.Drawing.Size(44, 13);
      this.linkHome.TabIndex = 5;
      this.linkHome.TabStop = false;
      this.linkHome.Text = "linkHome";
      this.linkHome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.linkHome.Click += new System.EventHandler(this.linkHome_Click);
      // 
      // labelVersion
      // 
      this.labelVersion.AutoSize = true;
      this.labelVersion.Location = new System.Drawing.Point(9, 320);
      this.labelVersion.Margin = new System.Windows.Forms.Padding(0);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Size = new System.Drawing.Size(64, 13);
      this.labelVersion.TabIndex = 6;
      this.labelVersion.Text = "labelVersion";
      // 
      // DlgAbout
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size(348, 350);
      this.Controls.Add(this.labelVersion);
      this.Controls.Add(this.linkHome);
      this.Controls.Add(this.buttonOK);
      this.DoubleBuffered = true;
      this.Name = "DlgAbout";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "DlgAbout";
      this.Load += new System.EventHandler(this.DlgAbout_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.DlgAbout_Paint);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
    private System.Windows.Forms.Button buttonOK;
    private ALink linkHome;
    private ALabel labelVersion;

  }
}
