namespace Selsanix {
	partial class DlgHistogram {
		private System.ComponentModel.IContainer components;
		private ABtnPanel aBtnPanel1;
		private AFramePanel panelGrid;
		private AFramePanel panelNote;
		private System.Windows.Forms.RichTextBox textBoxNote;
		private System.Windows.Forms.DataGridView grid;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ToolStripButton tsbApply;
		private System.Windows.Forms.ToolStripButton tsbCopy;
		private AToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton tsbUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel tslLimit;
		private System.Windows.Forms.ToolStripButton tsbColor;
		private System.Windows.Forms.ColorDialog colorDialog;

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.aBtnPanel1 = new ABtnPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelGrid = new AFramePanel();
			this.grid = new System.Windows.Forms.DataGridView();
			this.panelNote = new AFramePanel();
			this.textBoxNote = new System.Windows.Forms.RichTextBox();
			this.tsbApply = new System.Windows.Forms.ToolStripButton();
			this.tsbCopy = new System.Windows.Forms.ToolStripButton();
			this.toolStripMain = new AToolStrip();
			this.tslLimit = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbUndo = new System.Windows.Forms.ToolStripButton();
			this.tsbColor = new System.Windows.Forms.ToolStripButton();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.aBtnPanel1.SuspendLayout();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.panelNote.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// aBtnPanel1
			// 
			this.aBtnPanel1.Controls.Add(this.buttonCancel);
			this.aBtnPanel1.Controls.Add(this.buttonOK);
			this.aBtnPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.aBtnPanel1.Location = new System.Drawing.Point(0, 279);
			this.aBtnPanel1.Name = "aBtnPanel1";
			this.aBtnPanel1.Size = new System.Drawing.Size(222, 44);
			this.aBtnPanel1.TabIndex = 2;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(127, 10);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(36, 10);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// panelGrid
			// 
			this.panelGrid.BackColor = System.Drawing.SystemColors.Window;
			this.panelGrid.Controls.Add(this.grid);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.FrameColor = System.Drawing.Color.Black;
			this.panelGrid.FrameSize = 0;
			this.panelGrid.FrameType = FrameTypes.None;
			this.panelGrid.Location = new System.Drawing.Point(0, 25);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Padding = new System.Windows.Forms.Padding(1);
			this.panelGrid.Size = new System.Drawing.Size(222, 187);
			this.panelGrid.TabIndex = 3;
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.ColumnHeadersVisible = false;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(1, 1);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.grid.ShowCellToolTips = false;
			this.grid.Size = new System.Drawing.Size(220, 185);
			this.grid.StandardTab = true;
			this.grid.TabIndex = 0;
			this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
			this.grid.Enter += new System.EventHandler(this.grid_Enter);
			this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
			this.grid.Leave += new System.EventHandler(this.grid_Leave);
			this.grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
			this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
			this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
			this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
			this.grid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_EditingControlShowing);
			// 
			// panelNote
			// 
			this.panelNote.BackColor = System.Drawing.SystemColors.Window;
			this.panelNote.Controls.Add(this.textBoxNote);
			this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNote.FrameColor = System.Drawing.Color.Black;
			this.panelNote.FrameSize = 0;
			this.panelNote.FrameType = FrameTypes.None;
			this.panelNote.Location = new System.Drawing.Point(0, 212);
			this.panelNote.Margin = new System.Windows.Forms.Padding(0);
			this.panelNote.Name = "panelNote";
			this.panelNote.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
			this.panelNote.Size = new System.Drawing.Size(222, 67);
			this.panelNote.TabIndex = 4;
			this.panelNote.Visible = false;
			// 
			// textBoxNote
			// 
			this.textBoxNote.BackColor = System.Drawing.SystemColors.Window;
			this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNote.Location = new System.Drawing.Point(3, 1);
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.ReadOnly = true;
			this.textBoxNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.textBoxNote.Size = new System.Drawing.Size(218, 65);
			this.textBoxNote.TabIndex = 0;
			this.textBoxNote.Text = "";
			// 
			// tsbApply
			// 
			this.tsbApply.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbApply.Image = global::Selsanix.Properties.Resources.img_flash;
			this.tsbApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbApply.Name = "tsbApply";
			this.tsbApply.Size = new System.Drawing.Size(23, 22);
			this.tsbApply.Tag = "2";
			this.tsbApply.Text = "Apply";
			this.tsbApply.ToolTipText = "Apply Colors to Image";
			this.tsbApply.Click += new System.EventHandler(this.toolStripButton_Click);
			// 
			// tsbCopy
			// 
			this.tsbCopy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCopy.Image = global::Selsanix.Properties.Resources.img_copy;
			this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCopy.Name = "tsbCopy";
			this.tsbCopy.Size = new System.Drawing.Size(23, 22);
			this.tsbCopy.Tag = "4";
			this.tsbCopy.Text = "Copy";
			this.tsbCopy.ToolTipText = "Copy Values to Clipboard";
			this.tsbCopy.Click += new System.EventHandler(this.toolStripButton_Click);
			// 
			// toolStripMain
			// 
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tslLimit,
			this.tsbCopy,
			this.tsbColor,
			this.toolStripSeparator1,
			this.tsbUndo,
			this.tsbApply});
			this.toolStripMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.ShowItemToolTips = false;
			this.toolStripMain.Size = new System.Drawing.Size(222, 25);
			this.toolStripMain.TabIndex = 5;
			this.toolStripMain.Text = "aToolStrip1";
			// 
			// tslLimit
			// 
			this.tslLimit.Name = "tslLimit";
			this.tslLimit.Size = new System.Drawing.Size(27, 22);
			this.tslLimit.Text = "0 to";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbUndo
			// 
			this.tsbUndo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUndo.Image = global::Selsanix.Properties.Resources.img_undo;
			this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUndo.Name = "tsbUndo";
			this.tsbUndo.Size = new System.Drawing.Size(23, 22);
			this.tsbUndo.Tag = "3";
			this.tsbUndo.Text = "Undo Picture Changes";
			this.tsbUndo.ToolTipText = "Undo Image Changes";
			this.tsbUndo.Click += new System.EventHandler(this.toolStripButton_Click);
			// 
			// tsbColor
			// 
			this.tsbColor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbColor.Image = global::Selsanix.Properties.Resources.img_colors;
			this.tsbColor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbColor.Name = "tsbColor";
			this.tsbColor.Size = new System.Drawing.Size(23, 22);
			this.tsbColor.Tag = "1";
			this.tsbColor.Text = "toolStripButton1";
			this.tsbColor.ToolTipText = "Change Bar Color";
			this.tsbColor.Click += new System.EventHandler(this.toolStripButton_Click);
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// DlgHistogram
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(222, 323);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.toolStripMain);
			this.Controls.Add(this.panelNote);
			this.Controls.Add(this.aBtnPanel1);
			this.KeyPreview = true;
			this.Name = "DlgHistogram";
			this.Text = "DlgHistogram";
			this.Load += new System.EventHandler(this.DlgHistogram_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgHistogram_KeyDown);
			this.aBtnPanel1.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.panelNote.ResumeLayout(false);
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
