namespace Selsanix
{
	partial class DlgPreferences
	{
		private System.ComponentModel.IContainer components;
		private ABtnPanel panelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonApply;
		private AFramePanel panelTree;
		private ATreeView treeView;
		private ASplitter splitter;
		private ANotebook notebook;
		private NotebookPage pageAppearanceGUI;
		private ATablePanel aTablePanel1;
		private ALabel aLabel1;
		private ALink linkProfileDefault;
		private ATitlePanel aTitlePanel1;
		private NotebookPage pageGeneral;
		private NotebookPage pageAnalysis;
		private ATablePanel aTablePanel2;
		private ALabel aLabel2;
		private ALabel aLabel3;
		private System.Windows.Forms.ComboBox comboColorBack;
		private ALink linkColorBack;
		private System.Windows.Forms.ComboBox comboColorWindow;
		private ALink linkColorWindow;
		private ATitlePanel aTitlePanel2;
		private ATablePanel aTablePanel3;
		private ALabel aLabel4;
		private System.Windows.Forms.ComboBox comboTypeMenubar;
		private System.Windows.Forms.ComboBox comboColorMenubar;
		private ALink linkColorMenubar;
		private ALabel aLabel5;
		private System.Windows.Forms.ComboBox comboTypeToolbar;
		private System.Windows.Forms.ComboBox comboColorToolbar;
		private ALink linkColorToolbar;
		private ALabel aLabel6;
		private System.Windows.Forms.ComboBox comboTypeCaption;
		private System.Windows.Forms.ComboBox comboColorCaption;
		private ALink linkColorCaption;
		private ALabel aLabel7;
		private System.Windows.Forms.ComboBox comboTypeGridHeader;
		private System.Windows.Forms.ComboBox comboColorGridHeader;
		private ALink linkColorGridHeader;
		private System.Windows.Forms.ColorDialog colorDialog;
		private NotebookPage pageGeneralImaging;
		private ATablePanel aTablePanel4;
		private System.Windows.Forms.RadioButton radioRaw512;
		private System.Windows.Forms.RadioButton radioBmp24;
		private System.Windows.Forms.RadioButton radioPng;
		private System.Windows.Forms.RadioButton radioJpg;
		private System.Windows.Forms.RadioButton radioBmp32;
		private ALabel aLabel9;
		private ALabel aLabel10;
		private System.Windows.Forms.CheckBox checkPngOptimizer;
		private AFramePanel panelNote;
		private System.Windows.Forms.RichTextBox textBoxNote;
		private ANumericUpDown numJpgQuality;
		private NotebookPage pageAnalysisMode;
		private ATablePanel aTablePanel5;
		private System.Windows.Forms.RadioButton radioCalibWhite;
		private System.Windows.Forms.RadioButton radioCalibDichrom;
		private System.Windows.Forms.RadioButton radioCalibPhase;
		private NotebookPage pageAnalysisRange;
		private ATablePanel aTablePanel6;
		private ANumericUpDown numEvalCenter;
		private ALabel aLabel11;
		private ALabel aLabel8;
		private ANumericUpDown numEvalDifference;
		private ALabel aLabel13;
		private ALabel aLabel14;
		private NotebookPage pageAppearance;
		private NotebookPage pageAppearanceCharts;
		private NotebookPage pageAnalysisCorrections;
		private ATablePanel aTablePanel7;
		private System.Windows.Forms.CheckBox checkAnalPixelItp;
		private System.Windows.Forms.CheckBox checkAnalPressCorr;
		private NotebookPage pageAppearanceLayout;
		private NotebookPage pageGeneralFolders;
		private ATablePanel aTablePanel8;
		private ALabel labelDirProjects;
		private System.Windows.Forms.TextBox textBoxDirProjects;
		private ALink linkDirProjects;
		private ALabel labelDirImages;
		private System.Windows.Forms.TextBox textBoxDirImages;
		private ALink linkDirImages;
		private ATablePanel aTablePanel10;
		private ALabel aLabel17;
		private ANumericUpDown numChartsLineWidth;
		private ALabel aLabel18;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private ALabel aLabel15;
		private ANumericUpDown numEvalRange;
		private ALabel aLabel16;
		private ATablePanel aTablePanel11;
		private ALabel aLabel12;
		private System.Windows.Forms.RadioButton radioLayoutMenuTop;
		private System.Windows.Forms.RadioButton radioLayoutMenuBottom;
		private System.Windows.Forms.CheckBox checkLayoutFullscreen;
		private ATablePanel aTablePanel12;
		private ATitlePanel aTitlePanel5;
		private System.Windows.Forms.CheckBox checkLayoutDevices;
		private System.Windows.Forms.CheckBox checkLayoutFilters;
		private System.Windows.Forms.CheckBox checkLayoutStatus;
		private System.Windows.Forms.CheckBox checkLayoutResults;
		private System.Windows.Forms.CheckBox checkLayoutCalibration;
		private System.Windows.Forms.CheckBox checkLayoutProject;
		private System.Windows.Forms.CheckBox checkLayoutProjectInfo;
		private System.Windows.Forms.CheckBox checkLayoutProjectToolbar;
		private System.Windows.Forms.CheckBox checkLayoutColors;
		private System.Windows.Forms.CheckBox checkLayoutMessages;
		private System.Windows.Forms.CheckBox checkChartsAA;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Imaging");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Folders");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("General", new System.Windows.Forms.TreeNode[] {
				treeNode1,
				treeNode2});
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Calibration");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Initial Range");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Corrections");
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Analysis", new System.Windows.Forms.TreeNode[] {
				treeNode4,
				treeNode5,
				treeNode6});
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Layout");
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("User Interface");
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Charts");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Appearance", new System.Windows.Forms.TreeNode[] {
				treeNode8,
				treeNode9,
				treeNode10});
			this.panelButtons = new ABtnPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.panelTree = new AFramePanel();
			this.treeView = new ATreeView();
			this.splitter = new ASplitter();
			this.notebook = new ANotebook();
			this.pageAppearanceGUI = new NotebookPage();
			this.aTablePanel3 = new ATablePanel();
			this.aLabel4 = new ALabel();
			this.comboTypeMenubar = new System.Windows.Forms.ComboBox();
			this.comboColorMenubar = new System.Windows.Forms.ComboBox();
			this.linkColorMenubar = new ALink();
			this.aLabel5 = new ALabel();
			this.comboTypeToolbar = new System.Windows.Forms.ComboBox();
			this.comboColorToolbar = new System.Windows.Forms.ComboBox();
			this.linkColorToolbar = new ALink();
			this.aLabel6 = new ALabel();
			this.comboTypeCaption = new System.Windows.Forms.ComboBox();
			this.comboColorCaption = new System.Windows.Forms.ComboBox();
			this.linkColorCaption = new ALink();
			this.aLabel7 = new ALabel();
			this.comboTypeGridHeader = new System.Windows.Forms.ComboBox();
			this.comboColorGridHeader = new System.Windows.Forms.ComboBox();
			this.linkColorGridHeader = new ALink();
			this.aTitlePanel2 = new ATitlePanel();
			this.aTablePanel2 = new ATablePanel();
			this.aLabel2 = new ALabel();
			this.aLabel3 = new ALabel();
			this.comboColorBack = new System.Windows.Forms.ComboBox();
			this.linkColorBack = new ALink();
			this.comboColorWindow = new System.Windows.Forms.ComboBox();
			this.linkColorWindow = new ALink();
			this.aTitlePanel1 = new ATitlePanel();
			this.aTablePanel1 = new ATablePanel();
			this.aLabel1 = new ALabel();
			this.linkProfileDefault = new ALink();
			this.pageGeneralImaging = new NotebookPage();
			this.aTablePanel4 = new ATablePanel();
			this.radioRaw512 = new System.Windows.Forms.RadioButton();
			this.radioBmp24 = new System.Windows.Forms.RadioButton();
			this.radioPng = new System.Windows.Forms.RadioButton();
			this.radioJpg = new System.Windows.Forms.RadioButton();
			this.radioBmp32 = new System.Windows.Forms.RadioButton();
			this.aLabel9 = new ALabel();
			this.aLabel10 = new ALabel();
			this.checkPngOptimizer = new System.Windows.Forms.CheckBox();
			this.numJpgQuality = new ANumericUpDown();
			this.pageAnalysisMode = new NotebookPage();
			this.aTablePanel5 = new ATablePanel();
			this.radioCalibWhite = new System.Windows.Forms.RadioButton();
			this.radioCalibDichrom = new System.Windows.Forms.RadioButton();
			this.radioCalibPhase = new System.Windows.Forms.RadioButton();
			this.pageAnalysisRange = new NotebookPage();
			this.aTablePanel6 = new ATablePanel();
			this.numEvalCenter = new ANumericUpDown();
			this.aLabel11 = new ALabel();
			this.aLabel14 = new ALabel();
			this.aLabel8 = new ALabel();
			this.aLabel15 = new ALabel();
			this.numEvalRange = new ANumericUpDown();
			this.aLabel16 = new ALabel();
			this.numEvalDifference = new ANumericUpDown();
			this.aLabel13 = new ALabel();
			this.pageAnalysisCorrections = new NotebookPage();
			this.aTablePanel7 = new ATablePanel();
			this.checkAnalPixelItp = new System.Windows.Forms.CheckBox();
			this.checkAnalPressCorr = new System.Windows.Forms.CheckBox();
			this.pageAppearanceCharts = new NotebookPage();
			this.aTablePanel10 = new ATablePanel();
			this.aLabel17 = new ALabel();
			this.numChartsLineWidth = new ANumericUpDown();
			this.aLabel18 = new ALabel();
			this.checkChartsAA = new System.Windows.Forms.CheckBox();
			this.pageAppearanceLayout = new NotebookPage();
			this.aTablePanel12 = new ATablePanel();
			this.checkLayoutDevices = new System.Windows.Forms.CheckBox();
			this.checkLayoutFilters = new System.Windows.Forms.CheckBox();
			this.checkLayoutStatus = new System.Windows.Forms.CheckBox();
			this.checkLayoutResults = new System.Windows.Forms.CheckBox();
			this.checkLayoutCalibration = new System.Windows.Forms.CheckBox();
			this.checkLayoutMessages = new System.Windows.Forms.CheckBox();
			this.checkLayoutColors = new System.Windows.Forms.CheckBox();
			this.checkLayoutProjectToolbar = new System.Windows.Forms.CheckBox();
			this.checkLayoutProjectInfo = new System.Windows.Forms.CheckBox();
			this.checkLayoutProject = new System.Windows.Forms.CheckBox();
			this.aTitlePanel5 = new ATitlePanel();
			this.aTablePanel11 = new ATablePanel();
			this.aLabel12 = new ALabel();
			this.radioLayoutMenuTop = new System.Windows.Forms.RadioButton();
			this.radioLayoutMenuBottom = new System.Windows.Forms.RadioButton();
			this.checkLayoutFullscreen = new System.Windows.Forms.CheckBox();
			this.pageGeneral = new NotebookPage();
			this.pageAnalysis = new NotebookPage();
			this.pageAppearance = new NotebookPage();
			this.pageGeneralFolders = new NotebookPage();
			this.aTablePanel8 = new ATablePanel();
			this.labelDirProjects = new ALabel();
			this.textBoxDirProjects = new System.Windows.Forms.TextBox();
			this.linkDirProjects = new ALink();
			this.labelDirImages = new ALabel();
			this.textBoxDirImages = new System.Windows.Forms.TextBox();
			this.linkDirImages = new ALink();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.panelNote = new AFramePanel();
			this.textBoxNote = new System.Windows.Forms.RichTextBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.panelButtons.SuspendLayout();
			this.panelTree.SuspendLayout();
			this.notebook.SuspendLayout();
			this.pageAppearanceGUI.SuspendLayout();
			this.aTablePanel3.SuspendLayout();
			this.aTablePanel2.SuspendLayout();
			this.aTablePanel1.SuspendLayout();
			this.pageGeneralImaging.SuspendLayout();
			this.aTablePanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numJpgQuality)).BeginInit();
			this.pageAnalysisMode.SuspendLayout();
			this.aTablePanel5.SuspendLayout();
			this.pageAnalysisRange.SuspendLayout();
			this.aTablePanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEvalCenter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvalRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvalDifference)).BeginInit();
			this.pageAnalysisCorrections.SuspendLayout();
			this.aTablePanel7.SuspendLayout();
			this.pageAppearanceCharts.SuspendLayout();
			this.aTablePanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numChartsLineWidth)).BeginInit();
			this.pageAppearanceLayout.SuspendLayout();
			this.aTablePanel12.SuspendLayout();
			this.aTablePanel11.SuspendLayout();
			this.pageGeneralFolders.SuspendLayout();
			this.aTablePanel8.SuspendLayout();
			this.panelNote.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Controls.Add(this.buttonApply);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 321);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(534, 44);
			this.panelButtons.TabIndex = 3;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(233, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(152, 9);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonApply
			// 
			this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonApply.Location = new System.Drawing.Point(55, 9);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 1;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// panelTree
			// 
			this.panelTree.BackColor = System.Drawing.SystemColors.Window;
			this.panelTree.Controls.Add(this.treeView);
			this.panelTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelTree.FrameColor = System.Drawing.Color.Black;
			this.panelTree.FrameSize = 0;
			this.panelTree.FrameType = FrameTypes.None;
			this.panelTree.Location = new System.Drawing.Point(0, 0);
			this.panelTree.Name = "panelTree";
			this.panelTree.Padding = new System.Windows.Forms.Padding(1);
			this.panelTree.Size = new System.Drawing.Size(120, 321);
			this.panelTree.TabIndex = 1;
			// 
			// treeView
			// 
			this.treeView.BackColor = System.Drawing.SystemColors.Window;
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Location = new System.Drawing.Point(1, 1);
			this.treeView.Name = "treeView";
			treeNode1.Name = "Node3";
			treeNode1.Tag = "101";
			treeNode1.Text = "Imaging";
			treeNode2.Name = "Node4";
			treeNode2.Tag = "103";
			treeNode2.Text = "Folders";
			treeNode3.Name = "Node1";
			treeNode3.Tag = "1";
			treeNode3.Text = "General";
			treeNode4.Name = "Node0";
			treeNode4.Tag = "201";
			treeNode4.Text = "Calibration";
			treeNode5.Name = "Node1";
			treeNode5.Tag = "202";
			treeNode5.Text = "Initial Range";
			treeNode6.Name = "Node2";
			treeNode6.Tag = "203";
			treeNode6.Text = "Corrections";
			treeNode7.Name = "Node2";
			treeNode7.Tag = "2";
			treeNode7.Text = "Analysis";
			treeNode8.Name = "Node4";
			treeNode8.Tag = "301";
			treeNode8.Text = "Layout";
			treeNode9.Name = "Node3";
			treeNode9.Tag = "302";
			treeNode9.Text = "User Interface";
			treeNode10.Name = "Node5";
			treeNode10.Tag = "303";
			treeNode10.Text = "Charts";
			treeNode11.Name = "Node0";
			treeNode11.Tag = "3";
			treeNode11.Text = "Appearance";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				treeNode3,
				treeNode7,
				treeNode11});
			this.treeView.Size = new System.Drawing.Size(118, 319);
			this.treeView.TabIndex = 0;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// splitter
			// 
			this.splitter.Enabled = false;
			this.splitter.Location = new System.Drawing.Point(120, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 321);
			this.splitter.TabIndex = 4;
			this.splitter.TabStop = false;
			// 
			// notebook
			// 
			this.notebook.Controls.Add(this.pageAppearanceGUI);
			this.notebook.Controls.Add(this.pageGeneralImaging);
			this.notebook.Controls.Add(this.pageAnalysisMode);
			this.notebook.Controls.Add(this.pageAnalysisRange);
			this.notebook.Controls.Add(this.pageAnalysisCorrections);
			this.notebook.Controls.Add(this.pageAppearanceCharts);
			this.notebook.Controls.Add(this.pageAppearanceLayout);
			this.notebook.Controls.Add(this.pageGeneral);
			this.notebook.Controls.Add(this.pageAnalysis);
			this.notebook.Controls.Add(this.pageAppearance);
			this.notebook.Controls.Add(this.pageGeneralFolders);
			this.notebook.Dock = System.Windows.Forms.DockStyle.Fill;
			this.notebook.Location = new System.Drawing.Point(123, 0);
			this.notebook.Margin = new System.Windows.Forms.Padding(0);
			this.notebook.Name = "notebook";
			this.notebook.Padding = new System.Windows.Forms.Padding(6, 9, 6, 6);
			this.notebook.SelectedIndex = 5;
			this.notebook.SelectedPage = this.pageAppearanceCharts;
			this.notebook.Size = new System.Drawing.Size(411, 299);
			this.notebook.TabIndex = 2;
			this.notebook.Tag = "1";
			this.notebook.Paint += new System.Windows.Forms.PaintEventHandler(this.notebook_Paint);
			// 
			// pageAppearanceGUI
			// 
			this.pageAppearanceGUI.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAppearanceGUI.Controls.Add(this.aTablePanel3);
			this.pageAppearanceGUI.Controls.Add(this.aTitlePanel2);
			this.pageAppearanceGUI.Controls.Add(this.aTablePanel2);
			this.pageAppearanceGUI.Controls.Add(this.aTitlePanel1);
			this.pageAppearanceGUI.Controls.Add(this.aTablePanel1);
			this.pageAppearanceGUI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAppearanceGUI.Location = new System.Drawing.Point(6, 9);
			this.pageAppearanceGUI.Margin = new System.Windows.Forms.Padding(0);
			this.pageAppearanceGUI.Name = "pageAppearanceGUI";
			this.pageAppearanceGUI.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAppearanceGUI.ShowText = true;
			this.pageAppearanceGUI.Size = new System.Drawing.Size(399, 284);
			this.pageAppearanceGUI.TabIndex = 1;
			this.pageAppearanceGUI.Tag = "302";
			this.pageAppearanceGUI.Text = "User Interface Look";
			// 
			// aTablePanel3
			// 
			this.aTablePanel3.AutoSize = true;
			this.aTablePanel3.ColumnCount = 5;
			this.aTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.aTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.aTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
			this.aTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.aTablePanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel3.Controls.Add(this.aLabel4, 0, 0);
			this.aTablePanel3.Controls.Add(this.comboTypeMenubar, 1, 0);
			this.aTablePanel3.Controls.Add(this.comboColorMenubar, 3, 0);
			this.aTablePanel3.Controls.Add(this.linkColorMenubar, 4, 0);
			this.aTablePanel3.Controls.Add(this.aLabel5, 0, 1);
			this.aTablePanel3.Controls.Add(this.comboTypeToolbar, 1, 1);
			this.aTablePanel3.Controls.Add(this.comboColorToolbar, 3, 1);
			this.aTablePanel3.Controls.Add(this.linkColorToolbar, 4, 1);
			this.aTablePanel3.Controls.Add(this.aLabel6, 0, 2);
			this.aTablePanel3.Controls.Add(this.comboTypeCaption, 1, 2);
			this.aTablePanel3.Controls.Add(this.comboColorCaption, 3, 2);
			this.aTablePanel3.Controls.Add(this.linkColorCaption, 4, 2);
			this.aTablePanel3.Controls.Add(this.aLabel7, 0, 3);
			this.aTablePanel3.Controls.Add(this.comboTypeGridHeader, 1, 3);
			this.aTablePanel3.Controls.Add(this.comboColorGridHeader, 3, 3);
			this.aTablePanel3.Controls.Add(this.linkColorGridHeader, 4, 3);
			this.aTablePanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel3.Location = new System.Drawing.Point(4, 143);
			this.aTablePanel3.Margin = new System.Windows.Forms.Padding(0);
			this.aTablePanel3.Name = "aTablePanel3";
			this.aTablePanel3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.aTablePanel3.RowCount = 4;
			this.aTablePanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel3.Size = new System.Drawing.Size(391, 100);
			this.aTablePanel3.TabIndex = 4;
			// 
			// aLabel4
			// 
			this.aLabel4.AutoSize = true;
			this.aLabel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel4.Location = new System.Drawing.Point(10, 0);
			this.aLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel4.Name = "aLabel4";
			this.aLabel4.Size = new System.Drawing.Size(49, 25);
			this.aLabel4.TabIndex = 0;
			this.aLabel4.Text = "Menubar";
			this.aLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboTypeMenubar
			// 
			this.comboTypeMenubar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboTypeMenubar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypeMenubar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypeMenubar.FormattingEnabled = true;
			this.comboTypeMenubar.Location = new System.Drawing.Point(90, 2);
			this.comboTypeMenubar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboTypeMenubar.Name = "comboTypeMenubar";
			this.comboTypeMenubar.Size = new System.Drawing.Size(110, 21);
			this.comboTypeMenubar.TabIndex = 1;
			this.comboTypeMenubar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboTypeMenubar.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// comboColorMenubar
			// 
			this.comboColorMenubar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorMenubar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorMenubar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorMenubar.FormattingEnabled = true;
			this.comboColorMenubar.Location = new System.Drawing.Point(204, 2);
			this.comboColorMenubar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorMenubar.Name = "comboColorMenubar";
			this.comboColorMenubar.Size = new System.Drawing.Size(110, 21);
			this.comboColorMenubar.TabIndex = 2;
			this.comboColorMenubar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorMenubar.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorMenubar
			// 
			this.linkColorMenubar.BackColor = System.Drawing.Color.Transparent;
			this.linkColorMenubar.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorMenubar.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorMenubar.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorMenubar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorMenubar.ImageMargin = 4;
			this.linkColorMenubar.Location = new System.Drawing.Point(318, 0);
			this.linkColorMenubar.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorMenubar.Name = "linkColorMenubar";
			this.linkColorMenubar.Size = new System.Drawing.Size(52, 25);
			this.linkColorMenubar.TabIndex = 3;
			this.linkColorMenubar.TabStop = false;
			this.linkColorMenubar.Text = "more...";
			this.linkColorMenubar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorMenubar.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// aLabel5
			// 
			this.aLabel5.AutoSize = true;
			this.aLabel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel5.Location = new System.Drawing.Point(10, 25);
			this.aLabel5.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel5.Name = "aLabel5";
			this.aLabel5.Size = new System.Drawing.Size(43, 25);
			this.aLabel5.TabIndex = 4;
			this.aLabel5.Text = "Toolbar";
			this.aLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboTypeToolbar
			// 
			this.comboTypeToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboTypeToolbar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypeToolbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypeToolbar.FormattingEnabled = true;
			this.comboTypeToolbar.Location = new System.Drawing.Point(90, 27);
			this.comboTypeToolbar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboTypeToolbar.Name = "comboTypeToolbar";
			this.comboTypeToolbar.Size = new System.Drawing.Size(110, 21);
			this.comboTypeToolbar.TabIndex = 5;
			this.comboTypeToolbar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboTypeToolbar.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// comboColorToolbar
			// 
			this.comboColorToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorToolbar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorToolbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorToolbar.FormattingEnabled = true;
			this.comboColorToolbar.Location = new System.Drawing.Point(204, 27);
			this.comboColorToolbar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorToolbar.Name = "comboColorToolbar";
			this.comboColorToolbar.Size = new System.Drawing.Size(110, 21);
			this.comboColorToolbar.TabIndex = 6;
			this.comboColorToolbar.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorToolbar.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorToolbar
			// 
			this.linkColorToolbar.BackColor = System.Drawing.Color.Transparent;
			this.linkColorToolbar.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorToolbar.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorToolbar.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorToolbar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorToolbar.ImageMargin = 4;
			this.linkColorToolbar.Location = new System.Drawing.Point(318, 25);
			this.linkColorToolbar.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorToolbar.Name = "linkColorToolbar";
			this.linkColorToolbar.Size = new System.Drawing.Size(52, 25);
			this.linkColorToolbar.TabIndex = 7;
			this.linkColorToolbar.TabStop = false;
			this.linkColorToolbar.Text = "more...";
			this.linkColorToolbar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorToolbar.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// aLabel6
			// 
			this.aLabel6.AutoSize = true;
			this.aLabel6.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel6.Location = new System.Drawing.Point(10, 50);
			this.aLabel6.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel6.Name = "aLabel6";
			this.aLabel6.Size = new System.Drawing.Size(42, 25);
			this.aLabel6.TabIndex = 8;
			this.aLabel6.Text = "Titlebar";
			this.aLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboTypeCaption
			// 
			this.comboTypeCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboTypeCaption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypeCaption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypeCaption.FormattingEnabled = true;
			this.comboTypeCaption.Location = new System.Drawing.Point(90, 52);
			this.comboTypeCaption.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboTypeCaption.Name = "comboTypeCaption";
			this.comboTypeCaption.Size = new System.Drawing.Size(110, 21);
			this.comboTypeCaption.TabIndex = 9;
			this.comboTypeCaption.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboTypeCaption.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// comboColorCaption
			// 
			this.comboColorCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorCaption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorCaption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorCaption.FormattingEnabled = true;
			this.comboColorCaption.Location = new System.Drawing.Point(204, 52);
			this.comboColorCaption.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorCaption.Name = "comboColorCaption";
			this.comboColorCaption.Size = new System.Drawing.Size(110, 21);
			this.comboColorCaption.TabIndex = 10;
			this.comboColorCaption.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorCaption.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorCaption
			// 
			this.linkColorCaption.BackColor = System.Drawing.Color.Transparent;
			this.linkColorCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorCaption.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorCaption.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorCaption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorCaption.ImageMargin = 4;
			this.linkColorCaption.Location = new System.Drawing.Point(318, 50);
			this.linkColorCaption.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorCaption.Name = "linkColorCaption";
			this.linkColorCaption.Size = new System.Drawing.Size(52, 25);
			this.linkColorCaption.TabIndex = 11;
			this.linkColorCaption.TabStop = false;
			this.linkColorCaption.Text = "more...";
			this.linkColorCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorCaption.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// aLabel7
			// 
			this.aLabel7.AutoSize = true;
			this.aLabel7.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel7.Location = new System.Drawing.Point(10, 75);
			this.aLabel7.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel7.Name = "aLabel7";
			this.aLabel7.Size = new System.Drawing.Size(62, 25);
			this.aLabel7.TabIndex = 12;
			this.aLabel7.Text = "Grid header";
			this.aLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboTypeGridHeader
			// 
			this.comboTypeGridHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboTypeGridHeader.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboTypeGridHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTypeGridHeader.FormattingEnabled = true;
			this.comboTypeGridHeader.Location = new System.Drawing.Point(90, 77);
			this.comboTypeGridHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboTypeGridHeader.Name = "comboTypeGridHeader";
			this.comboTypeGridHeader.Size = new System.Drawing.Size(110, 21);
			this.comboTypeGridHeader.TabIndex = 13;
			this.comboTypeGridHeader.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboTypeGridHeader.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// comboColorGridHeader
			// 
			this.comboColorGridHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorGridHeader.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorGridHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorGridHeader.FormattingEnabled = true;
			this.comboColorGridHeader.Location = new System.Drawing.Point(204, 77);
			this.comboColorGridHeader.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorGridHeader.Name = "comboColorGridHeader";
			this.comboColorGridHeader.Size = new System.Drawing.Size(110, 21);
			this.comboColorGridHeader.TabIndex = 14;
			this.comboColorGridHeader.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorGridHeader.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorGridHeader
			// 
			this.linkColorGridHeader.BackColor = System.Drawing.Color.Transparent;
			this.linkColorGridHeader.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorGridHeader.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorGridHeader.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorGridHeader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorGridHeader.ImageMargin = 4;
			this.linkColorGridHeader.Location = new System.Drawing.Point(318, 75);
			this.linkColorGridHeader.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorGridHeader.Name = "linkColorGridHeader";
			this.linkColorGridHeader.Size = new System.Drawing.Size(52, 25);
			this.linkColorGridHeader.TabIndex = 15;
			this.linkColorGridHeader.TabStop = false;
			this.linkColorGridHeader.Text = "more...";
			this.linkColorGridHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorGridHeader.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// aTitlePanel2
			// 
			this.aTitlePanel2.AutoSize = true;
			this.aTitlePanel2.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.aTitlePanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTitlePanel2.Location = new System.Drawing.Point(4, 120);
			this.aTitlePanel2.MinimumSize = new System.Drawing.Size(0, 23);
			this.aTitlePanel2.Name = "aTitlePanel2";
			this.aTitlePanel2.Padding = new System.Windows.Forms.Padding(0, 6, 0, 2);
			this.aTitlePanel2.Size = new System.Drawing.Size(391, 23);
			this.aTitlePanel2.TabIndex = 3;
			this.aTitlePanel2.Text = "Controls Look";
			this.aTitlePanel2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// aTablePanel2
			// 
			this.aTablePanel2.AutoSize = true;
			this.aTablePanel2.ColumnCount = 3;
			this.aTablePanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.aTablePanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.aTablePanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel2.Controls.Add(this.aLabel2, 0, 0);
			this.aTablePanel2.Controls.Add(this.aLabel3, 0, 1);
			this.aTablePanel2.Controls.Add(this.comboColorBack, 1, 0);
			this.aTablePanel2.Controls.Add(this.linkColorBack, 2, 0);
			this.aTablePanel2.Controls.Add(this.comboColorWindow, 1, 1);
			this.aTablePanel2.Controls.Add(this.linkColorWindow, 2, 1);
			this.aTablePanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel2.Location = new System.Drawing.Point(4, 70);
			this.aTablePanel2.Margin = new System.Windows.Forms.Padding(0);
			this.aTablePanel2.Name = "aTablePanel2";
			this.aTablePanel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.aTablePanel2.RowCount = 2;
			this.aTablePanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel2.Size = new System.Drawing.Size(391, 50);
			this.aTablePanel2.TabIndex = 2;
			// 
			// aLabel2
			// 
			this.aLabel2.AutoSize = true;
			this.aLabel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel2.Location = new System.Drawing.Point(10, 0);
			this.aLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel2.Name = "aLabel2";
			this.aLabel2.Size = new System.Drawing.Size(65, 25);
			this.aLabel2.TabIndex = 0;
			this.aLabel2.Text = "Background";
			this.aLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aLabel3
			// 
			this.aLabel3.AutoSize = true;
			this.aLabel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel3.Location = new System.Drawing.Point(10, 25);
			this.aLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel3.Name = "aLabel3";
			this.aLabel3.Size = new System.Drawing.Size(46, 25);
			this.aLabel3.TabIndex = 1;
			this.aLabel3.Text = "Window";
			this.aLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboColorBack
			// 
			this.comboColorBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorBack.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorBack.FormattingEnabled = true;
			this.comboColorBack.Location = new System.Drawing.Point(90, 2);
			this.comboColorBack.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorBack.Name = "comboColorBack";
			this.comboColorBack.Size = new System.Drawing.Size(110, 21);
			this.comboColorBack.TabIndex = 2;
			this.comboColorBack.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorBack.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorBack
			// 
			this.linkColorBack.BackColor = System.Drawing.Color.Transparent;
			this.linkColorBack.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorBack.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorBack.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorBack.ImageMargin = 4;
			this.linkColorBack.Location = new System.Drawing.Point(204, 0);
			this.linkColorBack.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorBack.Name = "linkColorBack";
			this.linkColorBack.Size = new System.Drawing.Size(52, 25);
			this.linkColorBack.TabIndex = 3;
			this.linkColorBack.TabStop = false;
			this.linkColorBack.Text = "more...";
			this.linkColorBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorBack.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// comboColorWindow
			// 
			this.comboColorWindow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboColorWindow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboColorWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboColorWindow.FormattingEnabled = true;
			this.comboColorWindow.Location = new System.Drawing.Point(90, 27);
			this.comboColorWindow.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.comboColorWindow.Name = "comboColorWindow";
			this.comboColorWindow.Size = new System.Drawing.Size(110, 21);
			this.comboColorWindow.TabIndex = 4;
			this.comboColorWindow.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_DrawItem);
			this.comboColorWindow.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// linkColorWindow
			// 
			this.linkColorWindow.BackColor = System.Drawing.Color.Transparent;
			this.linkColorWindow.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkColorWindow.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkColorWindow.Image = Selsanix.Properties.Resources.img_colors;
			this.linkColorWindow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorWindow.ImageMargin = 4;
			this.linkColorWindow.Location = new System.Drawing.Point(204, 25);
			this.linkColorWindow.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.linkColorWindow.Name = "linkColorWindow";
			this.linkColorWindow.Size = new System.Drawing.Size(52, 25);
			this.linkColorWindow.TabIndex = 5;
			this.linkColorWindow.TabStop = false;
			this.linkColorWindow.Text = "more...";
			this.linkColorWindow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkColorWindow.Click += new System.EventHandler(this.linkColor_Click);
			// 
			// aTitlePanel1
			// 
			this.aTitlePanel1.AutoSize = true;
			this.aTitlePanel1.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.aTitlePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTitlePanel1.Location = new System.Drawing.Point(4, 47);
			this.aTitlePanel1.MinimumSize = new System.Drawing.Size(0, 23);
			this.aTitlePanel1.Name = "aTitlePanel1";
			this.aTitlePanel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 2);
			this.aTitlePanel1.Size = new System.Drawing.Size(391, 23);
			this.aTitlePanel1.TabIndex = 1;
			this.aTitlePanel1.Text = "General Look";
			this.aTitlePanel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// aTablePanel1
			// 
			this.aTablePanel1.AutoSize = true;
			this.aTablePanel1.ColumnCount = 2;
			this.aTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.aTablePanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel1.Controls.Add(this.aLabel1, 0, 0);
			this.aTablePanel1.Controls.Add(this.linkProfileDefault, 1, 0);
			this.aTablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel1.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel1.Margin = new System.Windows.Forms.Padding(0);
			this.aTablePanel1.Name = "aTablePanel1";
			this.aTablePanel1.RowCount = 1;
			this.aTablePanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel1.Size = new System.Drawing.Size(391, 22);
			this.aTablePanel1.TabIndex = 0;
			// 
			// aLabel1
			// 
			this.aLabel1.AutoSize = true;
			this.aLabel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel1.Location = new System.Drawing.Point(0, 0);
			this.aLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel1.Name = "aLabel1";
			this.aLabel1.Size = new System.Drawing.Size(66, 22);
			this.aLabel1.TabIndex = 0;
			this.aLabel1.Text = "Quick profile";
			this.aLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkProfileDefault
			// 
			this.linkProfileDefault.BackColor = System.Drawing.Color.Transparent;
			this.linkProfileDefault.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkProfileDefault.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkProfileDefault.Image = Selsanix.Properties.Resources.img_quick_profile;
			this.linkProfileDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkProfileDefault.ImageMargin = 4;
			this.linkProfileDefault.Location = new System.Drawing.Point(93, 3);
			this.linkProfileDefault.Name = "linkProfileDefault";
			this.linkProfileDefault.Size = new System.Drawing.Size(54, 16);
			this.linkProfileDefault.TabIndex = 1;
			this.linkProfileDefault.TabStop = false;
			this.linkProfileDefault.Text = "Default";
			this.linkProfileDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkProfileDefault.Click += new System.EventHandler(this.linkProfileDefault_Click);
			// 
			// pageGeneralImaging
			// 
			this.pageGeneralImaging.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageGeneralImaging.Controls.Add(this.aTablePanel4);
			this.pageGeneralImaging.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGeneralImaging.Location = new System.Drawing.Point(6, 9);
			this.pageGeneralImaging.Margin = new System.Windows.Forms.Padding(0);
			this.pageGeneralImaging.Name = "pageGeneralImaging";
			this.pageGeneralImaging.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageGeneralImaging.ShowText = true;
			this.pageGeneralImaging.Size = new System.Drawing.Size(399, 284);
			this.pageGeneralImaging.TabIndex = 4;
			this.pageGeneralImaging.Tag = "101";
			this.pageGeneralImaging.Text = "Default Image Format";
			// 
			// aTablePanel4
			// 
			this.aTablePanel4.AutoSize = true;
			this.aTablePanel4.ColumnCount = 4;
			this.aTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.aTablePanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel4.Controls.Add(this.radioRaw512, 0, 0);
			this.aTablePanel4.Controls.Add(this.radioBmp24, 0, 1);
			this.aTablePanel4.Controls.Add(this.radioPng, 0, 2);
			this.aTablePanel4.Controls.Add(this.radioJpg, 0, 3);
			this.aTablePanel4.Controls.Add(this.radioBmp32, 0, 4);
			this.aTablePanel4.Controls.Add(this.aLabel9, 1, 3);
			this.aTablePanel4.Controls.Add(this.aLabel10, 3, 3);
			this.aTablePanel4.Controls.Add(this.checkPngOptimizer, 1, 2);
			this.aTablePanel4.Controls.Add(this.numJpgQuality, 2, 3);
			this.aTablePanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel4.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel4.Name = "aTablePanel4";
			this.aTablePanel4.RowCount = 5;
			this.aTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel4.Size = new System.Drawing.Size(391, 105);
			this.aTablePanel4.TabIndex = 0;
			// 
			// radioRaw512
			// 
			this.radioRaw512.AutoSize = true;
			this.radioRaw512.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioRaw512.Location = new System.Drawing.Point(0, 2);
			this.radioRaw512.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioRaw512.Name = "radioRaw512";
			this.radioRaw512.Size = new System.Drawing.Size(190, 17);
			this.radioRaw512.TabIndex = 0;
			this.radioRaw512.TabStop = true;
			this.radioRaw512.Text = "24 bit compressed 512 x 512 pixels";
			this.radioRaw512.UseVisualStyleBackColor = true;
			this.radioRaw512.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioBmp24
			// 
			this.radioBmp24.AutoSize = true;
			this.radioBmp24.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioBmp24.Location = new System.Drawing.Point(0, 23);
			this.radioBmp24.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioBmp24.Name = "radioBmp24";
			this.radioBmp24.Size = new System.Drawing.Size(209, 17);
			this.radioBmp24.TabIndex = 1;
			this.radioBmp24.TabStop = true;
			this.radioBmp24.Text = "24 bit BMP: uncomressed (original size)";
			this.radioBmp24.UseVisualStyleBackColor = true;
			this.radioBmp24.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioPng
			// 
			this.radioPng.AutoSize = true;
			this.radioPng.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioPng.Location = new System.Drawing.Point(0, 44);
			this.radioPng.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioPng.Name = "radioPng";
			this.radioPng.Size = new System.Drawing.Size(244, 17);
			this.radioPng.TabIndex = 2;
			this.radioPng.TabStop = true;
			this.radioPng.Text = "24 bit PNG: lossless compression (original size)";
			this.radioPng.UseVisualStyleBackColor = true;
			this.radioPng.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioJpg
			// 
			this.radioJpg.AutoSize = true;
			this.radioJpg.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioJpg.Location = new System.Drawing.Point(0, 65);
			this.radioJpg.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioJpg.Name = "radioJpg";
			this.radioJpg.Size = new System.Drawing.Size(228, 17);
			this.radioJpg.TabIndex = 3;
			this.radioJpg.TabStop = true;
			this.radioJpg.Text = "24 bit JPG: lossy compression (original size)";
			this.radioJpg.UseVisualStyleBackColor = true;
			this.radioJpg.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioBmp32
			// 
			this.radioBmp32.AutoSize = true;
			this.radioBmp32.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioBmp32.Location = new System.Drawing.Point(0, 86);
			this.radioBmp32.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioBmp32.Name = "radioBmp32";
			this.radioBmp32.Size = new System.Drawing.Size(215, 17);
			this.radioBmp32.TabIndex = 4;
			this.radioBmp32.TabStop = true;
			this.radioBmp32.Text = "32 bit BMP: uncompressed (original size)";
			this.radioBmp32.UseVisualStyleBackColor = true;
			this.radioBmp32.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// aLabel9
			// 
			this.aLabel9.AutoSize = true;
			this.aLabel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel9.Location = new System.Drawing.Point(250, 63);
			this.aLabel9.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.aLabel9.Name = "aLabel9";
			this.aLabel9.Size = new System.Drawing.Size(42, 21);
			this.aLabel9.TabIndex = 5;
			this.aLabel9.Text = "Quality:";
			this.aLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aLabel10
			// 
			this.aLabel10.AutoSize = true;
			this.aLabel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel10.Location = new System.Drawing.Point(336, 63);
			this.aLabel10.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.aLabel10.Name = "aLabel10";
			this.aLabel10.Size = new System.Drawing.Size(15, 21);
			this.aLabel10.TabIndex = 7;
			this.aLabel10.Text = "%";
			this.aLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkPngOptimizer
			// 
			this.checkPngOptimizer.AutoSize = true;
			this.aTablePanel4.SetColumnSpan(this.checkPngOptimizer, 3);
			this.checkPngOptimizer.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkPngOptimizer.Location = new System.Drawing.Point(250, 44);
			this.checkPngOptimizer.Margin = new System.Windows.Forms.Padding(6, 2, 0, 0);
			this.checkPngOptimizer.Name = "checkPngOptimizer";
			this.checkPngOptimizer.Size = new System.Drawing.Size(89, 19);
			this.checkPngOptimizer.TabIndex = 8;
			this.checkPngOptimizer.Text = "Use optimizer";
			this.checkPngOptimizer.UseVisualStyleBackColor = true;
			this.checkPngOptimizer.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// numJpgQuality
			// 
			this.numJpgQuality.Location = new System.Drawing.Point(292, 63);
			this.numJpgQuality.Margin = new System.Windows.Forms.Padding(0);
			this.numJpgQuality.Minimum = new decimal(new int[] {
				25,
				0,
				0,
				0});
			this.numJpgQuality.Name = "numJpgQuality";
			this.numJpgQuality.Size = new System.Drawing.Size(40, 20);
			this.numJpgQuality.TabIndex = 9;
			this.numJpgQuality.ToolTip = ToolTipsTypes.Disabled;
			this.numJpgQuality.Value = new decimal(new int[] {
				25,
				0,
				0,
				0});
			this.numJpgQuality.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// pageAnalysisMode
			// 
			this.pageAnalysisMode.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAnalysisMode.Controls.Add(this.aTablePanel5);
			this.pageAnalysisMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAnalysisMode.Location = new System.Drawing.Point(6, 9);
			this.pageAnalysisMode.Margin = new System.Windows.Forms.Padding(0);
			this.pageAnalysisMode.Name = "pageAnalysisMode";
			this.pageAnalysisMode.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAnalysisMode.ShowText = true;
			this.pageAnalysisMode.Size = new System.Drawing.Size(399, 284);
			this.pageAnalysisMode.TabIndex = 5;
			this.pageAnalysisMode.Tag = "201";
			this.pageAnalysisMode.Text = "Default Calibration Mode";
			// 
			// aTablePanel5
			// 
			this.aTablePanel5.AutoSize = true;
			this.aTablePanel5.ColumnCount = 1;
			this.aTablePanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.aTablePanel5.Controls.Add(this.radioCalibWhite, 0, 0);
			this.aTablePanel5.Controls.Add(this.radioCalibDichrom, 0, 1);
			this.aTablePanel5.Controls.Add(this.radioCalibPhase, 0, 2);
			this.aTablePanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel5.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel5.Name = "aTablePanel5";
			this.aTablePanel5.RowCount = 3;
			this.aTablePanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel5.Size = new System.Drawing.Size(391, 63);
			this.aTablePanel5.TabIndex = 0;
			// 
			// radioCalibWhite
			// 
			this.radioCalibWhite.AutoSize = true;
			this.radioCalibWhite.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioCalibWhite.Location = new System.Drawing.Point(0, 2);
			this.radioCalibWhite.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioCalibWhite.Name = "radioCalibWhite";
			this.radioCalibWhite.Size = new System.Drawing.Size(200, 17);
			this.radioCalibWhite.TabIndex = 0;
			this.radioCalibWhite.TabStop = true;
			this.radioCalibWhite.Text = "White light interferometry (0 - 800 nm)";
			this.radioCalibWhite.UseVisualStyleBackColor = true;
			this.radioCalibWhite.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioCalibDichrom
			// 
			this.radioCalibDichrom.AutoSize = true;
			this.radioCalibDichrom.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioCalibDichrom.Location = new System.Drawing.Point(0, 23);
			this.radioCalibDichrom.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioCalibDichrom.Name = "radioCalibDichrom";
			this.radioCalibDichrom.Size = new System.Drawing.Size(234, 17);
			this.radioCalibDichrom.TabIndex = 1;
			this.radioCalibDichrom.TabStop = true;
			this.radioCalibDichrom.Text = "Dichromatic light interferometry (0 - 1500 nm)";
			this.radioCalibDichrom.UseVisualStyleBackColor = true;
			this.radioCalibDichrom.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioCalibPhase
			// 
			this.radioCalibPhase.AutoSize = true;
			this.radioCalibPhase.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioCalibPhase.Enabled = false;
			this.radioCalibPhase.Location = new System.Drawing.Point(0, 44);
			this.radioCalibPhase.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioCalibPhase.Name = "radioCalibPhase";
			this.radioCalibPhase.Size = new System.Drawing.Size(141, 17);
			this.radioCalibPhase.TabIndex = 2;
			this.radioCalibPhase.TabStop = true;
			this.radioCalibPhase.Text = "Phase shifting technique";
			this.radioCalibPhase.UseVisualStyleBackColor = true;
			this.radioCalibPhase.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// pageAnalysisRange
			// 
			this.pageAnalysisRange.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAnalysisRange.Controls.Add(this.aTablePanel6);
			this.pageAnalysisRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAnalysisRange.Location = new System.Drawing.Point(6, 9);
			this.pageAnalysisRange.Margin = new System.Windows.Forms.Padding(0);
			this.pageAnalysisRange.Name = "pageAnalysisRange";
			this.pageAnalysisRange.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAnalysisRange.ShowText = true;
			this.pageAnalysisRange.Size = new System.Drawing.Size(399, 284);
			this.pageAnalysisRange.TabIndex = 6;
			this.pageAnalysisRange.Tag = "202";
			this.pageAnalysisRange.Text = "Initial Evaluation Range";
			// 
			// aTablePanel6
			// 
			this.aTablePanel6.AutoSize = true;
			this.aTablePanel6.ColumnCount = 3;
			this.aTablePanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.aTablePanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel6.Controls.Add(this.numEvalCenter, 1, 0);
			this.aTablePanel6.Controls.Add(this.aLabel11, 2, 0);
			this.aTablePanel6.Controls.Add(this.aLabel14, 0, 0);
			this.aTablePanel6.Controls.Add(this.aLabel8, 0, 2);
			this.aTablePanel6.Controls.Add(this.aLabel15, 0, 1);
			this.aTablePanel6.Controls.Add(this.numEvalRange, 1, 1);
			this.aTablePanel6.Controls.Add(this.aLabel16, 2, 1);
			this.aTablePanel6.Controls.Add(this.numEvalDifference, 1, 2);
			this.aTablePanel6.Controls.Add(this.aLabel13, 2, 2);
			this.aTablePanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel6.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel6.Name = "aTablePanel6";
			this.aTablePanel6.RowCount = 3;
			this.aTablePanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel6.Size = new System.Drawing.Size(391, 66);
			this.aTablePanel6.TabIndex = 0;
			// 
			// numEvalCenter
			// 
			this.numEvalCenter.Dock = System.Windows.Forms.DockStyle.Top;
			this.numEvalCenter.Location = new System.Drawing.Point(80, 1);
			this.numEvalCenter.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.numEvalCenter.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.numEvalCenter.Name = "numEvalCenter";
			this.numEvalCenter.Size = new System.Drawing.Size(60, 20);
			this.numEvalCenter.TabIndex = 1;
			this.numEvalCenter.ToolTip = ToolTipsTypes.Disabled;
			this.numEvalCenter.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// aLabel11
			// 
			this.aLabel11.AutoSize = true;
			this.aLabel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel11.Location = new System.Drawing.Point(144, 0);
			this.aLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.aLabel11.Name = "aLabel11";
			this.aLabel11.Size = new System.Drawing.Size(21, 22);
			this.aLabel11.TabIndex = 2;
			this.aLabel11.Text = "nm";
			this.aLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aLabel14
			// 
			this.aLabel14.AutoSize = true;
			this.aLabel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel14.Location = new System.Drawing.Point(0, 0);
			this.aLabel14.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel14.Name = "aLabel14";
			this.aLabel14.Size = new System.Drawing.Size(64, 22);
			this.aLabel14.TabIndex = 8;
			this.aLabel14.Text = "Eval. center";
			this.aLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aLabel8
			// 
			this.aLabel8.AutoSize = true;
			this.aLabel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel8.Location = new System.Drawing.Point(0, 44);
			this.aLabel8.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel8.Name = "aLabel8";
			this.aLabel8.Size = new System.Drawing.Size(80, 22);
			this.aLabel8.TabIndex = 5;
			this.aLabel8.Text = "Max. difference";
			this.aLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aLabel15
			// 
			this.aLabel15.AutoSize = true;
			this.aLabel15.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel15.Location = new System.Drawing.Point(0, 22);
			this.aLabel15.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel15.Name = "aLabel15";
			this.aLabel15.Size = new System.Drawing.Size(61, 22);
			this.aLabel15.TabIndex = 9;
			this.aLabel15.Text = "Eval. range";
			this.aLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numEvalRange
			// 
			this.numEvalRange.Dock = System.Windows.Forms.DockStyle.Top;
			this.numEvalRange.Location = new System.Drawing.Point(80, 23);
			this.numEvalRange.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.numEvalRange.Maximum = new decimal(new int[] {
				10000,
				0,
				0,
				0});
			this.numEvalRange.Name = "numEvalRange";
			this.numEvalRange.Size = new System.Drawing.Size(60, 20);
			this.numEvalRange.TabIndex = 10;
			this.numEvalRange.ToolTip = ToolTipsTypes.Disabled;
			this.numEvalRange.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// aLabel16
			// 
			this.aLabel16.AutoSize = true;
			this.aLabel16.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel16.Location = new System.Drawing.Point(144, 22);
			this.aLabel16.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.aLabel16.Name = "aLabel16";
			this.aLabel16.Size = new System.Drawing.Size(38, 22);
			this.aLabel16.TabIndex = 11;
			this.aLabel16.Text = "+/- nm";
			this.aLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numEvalDifference
			// 
			this.numEvalDifference.Dock = System.Windows.Forms.DockStyle.Top;
			this.numEvalDifference.Location = new System.Drawing.Point(80, 45);
			this.numEvalDifference.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.numEvalDifference.Maximum = new decimal(new int[] {
				800,
				0,
				0,
				0});
			this.numEvalDifference.Name = "numEvalDifference";
			this.numEvalDifference.Size = new System.Drawing.Size(60, 20);
			this.numEvalDifference.TabIndex = 6;
			this.numEvalDifference.ToolTip = ToolTipsTypes.Disabled;
			this.numEvalDifference.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// aLabel13
			// 
			this.aLabel13.AutoSize = true;
			this.aLabel13.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel13.Location = new System.Drawing.Point(144, 44);
			this.aLabel13.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.aLabel13.Name = "aLabel13";
			this.aLabel13.Size = new System.Drawing.Size(38, 22);
			this.aLabel13.TabIndex = 7;
			this.aLabel13.Text = "+/- nm";
			this.aLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pageAnalysisCorrections
			// 
			this.pageAnalysisCorrections.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAnalysisCorrections.Controls.Add(this.aTablePanel7);
			this.pageAnalysisCorrections.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAnalysisCorrections.Location = new System.Drawing.Point(6, 9);
			this.pageAnalysisCorrections.Margin = new System.Windows.Forms.Padding(0);
			this.pageAnalysisCorrections.Name = "pageAnalysisCorrections";
			this.pageAnalysisCorrections.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAnalysisCorrections.ShowText = true;
			this.pageAnalysisCorrections.Size = new System.Drawing.Size(399, 284);
			this.pageAnalysisCorrections.TabIndex = 9;
			this.pageAnalysisCorrections.Tag = "203";
			this.pageAnalysisCorrections.Text = "Analysis Corrections";
			// 
			// aTablePanel7
			// 
			this.aTablePanel7.AutoSize = true;
			this.aTablePanel7.ColumnCount = 1;
			this.aTablePanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.aTablePanel7.Controls.Add(this.checkAnalPixelItp, 0, 0);
			this.aTablePanel7.Controls.Add(this.checkAnalPressCorr, 0, 1);
			this.aTablePanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel7.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel7.Name = "aTablePanel7";
			this.aTablePanel7.RowCount = 2;
			this.aTablePanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel7.Size = new System.Drawing.Size(391, 42);
			this.aTablePanel7.TabIndex = 0;
			// 
			// checkAnalPixelItp
			// 
			this.checkAnalPixelItp.AutoSize = true;
			this.checkAnalPixelItp.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkAnalPixelItp.Location = new System.Drawing.Point(0, 2);
			this.checkAnalPixelItp.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkAnalPixelItp.Name = "checkAnalPixelItp";
			this.checkAnalPixelItp.Size = new System.Drawing.Size(238, 17);
			this.checkAnalPixelItp.TabIndex = 0;
			this.checkAnalPixelItp.Text = "Pixel interpolation (important for profile charts)";
			this.checkAnalPixelItp.UseVisualStyleBackColor = true;
			this.checkAnalPixelItp.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkAnalPressCorr
			// 
			this.checkAnalPressCorr.AutoSize = true;
			this.checkAnalPressCorr.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkAnalPressCorr.Location = new System.Drawing.Point(0, 23);
			this.checkAnalPressCorr.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkAnalPressCorr.Name = "checkAnalPressCorr";
			this.checkAnalPressCorr.Size = new System.Drawing.Size(294, 17);
			this.checkAnalPressCorr.TabIndex = 1;
			this.checkAnalPressCorr.Text = "Pressure correction (parabolic refraction index correction)";
			this.checkAnalPressCorr.UseVisualStyleBackColor = true;
			this.checkAnalPressCorr.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// pageAppearanceCharts
			// 
			this.pageAppearanceCharts.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAppearanceCharts.Controls.Add(this.aTablePanel10);
			this.pageAppearanceCharts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAppearanceCharts.Location = new System.Drawing.Point(6, 9);
			this.pageAppearanceCharts.Margin = new System.Windows.Forms.Padding(0);
			this.pageAppearanceCharts.Name = "pageAppearanceCharts";
			this.pageAppearanceCharts.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAppearanceCharts.ShowText = true;
			this.pageAppearanceCharts.Size = new System.Drawing.Size(399, 284);
			this.pageAppearanceCharts.TabIndex = 8;
			this.pageAppearanceCharts.Tag = "303";
			this.pageAppearanceCharts.Text = "Charts Look";
			// 
			// aTablePanel10
			// 
			this.aTablePanel10.ColumnCount = 3;
			this.aTablePanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.aTablePanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.aTablePanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel10.Controls.Add(this.aLabel17, 0, 1);
			this.aTablePanel10.Controls.Add(this.numChartsLineWidth, 1, 1);
			this.aTablePanel10.Controls.Add(this.aLabel18, 2, 1);
			this.aTablePanel10.Controls.Add(this.checkChartsAA, 0, 0);
			this.aTablePanel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel10.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel10.Name = "aTablePanel10";
			this.aTablePanel10.RowCount = 3;
			this.aTablePanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.aTablePanel10.Size = new System.Drawing.Size(391, 91);
			this.aTablePanel10.TabIndex = 2;
			// 
			// aLabel17
			// 
			this.aLabel17.AutoSize = true;
			this.aLabel17.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel17.Location = new System.Drawing.Point(0, 21);
			this.aLabel17.Margin = new System.Windows.Forms.Padding(0);
			this.aLabel17.Name = "aLabel17";
			this.aLabel17.Size = new System.Drawing.Size(79, 24);
			this.aLabel17.TabIndex = 0;
			this.aLabel17.Text = "2D series width";
			this.aLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numChartsLineWidth
			// 
			this.numChartsLineWidth.Dock = System.Windows.Forms.DockStyle.Top;
			this.numChartsLineWidth.Location = new System.Drawing.Point(90, 23);
			this.numChartsLineWidth.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.numChartsLineWidth.Maximum = new decimal(new int[] {
				4,
				0,
				0,
				0});
			this.numChartsLineWidth.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.numChartsLineWidth.Name = "numChartsLineWidth";
			this.numChartsLineWidth.Size = new System.Drawing.Size(50, 20);
			this.numChartsLineWidth.TabIndex = 1;
			this.numChartsLineWidth.ToolTip = ToolTipsTypes.Disabled;
			this.numChartsLineWidth.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.numChartsLineWidth.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// aLabel18
			// 
			this.aLabel18.AutoSize = true;
			this.aLabel18.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel18.Location = new System.Drawing.Point(144, 21);
			this.aLabel18.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.aLabel18.Name = "aLabel18";
			this.aLabel18.Size = new System.Drawing.Size(39, 24);
			this.aLabel18.TabIndex = 2;
			this.aLabel18.Text = "pixel(s)";
			this.aLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkChartsAA
			// 
			this.checkChartsAA.AutoSize = true;
			this.aTablePanel10.SetColumnSpan(this.checkChartsAA, 3);
			this.checkChartsAA.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkChartsAA.Location = new System.Drawing.Point(0, 2);
			this.checkChartsAA.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkChartsAA.Name = "checkChartsAA";
			this.checkChartsAA.Size = new System.Drawing.Size(100, 17);
			this.checkChartsAA.TabIndex = 3;
			this.checkChartsAA.Text = "Use antialiasing";
			this.checkChartsAA.UseVisualStyleBackColor = true;
			this.checkChartsAA.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// pageAppearanceLayout
			// 
			this.pageAppearanceLayout.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAppearanceLayout.Controls.Add(this.aTablePanel12);
			this.pageAppearanceLayout.Controls.Add(this.aTitlePanel5);
			this.pageAppearanceLayout.Controls.Add(this.aTablePanel11);
			this.pageAppearanceLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAppearanceLayout.Location = new System.Drawing.Point(6, 9);
			this.pageAppearanceLayout.Margin = new System.Windows.Forms.Padding(0);
			this.pageAppearanceLayout.Name = "pageAppearanceLayout";
			this.pageAppearanceLayout.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageAppearanceLayout.ShowText = true;
			this.pageAppearanceLayout.Size = new System.Drawing.Size(399, 284);
			this.pageAppearanceLayout.TabIndex = 10;
			this.pageAppearanceLayout.Tag = "301";
			this.pageAppearanceLayout.Text = "Application Layout";
			// 
			// aTablePanel12
			// 
			this.aTablePanel12.AutoSize = true;
			this.aTablePanel12.ColumnCount = 3;
			this.aTablePanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.aTablePanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel12.Controls.Add(this.checkLayoutDevices, 0, 0);
			this.aTablePanel12.Controls.Add(this.checkLayoutFilters, 0, 1);
			this.aTablePanel12.Controls.Add(this.checkLayoutStatus, 0, 2);
			this.aTablePanel12.Controls.Add(this.checkLayoutResults, 0, 3);
			this.aTablePanel12.Controls.Add(this.checkLayoutCalibration, 0, 4);
			this.aTablePanel12.Controls.Add(this.checkLayoutMessages, 2, 4);
			this.aTablePanel12.Controls.Add(this.checkLayoutColors, 2, 3);
			this.aTablePanel12.Controls.Add(this.checkLayoutProjectToolbar, 2, 2);
			this.aTablePanel12.Controls.Add(this.checkLayoutProjectInfo, 2, 1);
			this.aTablePanel12.Controls.Add(this.checkLayoutProject, 2, 0);
			this.aTablePanel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel12.Location = new System.Drawing.Point(4, 90);
			this.aTablePanel12.Name = "aTablePanel12";
			this.aTablePanel12.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.aTablePanel12.RowCount = 6;
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel12.Size = new System.Drawing.Size(391, 105);
			this.aTablePanel12.TabIndex = 2;
			// 
			// checkLayoutDevices
			// 
			this.checkLayoutDevices.AutoSize = true;
			this.checkLayoutDevices.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutDevices.Location = new System.Drawing.Point(10, 2);
			this.checkLayoutDevices.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutDevices.Name = "checkLayoutDevices";
			this.checkLayoutDevices.Size = new System.Drawing.Size(65, 17);
			this.checkLayoutDevices.TabIndex = 0;
			this.checkLayoutDevices.Text = "Devices";
			this.checkLayoutDevices.UseVisualStyleBackColor = true;
			this.checkLayoutDevices.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutFilters
			// 
			this.checkLayoutFilters.AutoSize = true;
			this.checkLayoutFilters.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutFilters.Location = new System.Drawing.Point(10, 23);
			this.checkLayoutFilters.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutFilters.Name = "checkLayoutFilters";
			this.checkLayoutFilters.Size = new System.Drawing.Size(53, 17);
			this.checkLayoutFilters.TabIndex = 1;
			this.checkLayoutFilters.Text = "Filters";
			this.checkLayoutFilters.UseVisualStyleBackColor = true;
			this.checkLayoutFilters.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutStatus
			// 
			this.checkLayoutStatus.AutoSize = true;
			this.checkLayoutStatus.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutStatus.Location = new System.Drawing.Point(10, 44);
			this.checkLayoutStatus.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutStatus.Name = "checkLayoutStatus";
			this.checkLayoutStatus.Size = new System.Drawing.Size(56, 17);
			this.checkLayoutStatus.TabIndex = 2;
			this.checkLayoutStatus.Text = "Status";
			this.checkLayoutStatus.UseVisualStyleBackColor = true;
			this.checkLayoutStatus.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutResults
			// 
			this.checkLayoutResults.AutoSize = true;
			this.checkLayoutResults.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutResults.Location = new System.Drawing.Point(10, 65);
			this.checkLayoutResults.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutResults.Name = "checkLayoutResults";
			this.checkLayoutResults.Size = new System.Drawing.Size(61, 17);
			this.checkLayoutResults.TabIndex = 3;
			this.checkLayoutResults.Text = "Results";
			this.checkLayoutResults.UseVisualStyleBackColor = true;
			this.checkLayoutResults.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutCalibration
			// 
			this.checkLayoutCalibration.AutoSize = true;
			this.checkLayoutCalibration.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutCalibration.Location = new System.Drawing.Point(10, 86);
			this.checkLayoutCalibration.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutCalibration.Name = "checkLayoutCalibration";
			this.checkLayoutCalibration.Size = new System.Drawing.Size(75, 17);
			this.checkLayoutCalibration.TabIndex = 4;
			this.checkLayoutCalibration.Text = "Calibration";
			this.checkLayoutCalibration.UseVisualStyleBackColor = true;
			this.checkLayoutCalibration.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutMessages
			// 
			this.checkLayoutMessages.AutoSize = true;
			this.checkLayoutMessages.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutMessages.Location = new System.Drawing.Point(95, 86);
			this.checkLayoutMessages.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutMessages.Name = "checkLayoutMessages";
			this.checkLayoutMessages.Size = new System.Drawing.Size(91, 17);
			this.checkLayoutMessages.TabIndex = 9;
			this.checkLayoutMessages.Text = "Message log";
			this.checkLayoutMessages.UseVisualStyleBackColor = true;
			this.checkLayoutMessages.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutColors
			// 
			this.checkLayoutColors.AutoSize = true;
			this.checkLayoutColors.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutColors.Location = new System.Drawing.Point(95, 65);
			this.checkLayoutColors.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutColors.Name = "checkLayoutColors";
			this.checkLayoutColors.Size = new System.Drawing.Size(120, 17);
			this.checkLayoutColors.TabIndex = 8;
			this.checkLayoutColors.Text = "Color strip reference";
			this.checkLayoutColors.UseVisualStyleBackColor = true;
			this.checkLayoutColors.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutProjectToolbar
			// 
			this.checkLayoutProjectToolbar.AutoSize = true;
			this.checkLayoutProjectToolbar.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutProjectToolbar.Location = new System.Drawing.Point(95, 44);
			this.checkLayoutProjectToolbar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutProjectToolbar.Name = "checkLayoutProjectToolbar";
			this.checkLayoutProjectToolbar.Size = new System.Drawing.Size(94, 17);
			this.checkLayoutProjectToolbar.TabIndex = 7;
			this.checkLayoutProjectToolbar.Text = "Project toolbar";
			this.checkLayoutProjectToolbar.UseVisualStyleBackColor = true;
			this.checkLayoutProjectToolbar.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutProjectInfo
			// 
			this.checkLayoutProjectInfo.AutoSize = true;
			this.checkLayoutProjectInfo.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutProjectInfo.Location = new System.Drawing.Point(95, 23);
			this.checkLayoutProjectInfo.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutProjectInfo.Name = "checkLayoutProjectInfo";
			this.checkLayoutProjectInfo.Size = new System.Drawing.Size(79, 17);
			this.checkLayoutProjectInfo.TabIndex = 6;
			this.checkLayoutProjectInfo.Text = "Project info";
			this.checkLayoutProjectInfo.UseVisualStyleBackColor = true;
			this.checkLayoutProjectInfo.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// checkLayoutProject
			// 
			this.checkLayoutProject.AutoSize = true;
			this.checkLayoutProject.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutProject.Location = new System.Drawing.Point(95, 2);
			this.checkLayoutProject.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutProject.Name = "checkLayoutProject";
			this.checkLayoutProject.Size = new System.Drawing.Size(59, 17);
			this.checkLayoutProject.TabIndex = 5;
			this.checkLayoutProject.Text = "Project";
			this.checkLayoutProject.UseVisualStyleBackColor = true;
			this.checkLayoutProject.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// aTitlePanel5
			// 
			this.aTitlePanel5.AutoSize = true;
			this.aTitlePanel5.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.aTitlePanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTitlePanel5.Location = new System.Drawing.Point(4, 67);
			this.aTitlePanel5.MinimumSize = new System.Drawing.Size(0, 23);
			this.aTitlePanel5.Name = "aTitlePanel5";
			this.aTitlePanel5.Padding = new System.Windows.Forms.Padding(0, 6, 0, 2);
			this.aTitlePanel5.Size = new System.Drawing.Size(391, 23);
			this.aTitlePanel5.TabIndex = 1;
			this.aTitlePanel5.Text = "Panels & Sections";
			this.aTitlePanel5.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// aTablePanel11
			// 
			this.aTablePanel11.AutoSize = true;
			this.aTablePanel11.ColumnCount = 3;
			this.aTablePanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel11.Controls.Add(this.aLabel12, 0, 1);
			this.aTablePanel11.Controls.Add(this.radioLayoutMenuTop, 1, 1);
			this.aTablePanel11.Controls.Add(this.radioLayoutMenuBottom, 2, 1);
			this.aTablePanel11.Controls.Add(this.checkLayoutFullscreen, 0, 0);
			this.aTablePanel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel11.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel11.Name = "aTablePanel11";
			this.aTablePanel11.RowCount = 2;
			this.aTablePanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel11.Size = new System.Drawing.Size(391, 42);
			this.aTablePanel11.TabIndex = 0;
			// 
			// aLabel12
			// 
			this.aLabel12.AutoSize = true;
			this.aLabel12.Dock = System.Windows.Forms.DockStyle.Left;
			this.aLabel12.Location = new System.Drawing.Point(0, 21);
			this.aLabel12.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.aLabel12.Name = "aLabel12";
			this.aLabel12.Size = new System.Drawing.Size(89, 21);
			this.aLabel12.TabIndex = 0;
			this.aLabel12.Text = "Menubar location";
			this.aLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioLayoutMenuTop
			// 
			this.radioLayoutMenuTop.AutoSize = true;
			this.radioLayoutMenuTop.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioLayoutMenuTop.Location = new System.Drawing.Point(95, 23);
			this.radioLayoutMenuTop.Margin = new System.Windows.Forms.Padding(0, 2, 6, 2);
			this.radioLayoutMenuTop.Name = "radioLayoutMenuTop";
			this.radioLayoutMenuTop.Size = new System.Drawing.Size(44, 17);
			this.radioLayoutMenuTop.TabIndex = 1;
			this.radioLayoutMenuTop.TabStop = true;
			this.radioLayoutMenuTop.Text = "Top";
			this.radioLayoutMenuTop.UseVisualStyleBackColor = true;
			this.radioLayoutMenuTop.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioLayoutMenuBottom
			// 
			this.radioLayoutMenuBottom.AutoSize = true;
			this.radioLayoutMenuBottom.Dock = System.Windows.Forms.DockStyle.Left;
			this.radioLayoutMenuBottom.Location = new System.Drawing.Point(145, 23);
			this.radioLayoutMenuBottom.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.radioLayoutMenuBottom.Name = "radioLayoutMenuBottom";
			this.radioLayoutMenuBottom.Size = new System.Drawing.Size(58, 17);
			this.radioLayoutMenuBottom.TabIndex = 2;
			this.radioLayoutMenuBottom.TabStop = true;
			this.radioLayoutMenuBottom.Text = "Bottom";
			this.radioLayoutMenuBottom.UseVisualStyleBackColor = true;
			this.radioLayoutMenuBottom.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// checkLayoutFullscreen
			// 
			this.checkLayoutFullscreen.AutoSize = true;
			this.aTablePanel11.SetColumnSpan(this.checkLayoutFullscreen, 3);
			this.checkLayoutFullscreen.Dock = System.Windows.Forms.DockStyle.Left;
			this.checkLayoutFullscreen.Location = new System.Drawing.Point(0, 2);
			this.checkLayoutFullscreen.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.checkLayoutFullscreen.Name = "checkLayoutFullscreen";
			this.checkLayoutFullscreen.Size = new System.Drawing.Size(228, 17);
			this.checkLayoutFullscreen.TabIndex = 3;
			this.checkLayoutFullscreen.Text = "Fullscreen mode (without windows taskbar)";
			this.checkLayoutFullscreen.UseVisualStyleBackColor = true;
			this.checkLayoutFullscreen.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// pageGeneral
			// 
			this.pageGeneral.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGeneral.Location = new System.Drawing.Point(6, 9);
			this.pageGeneral.Margin = new System.Windows.Forms.Padding(0);
			this.pageGeneral.Name = "pageGeneral";
			this.pageGeneral.Size = new System.Drawing.Size(399, 284);
			this.pageGeneral.TabIndex = 2;
			this.pageGeneral.Tag = "1";
			this.pageGeneral.Text = "General Settings";
			this.pageGeneral.Paint += new System.Windows.Forms.PaintEventHandler(this.pageRoot_Paint);
			// 
			// pageAnalysis
			// 
			this.pageAnalysis.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAnalysis.Location = new System.Drawing.Point(6, 9);
			this.pageAnalysis.Margin = new System.Windows.Forms.Padding(0);
			this.pageAnalysis.Name = "pageAnalysis";
			this.pageAnalysis.Size = new System.Drawing.Size(399, 284);
			this.pageAnalysis.TabIndex = 3;
			this.pageAnalysis.Tag = "2";
			this.pageAnalysis.Text = "Chromatic Interferogram Analysis";
			this.pageAnalysis.Paint += new System.Windows.Forms.PaintEventHandler(this.pageRoot_Paint);
			// 
			// pageAppearance
			// 
			this.pageAppearance.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageAppearance.Location = new System.Drawing.Point(6, 9);
			this.pageAppearance.Margin = new System.Windows.Forms.Padding(0);
			this.pageAppearance.Name = "pageAppearance";
			this.pageAppearance.Size = new System.Drawing.Size(399, 284);
			this.pageAppearance.TabIndex = 7;
			this.pageAppearance.Tag = "3";
			this.pageAppearance.Text = "Application Appearance";
			this.pageAppearance.Paint += new System.Windows.Forms.PaintEventHandler(this.pageRoot_Paint);
			// 
			// pageGeneralFolders
			// 
			this.pageGeneralFolders.BottomLineColor = System.Drawing.SystemColors.ControlDark;
			this.pageGeneralFolders.Controls.Add(this.aTablePanel8);
			this.pageGeneralFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGeneralFolders.Location = new System.Drawing.Point(6, 9);
			this.pageGeneralFolders.Margin = new System.Windows.Forms.Padding(0);
			this.pageGeneralFolders.Name = "pageGeneralFolders";
			this.pageGeneralFolders.Padding = new System.Windows.Forms.Padding(4, 25, 4, 4);
			this.pageGeneralFolders.ShowText = true;
			this.pageGeneralFolders.Size = new System.Drawing.Size(399, 284);
			this.pageGeneralFolders.TabIndex = 11;
			this.pageGeneralFolders.Tag = "103";
			this.pageGeneralFolders.Text = "Default Folders";
			// 
			// aTablePanel8
			// 
			this.aTablePanel8.AutoSize = true;
			this.aTablePanel8.ColumnCount = 2;
			this.aTablePanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.aTablePanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.aTablePanel8.Controls.Add(this.labelDirProjects, 0, 0);
			this.aTablePanel8.Controls.Add(this.textBoxDirProjects, 0, 1);
			this.aTablePanel8.Controls.Add(this.linkDirProjects, 1, 1);
			this.aTablePanel8.Controls.Add(this.labelDirImages, 0, 2);
			this.aTablePanel8.Controls.Add(this.textBoxDirImages, 0, 3);
			this.aTablePanel8.Controls.Add(this.linkDirImages, 1, 3);
			this.aTablePanel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.aTablePanel8.Location = new System.Drawing.Point(4, 25);
			this.aTablePanel8.Name = "aTablePanel8";
			this.aTablePanel8.RowCount = 4;
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.aTablePanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.aTablePanel8.Size = new System.Drawing.Size(391, 80);
			this.aTablePanel8.TabIndex = 0;
			// 
			// labelDirProjects
			// 
			this.labelDirProjects.AutoSize = true;
			this.labelDirProjects.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelDirProjects.Location = new System.Drawing.Point(0, 0);
			this.labelDirProjects.Margin = new System.Windows.Forms.Padding(0);
			this.labelDirProjects.Name = "labelDirProjects";
			this.labelDirProjects.Size = new System.Drawing.Size(159, 13);
			this.labelDirProjects.TabIndex = 0;
			this.labelDirProjects.Text = "Projects data (*.axp, *.axc, *.axf)";
			// 
			// textBoxDirProjects
			// 
			this.textBoxDirProjects.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxDirProjects.Location = new System.Drawing.Point(0, 15);
			this.textBoxDirProjects.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.textBoxDirProjects.Name = "textBoxDirProjects";
			this.textBoxDirProjects.Size = new System.Drawing.Size(322, 20);
			this.textBoxDirProjects.TabIndex = 1;
			this.textBoxDirProjects.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// linkDirProjects
			// 
			this.linkDirProjects.BackColor = System.Drawing.Color.Transparent;
			this.linkDirProjects.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkDirProjects.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkDirProjects.Image = Selsanix.Properties.Resources.img_folder;
			this.linkDirProjects.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkDirProjects.ImageMargin = 4;
			this.linkDirProjects.Location = new System.Drawing.Point(325, 16);
			this.linkDirProjects.Name = "linkDirProjects";
			this.linkDirProjects.Size = new System.Drawing.Size(63, 18);
			this.linkDirProjects.TabIndex = 2;
			this.linkDirProjects.TabStop = false;
			this.linkDirProjects.Text = "browse...";
			this.linkDirProjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkDirProjects.Click += new System.EventHandler(this.linkDir_Click);
			// 
			// labelDirImages
			// 
			this.labelDirImages.AutoSize = true;
			this.labelDirImages.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelDirImages.Location = new System.Drawing.Point(0, 43);
			this.labelDirImages.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.labelDirImages.Name = "labelDirImages";
			this.labelDirImages.Size = new System.Drawing.Size(235, 13);
			this.labelDirImages.TabIndex = 3;
			this.labelDirImages.Text = "Images for batch import  (*.bmp, *.png, *.jpg, *.tif)";
			// 
			// textBoxDirImages
			// 
			this.textBoxDirImages.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxDirImages.Location = new System.Drawing.Point(0, 58);
			this.textBoxDirImages.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.textBoxDirImages.Name = "textBoxDirImages";
			this.textBoxDirImages.Size = new System.Drawing.Size(322, 20);
			this.textBoxDirImages.TabIndex = 4;
			this.textBoxDirImages.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// linkDirImages
			// 
			this.linkDirImages.BackColor = System.Drawing.Color.Transparent;
			this.linkDirImages.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkDirImages.ForeColor = System.Drawing.Color.FromArgb(0, 94, 198);
			this.linkDirImages.Image = Selsanix.Properties.Resources.img_folder;
			this.linkDirImages.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkDirImages.ImageMargin = 4;
			this.linkDirImages.Location = new System.Drawing.Point(325, 59);
			this.linkDirImages.Name = "linkDirImages";
			this.linkDirImages.Size = new System.Drawing.Size(63, 18);
			this.linkDirImages.TabIndex = 5;
			this.linkDirImages.TabStop = false;
			this.linkDirImages.Text = "browse...";
			this.linkDirImages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkDirImages.Click += new System.EventHandler(this.linkDir_Click);
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// panelNote
			// 
			this.panelNote.BackColor = System.Drawing.SystemColors.Info;
			this.panelNote.Controls.Add(this.textBoxNote);
			this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelNote.FrameColor = System.Drawing.Color.Black;
			this.panelNote.FrameSize = 0;
			this.panelNote.FrameType = FrameTypes.None;
			this.panelNote.Location = new System.Drawing.Point(123, 299);
			this.panelNote.Margin = new System.Windows.Forms.Padding(0);
			this.panelNote.Name = "panelNote";
			this.panelNote.Padding = new System.Windows.Forms.Padding(4);
			this.panelNote.Size = new System.Drawing.Size(411, 22);
			this.panelNote.TabIndex = 5;
			this.panelNote.Visible = false;
			this.panelNote.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNote_Paint);
			// 
			// textBoxNote
			// 
			this.textBoxNote.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxNote.Location = new System.Drawing.Point(4, 4);
			this.textBoxNote.Margin = new System.Windows.Forms.Padding(0);
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.ReadOnly = true;
			this.textBoxNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.textBoxNote.Size = new System.Drawing.Size(403, 14);
			this.textBoxNote.TabIndex = 0;
			this.textBoxNote.TabStop = false;
			this.textBoxNote.Text = "";
			this.textBoxNote.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.textBoxNote_ContentsResized);
			// 
			// DlgPreferences
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(534, 365);
			this.Controls.Add(this.notebook);
			this.Controls.Add(this.panelNote);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelTree);
			this.Controls.Add(this.panelButtons);
			this.Name = "DlgPreferences";
			this.Text = "Application Preferences";
			this.Load += new System.EventHandler(this.DlgPreferences_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgPreferences_FormClosing);
			this.panelButtons.ResumeLayout(false);
			this.panelTree.ResumeLayout(false);
			this.notebook.ResumeLayout(false);
			this.pageAppearanceGUI.ResumeLayout(false);
			this.pageAppearanceGUI.PerformLayout();
			this.aTablePanel3.ResumeLayout(false);
			this.aTablePanel3.PerformLayout();
			this.aTablePanel2.ResumeLayout(false);
			this.aTablePanel2.PerformLayout();
			this.aTablePanel1.ResumeLayout(false);
			this.aTablePanel1.PerformLayout();
			this.pageGeneralImaging.ResumeLayout(false);
			this.pageGeneralImaging.PerformLayout();
			this.aTablePanel4.ResumeLayout(false);
			this.aTablePanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numJpgQuality)).EndInit();
			this.pageAnalysisMode.ResumeLayout(false);
			this.pageAnalysisMode.PerformLayout();
			this.aTablePanel5.ResumeLayout(false);
			this.aTablePanel5.PerformLayout();
			this.pageAnalysisRange.ResumeLayout(false);
			this.pageAnalysisRange.PerformLayout();
			this.aTablePanel6.ResumeLayout(false);
			this.aTablePanel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEvalCenter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvalRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEvalDifference)).EndInit();
			this.pageAnalysisCorrections.ResumeLayout(false);
			this.pageAnalysisCorrections.PerformLayout();
			this.aTablePanel7.ResumeLayout(false);
			this.aTablePanel7.PerformLayout();
			this.pageAppearanceCharts.ResumeLayout(false);
			this.aTablePanel10.ResumeLayout(false);
			this.aTablePanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numChartsLineWidth)).EndInit();
			this.pageAppearanceLayout.ResumeLayout(false);
			this.pageAppearanceLayout.PerformLayout();
			this.aTablePanel12.ResumeLayout(false);
			this.aTablePanel12.PerformLayout();
			this.aTablePanel11.ResumeLayout(false);
			this.aTablePanel11.PerformLayout();
			this.pageGeneralFolders.ResumeLayout(false);
			this.pageGeneralFolders.PerformLayout();
			this.aTablePanel8.ResumeLayout(false);
			this.aTablePanel8.PerformLayout();
			this.panelNote.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
