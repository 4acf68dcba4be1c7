namespace Selsanix
{
    partial class DlgImageProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImageProperties));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelButtons = new Selsanix.ABtnPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelGrid = new Selsanix.AFramePanel();
            this.grid = new Selsanix.AParamGrid();
            this.panelNote = new Selsanix.AFramePanel();
            this.textBoxNote = new System.Windows.Forms.RichTextBox();
            this.panelButtons.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 335);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(342, 44);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(151, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(60, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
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
            this.panelGrid.FrameType = Selsanix.FrameTypes.None;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Padding = new System.Windows.Forms.Padding(1);
            this.panelGrid.Size = new System.Drawing.Size(342, 277);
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
            this.grid.ColumnsDividerPercent = 40;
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
            this.grid.Size = new System.Drawing.Size(340, 275);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.ParamValidateError += new Selsanix.AParamValidateErrorEventHandler(this.grid_ParamValidateError);
            // 
            // panelNote
            // 
            this.panelNote.BackColor = System.Drawing.SystemColors.Window;
            this.panelNote.Controls.Add(this.textBoxNote);
            this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNote.FrameColor = System.Drawing.Color.Black;
            this.panelNote.FrameSize = 0;
            this.panelNote.FrameType = Selsanix.FrameTypes.None;
            this.panelNote.Location = new System.Drawing.Point(0, 277);
            this.panelNote.Margin = new System.Windows.Forms.Padding(0);
            this.panelNote.Name = "panelNote";
            this.panelNote.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.panelNote.Size = new System.Drawing.Size(342, 58);
            this.panelNote.TabIndex = 4;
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
            this.textBoxNote.Size = new System.Drawing.Size(338, 56);
            this.textBoxNote.TabIndex = 0;
            this.textBoxNote.Text = "";
            // 
            // DlgImageProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 379);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelNote);
            this.Controls.Add(this.panelButtons);
            this.KeyPreview = true;
            this.Name = "DlgImageProperties";
            this.Text = "DlgImageProperties";
            this.Load += new System.EventHandler(this.DlgImageProperties_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgImageProperties_KeyDown);
            this.panelButtons.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ABtnPanel panelButtons;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private AFramePanel panelGrid;
        private AParamGrid grid;
        private AFramePanel panelNote;
        private System.Windows.Forms.RichTextBox textBoxNote;
    }
}
