using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
    partial class DlgFrameSelect
    {
        private System.ComponentModel.IContainer components = null;
        private ABtnPanel panelButtons;
        private AFramePanel panelMain;
        private ATablePanel tablePanelSelect;
        private ComboBox comboSelect;
        private ALabel aLabel1;
        private ComboBox comboFrom;
        private ALabel aLabel2;
        private AFramePanel panelGrid;
        private AValueGrid grid;
        private AFramePanel panelNote;
        private System.Windows.Forms.RichTextBox textBoxNote;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonApply;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.panelButtons = new ABtnPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();

            panelMain = new AFramePanel();
            tablePanelSelect = new ATablePanel();
            comboSelect = new ComboBox();
            aLabel1 = new ALabel();
            comboFrom = new ComboBox();
            aLabel2 = new ALabel();            

            panelGrid = new AFramePanel();
            grid = new AValueGrid();

            panelNote = new AFramePanel();
            textBoxNote = new System.Windows.Forms.RichTextBox();

            this.panelButtons.SuspendLayout();
            panelMain.SuspendLayout();
            tablePanelSelect.SuspendLayout();
            panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
            panelNote.SuspendLayout();
            this.SuspendLayout();

            // panelButtons
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonApply);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 329);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(330, 44);
            this.panelButtons.TabIndex = 1;

            // buttonCancel
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(233, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // buttonOK
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(152, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // buttonApply
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonApply.Location = new System.Drawing.Point(55, 9);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);

            // panelMain
            panelMain.AutoSize = true;            
            panelMain.Controls.Add(this.tablePanelSelect);
            panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            panelMain.FrameColor = System.Drawing.Color.Black;
            panelMain.FrameSize = 0;
            panelMain.FrameType = Selsanix.FrameTypes.None;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Padding = new System.Windows.Forms.Padding(10);
            panelMain.Size = new System.Drawing.Size(330, 41);
            panelMain.TabIndex = 2;
            panelMain.Paint += new PaintEventHandler(panelMain_Paint);

            // tablePanelSelect
            tablePanelSelect.AutoSize = true;
            tablePanelSelect.ColumnCount = 4;            
            tablePanelSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            tablePanelSelect.ColumnStyles.Add(new ColumnStyle());
            tablePanelSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
            tablePanelSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tablePanelSelect.Controls.Add(this.comboSelect, 0, 0);
            tablePanelSelect.Controls.Add(this.aLabel1, 1, 0);
            tablePanelSelect.Controls.Add(this.comboFrom, 2, 0);
            tablePanelSelect.Controls.Add(this.aLabel2, 3, 0);
            tablePanelSelect.Dock = System.Windows.Forms.DockStyle.Top;
            tablePanelSelect.Location = new System.Drawing.Point(10, 10);
            tablePanelSelect.Name = "tablePanelSelect";
            tablePanelSelect.RowCount = 1;
            tablePanelSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tablePanelSelect.Size = new System.Drawing.Size(310, 21);
            tablePanelSelect.TabIndex = 0;
            // comboSelect
            comboSelect.Dock = DockStyle.Top;
            comboSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSelect.FormattingEnabled = true;
            comboSelect.Items.AddRange(new object[] { "SELECT Frames", "DESELECT Frames" });
            comboSelect.Location = new System.Drawing.Point(0, 0);
            comboSelect.Margin = new Padding(0);
            comboSelect.Name = "comboSelect";
            comboSelect.Size = new System.Drawing.Size(105, 21);
            comboSelect.TabIndex = 0;
            // aLabel1
            aLabel1.AutoSize = true;
            aLabel1.Dock = DockStyle.Left;            
            aLabel1.Location = new System.Drawing.Point(109, 0);
            aLabel1.Margin = new Padding(4,0,0,0);            
            aLabel1.Name = "aLabel1";
            aLabel1.Size = new System.Drawing.Size(38, 21);
            aLabel1.TabIndex = 1;
            aLabel1.Text = "FROM";
            aLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // comboFrom
            comboFrom.Dock = DockStyle.Top;
            comboFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFrom.FormattingEnabled = true;
            comboFrom.Items.AddRange(new object[] { "Entire project", "Current selection"});
            comboFrom.Location = new System.Drawing.Point(147, 0);
            comboFrom.Margin = new Padding(0);
            comboFrom.Name = "comboFrom";
            comboFrom.Size = new System.Drawing.Size(105, 21);
            comboFrom.TabIndex = 2;
            // aLabel2
            aLabel2.AutoSize = true;
            aLabel2.Dock = DockStyle.Left;            
            aLabel2.Location = new System.Drawing.Point(256, 0);
            aLabel2.Margin = new Padding(4,0,0,0);            
            aLabel2.Name = "aLabel2";
            aLabel2.Size = new System.Drawing.Size(48, 21);
            aLabel2.TabIndex = 3;
            aLabel2.Text = "WHERE";
            aLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // panelGrid
            panelGrid.BackColor = System.Drawing.SystemColors.Window;
            panelGrid.Controls.Add(this.grid);
            panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGrid.FrameColor = System.Drawing.Color.Black;
            panelGrid.FrameSize = 0;
            panelGrid.FrameType = Selsanix.FrameTypes.None;
            panelGrid.Location = new System.Drawing.Point(0, 41);
            panelGrid.Name = "panelGrid";
            panelGrid.Padding = new System.Windows.Forms.Padding(1);
            panelGrid.Size = new System.Drawing.Size(330, 230);
            panelGrid.TabIndex = 0;            

            // grid
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AllowFileOperations = false;
            this.grid.AllowRowOperations = false;
            this.grid.BackgroundColor = SystemColors.Window;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.CustomMode = false;
            this.grid.DefaultFileName = "DataTable";
            this.grid.Dock = DockStyle.Fill;
            this.grid.EnterAction = GridEnterActions.NextColumn;
            this.grid.FilterExt = "bdt";
            this.grid.FilterName = "Data Tables";
            this.grid.FixedColor = SystemColors.Control;
            this.grid.HeaderColor = SystemColors.Window;
            this.grid.HeaderType = VistaStrip.StripBackTypes.GradVista;
            this.grid.Location = new System.Drawing.Point(1, 1);
            this.grid.MaxRows = 1000;
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.OneRowMustExist = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.ShowCellToolTips = false;
            this.grid.Size = new System.Drawing.Size(328, 228);
            this.grid.StandardTab = true;
            this.grid.TabIndex = 0;
            this.grid.CellValueChanged += new DataGridViewCellEventHandler(grid_CellValueChanged);
            this.grid.AGridValidateError += new AGridValidateErrorEventHandler(grid_AGridValidateError);
            this.grid.AGridValidating += new AGridValidatingEventHandler(grid_AGridValidating);
            this.grid.RowsAdded += new DataGridViewRowsAddedEventHandler(grid_RowsAdded);
            this.grid.AGridNewCell += new AGridNewCellEventHandler(grid_AGridNewCell);

            // panelNote            
            this.panelNote.BackColor = SystemColors.Window;
            this.panelNote.Controls.Add(this.textBoxNote);
            this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNote.FrameColor = System.Drawing.Color.Black;
            this.panelNote.FrameSize = 0;
            this.panelNote.FrameType = Selsanix.FrameTypes.None;
            this.panelNote.Location = new System.Drawing.Point(0, 271);
            this.panelNote.Margin = new System.Windows.Forms.Padding(0);
            this.panelNote.Name = "panelNote";
            this.panelNote.Padding = new System.Windows.Forms.Padding(3, 1, 1, 1);
            this.panelNote.Size = new System.Drawing.Size(330, 58);
            this.panelNote.TabIndex = 5;
            this.panelNote.Visible = false;
            // textBoxNote
            this.textBoxNote.BackColor = SystemColors.Window;
            this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNote.Dock = DockStyle.Fill;
            this.textBoxNote.Location = new System.Drawing.Point(3, 1);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ReadOnly = true;
            this.textBoxNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.textBoxNote.Size = new System.Drawing.Size(326, 56);
            this.textBoxNote.TabIndex = 0;
            this.textBoxNote.Text = "";

            // DlgFrameSelect
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 373);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelNote);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelButtons);
            this.KeyPreview = true;
            this.Name = "DlgFrameSelect";
            this.Text = "DlgFrameSelect";
            this.Load += new System.EventHandler(this.DlgFrameSelect_Load);
            this.KeyDown += new KeyEventHandler(DlgFrameSelect_KeyDown);
            this.panelButtons.ResumeLayout(false);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            tablePanelSelect.ResumeLayout(false);
            tablePanelSelect.PerformLayout();
            panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
            panelNote.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
        #endregion
    }
}
