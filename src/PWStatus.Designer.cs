namespace Selsanix
{
    partial class PWStatus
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PWStatus));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelGrid = new Selsanix.AFramePanel();
            this.grid = new Selsanix.AParamGrid();
            this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiCopyExpanded = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panelNote = new Selsanix.AFramePanel();
            this.textBoxNote = new System.Windows.Forms.RichTextBox();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.cmGrid.SuspendLayout();
            this.panelNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.BackColor = System.Drawing.SystemColors.Window;
            this.panelGrid.Controls.Add(this.grid);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.FrameColor = System.Drawing.Color.Black;
            this.panelGrid.FrameSize = 0;
            this.panelGrid.FrameType = Selsanix.FrameTypes.None;
            this.panelGrid.Location = new System.Drawing.Point(3, 21);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Padding = new System.Windows.Forms.Padding(1);
            this.panelGrid.Size = new System.Drawing.Size(214, 236);
            this.panelGrid.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumns = true;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.Categories = ((System.Collections.ArrayList)(resources.GetObject("grid.Categories")));
            this.grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ColumnHeadersVisible = false;
            this.grid.ColumnsDividerPercent = 60;
            this.grid.ContextMenuStrip = this.cmGrid;
            this.grid.Debug = false;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FixedColor = System.Drawing.SystemColors.Control;
            this.grid.HeaderColor = System.Drawing.SystemColors.Control;
            this.grid.HeaderParamsContextMenu = null;
            this.grid.HeaderType = VistaStrip.StripBackTypes.Solid;
            this.grid.HeaderValuesContextMenu = null;
            this.grid.Location = new System.Drawing.Point(1, 1);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ParamList = null;
            this.grid.RowHeadersVisible = false;
            this.grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid.ShowCellToolTips = false;
            this.grid.Size = new System.Drawing.Size(212, 234);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CategoryToggle += new System.EventHandler(this.grid_CategoryToggle);
            this.grid.ParamValidateError += new Selsanix.AParamValidateErrorEventHandler(this.grid_ParamValidateError);
            // 
            // cmGrid
            // 
            this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiCopyExpanded,
            this.cmiCopyAll});
            this.cmGrid.Name = "cmGrid";
            this.cmGrid.Size = new System.Drawing.Size(157, 70);
            // 
            // cmiCopyExpanded
            // 
            this.cmiCopyExpanded.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiCopyExpanded.Name = "cmiCopyExpanded";
            this.cmiCopyExpanded.Size = new System.Drawing.Size(156, 22);
            this.cmiCopyExpanded.Tag = "101";
            this.cmiCopyExpanded.Text = "Copy Expanded";
            this.cmiCopyExpanded.Click += new System.EventHandler(this.cmiCopyExpanded_Click);
            // 
            // cmiCopyAll
            // 
            this.cmiCopyAll.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiCopyAll.Name = "cmiCopyAll";
            this.cmiCopyAll.Size = new System.Drawing.Size(156, 22);
            this.cmiCopyAll.Tag = "102";
            this.cmiCopyAll.Text = "Copy All";
            this.cmiCopyAll.Click += new System.EventHandler(this.cmiCopyAll_Click);
            // 
            // panelNote
            // 
            this.panelNote.BackColor = System.Drawing.SystemColors.Window;
            this.panelNote.Controls.Add(this.textBoxNote);
            this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNote.FrameColor = System.Drawing.Color.Black;
            this.panelNote.FrameSize = 0;
            this.panelNote.FrameType = Selsanix.FrameTypes.None;
            this.panelNote.Location = new System.Drawing.Point(3, 257);
            this.panelNote.Name = "panelNote";
            this.panelNote.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.panelNote.Size = new System.Drawing.Size(214, 60);
            this.panelNote.TabIndex = 1;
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
            this.textBoxNote.Size = new System.Drawing.Size(210, 58);
            this.textBoxNote.TabIndex = 0;
            this.textBoxNote.Text = "";
            // 
            // PWStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 320);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelNote);
            this.Name = "PWStatus";
            this.Text = "PWStatus";
            this.Deactivate += new System.EventHandler(this.PWStatus_Deactivate);
            this.Load += new System.EventHandler(this.PWStatus_Load);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.cmGrid.ResumeLayout(false);
            this.panelNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AFramePanel panelGrid;
        private AParamGrid grid;
        private AFramePanel panelNote;
        private System.Windows.Forms.RichTextBox textBoxNote;
        private System.Windows.Forms.ContextMenuStrip cmGrid;
        private System.Windows.Forms.ToolStripMenuItem cmiCopyExpanded;
        private System.Windows.Forms.ToolStripMenuItem cmiCopyAll;
    }
}
