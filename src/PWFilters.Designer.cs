namespace Selsanix
{
    partial class PWFilters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (pen != null) pen.Dispose();
                if (brush != null) brush.Dispose();
                if (fontSmall != null) fontSmall.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridPages = new System.Windows.Forms.DataGridView();
            this.colPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notebook = new Selsanix.ANotebook();
            this.pageShape = new Selsanix.NotebookPage();
            this.tablePanelShape = new Selsanix.ATablePanel();
            this.labelShape1 = new Selsanix.ALabel();
            this.aLabel2 = new Selsanix.ALabel();
            this.aLabel3 = new Selsanix.ALabel();
            this.numLeastSquaresRes = new Selsanix.ANumericUpDown();
            this.numLowPassRes = new Selsanix.ANumericUpDown();
            this.numHighPassRes = new Selsanix.ANumericUpDown();
            this.numLowPassMul = new Selsanix.ANumericUpDown();
            this.numHighPassMul = new Selsanix.ANumericUpDown();
            this.numGaussianRes = new Selsanix.ANumericUpDown();
            this.numMedianRes = new Selsanix.ANumericUpDown();
            this.aLink3 = new Selsanix.ALink();
            this.aLink4 = new Selsanix.ALink();
            this.aLink1 = new Selsanix.ALink();
            this.aLink2 = new Selsanix.ALink();
            this.pageTransform = new Selsanix.NotebookPage();
            this.tablePanelTransform = new Selsanix.ATablePanel();
            this.labelTransform1 = new Selsanix.ALabel();
            this.labelTransform2 = new Selsanix.ALabel();
            this.linkTransformRed = new Selsanix.ALink();
            this.linkTransformDirect = new Selsanix.ALink();
            this.linkTransformGreen = new Selsanix.ALink();
            this.linkTransformBlue = new Selsanix.ALink();
            this.linkTransformGrayscale = new Selsanix.ALink();
            this.linkTransformSmartSeeds = new Selsanix.ALink();
            this.linkTransformSmartPyramid = new Selsanix.ALink();
            this.linkTransform16_3 = new Selsanix.ALink();
            this.linkTransformSmartColor = new Selsanix.ALink();
            this.pageRange = new Selsanix.NotebookPage();
            this.tablePanelRangeBtn = new Selsanix.ATablePanel();
            this.buttonRangeRefresh = new System.Windows.Forms.Button();
            this.buttonRangeApply = new System.Windows.Forms.Button();
            this.tablePanelRange = new Selsanix.ATablePanel();
            this.labelRangeMax = new Selsanix.ALabel();
            this.labelRangeMin = new Selsanix.ALabel();
            this.comboRangeChannel = new System.Windows.Forms.ComboBox();
            this.labelRange1 = new Selsanix.ALabel();
            this.numRangeMax = new Selsanix.ANumericUpDown();
            this.numRangeMin = new Selsanix.ANumericUpDown();
            this.linkRangeClear = new Selsanix.ALink();
            this.linkRangeExpand = new Selsanix.ALink();
            this.pageCustom = new Selsanix.NotebookPage();
            this.panelGridCustom = new Selsanix.AFramePanel();
            this.gridCustom = new Selsanix.AValueGrid();
            this.tablePanelCustom = new Selsanix.ATablePanel();
            this.aLabel1 = new Selsanix.ALabel();
            this.numCustomH = new Selsanix.ANumericUpDown();
            this.numCustomV = new Selsanix.ANumericUpDown();
            this.aLabel4 = new Selsanix.ALabel();
            this.buttonCustomApply = new System.Windows.Forms.Button();
            this.linkCustomSave = new Selsanix.ALink();
            this.linkCustomLoad = new Selsanix.ALink();
            this.pagePlugins = new Selsanix.NotebookPage();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridPages)).BeginInit();
            this.notebook.SuspendLayout();
            this.pageShape.SuspendLayout();
            this.tablePanelShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLeastSquaresRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowPassRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighPassRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowPassMul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighPassMul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGaussianRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedianRes)).BeginInit();
            this.pageTransform.SuspendLayout();
            this.tablePanelTransform.SuspendLayout();
            this.pageRange.SuspendLayout();
            this.tablePanelRangeBtn.SuspendLayout();
            this.tablePanelRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeMin)).BeginInit();
            this.pageCustom.SuspendLayout();
            this.panelGridCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCustom)).BeginInit();
            this.tablePanelCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomV)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPages
            // 
            this.gridPages.AllowUserToAddRows = false;
            this.gridPages.AllowUserToDeleteRows = false;
            this.gridPages.AllowUserToResizeColumns = false;
            this.gridPages.AllowUserToResizeRows = false;
            this.gridPages.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridPages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPages.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridPages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridPages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPage});
            this.gridPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridPages.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridPages.EnableHeadersVisualStyles = false;
            this.gridPages.Location = new System.Drawing.Point(3, 21);
            this.gridPages.MultiSelect = false;
            this.gridPages.Name = "gridPages";
            this.gridPages.ReadOnly = true;
            this.gridPages.RowHeadersVisible = false;
            this.gridPages.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridPages.ShowCellErrors = false;
            this.gridPages.ShowCellToolTips = false;
            this.gridPages.ShowEditingIcon = false;
            this.gridPages.ShowRowErrors = false;
            this.gridPages.Size = new System.Drawing.Size(74, 407);
            this.gridPages.StandardTab = true;
            this.gridPages.TabIndex = 3;
            this.gridPages.TabStop = false;
            this.gridPages.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridPages_CellPainting);
            this.gridPages.CurrentCellChanged += new System.EventHandler(this.gridPages_CurrentCellChanged);
            this.gridPages.Paint += new System.Windows.Forms.PaintEventHandler(this.gridPages_Paint);
            // 
            // colPage
            // 
            this.colPage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPage.HeaderText = "colPages";
            this.colPage.Name = "colPage";
            this.colPage.ReadOnly = true;
            this.colPage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "colPages";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // notebook
            // 
            this.notebook.Controls.Add(this.pageShape);
            this.notebook.Controls.Add(this.pageTransform);
            this.notebook.Controls.Add(this.pageRange);
            this.notebook.Controls.Add(this.pageCustom);
            this.notebook.Controls.Add(this.pagePlugins);
            this.notebook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notebook.Location = new System.Drawing.Point(77, 21);
            this.notebook.Name = "notebook";
            this.notebook.SelectedIndex = 3;
            this.notebook.SelectedPage = this.pageCustom;
            this.notebook.Size = new System.Drawing.Size(586, 407);
            this.notebook.TabIndex = 2;
            // 
            // pageShape
            // 
            this.pageShape.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageShape.Controls.Add(this.tablePanelShape);
            this.pageShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageShape.Location = new System.Drawing.Point(0, 0);
            this.pageShape.Margin = new System.Windows.Forms.Padding(0);
            this.pageShape.Name = "pageShape";
            this.pageShape.Padding = new System.Windows.Forms.Padding(4);
            this.pageShape.Size = new System.Drawing.Size(243, 161);
            this.pageShape.TabIndex = 0;
            this.pageShape.Text = "pageShape";
            // 
            // tablePanelShape
            // 
            this.tablePanelShape.AutoSize = true;
            this.tablePanelShape.ColumnCount = 5;
            this.tablePanelShape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelShape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelShape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tablePanelShape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelShape.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelShape.Controls.Add(this.labelShape1, 0, 0);
            this.tablePanelShape.Controls.Add(this.aLabel2, 1, 0);
            this.tablePanelShape.Controls.Add(this.aLabel3, 3, 0);
            this.tablePanelShape.Controls.Add(this.numLeastSquaresRes, 1, 1);
            this.tablePanelShape.Controls.Add(this.numLowPassRes, 1, 2);
            this.tablePanelShape.Controls.Add(this.numHighPassRes, 1, 3);
            this.tablePanelShape.Controls.Add(this.numLowPassMul, 3, 2);
            this.tablePanelShape.Controls.Add(this.numHighPassMul, 3, 3);
            this.tablePanelShape.Controls.Add(this.numGaussianRes, 1, 4);
            this.tablePanelShape.Controls.Add(this.numMedianRes, 1, 5);
            this.tablePanelShape.Controls.Add(this.aLink3, 0, 4);
            this.tablePanelShape.Controls.Add(this.aLink4, 0, 5);
            this.tablePanelShape.Controls.Add(this.aLink1, 0, 1);
            this.tablePanelShape.Controls.Add(this.aLink2, 0, 2);
            this.tablePanelShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanelShape.Location = new System.Drawing.Point(4, 4);
            this.tablePanelShape.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanelShape.Name = "tablePanelShape";
            this.tablePanelShape.RowCount = 6;
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelShape.Size = new System.Drawing.Size(235, 128);
            this.tablePanelShape.TabIndex = 0;
            this.tablePanelShape.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanelShape_Paint);
            // 
            // labelShape1
            // 
            this.labelShape1.AutoSize = true;
            this.labelShape1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelShape1.Location = new System.Drawing.Point(0, 0);
            this.labelShape1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelShape1.Name = "labelShape1";
            this.labelShape1.Size = new System.Drawing.Size(79, 13);
            this.labelShape1.TabIndex = 0;
            this.labelShape1.Text = "Method";
            // 
            // aLabel2
            // 
            this.aLabel2.AutoSize = true;
            this.aLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.aLabel2.Location = new System.Drawing.Point(79, 0);
            this.aLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.aLabel2.Name = "aLabel2";
            this.aLabel2.Size = new System.Drawing.Size(48, 13);
            this.aLabel2.TabIndex = 1;
            this.aLabel2.Text = "Range";
            // 
            // aLabel3
            // 
            this.aLabel3.AutoSize = true;
            this.aLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.aLabel3.Location = new System.Drawing.Point(131, 0);
            this.aLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.aLabel3.Name = "aLabel3";
            this.aLabel3.Size = new System.Drawing.Size(48, 13);
            this.aLabel3.TabIndex = 2;
            this.aLabel3.Text = "Multipl.";
            // 
            // numLeastSquaresRes
            // 
            this.numLeastSquaresRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.numLeastSquaresRes.Location = new System.Drawing.Point(79, 20);
            this.numLeastSquaresRes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numLeastSquaresRes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numLeastSquaresRes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLeastSquaresRes.Name = "numLeastSquaresRes";
            this.numLeastSquaresRes.Size = new System.Drawing.Size(48, 20);
            this.numLeastSquaresRes.TabIndex = 4;
            this.numLeastSquaresRes.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numLeastSquaresRes.ToolTipText = "Least Squares Range";
            this.numLeastSquaresRes.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numLeastSquaresRes.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numLowPassRes
            // 
            this.numLowPassRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.numLowPassRes.Location = new System.Drawing.Point(79, 42);
            this.numLowPassRes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numLowPassRes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numLowPassRes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLowPassRes.Name = "numLowPassRes";
            this.numLowPassRes.Size = new System.Drawing.Size(48, 20);
            this.numLowPassRes.TabIndex = 7;
            this.numLowPassRes.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numLowPassRes.ToolTipText = "Low Pass Range";
            this.numLowPassRes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numLowPassRes.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numHighPassRes
            // 
            this.numHighPassRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.numHighPassRes.Location = new System.Drawing.Point(79, 64);
            this.numHighPassRes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numHighPassRes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numHighPassRes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHighPassRes.Name = "numHighPassRes";
            this.numHighPassRes.Size = new System.Drawing.Size(48, 20);
            this.numHighPassRes.TabIndex = 8;
            this.numHighPassRes.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numHighPassRes.ToolTipText = "High Pass Range";
            this.numHighPassRes.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numHighPassRes.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numLowPassMul
            // 
            this.numLowPassMul.Dock = System.Windows.Forms.DockStyle.Top;
            this.numLowPassMul.Location = new System.Drawing.Point(131, 42);
            this.numLowPassMul.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numLowPassMul.Name = "numLowPassMul";
            this.numLowPassMul.Size = new System.Drawing.Size(48, 20);
            this.numLowPassMul.TabIndex = 9;
            this.numLowPassMul.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numLowPassMul.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLowPassMul.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numHighPassMul
            // 
            this.numHighPassMul.Dock = System.Windows.Forms.DockStyle.Top;
            this.numHighPassMul.Location = new System.Drawing.Point(131, 64);
            this.numHighPassMul.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numHighPassMul.Name = "numHighPassMul";
            this.numHighPassMul.Size = new System.Drawing.Size(48, 20);
            this.numHighPassMul.TabIndex = 10;
            this.numHighPassMul.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numHighPassMul.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numGaussianRes
            // 
            this.numGaussianRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.numGaussianRes.Location = new System.Drawing.Point(79, 86);
            this.numGaussianRes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numGaussianRes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numGaussianRes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numGaussianRes.Name = "numGaussianRes";
            this.numGaussianRes.Size = new System.Drawing.Size(48, 20);
            this.numGaussianRes.TabIndex = 11;
            this.numGaussianRes.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numGaussianRes.ToolTipText = "Matrix Range";
            this.numGaussianRes.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numGaussianRes.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // numMedianRes
            // 
            this.numMedianRes.Dock = System.Windows.Forms.DockStyle.Top;
            this.numMedianRes.Location = new System.Drawing.Point(79, 108);
            this.numMedianRes.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.numMedianRes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMedianRes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMedianRes.Name = "numMedianRes";
            this.numMedianRes.Size = new System.Drawing.Size(48, 20);
            this.numMedianRes.TabIndex = 12;
            this.numMedianRes.ToolTip = Selsanix.ToolTipsTypes.Always;
            this.numMedianRes.ToolTipText = "Matrix Range";
            this.numMedianRes.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numMedianRes.ValueChanged += new System.EventHandler(this.numShape_ValueChanged);
            // 
            // aLink3
            // 
            this.aLink3.BackColor = System.Drawing.Color.Transparent;
            this.aLink3.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLink3.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.aLink3.Image = null;
            this.aLink3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink3.ImageMargin = 4;
            this.aLink3.Location = new System.Drawing.Point(0, 84);
            this.aLink3.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.aLink3.Name = "aLink3";
            this.aLink3.Size = new System.Drawing.Size(69, 22);
            this.aLink3.TabIndex = 13;
            this.aLink3.TabStop = false;
            this.aLink3.Tag = "452";
            this.aLink3.Text = "Gaussian Filter";
            this.aLink3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink3.Click += new System.EventHandler(this.pageShapeLink_Click);
            // 
            // aLink4
            // 
            this.aLink4.BackColor = System.Drawing.Color.Transparent;
            this.aLink4.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLink4.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.aLink4.Image = null;
            this.aLink4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink4.ImageMargin = 4;
            this.aLink4.Location = new System.Drawing.Point(0, 106);
            this.aLink4.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.aLink4.Name = "aLink4";
            this.aLink4.Size = new System.Drawing.Size(60, 22);
            this.aLink4.TabIndex = 14;
            this.aLink4.TabStop = false;
            this.aLink4.Tag = "453";
            this.aLink4.Text = "Median Filter";
            this.aLink4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink4.Click += new System.EventHandler(this.pageShapeLink_Click);
            // 
            // aLink1
            // 
            this.aLink1.BackColor = System.Drawing.Color.Transparent;
            this.aLink1.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLink1.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.aLink1.Image = null;
            this.aLink1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink1.ImageMargin = 4;
            this.aLink1.Location = new System.Drawing.Point(0, 18);
            this.aLink1.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.aLink1.Name = "aLink1";
            this.aLink1.Size = new System.Drawing.Size(68, 22);
            this.aLink1.TabIndex = 15;
            this.aLink1.TabStop = false;
            this.aLink1.Tag = "450";
            this.aLink1.Text = "Least Squares";
            this.aLink1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink1.Click += new System.EventHandler(this.pageShapeLink_Click);
            // 
            // aLink2
            // 
            this.aLink2.BackColor = System.Drawing.Color.Transparent;
            this.aLink2.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLink2.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.aLink2.Image = null;
            this.aLink2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink2.ImageMargin = 4;
            this.aLink2.Location = new System.Drawing.Point(0, 40);
            this.aLink2.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.aLink2.Name = "aLink2";
            this.aLink2.Size = new System.Drawing.Size(73, 22);
            this.aLink2.TabIndex = 16;
            this.aLink2.TabStop = false;
            this.aLink2.Tag = "451";
            this.aLink2.Text = "Low/High Pass";
            this.aLink2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aLink2.Click += new System.EventHandler(this.pageShapeLink_Click);
            // 
            // pageTransform
            // 
            this.pageTransform.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageTransform.Controls.Add(this.tablePanelTransform);
            this.pageTransform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTransform.Location = new System.Drawing.Point(0, 0);
            this.pageTransform.Margin = new System.Windows.Forms.Padding(0);
            this.pageTransform.Name = "pageTransform";
            this.pageTransform.Padding = new System.Windows.Forms.Padding(4);
            this.pageTransform.Size = new System.Drawing.Size(586, 407);
            this.pageTransform.TabIndex = 1;
            this.pageTransform.Text = "pageTransform";
            // 
            // tablePanelTransform
            // 
            this.tablePanelTransform.AutoSize = true;
            this.tablePanelTransform.ColumnCount = 3;
            this.tablePanelTransform.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelTransform.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tablePanelTransform.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePanelTransform.Controls.Add(this.labelTransform1, 0, 0);
            this.tablePanelTransform.Controls.Add(this.labelTransform2, 2, 0);
            this.tablePanelTransform.Controls.Add(this.linkTransformRed, 2, 1);
            this.tablePanelTransform.Controls.Add(this.linkTransformDirect, 0, 1);
            this.tablePanelTransform.Controls.Add(this.linkTransformGreen, 2, 2);
            this.tablePanelTransform.Controls.Add(this.linkTransformBlue, 2, 3);
            this.tablePanelTransform.Controls.Add(this.linkTransformGrayscale, 2, 4);
            this.tablePanelTransform.Controls.Add(this.linkTransformSmartSeeds, 0, 2);
            this.tablePanelTransform.Controls.Add(this.linkTransformSmartPyramid, 0, 3);
            this.tablePanelTransform.Controls.Add(this.linkTransform16_3, 2, 5);
            this.tablePanelTransform.Controls.Add(this.linkTransformSmartColor, 0, 4);
            this.tablePanelTransform.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanelTransform.Location = new System.Drawing.Point(4, 4);
            this.tablePanelTransform.Name = "tablePanelTransform";
            this.tablePanelTransform.RowCount = 6;
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelTransform.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelTransform.Size = new System.Drawing.Size(578, 118);
            this.tablePanelTransform.TabIndex = 0;
            this.tablePanelTransform.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanelTransform_Paint);
            // 
            // labelTransform1
            // 
            this.labelTransform1.AutoSize = true;
            this.labelTransform1.Location = new System.Drawing.Point(0, 0);
            this.labelTransform1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.labelTransform1.Name = "labelTransform1";
            this.labelTransform1.Size = new System.Drawing.Size(56, 13);
            this.labelTransform1.TabIndex = 0;
            this.labelTransform1.Text = "Thickness";
            // 
            // labelTransform2
            // 
            this.labelTransform2.AutoSize = true;
            this.labelTransform2.Location = new System.Drawing.Point(294, 0);
            this.labelTransform2.Margin = new System.Windows.Forms.Padding(0);
            this.labelTransform2.Name = "labelTransform2";
            this.labelTransform2.Size = new System.Drawing.Size(70, 13);
            this.labelTransform2.TabIndex = 1;
            this.labelTransform2.Text = "Color Extract.";
            // 
            // linkTransformRed
            // 
            this.linkTransformRed.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformRed.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformRed.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformRed.Image = global::Selsanix.Properties.Resources.img_filter_red;
            this.linkTransformRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformRed.ImageMargin = 4;
            this.linkTransformRed.Location = new System.Drawing.Point(294, 18);
            this.linkTransformRed.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformRed.Name = "linkTransformRed";
            this.linkTransformRed.Size = new System.Drawing.Size(40, 20);
            this.linkTransformRed.TabIndex = 2;
            this.linkTransformRed.TabStop = false;
            this.linkTransformRed.Tag = "403";
            this.linkTransformRed.Text = "Red";
            this.linkTransformRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformRed.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformDirect
            // 
            this.linkTransformDirect.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformDirect.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformDirect.Image = null;
            this.linkTransformDirect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformDirect.ImageMargin = 4;
            this.linkTransformDirect.Location = new System.Drawing.Point(0, 18);
            this.linkTransformDirect.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformDirect.Name = "linkTransformDirect";
            this.linkTransformDirect.Size = new System.Drawing.Size(58, 20);
            this.linkTransformDirect.TabIndex = 3;
            this.linkTransformDirect.TabStop = false;
            this.linkTransformDirect.Tag = "415";
            this.linkTransformDirect.Text = "Direct Ident.";
            this.linkTransformDirect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformDirect.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformGreen
            // 
            this.linkTransformGreen.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformGreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformGreen.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformGreen.Image = global::Selsanix.Properties.Resources.img_filter_green;
            this.linkTransformGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformGreen.ImageMargin = 4;
            this.linkTransformGreen.Location = new System.Drawing.Point(294, 38);
            this.linkTransformGreen.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformGreen.Name = "linkTransformGreen";
            this.linkTransformGreen.Size = new System.Drawing.Size(49, 20);
            this.linkTransformGreen.TabIndex = 4;
            this.linkTransformGreen.TabStop = false;
            this.linkTransformGreen.Tag = "404";
            this.linkTransformGreen.Text = "Green";
            this.linkTransformGreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformGreen.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformBlue
            // 
            this.linkTransformBlue.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformBlue.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformBlue.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformBlue.Image = global::Selsanix.Properties.Resources.img_filter_blue;
            this.linkTransformBlue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformBlue.ImageMargin = 4;
            this.linkTransformBlue.Location = new System.Drawing.Point(294, 58);
            this.linkTransformBlue.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformBlue.Name = "linkTransformBlue";
            this.linkTransformBlue.Size = new System.Drawing.Size(41, 20);
            this.linkTransformBlue.TabIndex = 5;
            this.linkTransformBlue.TabStop = false;
            this.linkTransformBlue.Tag = "405";
            this.linkTransformBlue.Text = "Blue";
            this.linkTransformBlue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformBlue.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformGrayscale
            // 
            this.linkTransformGrayscale.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformGrayscale.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformGrayscale.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformGrayscale.Image = global::Selsanix.Properties.Resources.img_filter_grey;
            this.linkTransformGrayscale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformGrayscale.ImageMargin = 4;
            this.linkTransformGrayscale.Location = new System.Drawing.Point(294, 78);
            this.linkTransformGrayscale.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformGrayscale.Name = "linkTransformGrayscale";
            this.linkTransformGrayscale.Size = new System.Drawing.Size(67, 20);
            this.linkTransformGrayscale.TabIndex = 6;
            this.linkTransformGrayscale.TabStop = false;
            this.linkTransformGrayscale.Tag = "406";
            this.linkTransformGrayscale.Text = "Grayscale";
            this.linkTransformGrayscale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformGrayscale.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformSmartSeeds
            // 
            this.linkTransformSmartSeeds.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformSmartSeeds.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformSmartSeeds.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformSmartSeeds.Image = null;
            this.linkTransformSmartSeeds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartSeeds.ImageMargin = 4;
            this.linkTransformSmartSeeds.Location = new System.Drawing.Point(0, 38);
            this.linkTransformSmartSeeds.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformSmartSeeds.Name = "linkTransformSmartSeeds";
            this.linkTransformSmartSeeds.Size = new System.Drawing.Size(60, 20);
            this.linkTransformSmartSeeds.TabIndex = 7;
            this.linkTransformSmartSeeds.TabStop = false;
            this.linkTransformSmartSeeds.Tag = "416";
            this.linkTransformSmartSeeds.Text = "Smart Seeds";
            this.linkTransformSmartSeeds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartSeeds.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformSmartPyramid
            // 
            this.linkTransformSmartPyramid.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformSmartPyramid.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformSmartPyramid.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformSmartPyramid.Image = null;
            this.linkTransformSmartPyramid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartPyramid.ImageMargin = 4;
            this.linkTransformSmartPyramid.Location = new System.Drawing.Point(0, 58);
            this.linkTransformSmartPyramid.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformSmartPyramid.Name = "linkTransformSmartPyramid";
            this.linkTransformSmartPyramid.Size = new System.Drawing.Size(67, 20);
            this.linkTransformSmartPyramid.TabIndex = 8;
            this.linkTransformSmartPyramid.TabStop = false;
            this.linkTransformSmartPyramid.Tag = "417";
            this.linkTransformSmartPyramid.Text = "Smart Pyramid";
            this.linkTransformSmartPyramid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartPyramid.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransform16_3
            // 
            this.linkTransform16_3.BackColor = System.Drawing.Color.Transparent;
            this.linkTransform16_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransform16_3.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransform16_3.Image = null;
            this.linkTransform16_3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransform16_3.ImageMargin = 4;
            this.linkTransform16_3.Location = new System.Drawing.Point(314, 98);
            this.linkTransform16_3.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.linkTransform16_3.Name = "linkTransform16_3";
            this.linkTransform16_3.Size = new System.Drawing.Size(35, 20);
            this.linkTransform16_3.TabIndex = 10;
            this.linkTransform16_3.TabStop = false;
            this.linkTransform16_3.Tag = "407";
            this.linkTransform16_3.Text = "16+3bit";
            this.linkTransform16_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransform16_3.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // linkTransformSmartColor
            // 
            this.linkTransformSmartColor.BackColor = System.Drawing.Color.Transparent;
            this.linkTransformSmartColor.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkTransformSmartColor.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkTransformSmartColor.Image = null;
            this.linkTransformSmartColor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartColor.ImageMargin = 4;
            this.linkTransformSmartColor.Location = new System.Drawing.Point(0, 78);
            this.linkTransformSmartColor.Margin = new System.Windows.Forms.Padding(0);
            this.linkTransformSmartColor.Name = "linkTransformSmartColor";
            this.linkTransformSmartColor.Size = new System.Drawing.Size(54, 20);
            this.linkTransformSmartColor.TabIndex = 11;
            this.linkTransformSmartColor.TabStop = false;
            this.linkTransformSmartColor.Tag = "418";
            this.linkTransformSmartColor.Text = "Smart Color";
            this.linkTransformSmartColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkTransformSmartColor.Click += new System.EventHandler(this.pageTransformLink_Click);
            // 
            // pageRange
            // 
            this.pageRange.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageRange.Controls.Add(this.tablePanelRangeBtn);
            this.pageRange.Controls.Add(this.tablePanelRange);
            this.pageRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageRange.Location = new System.Drawing.Point(0, 0);
            this.pageRange.Margin = new System.Windows.Forms.Padding(0);
            this.pageRange.Name = "pageRange";
            this.pageRange.Padding = new System.Windows.Forms.Padding(24, 4, 4, 4);
            this.pageRange.Size = new System.Drawing.Size(586, 407);
            this.pageRange.TabIndex = 2;
            this.pageRange.Text = "pageRange";
            this.pageRange.Paint += new System.Windows.Forms.PaintEventHandler(this.pageRange_Paint);
            // 
            // tablePanelRangeBtn
            // 
            this.tablePanelRangeBtn.AutoSize = true;
            this.tablePanelRangeBtn.ColumnCount = 4;
            this.tablePanelRangeBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelRangeBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tablePanelRangeBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tablePanelRangeBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tablePanelRangeBtn.Controls.Add(this.buttonRangeRefresh, 1, 0);
            this.tablePanelRangeBtn.Controls.Add(this.buttonRangeApply, 3, 0);
            this.tablePanelRangeBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tablePanelRangeBtn.Location = new System.Drawing.Point(24, 376);
            this.tablePanelRangeBtn.Name = "tablePanelRangeBtn";
            this.tablePanelRangeBtn.RowCount = 1;
            this.tablePanelRangeBtn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelRangeBtn.Size = new System.Drawing.Size(558, 27);
            this.tablePanelRangeBtn.TabIndex = 1;
            this.tablePanelRangeBtn.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanelRangeBtn_Paint);
            // 
            // buttonRangeRefresh
            // 
            this.buttonRangeRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRangeRefresh.Location = new System.Drawing.Point(414, 4);
            this.buttonRangeRefresh.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.buttonRangeRefresh.Name = "buttonRangeRefresh";
            this.buttonRangeRefresh.Size = new System.Drawing.Size(70, 23);
            this.buttonRangeRefresh.TabIndex = 0;
            this.buttonRangeRefresh.Tag = "454";
            this.buttonRangeRefresh.Text = "Refresh";
            this.buttonRangeRefresh.UseVisualStyleBackColor = true;
            this.buttonRangeRefresh.Click += new System.EventHandler(this.buttonRangeRefresh_Click);
            // 
            // buttonRangeApply
            // 
            this.buttonRangeApply.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRangeApply.Location = new System.Drawing.Point(488, 4);
            this.buttonRangeApply.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.buttonRangeApply.Name = "buttonRangeApply";
            this.buttonRangeApply.Size = new System.Drawing.Size(70, 23);
            this.buttonRangeApply.TabIndex = 1;
            this.buttonRangeApply.Tag = "455";
            this.buttonRangeApply.Text = "Apply";
            this.buttonRangeApply.UseVisualStyleBackColor = true;
            this.buttonRangeApply.Click += new System.EventHandler(this.buttonRangeApply_Click);
            // 
            // tablePanelRange
            // 
            this.tablePanelRange.AutoSize = true;
            this.tablePanelRange.ColumnCount = 3;
            this.tablePanelRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelRange.Controls.Add(this.labelRangeMax, 0, 1);
            this.tablePanelRange.Controls.Add(this.labelRangeMin, 0, 2);
            this.tablePanelRange.Controls.Add(this.comboRangeChannel, 1, 0);
            this.tablePanelRange.Controls.Add(this.labelRange1, 0, 0);
            this.tablePanelRange.Controls.Add(this.numRangeMax, 2, 1);
            this.tablePanelRange.Controls.Add(this.numRangeMin, 2, 2);
            this.tablePanelRange.Controls.Add(this.linkRangeClear, 1, 3);
            this.tablePanelRange.Controls.Add(this.linkRangeExpand, 2, 3);
            this.tablePanelRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.tablePanelRange.Location = new System.Drawing.Point(24, 4);
            this.tablePanelRange.Name = "tablePanelRange";
            this.tablePanelRange.RowCount = 4;
            this.tablePanelRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tablePanelRange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelRange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelRange.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelRange.Size = new System.Drawing.Size(558, 89);
            this.tablePanelRange.TabIndex = 0;
            this.tablePanelRange.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanelRange_Paint);
            // 
            // labelRangeMax
            // 
            this.labelRangeMax.AutoSize = true;
            this.tablePanelRange.SetColumnSpan(this.labelRangeMax, 2);
            this.labelRangeMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRangeMax.Location = new System.Drawing.Point(0, 30);
            this.labelRangeMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.labelRangeMax.Name = "labelRangeMax";
            this.labelRangeMax.Size = new System.Drawing.Size(89, 18);
            this.labelRangeMax.TabIndex = 3;
            this.labelRangeMax.Text = "Max. from XXX to";
            this.labelRangeMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRangeMin
            // 
            this.labelRangeMin.AutoSize = true;
            this.tablePanelRange.SetColumnSpan(this.labelRangeMin, 2);
            this.labelRangeMin.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRangeMin.Location = new System.Drawing.Point(0, 52);
            this.labelRangeMin.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.labelRangeMin.Name = "labelRangeMin";
            this.labelRangeMin.Size = new System.Drawing.Size(86, 18);
            this.labelRangeMin.TabIndex = 4;
            this.labelRangeMin.Text = "Min. from XXX to";
            this.labelRangeMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRangeChannel
            // 
            this.tablePanelRange.SetColumnSpan(this.comboRangeChannel, 2);
            this.comboRangeChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboRangeChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRangeChannel.FormattingEnabled = true;
            this.comboRangeChannel.Items.AddRange(new object[] {
            "Gamma",
            "Red",
            "Green",
            "Blue",
            "Luminance",
            "Color",
            "a*",
            "b*"});
            this.comboRangeChannel.Location = new System.Drawing.Point(462, 0);
            this.comboRangeChannel.Margin = new System.Windows.Forms.Padding(0);
            this.comboRangeChannel.Name = "comboRangeChannel";
            this.comboRangeChannel.Size = new System.Drawing.Size(96, 21);
            this.comboRangeChannel.TabIndex = 6;
            this.comboRangeChannel.SelectedIndexChanged += new System.EventHandler(this.comboRangeChannel_SelectedIndexChanged);
            // 
            // labelRange1
            // 
            this.labelRange1.AutoSize = true;
            this.labelRange1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRange1.Location = new System.Drawing.Point(0, 0);
            this.labelRange1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.labelRange1.Name = "labelRange1";
            this.labelRange1.Size = new System.Drawing.Size(46, 21);
            this.labelRange1.TabIndex = 7;
            this.labelRange1.Text = "Channel";
            this.labelRange1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numRangeMax
            // 
            this.numRangeMax.Dock = System.Windows.Forms.DockStyle.Top;
            this.numRangeMax.Location = new System.Drawing.Point(510, 30);
            this.numRangeMax.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.numRangeMax.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numRangeMax.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
            this.numRangeMax.Name = "numRangeMax";
            this.numRangeMax.Size = new System.Drawing.Size(48, 20);
            this.numRangeMax.TabIndex = 2;
            this.numRangeMax.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numRangeMax.ValueChanged += new System.EventHandler(this.numRangeMax_ValueChanged);
            // 
            // numRangeMin
            // 
            this.numRangeMin.Dock = System.Windows.Forms.DockStyle.Top;
            this.numRangeMin.Location = new System.Drawing.Point(510, 52);
            this.numRangeMin.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.numRangeMin.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numRangeMin.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
            this.numRangeMin.Name = "numRangeMin";
            this.numRangeMin.Size = new System.Drawing.Size(48, 20);
            this.numRangeMin.TabIndex = 5;
            this.numRangeMin.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numRangeMin.ValueChanged += new System.EventHandler(this.numRangeMin_ValueChanged);
            // 
            // linkRangeClear
            // 
            this.linkRangeClear.BackColor = System.Drawing.Color.Transparent;
            this.linkRangeClear.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkRangeClear.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkRangeClear.Image = null;
            this.linkRangeClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRangeClear.ImageMargin = 4;
            this.linkRangeClear.Location = new System.Drawing.Point(462, 74);
            this.linkRangeClear.Margin = new System.Windows.Forms.Padding(0, 0, 4, 2);
            this.linkRangeClear.Name = "linkRangeClear";
            this.linkRangeClear.Size = new System.Drawing.Size(44, 13);
            this.linkRangeClear.TabIndex = 8;
            this.linkRangeClear.TabStop = false;
            this.linkRangeClear.Text = "Clear";
            this.linkRangeClear.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkRangeClear.Click += new System.EventHandler(this.linkRangeClear_Click);
            // 
            // linkRangeExpand
            // 
            this.linkRangeExpand.BackColor = System.Drawing.Color.Transparent;
            this.linkRangeExpand.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkRangeExpand.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkRangeExpand.Image = null;
            this.linkRangeExpand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRangeExpand.ImageMargin = 4;
            this.linkRangeExpand.Location = new System.Drawing.Point(514, 74);
            this.linkRangeExpand.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.linkRangeExpand.Name = "linkRangeExpand";
            this.linkRangeExpand.Size = new System.Drawing.Size(44, 13);
            this.linkRangeExpand.TabIndex = 9;
            this.linkRangeExpand.TabStop = false;
            this.linkRangeExpand.Text = "Expand";
            this.linkRangeExpand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRangeExpand.Click += new System.EventHandler(this.linkRangeExpand_Click);
            // 
            // pageCustom
            // 
            this.pageCustom.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageCustom.Controls.Add(this.panelGridCustom);
            this.pageCustom.Controls.Add(this.tablePanelCustom);
            this.pageCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCustom.Location = new System.Drawing.Point(0, 0);
            this.pageCustom.Margin = new System.Windows.Forms.Padding(0);
            this.pageCustom.Name = "pageCustom";
            this.pageCustom.Size = new System.Drawing.Size(586, 407);
            this.pageCustom.TabIndex = 4;
            this.pageCustom.Text = "pageCustom";
            // 
            // panelGridCustom
            // 
            this.panelGridCustom.BackColor = System.Drawing.SystemColors.Window;
            this.panelGridCustom.Controls.Add(this.gridCustom);
            this.panelGridCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridCustom.FrameColor = System.Drawing.Color.Black;
            this.panelGridCustom.FrameSize = 0;
            this.panelGridCustom.FrameType = Selsanix.FrameTypes.None;
            this.panelGridCustom.Location = new System.Drawing.Point(0, 0);
            this.panelGridCustom.Name = "panelGridCustom";
            this.panelGridCustom.Padding = new System.Windows.Forms.Padding(1);
            this.panelGridCustom.Size = new System.Drawing.Size(586, 376);
            this.panelGridCustom.TabIndex = 1;
            // 
            // gridCustom
            // 
            this.gridCustom.AllowFileOperations = false;
            this.gridCustom.AllowRowOperations = false;
            this.gridCustom.AllowUserToAddRows = false;
            this.gridCustom.AllowUserToDeleteRows = false;
            this.gridCustom.AllowUserToResizeColumns = false;
            this.gridCustom.AllowUserToResizeRows = false;
            this.gridCustom.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridCustom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCustom.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridCustom.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridCustom.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridCustom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCustom.CustomMode = false;
            this.gridCustom.DefaultFileName = "DataTable";
            this.gridCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCustom.FilterExt = "bdt";
            this.gridCustom.FilterName = "Data Tables";
            this.gridCustom.FixedColor = System.Drawing.SystemColors.Control;
            this.gridCustom.HeaderColor = System.Drawing.SystemColors.Window;
            this.gridCustom.HeaderType = VistaStrip.StripBackTypes.GradVista;
            this.gridCustom.Location = new System.Drawing.Point(1, 1);
            this.gridCustom.MaxRows = 1000;
            this.gridCustom.MultiSelect = false;
            this.gridCustom.Name = "gridCustom";
            this.gridCustom.OneRowMustExist = false;
            this.gridCustom.RowHeadersVisible = false;
            this.gridCustom.ShowCellToolTips = false;
            this.gridCustom.Size = new System.Drawing.Size(584, 374);
            this.gridCustom.StandardTab = true;
            this.gridCustom.TabIndex = 0;
            this.gridCustom.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridCustom_CellValueChanged);
            this.gridCustom.AGridValidateError += new Selsanix.AGridValidateErrorEventHandler(this.gridCustom_AGridValidateError);
            this.gridCustom.AGridValidating += new Selsanix.AGridValidatingEventHandler(this.gridCustom_AGridValidating);
            this.gridCustom.AGridNewCell += new Selsanix.AGridNewCellEventHandler(this.gridCustom_AGridNewCell);
            this.gridCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCustom_KeyDown);
            // 
            // tablePanelCustom
            // 
            this.tablePanelCustom.AutoSize = true;
            this.tablePanelCustom.ColumnCount = 12;
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tablePanelCustom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePanelCustom.Controls.Add(this.aLabel1, 2, 0);
            this.tablePanelCustom.Controls.Add(this.numCustomH, 3, 0);
            this.tablePanelCustom.Controls.Add(this.numCustomV, 5, 0);
            this.tablePanelCustom.Controls.Add(this.aLabel4, 4, 0);
            this.tablePanelCustom.Controls.Add(this.buttonCustomApply, 11, 0);
            this.tablePanelCustom.Controls.Add(this.linkCustomSave, 10, 0);
            this.tablePanelCustom.Controls.Add(this.linkCustomLoad, 9, 0);
            this.tablePanelCustom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tablePanelCustom.Location = new System.Drawing.Point(0, 376);
            this.tablePanelCustom.Name = "tablePanelCustom";
            this.tablePanelCustom.Padding = new System.Windows.Forms.Padding(4);
            this.tablePanelCustom.RowCount = 1;
            this.tablePanelCustom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelCustom.Size = new System.Drawing.Size(586, 31);
            this.tablePanelCustom.TabIndex = 0;
            this.tablePanelCustom.Paint += new System.Windows.Forms.PaintEventHandler(this.tablePanelCustom_Paint);
            // 
            // aLabel1
            // 
            this.aLabel1.AutoSize = true;
            this.aLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLabel1.Location = new System.Drawing.Point(4, 4);
            this.aLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.aLabel1.Name = "aLabel1";
            this.aLabel1.Size = new System.Drawing.Size(43, 21);
            this.aLabel1.TabIndex = 0;
            this.aLabel1.Text = "Divider:";
            this.aLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numCustomH
            // 
            this.numCustomH.Dock = System.Windows.Forms.DockStyle.Top;
            this.numCustomH.Location = new System.Drawing.Point(47, 4);
            this.numCustomH.Margin = new System.Windows.Forms.Padding(0);
            this.numCustomH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCustomH.Name = "numCustomH";
            this.numCustomH.Size = new System.Drawing.Size(48, 20);
            this.numCustomH.TabIndex = 1;
            this.numCustomH.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numCustomH.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numCustomV
            // 
            this.numCustomV.Dock = System.Windows.Forms.DockStyle.Top;
            this.numCustomV.Location = new System.Drawing.Point(137, 4);
            this.numCustomV.Margin = new System.Windows.Forms.Padding(0);
            this.numCustomV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCustomV.Name = "numCustomV";
            this.numCustomV.Size = new System.Drawing.Size(48, 20);
            this.numCustomV.TabIndex = 2;
            this.numCustomV.ToolTip = Selsanix.ToolTipsTypes.Disabled;
            this.numCustomV.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // aLabel4
            // 
            this.aLabel4.AutoSize = true;
            this.aLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.aLabel4.Location = new System.Drawing.Point(107, 4);
            this.aLabel4.Margin = new System.Windows.Forms.Padding(12, 0, 0, 2);
            this.aLabel4.Name = "aLabel4";
            this.aLabel4.Size = new System.Drawing.Size(30, 21);
            this.aLabel4.TabIndex = 3;
            this.aLabel4.Text = "Bias:";
            this.aLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCustomApply
            // 
            this.buttonCustomApply.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonCustomApply.Location = new System.Drawing.Point(512, 4);
            this.buttonCustomApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCustomApply.Name = "buttonCustomApply";
            this.buttonCustomApply.Size = new System.Drawing.Size(70, 23);
            this.buttonCustomApply.TabIndex = 4;
            this.buttonCustomApply.Tag = "456";
            this.buttonCustomApply.Text = "Apply";
            this.buttonCustomApply.UseVisualStyleBackColor = true;
            this.buttonCustomApply.Click += new System.EventHandler(this.buttonCustomApply_Click);
            // 
            // linkCustomSave
            // 
            this.linkCustomSave.BackColor = System.Drawing.Color.Transparent;
            this.linkCustomSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkCustomSave.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkCustomSave.Image = global::Selsanix.Properties.Resources.img_save;
            this.linkCustomSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCustomSave.ImageMargin = 4;
            this.linkCustomSave.Location = new System.Drawing.Point(455, 4);
            this.linkCustomSave.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.linkCustomSave.Name = "linkCustomSave";
            this.linkCustomSave.Size = new System.Drawing.Size(45, 23);
            this.linkCustomSave.TabIndex = 6;
            this.linkCustomSave.TabStop = false;
            this.linkCustomSave.Text = "Save";
            this.linkCustomSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCustomSave.Click += new System.EventHandler(this.linkCustomSave_Click);
            // 
            // linkCustomLoad
            // 
            this.linkCustomLoad.BackColor = System.Drawing.Color.Transparent;
            this.linkCustomLoad.Dock = System.Windows.Forms.DockStyle.Left;
            this.linkCustomLoad.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
            this.linkCustomLoad.Image = global::Selsanix.Properties.Resources.img_open;
            this.linkCustomLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCustomLoad.ImageMargin = 4;
            this.linkCustomLoad.Location = new System.Drawing.Point(399, 4);
            this.linkCustomLoad.Margin = new System.Windows.Forms.Padding(0);
            this.linkCustomLoad.Name = "linkCustomLoad";
            this.linkCustomLoad.Size = new System.Drawing.Size(44, 23);
            this.linkCustomLoad.TabIndex = 5;
            this.linkCustomLoad.TabStop = false;
            this.linkCustomLoad.Text = "Load";
            this.linkCustomLoad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkCustomLoad.Click += new System.EventHandler(this.linkCustomLoad_Click);
            // 
            // pagePlugins
            // 
            this.pagePlugins.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pagePlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePlugins.Location = new System.Drawing.Point(0, 0);
            this.pagePlugins.Margin = new System.Windows.Forms.Padding(0);
            this.pagePlugins.Name = "pagePlugins";
            this.pagePlugins.Size = new System.Drawing.Size(166, 144);
            this.pagePlugins.TabIndex = 3;
            this.pagePlugins.Text = "pagePlugins";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // PWFilters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(666, 431);
            this.Controls.Add(this.notebook);
            this.Controls.Add(this.gridPages);
            this.Name = "PWFilters";
            this.Text = "PWFilters";
            this.Deactivate += new System.EventHandler(this.PWFilters_Deactivate);
            this.Load += new System.EventHandler(this.PWFilters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPages)).EndInit();
            this.notebook.ResumeLayout(false);
            this.pageShape.ResumeLayout(false);
            this.pageShape.PerformLayout();
            this.tablePanelShape.ResumeLayout(false);
            this.tablePanelShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLeastSquaresRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowPassRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighPassRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLowPassMul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHighPassMul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGaussianRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedianRes)).EndInit();
            this.pageTransform.ResumeLayout(false);
            this.pageTransform.PerformLayout();
            this.tablePanelTransform.ResumeLayout(false);
            this.tablePanelTransform.PerformLayout();
            this.pageRange.ResumeLayout(false);
            this.pageRange.PerformLayout();
            this.tablePanelRangeBtn.ResumeLayout(false);
            this.tablePanelRange.ResumeLayout(false);
            this.tablePanelRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeMin)).EndInit();
            this.pageCustom.ResumeLayout(false);
            this.pageCustom.PerformLayout();
            this.panelGridCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCustom)).EndInit();
            this.tablePanelCustom.ResumeLayout(false);
            this.tablePanelCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCustomV)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Selsanix.ANotebook notebook;
        private System.Windows.Forms.DataGridView gridPages;
        private Selsanix.NotebookPage pageShape;
        private Selsanix.NotebookPage pageTransform;
        private Selsanix.NotebookPage pageRange;
        private Selsanix.NotebookPage pagePlugins;
        private Selsanix.NotebookPage pageCustom;
        private Selsanix.ATablePanel tablePanelShape;
        private Selsanix.ALabel labelShape1;
        private Selsanix.ALabel aLabel2;
        private Selsanix.ALabel aLabel3;
        private Selsanix.ANumericUpDown numLeastSquaresRes;
        private Selsanix.ANumericUpDown numLowPassRes;
        private Selsanix.ANumericUpDown numHighPassRes;
        private Selsanix.ANumericUpDown numLowPassMul;
        private Selsanix.ANumericUpDown numHighPassMul;
        private Selsanix.ANumericUpDown numGaussianRes;
        private Selsanix.ANumericUpDown numMedianRes;
        private Selsanix.ALink aLink3;
        private Selsanix.ALink aLink4;
        private Selsanix.ALink aLink1;
        private Selsanix.ALink aLink2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPage;
        private Selsanix.ATablePanel tablePanelTransform;
        private Selsanix.ALabel labelTransform1;
        private Selsanix.ALabel labelTransform2;
        private Selsanix.ALink linkTransformRed;
        private Selsanix.ALink linkTransformDirect;
        private Selsanix.ALink linkTransformGreen;
        private Selsanix.ALink linkTransformBlue;
        private Selsanix.ALink linkTransformGrayscale;
        private Selsanix.ALink linkTransformSmartSeeds;
        private Selsanix.ALink linkTransformSmartPyramid;
        private Selsanix.ALink linkTransform16_3;
        private Selsanix.ALink linkTransformSmartColor;
        private Selsanix.ATablePanel tablePanelRange;
        private Selsanix.ALabel labelRangeMax;
        private Selsanix.ALabel labelRangeMin;
        private Selsanix.ANumericUpDown numRangeMax;
        private Selsanix.ANumericUpDown numRangeMin;
        private System.Windows.Forms.ComboBox comboRangeChannel;
        private Selsanix.ALabel labelRange1;
        private Selsanix.ALink linkRangeClear;
        private Selsanix.ALink linkRangeExpand;
        private Selsanix.ATablePanel tablePanelRangeBtn;
        private System.Windows.Forms.Button buttonRangeRefresh;
        private System.Windows.Forms.Button buttonRangeApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Selsanix.ATablePanel tablePanelCustom;
        private Selsanix.ALabel aLabel1;
        private Selsanix.ANumericUpDown numCustomH;
        private Selsanix.ANumericUpDown numCustomV;
        private Selsanix.ALabel aLabel4;
        private System.Windows.Forms.Button buttonCustomApply;
        private Selsanix.AFramePanel panelGridCustom;
        private Selsanix.AValueGrid gridCustom;
        private Selsanix.ALink linkCustomLoad;
        private Selsanix.ALink linkCustomSave;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
