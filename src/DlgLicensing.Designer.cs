namespace Selsanix
{
    partial class DlgLicensing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelMain = new Selsanix.AFramePanel();
            this.linkFlags = new Selsanix.ALink();
            this.linkPaste = new Selsanix.ALink();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelFlagsTitle = new System.Windows.Forms.Label();
            this.linkCopyData = new Selsanix.ALink();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.labelDateTitle = new System.Windows.Forms.Label();
            this.bBtnPanel1 = new Selsanix.ABtnPanel();
            this.panelMain.SuspendLayout();
            this.bBtnPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Enabled = false;
            this.buttonUpdate.Location = new System.Drawing.Point(216, 15);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 1;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(323, 15);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.linkFlags);
            this.panelMain.Controls.Add(this.linkPaste);
            this.panelMain.Controls.Add(this.labelDate);
            this.panelMain.Controls.Add(this.labelFlagsTitle);
            this.panelMain.Controls.Add(this.linkCopyData);
            this.panelMain.Controls.Add(this.labelTitle);
            this.panelMain.Controls.Add(this.labelStatus);
            this.panelMain.Controls.Add(this.textBoxCode);
            this.panelMain.Controls.Add(this.labelCode);
            this.panelMain.Controls.Add(this.labelDesc);
            this.panelMain.Controls.Add(this.labelDateTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.FrameColor = System.Drawing.Color.Black;
            this.panelMain.FrameSize = 2;
            this.panelMain.FrameType = Selsanix.FrameTypes.None;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(4, 12, 4, 4);
            this.panelMain.Size = new System.Drawing.Size(474, 276);
            this.panelMain.TabIndex = 1;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // linkFlags
            // 
            this.linkFlags.BackColor = System.Drawing.Color.Transparent;
            this.linkFlags.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
            this.linkFlags.Image = null;
            this.linkFlags.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkFlags.ImageMargin = 4;
            this.linkFlags.Location = new System.Drawing.Point(87, 51);
            this.linkFlags.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.linkFlags.Name = "linkFlags";
            this.linkFlags.Size = new System.Drawing.Size(41, 13);
            this.linkFlags.TabIndex = 29;
            this.linkFlags.TabStop = false;
            this.linkFlags.Text = "linkFlags";
            this.linkFlags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkFlags.Click += new System.EventHandler(this.linkDetails_Click);
            // 
            // linkPaste
            // 
            this.linkPaste.BackColor = System.Drawing.Color.Transparent;
            this.linkPaste.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
            this.linkPaste.Image = null;
            this.linkPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPaste.ImageMargin = 4;
            this.linkPaste.Location = new System.Drawing.Point(10, 157);
            this.linkPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.linkPaste.Name = "linkPaste";
            this.linkPaste.Size = new System.Drawing.Size(43, 13);
            this.linkPaste.TabIndex = 28;
            this.linkPaste.TabStop = false;
            this.linkPaste.Text = "linkPaste";
            this.linkPaste.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkPaste.Click += new System.EventHandler(this.linkPaste_Click);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(84, 38);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(52, 13);
            this.labelDate.TabIndex = 27;
            this.labelDate.Text = "labelDate";
            // 
            // labelFlagsTitle
            // 
            this.labelFlagsTitle.AutoSize = true;
            this.labelFlagsTitle.Location = new System.Drawing.Point(7, 51);
            this.labelFlagsTitle.Name = "labelFlagsTitle";
            this.labelFlagsTitle.Size = new System.Drawing.Size(74, 13);
            this.labelFlagsTitle.TabIndex = 25;
            this.labelFlagsTitle.Text = "labelFlagsTitle";
            // 
            // linkCopyData
            // 
            this.linkCopyData.BackColor = System.Drawing.Color.Transparent;
            this.linkCopyData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(94)))), ((int)(((byte)(198)))));
            this.linkCopyData.Image = null;
            this.linkCopyData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCopyData.ImageMargin = 4;
            this.linkCopyData.Location = new System.Drawing.Point(120, 104);
            this.linkCopyData.Name = "linkCopyData";
            this.linkCopyData.Size = new System.Drawing.Size(63, 13);
            this.linkCopyData.TabIndex = 24;
            this.linkCopyData.TabStop = false;
            this.linkCopyData.Text = "linkCopyData";
            this.linkCopyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCopyData.Click += new System.EventHandler(this.linkCopyData_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(7, 9);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(49, 13);
            this.labelTitle.TabIndex = 20;
            this.labelTitle.Text = "labelTitle";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelStatus.Location = new System.Drawing.Point(7, 25);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(59, 13);
            this.labelStatus.TabIndex = 19;
            this.labelStatus.Text = "labelStatus";
            // 
            // textBoxCode
            // 
            this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCode.Location = new System.Drawing.Point(7, 173);
            this.textBoxCode.Multiline = true;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCode.Size = new System.Drawing.Size(460, 97);
            this.textBoxCode.TabIndex = 17;
            this.textBoxCode.TextChanged += new System.EventHandler(this.textBoxCode_TextChanged);
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(76, 157);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(54, 13);
            this.labelCode.TabIndex = 16;
            this.labelCode.Text = "labelCode";
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(7, 104);
            this.labelDesc.Margin = new System.Windows.Forms.Padding(3, 10, 3, 14);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(54, 13);
            this.labelDesc.TabIndex = 11;
            this.labelDesc.Text = "labelDesc";
            // 
            // labelDateTitle
            // 
            this.labelDateTitle.AutoSize = true;
            this.labelDateTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelDateTitle.Location = new System.Drawing.Point(7, 38);
            this.labelDateTitle.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelDateTitle.Name = "labelDateTitle";
            this.labelDateTitle.Size = new System.Drawing.Size(72, 13);
            this.labelDateTitle.TabIndex = 8;
            this.labelDateTitle.Text = "labelDateTitle";
            // 
            // bBtnPanel1
            // 
            this.bBtnPanel1.Controls.Add(this.buttonClose);
            this.bBtnPanel1.Controls.Add(this.buttonUpdate);
            this.bBtnPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bBtnPanel1.Location = new System.Drawing.Point(0, 276);
            this.bBtnPanel1.Name = "bBtnPanel1";
            this.bBtnPanel1.Size = new System.Drawing.Size(474, 44);
            this.bBtnPanel1.TabIndex = 0;
            // 
            // DlgLicensing
            // 
            this.AcceptButton = this.buttonUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(474, 320);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.bBtnPanel1);
            this.Name = "DlgLicensing";
            this.Text = "DlgLicensing";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.bBtnPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ABtnPanel bBtnPanel1;
        private System.Windows.Forms.Button buttonClose;
        private AFramePanel panelMain;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label labelDateTitle;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelTitle;
        private ALink linkCopyData;
        private System.Windows.Forms.Label labelFlagsTitle;
        private System.Windows.Forms.Label labelDate;
        private ALink linkPaste;
        private ALink linkFlags;
    }
}
