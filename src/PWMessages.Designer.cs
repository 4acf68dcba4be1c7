namespace Selsanix
{
    partial class PWMessages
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
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (pen != null) pen.Dispose();
                if (brush != null) brush.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.grid = new System.Windows.Forms.DataGridView();
            this.colMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCopyCurrent = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSaveCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiSaveText = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.aFramePanel1 = new Selsanix.AFramePanel();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cmGrid.SuspendLayout();
            this.aFramePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsg});
            this.grid.ContextMenuStrip = this.cmGrid;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grid.Location = new System.Drawing.Point(1, 1);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid.ShowCellErrors = false;
            this.grid.ShowCellToolTips = false;
            this.grid.ShowEditingIcon = false;
            this.grid.ShowRowErrors = false;
            this.grid.Size = new System.Drawing.Size(551, 339);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
            this.grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            // 
            // colMsg
            // 
            this.colMsg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsg.HeaderText = "Column1";
            this.colMsg.Name = "colMsg";
            this.colMsg.ReadOnly = true;
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiMessages,
            this.cmiWarnings,
            this.cmiErrors,
            this.toolStripMenuItem1,
            this.cmiCopy,
            this.cmiSave,
            this.cmiClearAll});
            this.cmGrid.Name = "cmGrid";
            this.cmGrid.Size = new System.Drawing.Size(126, 142);
            // 
            // cmiMessages
            // 
            this.cmiMessages.Checked = true;
            this.cmiMessages.CheckOnClick = true;
            this.cmiMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cmiMessages.Name = "cmiMessages";
            this.cmiMessages.Size = new System.Drawing.Size(125, 22);
            this.cmiMessages.Tag = "101";
            this.cmiMessages.Text = "Messages";
            this.cmiMessages.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiWarnings
            // 
            this.cmiWarnings.Checked = true;
            this.cmiWarnings.CheckOnClick = true;
            this.cmiWarnings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cmiWarnings.Name = "cmiWarnings";
            this.cmiWarnings.Size = new System.Drawing.Size(125, 22);
            this.cmiWarnings.Tag = "102";
            this.cmiWarnings.Text = "Warnings";
            this.cmiWarnings.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiErrors
            // 
            this.cmiErrors.Checked = true;
            this.cmiErrors.CheckOnClick = true;
            this.cmiErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cmiErrors.Name = "cmiErrors";
            this.cmiErrors.Size = new System.Drawing.Size(125, 22);
            this.cmiErrors.Tag = "103";
            this.cmiErrors.Text = "Errors";
            this.cmiErrors.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(122, 6);
            // 
            // cmiCopy
            // 
            this.cmiCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiCopyCurrent,
            this.cmiCopyAll});
            this.cmiCopy.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiCopy.Name = "cmiCopy";
            this.cmiCopy.Size = new System.Drawing.Size(125, 22);
            this.cmiCopy.Text = "Copy";
            // 
            // cmiCopyCurrent
            // 
            this.cmiCopyCurrent.Name = "cmiCopyCurrent";
            this.cmiCopyCurrent.Size = new System.Drawing.Size(114, 22);
            this.cmiCopyCurrent.Tag = "104";
            this.cmiCopyCurrent.Text = "Current";
            this.cmiCopyCurrent.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiCopyAll
            // 
            this.cmiCopyAll.Name = "cmiCopyAll";
            this.cmiCopyAll.Size = new System.Drawing.Size(114, 22);
            this.cmiCopyAll.Tag = "105";
            this.cmiCopyAll.Text = "All";
            this.cmiCopyAll.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiSave
            // 
            this.cmiSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiSaveCSV,
            this.cmiSaveText});
            this.cmiSave.Image = global::Selsanix.Properties.Resources.img_save;
            this.cmiSave.Name = "cmiSave";
            this.cmiSave.Size = new System.Drawing.Size(125, 22);
            this.cmiSave.Text = "Save";
            // 
            // cmiSaveCSV
            // 
            this.cmiSaveCSV.Name = "cmiSaveCSV";
            this.cmiSaveCSV.Size = new System.Drawing.Size(113, 22);
            this.cmiSaveCSV.Tag = "106";
            this.cmiSaveCSV.Text = "To Text";
            this.cmiSaveCSV.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiSaveText
            // 
            this.cmiSaveText.Name = "cmiSaveText";
            this.cmiSaveText.Size = new System.Drawing.Size(113, 22);
            this.cmiSaveText.Tag = "107";
            this.cmiSaveText.Text = "To CSV";
            this.cmiSaveText.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // cmiClearAll
            // 
            this.cmiClearAll.Image = global::Selsanix.Properties.Resources.img_delete;
            this.cmiClearAll.Name = "cmiClearAll";
            this.cmiClearAll.Size = new System.Drawing.Size(125, 22);
            this.cmiClearAll.Tag = "108";
            this.cmiClearAll.Text = "Clear All";
            this.cmiClearAll.Click += new System.EventHandler(this.cmItem_Click);
            // 
            // aFramePanel1
            // 
            this.aFramePanel1.BackColor = System.Drawing.SystemColors.Window;
            this.aFramePanel1.Controls.Add(this.grid);
            this.aFramePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aFramePanel1.FrameColor = System.Drawing.Color.Black;
            this.aFramePanel1.FrameSize = 0;
            this.aFramePanel1.FrameType = Selsanix.FrameTypes.None;
            this.aFramePanel1.Location = new System.Drawing.Point(3, 21);
            this.aFramePanel1.Name = "aFramePanel1";
            this.aFramePanel1.Padding = new System.Windows.Forms.Padding(1);
            this.aFramePanel1.Size = new System.Drawing.Size(553, 341);
            this.aFramePanel1.TabIndex = 1;
            // 
            // PWMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 365);
            this.Controls.Add(this.aFramePanel1);
            this.Name = "PWMessages";
            this.Text = "PWMessages";
            this.Load += new System.EventHandler(this.PWMessages_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cmGrid.ResumeLayout(false);
            this.aFramePanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsg;
        private System.Windows.Forms.ContextMenuStrip cmGrid;
        private System.Windows.Forms.ToolStripMenuItem cmiMessages;
        private System.Windows.Forms.ToolStripMenuItem cmiWarnings;
        private System.Windows.Forms.ToolStripMenuItem cmiErrors;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmiCopy;
        private System.Windows.Forms.ToolStripMenuItem cmiCopyCurrent;
        private System.Windows.Forms.ToolStripMenuItem cmiCopyAll;
        private System.Windows.Forms.ToolStripMenuItem cmiSave;
        private System.Windows.Forms.ToolStripMenuItem cmiSaveCSV;
        private System.Windows.Forms.ToolStripMenuItem cmiSaveText;
        private System.Windows.Forms.ToolStripMenuItem cmiClearAll;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private AFramePanel aFramePanel1;

    }
}
