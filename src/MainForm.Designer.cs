namespace Selsanix
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.IO;
  using System.Reflection;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using VistaStrip;

  public partial class MainForm: Form, IMsgLogForm
  {
    /// <summary>
    /// Menu items share click handlers and are told apart by their Tag codes, so reused codes
    /// trigger the same action.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.panelBack = new AFramePanel();
      this.cmPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmiPicCenter = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicRadialLimit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiPicContact = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicOverburns = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicHistogram = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicIntegrateCenter = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicIterParams = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiPicReload = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicReplace = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiPicCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiPicPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiPicProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.progressBar = new AProgressBar();
      this.panelCalibration = new AResizablePanel();
      this.panelCalibrationMain = new AFramePanel();
      this.numCalibProfile = new ANumericUpDown();
      this.panelCalibrationTop = new AFramePanel();
      this.toolStripCalibration2 = new AToolStrip();
      this.tsbCalibSelectProfiles = new System.Windows.Forms.ToolStripButton();
      this.tsbCalibShowProfile = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbCalibMono = new System.Windows.Forms.ToolStripButton();
      this.tsbCalibChroma = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbCalibDefault = new System.Windows.Forms.ToolStripButton();
      this.panelCalibrationModel = new AResizablePanel();
      this.panelCalibrationInfo = new AFramePanel();
      this.panelCalibrationColor = new AFramePanel();
      this.tablePanelCalibration = new ATablePanel();
      this.numPhaseX100 = new ANumericUpDown();
      this.numIndexX1000 = new ANumericUpDown();
      this.labelWavelength = new ALabel();
      this.labelIndex100 = new ALabel();
      this.labelPhase100 = new ALabel();
      this.numWaveLength = new ANumericUpDown();
      this.toolStripCalibration = new AToolStrip();
      this.tsbCalibrationHide = new System.Windows.Forms.ToolStripButton();
      this.panelProject = new AResizablePanel();
      this.panelProjectMain = new AFramePanel();
      this.gridFrames = new AFrameGrid();
      this.cmGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmiFrameAutoload = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameReload = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameReplace = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiFrameAppend = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameInsert = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameDeleteCurrent = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFrameDeleteUnselected = new System.Windows.Forms.ToolStripMenuItem();
      this.cmGridFrames = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.cmiFramesListAll = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesListSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiFramesSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesUnselectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesCustomSelection = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiFramesConv = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesConv512 = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesConvBMP = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesConvPNG = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesConvJPG = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesConvBMP32 = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesEvaluate = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripSeparator();
      this.cmiFramesShowInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.cmiFramesShowTime = new System.Windows.Forms.ToolStripMenuItem();
      this.cmGridValues = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolStripProject2 = new AToolStrip();
      this.tsbFrameAutoload = new System.Windows.Forms.ToolStripButton();
      this.tsbFrameReload = new System.Windows.Forms.ToolStripButton();
      this.tsbFrameReplace = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbFrameAppend = new System.Windows.Forms.ToolStripButton();
      this.tsbFrameInsert = new System.Windows.Forms.ToolStripButton();
      this.tslFramesInfo = new System.Windows.Forms.ToolStripLabel();
      this.tsbFrameDelete = new System.Windows.Forms.ToolStripSplitButton();
      this.tmiFrameDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.tmiFrameDeleteUnselected = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.panelProjectInfo = new AFramePanel();
      this.tablePanelProjectInfo = new ATablePanel();
      this.aLabel1 = new ALabel();
      this.aLabel2 = new ALabel();
      this.aLabel3 = new ALabel();
      this.aLabel4 = new ALabel();
      this.aLabel5 = new ALabel();
      this.aLabel6 = new ALabel();
      this.aLabel7 = new ALabel();
      this.aLabel8 = new ALabel();
      this.aLabel9 = new ALabel();
      this.aLabel10 = new ALabel();
      this.textBoxInfo = new System.Windows.Forms.TextBox();
      this.numElasticity = new ANumericUpDown();
      this.numViscosity = new ANumericUpDown();
      this.numRefract = new ANumericUpDown();
      this.numViscPressCoef = new ANumericUpDown();
      this.numRadius = new ANumericUpDown();
      this.numEllipticity = new ANumericUpDown();
      this.aLabel11 = new ALabel();
      this.aLabel12 = new ALabel();
      this.toolStripProject = new AToolStrip();
      this.tsbProjectHide = new System.Windows.Forms.ToolStripButton();
      this.tsbProjectInfo = new System.Windows.Forms.ToolStripButton();
      this.panelColors = new AResizablePanel();
      this.panelToolbar = new AFramePanel();
      this.toolStripMain = new AToolStrip();
      this.tsbWinClose = new System.Windows.Forms.ToolStripButton();
      this.tsbWinMinimize = new System.Windows.Forms.ToolStripButton();
      this.tsbFullscreen = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbProject = new System.Windows.Forms.ToolStripButton();
      this.tsbCalibration = new System.Windows.Forms.ToolStripButton();
      this.tsbResults = new System.Windows.Forms.ToolStripButton();
      this.tsbStatus = new System.Windows.Forms.ToolStripButton();
      this.tsbFilters = new System.Windows.Forms.ToolStripButton();
      this.tsbDevices = new System.Windows.Forms.ToolStripButton();
      this.tslPanels = new System.Windows.Forms.ToolStripLabel();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbAntialiasing = new System.Windows.Forms.ToolStripButton();
      this.tsbZoom = new System.Windows.Forms.ToolStripSplitButton();
      this.tmiZoom25 = new System.Windows.Forms.ToolStripMenuItem();
      this.tmiZoom50 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
      this.tmiZoom100 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
      this.tmiZoom200 = new System.Windows.Forms.ToolStripMenuItem();
      this.tmiZoom400 = new System.Windows.Forms.ToolStripMenuItem();
      this.tmiZoom800 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbRedo = new System.Windows.Forms.ToolStripButton();
      this.tsbUndo = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbPreferences = new System.Windows.Forms.ToolStripButton();
      this.tsbGrabber = new System.Windows.Forms.ToolStripButton();
      this.tsbOpen = new System.Windows.Forms.ToolStripButton();
      this.tslProgress = new System.Windows.Forms.ToolStripLabel();
      this.tslProgressSpc = new System.Windows.Forms.ToolStripLabel();
      this.tssProgressSpc = new System.Windows.Forms.ToolStripSeparator();
      this.tslProjectName = new System.Windows.Forms.ToolStripLabel();
      this.tslProjectDesc = new System.Windows.Forms.ToolStripLabel();
      this.menuStripMain = new AMenuStrip();
      this.miFile = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileNew = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileBatch = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileScanner = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileGrabber = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveImage = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveCalibration = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveProject = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
      this.miFileSaveProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveResultImage = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveReport = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveAnimation = new System.Windows.Forms.ToolStripMenuItem();
      this.miFilePrint = new System.Windows.Forms.ToolStripMenuItem();
      this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.resultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileRecentDivider = new System.Windows.Forms.ToolStripSeparator();
      this.miFileCloseDivider = new System.Windows.Forms.ToolStripSeparator();
      this.minimizeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileClose = new System.Windows.Forms.ToolStripMenuItem();
      this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditRedo = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditReloadImage = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.miEditCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditCopyImage = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
      this.miEditCopyProfileData = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditCopyResultImage = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditCopyReportRange = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditPasteImage = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.miEditFrameReplace = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameAppend = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameInsert = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameDeleteCurrent = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
      this.miEditFrameDeleteUnselected = new System.Windows.Forms.ToolStripMenuItem();
      this.miView = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewDevices = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewFilters = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewStatus = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewResults = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewCalibration = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewProject = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
      this.miViewColors = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewProjectInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewProjectToolbar = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewMessages = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
      this.miViewMenuTop = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewMenuBottom = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
      this.miViewFullScreen = new System.Windows.Forms.ToolStripMenuItem();
      this.miTools = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsImageProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsCCDFilter = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtract = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtractR = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtractG = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtractB = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtractGreyscale = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsExtract16_3 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsExtractRefresh = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalib = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalibMono = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalibChroma = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalibPolynomic = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalibDefault = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsCalibSelectProfiles = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsCalibShowProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThick = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThickDirect = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThickSmartSeeds = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThickSmartPyramid = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThickSmartColorPyramid = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsThickCorrection = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsThickHistogram = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsProjectEval = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsProjectEvalAll = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsProjectEvalMovie = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsMask = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsMaskRect = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsMaskCircular = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsMaskParabolic = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsMaskHyperbolic = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsMaskFill = new System.Windows.Forms.ToolStripMenuItem();
      this.imageTransformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnRotStraight = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnRot90ccw = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnRot90cw = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnRotCustom = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsTrnFlipHoriz = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnFlipVert = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripSeparator();
      this.miToolsTrnResizeClip = new System.Windows.Forms.ToolStripMenuItem();
      this.miToolsTrnResizeCustom = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsPreferences = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
      this.miOptionsCalib = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsCalibDefault = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsCalibCustom = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsEval = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsEvalPixelItp = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsEvalPressCorr = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
      this.miOptionsEvalPressHertzian = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsEvalPressEvaluated = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
      this.miOptionsEvalLoadActPress = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsEvalApplyPressCorr = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsColor = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsColorRGB = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsColorLab = new System.Windows.Forms.ToolStripMenuItem();
      this.miOptionsAntialiasing = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
      this.miOptionsComponents = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpContents = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpUsing = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpTools = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpMenus = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpTips = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
      this.miHelpLicense = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpNETInfo = new System.Windows.Forms.ToolStripMenuItem();
      this.miHelpHome = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
      this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripIcon = new AToolStrip();
      this.tsbIcon = new System.Windows.Forms.ToolStripDropDownButton();
      this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripSeparator();
      this.minimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tslLogo = new System.Windows.Forms.ToolStripLabel();
      this.worker = new System.ComponentModel.BackgroundWorker();
      this.timerMessages = new System.Windows.Forms.Timer(this.components);
      this.timerContact = new System.Windows.Forms.Timer(this.components);
      this.timerPanels = new System.Windows.Forms.Timer(this.components);
      this.timerOverburns = new System.Windows.Forms.Timer(this.components);
      this.timerUsrThickMark = new System.Windows.Forms.Timer(this.components);
      this.cmPicture.SuspendLayout();
      this.panelCalibration.SuspendLayout();
      this.panelCalibrationMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numCalibProfile)).BeginInit();
      this.panelCalibrationTop.SuspendLayout();
      this.toolStripCalibration2.SuspendLayout();
      this.panelCalibrationInfo.SuspendLayout();
      this.tablePanelCalibration.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPhaseX100)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numIndexX1000)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numWaveLength)).BeginInit();
      this.toolStripCalibration.SuspendLayout();
      this.panelProject.SuspendLayout();
      this.panelProjectMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridFrames)).BeginInit();
      this.cmGrid.SuspendLayout();
      this.cmGridFrames.SuspendLayout();
      this.toolStripProject2.SuspendLayout();
      this.panelProjectInfo.SuspendLayout();
      this.tablePanelProjectInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numElasticity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numViscosity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRefract)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numViscPressCoef)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRadius)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numEllipticity)).BeginInit();
      this.toolStripProject.SuspendLayout();
      this.panelToolbar.SuspendLayout();
      this.toolStripMain.SuspendLayout();
      this.menuStripMain.SuspendLayout();
      this.toolStripIcon.SuspendLayout();
      this.SuspendLayout();
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "openFileDialog";
      // 
      // panelBack
      // 
      this.panelBack.AutoScroll = true;
      this.panelBack.BackColor = System.Drawing.SystemColors.AppWorkspace;
      this.panelBack.ContextMenuStrip = this.cmPicture;
      this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelBack.FrameColor = System.Drawing.Color.Black;
      this.panelBack.FrameSize = 0;
      this.panelBack.FrameType = FrameTypes.None;
      this.panelBack.Location = new System.Drawing.Point(16, 25);
      this.panelBack.Name = "panelBack";
      this.panelBack.Size = new System.Drawing.Size(936, 468);
      this.panelBack.TabIndex = 8;
      this.panelBack.MouseLeave += new System.EventHandler(this.panelBack_MouseLeave);
      this.panelBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBack_Paint);
      this.panelBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBack_MouseMove);
      this.panelBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBack_MouseDown);
      this.panelBack.Resize += new System.EventHandler(this.panelBack_Resize);
      this.panelBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBack_MouseUp);
      // 
      // cmPicture
      // 
      this.cmPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiPicCenter,
            this.cmiPicProfile,
            this.cmiPicRadialLimit,
            this.toolStripMenuItem5,
            this.cmiPicContact,
            this.cmiPicOverburns,
            this.cmiPicHistogram,
            this.cmiPicIntegrateCenter,
            this.cmiPicIterParams,
            this.toolStripMenuItem24,
            this.cmiPicReload,
            this.cmiPicReplace,
            this.toolStripMenuItem25,
            this.cmiPicCopy,
            this.cmiPicPaste,
            this.toolStripMenuItem29,
            this.cmiPicProperties});
      this.cmPicture.Name = "cmPicture";
      this.cmPicture.Size = new System.Drawing.Size(199, 314);
      this.cmPicture.Opening += new System.ComponentModel.CancelEventHandler(this.cmPicture_Opening);
      // 
      // cmiPicCenter
      // 
      this.cmiPicCenter.Name = "cmiPicCenter";
      this.cmiPicCenter.Size = new System.Drawing.Size(198, 22);
      this.cmiPicCenter.Tag = "101";
      this.cmiPicCenter.Text = "Center Here";
      this.cmiPicCenter.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // cmiPicProfile
      // 
      this.cmiPicProfile.Name = "cmiPicProfile";
      this.cmiPicProfile.Size = new System.Drawing.Size(198, 22);
      this.cmiPicProfile.Tag = "102";
      this.cmiPicProfile.Text = "Profile Here";
      this.cmiPicProfile.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // cmiPicRadialLimit
      // 
      this.cmiPicRadialLimit.Name = "cmiPicRadialLimit";
      this.cmiPicRadialLimit.Size = new System.Drawing.Size(198, 22);
      this.cmiPicRadialLimit.Tag = "103";
      this.cmiPicRadialLimit.Text = "Radial Limit Here";
      this.cmiPicRadialLimit.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new System.Drawing.Size(195, 6);
      // 
      // cmiPicContact
      // 
      this.cmiPicContact.Image = global::Selsanix.Properties.Resources.img_contact_area;
      this.cmiPicContact.Name = "cmiPicContact";
      this.cmiPicContact.Size = new System.Drawing.Size(198, 22);
      this.cmiPicContact.Tag = "104";
      this.cmiPicContact.Text = "Show Contact (5 sec)";
      this.cmiPicContact.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // cmiPicOverburns
      // 
      this.cmiPicOverburns.Image = global::Selsanix.Properties.Resources.img_overburns;
      this.cmiPicOverburns.Name = "cmiPicOverburns";
      this.cmiPicOverburns.Size = new System.Drawing.Size(198, 22);
      this.cmiPicOverburns.Tag = "105";
      this.cmiPicOverburns.Text = "Show Overburns (5 sec)";
      this.cmiPicOverburns.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // cmiPicHistogram
      // 
      this.cmiPicHistogram.Image = global::Selsanix.Properties.Resources.img_histogram;
      this.cmiPicHistogram.Name = "cmiPicHistogram";
      this.cmiPicHistogram.Size = new System.Drawing.Size(198, 22);
      this.cmiPicHistogram.Tag = "420";
      this.cmiPicHistogram.Text = "Show Histogram";
      this.cmiPicHistogram.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // cmiPicIntegrateCenter
      // 
      this.cmiPicIntegrateCenter.CheckOnClick = true;
      this.cmiPicIntegrateCenter.Name = "cmiPicIntegrateCenter";
      this.cmiPicIntegrateCenter.Size = new System.Drawing.Size(198, 22);
      this.cmiPicIntegrateCenter.Tag = "106";
      this.cmiPicIntegrateCenter.Text = "Integral Center Value";
      this.cmiPicIntegrateCenter.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // cmiPicIterParams
      // 
      this.cmiPicIterParams.Enabled = false;
      this.cmiPicIterParams.Name = "cmiPicIterParams";
      this.cmiPicIterParams.Size = new System.Drawing.Size(198, 22);
      this.cmiPicIterParams.Tag = "107";
      this.cmiPicIterParams.Text = "Iteration Parameters...";
      this.cmiPicIterParams.Click += new System.EventHandler(this.cmiPicItem_Click);
      // 
      // toolStripMenuItem24
      // 
      this.toolStripMenuItem24.Name = "toolStripMenuItem24";
      this.toolStripMenuItem24.Size = new System.Drawing.Size(195, 6);
      // 
      // cmiPicReload
      // 
      this.cmiPicReload.Image = global::Selsanix.Properties.Resources.img_refresh;
      this.cmiPicReload.Name = "cmiPicReload";
      this.cmiPicReload.Size = new System.Drawing.Size(198, 22);
      this.cmiPicReload.Tag = "203";
      this.cmiPicReload.Text = "Reload Image";
      this.cmiPicReload.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiPicReplace
      // 
      this.cmiPicReplace.Image = global::Selsanix.Properties.Resources.img_frame_save;
      this.cmiPicReplace.Name = "cmiPicReplace";
      this.cmiPicReplace.Size = new System.Drawing.Size(198, 22);
      this.cmiPicReplace.Tag = "209";
      this.cmiPicReplace.Text = "Replace Frame";
      this.cmiPicReplace.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem25
      // 
      this.toolStripMenuItem25.Name = "toolStripMenuItem25";
      this.toolStripMenuItem25.Size = new System.Drawing.Size(195, 6);
      // 
      // cmiPicCopy
      // 
      this.cmiPicCopy.Image = global::Selsanix.Properties.Resources.img_copy;
      this.cmiPicCopy.Name = "cmiPicCopy";
      this.cmiPicCopy.ShortcutKeyDisplayString = "";
      this.cmiPicCopy.Size = new System.Drawing.Size(198, 22);
      this.cmiPicCopy.Tag = "204";
      this.cmiPicCopy.Text = "Copy Image";
      this.cmiPicCopy.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiPicPaste
      // 
      this.cmiPicPaste.Image = global::Selsanix.Properties.Resources.img_paste;
      this.cmiPicPaste.Name = "cmiPicPaste";
      this.cmiPicPaste.Size = new System.Drawing.Size(198, 22);
      this.cmiPicPaste.Tag = "208";
      this.cmiPicPaste.Text = "Paste Image";
      this.cmiPicPaste.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem29
      // 
      this.toolStripMenuItem29.Name = "toolStripMenuItem29";
      this.toolStripMenuItem29.Size = new System.Drawing.Size(195, 6);
      // 
      // cmiPicProperties
      // 
      this.cmiPicProperties.Image = global::Selsanix.Properties.Resources.img_image_info;
      this.cmiPicProperties.Name = "cmiPicProperties";
      this.cmiPicProperties.Size = new System.Drawing.Size(198, 22);
      this.cmiPicProperties.Tag = "401";
      this.cmiPicProperties.Text = "Image Properties...";
      this.cmiPicProperties.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // progressBar
      // 
      this.progressBar.ContainerControl = this;
      this.progressBar.Location = new System.Drawing.Point(601, 2);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(101, 20);
      this.progressBar.TabIndex = 1;
      // 
      // panelCalibration
      // 
      this.panelCalibration.BackColor = System.Drawing.SystemColors.Control;
      this.panelCalibration.ClientHeight = 177;
      this.panelCalibration.ClientWidth = 936;
      this.panelCalibration.Controls.Add(this.panelCalibrationMain);
      this.panelCalibration.Controls.Add(this.panelCalibrationTop);
      this.panelCalibration.Controls.Add(this.panelCalibrationInfo);
      this.panelCalibration.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCalibration.Location = new System.Drawing.Point(16, 493);
      this.panelCalibration.Name = "panelCalibration";
      this.panelCalibration.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.panelCalibration.Size = new System.Drawing.Size(936, 180);
      this.panelCalibration.SizeFrames = System.Windows.Forms.AnchorStyles.Top;
      this.panelCalibration.SizeFramesColor = System.Drawing.SystemColors.Control;
      this.panelCalibration.TabIndex = 4;
      // 
      // panelCalibrationMain
      // 
      this.panelCalibrationMain.BackColor = System.Drawing.SystemColors.Window;
      this.panelCalibrationMain.Controls.Add(this.numCalibProfile);
      this.panelCalibrationMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelCalibrationMain.FrameColor = System.Drawing.Color.Black;
      this.panelCalibrationMain.FrameSize = 0;
      this.panelCalibrationMain.FrameType = FrameTypes.None;
      this.panelCalibrationMain.Location = new System.Drawing.Point(0, 28);
      this.panelCalibrationMain.Name = "panelCalibrationMain";
      this.panelCalibrationMain.Size = new System.Drawing.Size(791, 152);
      this.panelCalibrationMain.TabIndex = 4;
      this.panelCalibrationMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCalibrationMain_Paint);
      this.panelCalibrationMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelCalibrationMain_MouseMove);
      this.panelCalibrationMain.Resize += new System.EventHandler(this.panelCalibrationMain_Resize);
      // 
      // numCalibProfile
      // 
      this.numCalibProfile.Location = new System.Drawing.Point(3, 3);
      this.numCalibProfile.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
      this.numCalibProfile.Name = "numCalibProfile";
      this.numCalibProfile.Size = new System.Drawing.Size(40, 20);
      this.numCalibProfile.TabIndex = 0;
      this.numCalibProfile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numCalibProfile.ToolTip = ToolTipsTypes.Always;
      this.numCalibProfile.ToolTipText = "Profile Index (0..11)";
      this.numCalibProfile.Visible = false;
      this.numCalibProfile.ValueChanged += new System.EventHandler(this.numCalibProf_ValueChanged);
      // 
      // panelCalibrationTop
      // 
      this.panelCalibrationTop.BackColor = System.Drawing.SystemColors.Control;
      this.panelCalibrationTop.Controls.Add(this.toolStripCalibration2);
      this.panelCalibrationTop.Controls.Add(this.panelCalibrationModel);
      this.panelCalibrationTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelCalibrationTop.FrameColor = System.Drawing.Color.Black;
      this.panelCalibrationTop.FrameSize = 0;
      this.panelCalibrationTop.FrameType = FrameTypes.None;
      this.panelCalibrationTop.Location = new System.Drawing.Point(0, 3);
      this.panelCalibrationTop.Name = "panelCalibrationTop";
      this.panelCalibrationTop.Size = new System.Drawing.Size(791, 25);
      this.panelCalibrationTop.TabIndex = 3;
      // 
      // toolStripCalibration2
      // 
      this.toolStripCalibration2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripCalibration2.ImageScalingSize = new System.Drawing.Size(12, 12);
      this.toolStripCalibration2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCalibSelectProfiles,
            this.tsbCalibShowProfile,
            this.toolStripSeparator8,
            this.tsbCalibMono,
            this.tsbCalibChroma,
            this.toolStripSeparator5,
            this.tsbCalibDefault});
      this.toolStripCalibration2.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripCalibration2.Kind = ToolStripKinds.Caption;
      this.toolStripCalibration2.Location = new System.Drawing.Point(250, 0);
      this.toolStripCalibration2.Name = "toolStripCalibration2";
      this.toolStripCalibration2.ShowItemToolTips = false;
      this.toolStripCalibration2.Size = new System.Drawing.Size(541, 25);
      this.toolStripCalibration2.TabIndex = 3;
      // 
      // tsbCalibSelectProfiles
      // 
      this.tsbCalibSelectProfiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibSelectProfiles.Image = global::Selsanix.Properties.Resources.img_small_calibprofiles;
      this.tsbCalibSelectProfiles.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibSelectProfiles.Name = "tsbCalibSelectProfiles";
      this.tsbCalibSelectProfiles.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibSelectProfiles.Tag = "413";
      this.tsbCalibSelectProfiles.Text = "toolStripButton1";
      this.tsbCalibSelectProfiles.ToolTipText = "Select Profiles";
      this.tsbCalibSelectProfiles.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // tsbCalibShowProfile
      // 
      this.tsbCalibShowProfile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbCalibShowProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibShowProfile.Image = global::Selsanix.Properties.Resources.img_small_lookup;
      this.tsbCalibShowProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibShowProfile.Name = "tsbCalibShowProfile";
      this.tsbCalibShowProfile.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibShowProfile.Tag = "414";
      this.tsbCalibShowProfile.Text = "toolStripButton1";
      this.tsbCalibShowProfile.ToolTipText = "Show Profile";
      this.tsbCalibShowProfile.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbCalibMono
      // 
      this.tsbCalibMono.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibMono.Image = global::Selsanix.Properties.Resources.img_small_cammono;
      this.tsbCalibMono.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibMono.Name = "tsbCalibMono";
      this.tsbCalibMono.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibMono.Tag = "409";
      this.tsbCalibMono.Text = "toolStripButton4";
      this.tsbCalibMono.ToolTipText = "Get Monochromatic";
      this.tsbCalibMono.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // tsbCalibChroma
      // 
      this.tsbCalibChroma.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibChroma.Image = global::Selsanix.Properties.Resources.img_small_camcolor;
      this.tsbCalibChroma.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibChroma.Name = "tsbCalibChroma";
      this.tsbCalibChroma.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibChroma.Tag = "410";
      this.tsbCalibChroma.Text = "toolStripButton5";
      this.tsbCalibChroma.ToolTipText = "Get Chromatic";
      this.tsbCalibChroma.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbCalibDefault
      // 
      this.tsbCalibDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsbCalibDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibDefault.Name = "tsbCalibDefault";
      this.tsbCalibDefault.Size = new System.Drawing.Size(51, 22);
      this.tsbCalibDefault.Tag = "412";
      this.tsbCalibDefault.Text = "Process";
      this.tsbCalibDefault.ToolTipText = "Default System Calibration";
      this.tsbCalibDefault.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // panelCalibrationModel
      // 
      this.panelCalibrationModel.BackColor = System.Drawing.Color.Black;
      this.panelCalibrationModel.ClientHeight = 25;
      this.panelCalibrationModel.ClientWidth = 247;
      this.panelCalibrationModel.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelCalibrationModel.Location = new System.Drawing.Point(0, 0);
      this.panelCalibrationModel.MinimumSize = new System.Drawing.Size(10, 0);
      this.panelCalibrationModel.Name = "panelCalibrationModel";
      this.panelCalibrationModel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.panelCalibrationModel.Size = new System.Drawing.Size(250, 25);
      this.panelCalibrationModel.SizeFrames = System.Windows.Forms.AnchorStyles.Right;
      this.panelCalibrationModel.SizeFramesColor = System.Drawing.SystemColors.Control;
      this.panelCalibrationModel.TabIndex = 0;
      this.panelCalibrationModel.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCalibrationModel_Paint);
      this.panelCalibrationModel.Click += new System.EventHandler(this.panelCalibrationModel_Click);
      this.panelCalibrationModel.Resize += new System.EventHandler(this.panelCalibrationModel_Resize);
      // 
      // panelCalibrationInfo
      // 
      this.panelCalibrationInfo.BackColor = System.Drawing.SystemColors.Control;
      this.panelCalibrationInfo.Controls.Add(this.panelCalibrationColor);
      this.panelCalibrationInfo.Controls.Add(this.tablePanelCalibration);
      this.panelCalibrationInfo.Controls.Add(this.toolStripCalibration);
      this.panelCalibrationInfo.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelCalibrationInfo.FrameColor = System.Drawing.Color.Black;
      this.panelCalibrationInfo.FrameSize = 0;
      this.panelCalibrationInfo.FrameType = FrameTypes.None;
      this.panelCalibrationInfo.Location = new System.Drawing.Point(791, 3);
      this.panelCalibrationInfo.Name = "panelCalibrationInfo";
      this.panelCalibrationInfo.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
      this.panelCalibrationInfo.Size = new System.Drawing.Size(145, 177);
      this.panelCalibrationInfo.TabIndex = 2;
      this.panelCalibrationInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCalibrationInfo_Paint);
      // 
      // panelCalibrationColor
      // 
      this.panelCalibrationColor.BackColor = System.Drawing.SystemColors.Control;
      this.panelCalibrationColor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelCalibrationColor.FrameColor = System.Drawing.Color.Black;
      this.panelCalibrationColor.FrameSize = 1;
      this.panelCalibrationColor.FrameType = FrameTypes.None;
      this.panelCalibrationColor.Location = new System.Drawing.Point(1, 93);
      this.panelCalibrationColor.Name = "panelCalibrationColor";
      this.panelCalibrationColor.Padding = new System.Windows.Forms.Padding(1);
      this.panelCalibrationColor.Size = new System.Drawing.Size(144, 84);
      this.panelCalibrationColor.TabIndex = 3;
      this.panelCalibrationColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCalibrationColor_Paint);
      // 
      // tablePanelCalibration
      // 
      this.tablePanelCalibration.AutoSize = true;
      this.tablePanelCalibration.ColumnCount = 2;
      this.tablePanelCalibration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tablePanelCalibration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
      this.tablePanelCalibration.Controls.Add(this.numPhaseX100, 1, 2);
      this.tablePanelCalibration.Controls.Add(this.numIndexX1000, 1, 1);
      this.tablePanelCalibration.Controls.Add(this.labelWavelength, 0, 0);
      this.tablePanelCalibration.Controls.Add(this.labelIndex100, 0, 1);
      this.tablePanelCalibration.Controls.Add(this.labelPhase100, 0, 2);
      this.tablePanelCalibration.Controls.Add(this.numWaveLength, 1, 0);
      this.tablePanelCalibration.Dock = System.Windows.Forms.DockStyle.Top;
      this.tablePanelCalibration.Location = new System.Drawing.Point(1, 25);
      this.tablePanelCalibration.Name = "tablePanelCalibration";
      this.tablePanelCalibration.Padding = new System.Windows.Forms.Padding(0, 1, 2, 1);
      this.tablePanelCalibration.RowCount = 3;
      this.tablePanelCalibration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelCalibration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelCalibration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelCalibration.Size = new System.Drawing.Size(144, 68);
      this.tablePanelCalibration.TabIndex = 2;
      // 
      // numPhaseX100
      // 
      this.numPhaseX100.Dock = System.Windows.Forms.DockStyle.Fill;
      this.numPhaseX100.Location = new System.Drawing.Point(94, 46);
      this.numPhaseX100.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numPhaseX100.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
      this.numPhaseX100.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
      this.numPhaseX100.Name = "numPhaseX100";
      this.numPhaseX100.Size = new System.Drawing.Size(48, 20);
      this.numPhaseX100.TabIndex = 5;
      this.numPhaseX100.ToolTip = ToolTipsTypes.Always;
      this.numPhaseX100.ToolTipText = "Phase Shift * 100";
      this.numPhaseX100.ValueChanged += new System.EventHandler(this.numPhaseX100_ValueChanged);
      // 
      // numIndexX1000
      // 
      this.numIndexX1000.Dock = System.Windows.Forms.DockStyle.Fill;
      this.numIndexX1000.Location = new System.Drawing.Point(94, 24);
      this.numIndexX1000.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numIndexX1000.Maximum = new decimal(new int[] {
            1999,
            0,
            0,
            0});
      this.numIndexX1000.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numIndexX1000.Name = "numIndexX1000";
      this.numIndexX1000.Size = new System.Drawing.Size(48, 20);
      this.numIndexX1000.TabIndex = 4;
      this.numIndexX1000.ToolTip = ToolTipsTypes.Always;
      this.numIndexX1000.ToolTipText = "Index of Difraction * 1000";
      this.numIndexX1000.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numIndexX1000.ValueChanged += new System.EventHandler(this.numIndex1000_ValueChanged);
      // 
      // labelWavelength
      // 
      this.labelWavelength.AutoSize = true;
      this.labelWavelength.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelWavelength.Location = new System.Drawing.Point(35, 1);
      this.labelWavelength.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.labelWavelength.Name = "labelWavelength";
      this.labelWavelength.Size = new System.Drawing.Size(59, 20);
      this.labelWavelength.TabIndex = 0;
      this.labelWavelength.Text = "Waveleng.";
      this.labelWavelength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelIndex100
      // 
      this.labelIndex100.AutoSize = true;
      this.labelIndex100.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelIndex100.Location = new System.Drawing.Point(33, 23);
      this.labelIndex100.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.labelIndex100.Name = "labelIndex100";
      this.labelIndex100.Size = new System.Drawing.Size(61, 20);
      this.labelIndex100.TabIndex = 1;
      this.labelIndex100.Text = "Index*1000";
      this.labelIndex100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelPhase100
      // 
      this.labelPhase100.AutoSize = true;
      this.labelPhase100.Dock = System.Windows.Forms.DockStyle.Right;
      this.labelPhase100.Location = new System.Drawing.Point(35, 45);
      this.labelPhase100.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.labelPhase100.Name = "labelPhase100";
      this.labelPhase100.Size = new System.Drawing.Size(59, 20);
      this.labelPhase100.TabIndex = 2;
      this.labelPhase100.Text = "Phase*100";
      this.labelPhase100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // numWaveLength
      // 
      this.numWaveLength.Dock = System.Windows.Forms.DockStyle.Fill;
      this.numWaveLength.Location = new System.Drawing.Point(94, 2);
      this.numWaveLength.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numWaveLength.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
      this.numWaveLength.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
      this.numWaveLength.Name = "numWaveLength";
      this.numWaveLength.Size = new System.Drawing.Size(48, 20);
      this.numWaveLength.TabIndex = 3;
      this.numWaveLength.ToolTip = ToolTipsTypes.Always;
      this.numWaveLength.ToolTipText = "Monochrome Light Wavelength";
      this.numWaveLength.ValueChanged += new System.EventHandler(this.numWavelength_ValueChanged);
      // 
      // toolStripCalibration
      // 
      this.toolStripCalibration.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripCalibration.ImageScalingSize = new System.Drawing.Size(12, 12);
      this.toolStripCalibration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCalibrationHide});
      this.toolStripCalibration.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripCalibration.Kind = ToolStripKinds.Caption;
      this.toolStripCalibration.Location = new System.Drawing.Point(1, 0);
      this.toolStripCalibration.Name = "toolStripCalibration";
      this.toolStripCalibration.ShowItemToolTips = false;
      this.toolStripCalibration.Size = new System.Drawing.Size(144, 25);
      this.toolStripCalibration.TabIndex = 1;
      this.toolStripCalibration.Text = "Calibration";
      // 
      // tsbCalibrationHide
      // 
      this.tsbCalibrationHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbCalibrationHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibrationHide.Image = global::Selsanix.Properties.Resources.img_small_close;
      this.tsbCalibrationHide.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibrationHide.Name = "tsbCalibrationHide";
      this.tsbCalibrationHide.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibrationHide.Tag = "201";
      this.tsbCalibrationHide.Text = "toolStripButton1";
      this.tsbCalibrationHide.ToolTipText = "Hide Calibration";
      this.tsbCalibrationHide.Click += new System.EventHandler(this.toolStripPanelButton_Click);
      // 
      // panelProject
      // 
      this.panelProject.BackColor = System.Drawing.SystemColors.Control;
      this.panelProject.ClientHeight = 648;
      this.panelProject.ClientWidth = 253;
      this.panelProject.Controls.Add(this.panelProjectMain);
      this.panelProject.Controls.Add(this.toolStripProject2);
      this.panelProject.Controls.Add(this.panelProjectInfo);
      this.panelProject.Controls.Add(this.toolStripProject);
      this.panelProject.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelProject.Location = new System.Drawing.Point(952, 25);
      this.panelProject.Name = "panelProject";
      this.panelProject.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
      this.panelProject.Size = new System.Drawing.Size(256, 648);
      this.panelProject.SizeFrames = System.Windows.Forms.AnchorStyles.Left;
      this.panelProject.SizeFramesColor = System.Drawing.SystemColors.Control;
      this.panelProject.TabIndex = 3;
      // 
      // panelProjectMain
      // 
      this.panelProjectMain.BackColor = System.Drawing.SystemColors.Window;
      this.panelProjectMain.Controls.Add(this.gridFrames);
      this.panelProjectMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelProjectMain.FrameColor = System.Drawing.Color.Black;
      this.panelProjectMain.FrameSize = 0;
      this.panelProjectMain.FrameType = FrameTypes.None;
      this.panelProjectMain.Location = new System.Drawing.Point(3, 142);
      this.panelProjectMain.Name = "panelProjectMain";
      this.panelProjectMain.Padding = new System.Windows.Forms.Padding(1);
      this.panelProjectMain.Size = new System.Drawing.Size(253, 506);
      this.panelProjectMain.TabIndex = 1;
      // 
      // gridFrames
      // 
      this.gridFrames.AllowUserToAddRows = false;
      this.gridFrames.AllowUserToResizeColumns = false;
      this.gridFrames.AllowUserToResizeRows = false;
      this.gridFrames.BackgroundColor = System.Drawing.SystemColors.Window;
      this.gridFrames.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridFrames.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.gridFrames.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridFrames.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.gridFrames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridFrames.ContextMenuStrip = this.cmGrid;
      this.gridFrames.Debug = false;
      this.gridFrames.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridFrames.FixedColor = System.Drawing.SystemColors.Control;
      this.gridFrames.Frames = null;
      this.gridFrames.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
      this.gridFrames.HeaderFramesContextMenu = this.cmGridFrames;
      this.gridFrames.HeaderType = VistaStrip.StripBackTypes.GradVista;
      this.gridFrames.HeaderValuesContextMenu = this.cmGridValues;
      this.gridFrames.Location = new System.Drawing.Point(1, 1);
      this.gridFrames.MultiSelect = false;
      this.gridFrames.Name = "gridFrames";
      this.gridFrames.RowHeadersVisible = false;
      this.gridFrames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.gridFrames.SelectedOnly = false;
      this.gridFrames.ShowCellToolTips = false;
      this.gridFrames.ShowInfo = false;
      this.gridFrames.ShowTime = false;
      this.gridFrames.Size = new System.Drawing.Size(251, 504);
      this.gridFrames.StandardTab = true;
      this.gridFrames.TabIndex = 0;
      this.gridFrames.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFrames_CellDoubleClick);
      this.gridFrames.RowsChanged += new System.EventHandler(this.gridFrames_RowsChanged);
      this.gridFrames.FrameDataChanged += new AFrameEventHandler(this.gridFrames_FrameDataChanged);
      this.gridFrames.FrameChanged += new AFrameEventHandler(this.gridFrames_FrameChanged);
      this.gridFrames.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFrames_KeyDown);
      this.gridFrames.FrameValueNeeded += new AFrameValueEventHandler(this.gridFrames_FrameValueNeeded);
      // 
      // cmGrid
      // 
      this.cmGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiFrameAutoload,
            this.cmiFrameReload,
            this.cmiFrameReplace,
            this.toolStripMenuItem30,
            this.cmiFrameAppend,
            this.cmiFrameInsert,
            this.cmiFrameDelete});
      this.cmGrid.Name = "cmGrid";
      this.cmGrid.Size = new System.Drawing.Size(124, 142);
      // 
      // cmiFrameAutoload
      // 
      this.cmiFrameAutoload.CheckOnClick = true;
      this.cmiFrameAutoload.Name = "cmiFrameAutoload";
      this.cmiFrameAutoload.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameAutoload.Tag = "215";
      this.cmiFrameAutoload.Text = "Autoload";
      this.cmiFrameAutoload.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameReload
      // 
      this.cmiFrameReload.Image = global::Selsanix.Properties.Resources.img_frame_load;
      this.cmiFrameReload.Name = "cmiFrameReload";
      this.cmiFrameReload.ShortcutKeyDisplayString = "";
      this.cmiFrameReload.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameReload.Tag = "203";
      this.cmiFrameReload.Text = "Reload";
      this.cmiFrameReload.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameReplace
      // 
      this.cmiFrameReplace.Image = global::Selsanix.Properties.Resources.img_frame_save;
      this.cmiFrameReplace.Name = "cmiFrameReplace";
      this.cmiFrameReplace.ShortcutKeyDisplayString = "";
      this.cmiFrameReplace.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameReplace.Tag = "209";
      this.cmiFrameReplace.Text = "Replace";
      this.cmiFrameReplace.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem30
      // 
      this.toolStripMenuItem30.Name = "toolStripMenuItem30";
      this.toolStripMenuItem30.Size = new System.Drawing.Size(120, 6);
      // 
      // cmiFrameAppend
      // 
      this.cmiFrameAppend.Image = global::Selsanix.Properties.Resources.img_frame_append;
      this.cmiFrameAppend.Name = "cmiFrameAppend";
      this.cmiFrameAppend.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameAppend.Tag = "210";
      this.cmiFrameAppend.Text = "Append";
      this.cmiFrameAppend.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameInsert
      // 
      this.cmiFrameInsert.Image = global::Selsanix.Properties.Resources.img_frame_insert;
      this.cmiFrameInsert.Name = "cmiFrameInsert";
      this.cmiFrameInsert.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameInsert.Tag = "211";
      this.cmiFrameInsert.Text = "Insert";
      this.cmiFrameInsert.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameDelete
      // 
      this.cmiFrameDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiFrameDeleteCurrent,
            this.cmiFrameDeleteSelected,
            this.cmiFrameDeleteUnselected});
      this.cmiFrameDelete.Image = global::Selsanix.Properties.Resources.img_frame_delete;
      this.cmiFrameDelete.Name = "cmiFrameDelete";
      this.cmiFrameDelete.Size = new System.Drawing.Size(123, 22);
      this.cmiFrameDelete.Text = "Delete";
      // 
      // cmiFrameDeleteCurrent
      // 
      this.cmiFrameDeleteCurrent.Name = "cmiFrameDeleteCurrent";
      this.cmiFrameDeleteCurrent.Size = new System.Drawing.Size(149, 22);
      this.cmiFrameDeleteCurrent.Tag = "212";
      this.cmiFrameDeleteCurrent.Text = "Current";
      this.cmiFrameDeleteCurrent.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameDeleteSelected
      // 
      this.cmiFrameDeleteSelected.Name = "cmiFrameDeleteSelected";
      this.cmiFrameDeleteSelected.Size = new System.Drawing.Size(149, 22);
      this.cmiFrameDeleteSelected.Tag = "213";
      this.cmiFrameDeleteSelected.Text = "All Selected";
      this.cmiFrameDeleteSelected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmiFrameDeleteUnselected
      // 
      this.cmiFrameDeleteUnselected.Name = "cmiFrameDeleteUnselected";
      this.cmiFrameDeleteUnselected.Size = new System.Drawing.Size(149, 22);
      this.cmiFrameDeleteUnselected.Tag = "214";
      this.cmiFrameDeleteUnselected.Text = "All Unselected";
      this.cmiFrameDeleteUnselected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // cmGridFrames
      // 
      this.cmGridFrames.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiFramesListAll,
            this.cmiFramesListSelected,
            this.toolStripMenuItem1,
            this.cmiFramesSelectAll,
            this.cmiFramesUnselectAll,
            this.cmiFramesCustomSelection,
            this.toolStripMenuItem26,
            this.cmiFramesConv,
            this.cmiFramesEvaluate,
            this.toolStripMenuItem35,
            this.cmiFramesShowInfo,
            this.cmiFramesShowTime});
      this.cmGridFrames.Name = "pmGridImages";
      this.cmGridFrames.Size = new System.Drawing.Size(177, 220);
      // 
      // cmiFramesListAll
      // 
      this.cmiFramesListAll.Name = "cmiFramesListAll";
      this.cmiFramesListAll.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesListAll.Tag = "101";
      this.cmiFramesListAll.Text = "List All";
      this.cmiFramesListAll.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesListSelected
      // 
      this.cmiFramesListSelected.Name = "cmiFramesListSelected";
      this.cmiFramesListSelected.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesListSelected.Tag = "102";
      this.cmiFramesListSelected.Text = "List Selected";
      this.cmiFramesListSelected.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 6);
      // 
      // cmiFramesSelectAll
      // 
      this.cmiFramesSelectAll.Name = "cmiFramesSelectAll";
      this.cmiFramesSelectAll.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesSelectAll.Tag = "103";
      this.cmiFramesSelectAll.Text = "Select All";
      this.cmiFramesSelectAll.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesUnselectAll
      // 
      this.cmiFramesUnselectAll.Name = "cmiFramesUnselectAll";
      this.cmiFramesUnselectAll.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesUnselectAll.Tag = "104";
      this.cmiFramesUnselectAll.Text = "Unselect All";
      this.cmiFramesUnselectAll.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesCustomSelection
      // 
      this.cmiFramesCustomSelection.Name = "cmiFramesCustomSelection";
      this.cmiFramesCustomSelection.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesCustomSelection.Tag = "105";
      this.cmiFramesCustomSelection.Text = "Custom Selection...";
      this.cmiFramesCustomSelection.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // toolStripMenuItem26
      // 
      this.toolStripMenuItem26.Name = "toolStripMenuItem26";
      this.toolStripMenuItem26.Size = new System.Drawing.Size(173, 6);
      // 
      // cmiFramesConv
      // 
      this.cmiFramesConv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiFramesConv512,
            this.cmiFramesConvBMP,
            this.cmiFramesConvPNG,
            this.cmiFramesConvJPG,
            this.cmiFramesConvBMP32});
      this.cmiFramesConv.Name = "cmiFramesConv";
      this.cmiFramesConv.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesConv.Text = "Convert to";
      // 
      // cmiFramesConv512
      // 
      this.cmiFramesConv512.Name = "cmiFramesConv512";
      this.cmiFramesConv512.Size = new System.Drawing.Size(144, 22);
      this.cmiFramesConv512.Tag = "106";
      this.cmiFramesConv512.Text = "24bit 515x512";
      this.cmiFramesConv512.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesConvBMP
      // 
      this.cmiFramesConvBMP.Name = "cmiFramesConvBMP";
      this.cmiFramesConvBMP.Size = new System.Drawing.Size(144, 22);
      this.cmiFramesConvBMP.Tag = "107";
      this.cmiFramesConvBMP.Text = "24bit BMP";
      this.cmiFramesConvBMP.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesConvPNG
      // 
      this.cmiFramesConvPNG.Name = "cmiFramesConvPNG";
      this.cmiFramesConvPNG.Size = new System.Drawing.Size(144, 22);
      this.cmiFramesConvPNG.Tag = "108";
      this.cmiFramesConvPNG.Text = "24bit PNG";
      this.cmiFramesConvPNG.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesConvJPG
      // 
      this.cmiFramesConvJPG.Name = "cmiFramesConvJPG";
      this.cmiFramesConvJPG.Size = new System.Drawing.Size(144, 22);
      this.cmiFramesConvJPG.Tag = "109";
      this.cmiFramesConvJPG.Text = "24bit JPG";
      this.cmiFramesConvJPG.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesConvBMP32
      // 
      this.cmiFramesConvBMP32.Name = "cmiFramesConvBMP32";
      this.cmiFramesConvBMP32.Size = new System.Drawing.Size(144, 22);
      this.cmiFramesConvBMP32.Tag = "110";
      this.cmiFramesConvBMP32.Text = "32bit BMP";
      this.cmiFramesConvBMP32.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesEvaluate
      // 
      this.cmiFramesEvaluate.Name = "cmiFramesEvaluate";
      this.cmiFramesEvaluate.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesEvaluate.Tag = "421";
      this.cmiFramesEvaluate.Text = "Evaluate";
      this.cmiFramesEvaluate.Visible = false;
      this.cmiFramesEvaluate.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem35
      // 
      this.toolStripMenuItem35.Name = "toolStripMenuItem35";
      this.toolStripMenuItem35.Size = new System.Drawing.Size(173, 6);
      // 
      // cmiFramesShowInfo
      // 
      this.cmiFramesShowInfo.CheckOnClick = true;
      this.cmiFramesShowInfo.Name = "cmiFramesShowInfo";
      this.cmiFramesShowInfo.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesShowInfo.Tag = "112";
      this.cmiFramesShowInfo.Text = "Show Info";
      this.cmiFramesShowInfo.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmiFramesShowTime
      // 
      this.cmiFramesShowTime.CheckOnClick = true;
      this.cmiFramesShowTime.Name = "cmiFramesShowTime";
      this.cmiFramesShowTime.Size = new System.Drawing.Size(176, 22);
      this.cmiFramesShowTime.Tag = "113";
      this.cmiFramesShowTime.Text = "Show Time";
      this.cmiFramesShowTime.Click += new System.EventHandler(this.cmiGridFrames_Click);
      // 
      // cmGridValues
      // 
      this.cmGridValues.Name = "cmGridValues";
      this.cmGridValues.Size = new System.Drawing.Size(61, 4);
      // 
      // toolStripProject2
      // 
      this.toolStripProject2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripProject2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFrameAutoload,
            this.tsbFrameReload,
            this.tsbFrameReplace,
            this.toolStripSeparator6,
            this.tsbFrameAppend,
            this.tsbFrameInsert,
            this.tslFramesInfo,
            this.tsbFrameDelete,
            this.toolStripSeparator7});
      this.toolStripProject2.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripProject2.Location = new System.Drawing.Point(3, 117);
      this.toolStripProject2.Name = "toolStripProject2";
      this.toolStripProject2.ShowItemToolTips = false;
      this.toolStripProject2.Size = new System.Drawing.Size(253, 25);
      this.toolStripProject2.TabIndex = 3;
      this.toolStripProject2.Text = "aToolStrip1";
      // 
      // tsbFrameAutoload
      // 
      this.tsbFrameAutoload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameAutoload.Image = global::Selsanix.Properties.Resources.img_frame_autoload;
      this.tsbFrameAutoload.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameAutoload.Name = "tsbFrameAutoload";
      this.tsbFrameAutoload.Size = new System.Drawing.Size(23, 22);
      this.tsbFrameAutoload.Tag = "215";
      this.tsbFrameAutoload.Text = "toolStripButton3";
      this.tsbFrameAutoload.ToolTipText = "Autoload Frame";
      this.tsbFrameAutoload.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tsbFrameReload
      // 
      this.tsbFrameReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameReload.Image = global::Selsanix.Properties.Resources.img_frame_load;
      this.tsbFrameReload.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameReload.Name = "tsbFrameReload";
      this.tsbFrameReload.Size = new System.Drawing.Size(23, 22);
      this.tsbFrameReload.Tag = "203";
      this.tsbFrameReload.Text = "toolStripButton1";
      this.tsbFrameReload.ToolTipText = "Reload Frame";
      this.tsbFrameReload.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tsbFrameReplace
      // 
      this.tsbFrameReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameReplace.Image = global::Selsanix.Properties.Resources.img_frame_save;
      this.tsbFrameReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameReplace.Name = "tsbFrameReplace";
      this.tsbFrameReplace.Size = new System.Drawing.Size(23, 22);
      this.tsbFrameReplace.Tag = "209";
      this.tsbFrameReplace.Text = "toolStripButton2";
      this.tsbFrameReplace.ToolTipText = "Replace Frame";
      this.tsbFrameReplace.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbFrameAppend
      // 
      this.tsbFrameAppend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameAppend.Image = global::Selsanix.Properties.Resources.img_frame_append;
      this.tsbFrameAppend.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameAppend.Name = "tsbFrameAppend";
      this.tsbFrameAppend.Size = new System.Drawing.Size(23, 22);
      this.tsbFrameAppend.Tag = "210";
      this.tsbFrameAppend.Text = "toolStripButton6";
      this.tsbFrameAppend.ToolTipText = "Append Frame";
      this.tsbFrameAppend.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tsbFrameInsert
      // 
      this.tsbFrameInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameInsert.Image = global::Selsanix.Properties.Resources.img_frame_insert;
      this.tsbFrameInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameInsert.Name = "tsbFrameInsert";
      this.tsbFrameInsert.Size = new System.Drawing.Size(23, 22);
      this.tsbFrameInsert.Tag = "211";
      this.tsbFrameInsert.Text = "toolStripButton7";
      this.tsbFrameInsert.ToolTipText = "Insert Frame";
      this.tsbFrameInsert.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tslFramesInfo
      // 
      this.tslFramesInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tslFramesInfo.Name = "tslFramesInfo";
      this.tslFramesInfo.Size = new System.Drawing.Size(24, 22);
      this.tslFramesInfo.Text = "0/0";
      // 
      // tsbFrameDelete
      // 
      this.tsbFrameDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFrameDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiFrameDeleteSelected,
            this.tmiFrameDeleteUnselected});
      this.tsbFrameDelete.Image = global::Selsanix.Properties.Resources.img_frame_delete;
      this.tsbFrameDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFrameDelete.Name = "tsbFrameDelete";
      this.tsbFrameDelete.Size = new System.Drawing.Size(32, 22);
      this.tsbFrameDelete.Tag = "212";
      this.tsbFrameDelete.Text = "toolStripButton8";
      this.tsbFrameDelete.ToolTipText = "Delete Frame";
      this.tsbFrameDelete.ButtonClick += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tmiFrameDeleteSelected
      // 
      this.tmiFrameDeleteSelected.Name = "tmiFrameDeleteSelected";
      this.tmiFrameDeleteSelected.Size = new System.Drawing.Size(149, 22);
      this.tmiFrameDeleteSelected.Tag = "213";
      this.tmiFrameDeleteSelected.Text = "All Selected";
      this.tmiFrameDeleteSelected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tmiFrameDeleteUnselected
      // 
      this.tmiFrameDeleteUnselected.Name = "tmiFrameDeleteUnselected";
      this.tmiFrameDeleteUnselected.Size = new System.Drawing.Size(149, 22);
      this.tmiFrameDeleteUnselected.Tag = "214";
      this.tmiFrameDeleteUnselected.Text = "All Unselected";
      this.tmiFrameDeleteUnselected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // panelProjectInfo
      // 
      this.panelProjectInfo.AutoSize = true;
      this.panelProjectInfo.BackColor = System.Drawing.SystemColors.Control;
      this.panelProjectInfo.Controls.Add(this.tablePanelProjectInfo);
      this.panelProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelProjectInfo.FrameColor = System.Drawing.Color.Black;
      this.panelProjectInfo.FrameSize = 0;
      this.panelProjectInfo.FrameType = FrameTypes.None;
      this.panelProjectInfo.Location = new System.Drawing.Point(3, 25);
      this.panelProjectInfo.Name = "panelProjectInfo";
      this.panelProjectInfo.Padding = new System.Windows.Forms.Padding(5, 3, 3, 2);
      this.panelProjectInfo.Size = new System.Drawing.Size(253, 92);
      this.panelProjectInfo.TabIndex = 2;
      this.panelProjectInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.panelProjectInfo_Paint);
      // 
      // tablePanelProjectInfo
      // 
      this.tablePanelProjectInfo.AutoSize = true;
      this.tablePanelProjectInfo.ColumnCount = 6;
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
      this.tablePanelProjectInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tablePanelProjectInfo.Controls.Add(this.aLabel1, 0, 0);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel2, 0, 1);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel3, 0, 2);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel4, 0, 3);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel5, 2, 1);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel6, 2, 2);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel7, 2, 3);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel8, 3, 1);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel9, 3, 2);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel10, 3, 3);
      this.tablePanelProjectInfo.Controls.Add(this.textBoxInfo, 1, 0);
      this.tablePanelProjectInfo.Controls.Add(this.numElasticity, 1, 1);
      this.tablePanelProjectInfo.Controls.Add(this.numViscosity, 4, 1);
      this.tablePanelProjectInfo.Controls.Add(this.numRefract, 1, 2);
      this.tablePanelProjectInfo.Controls.Add(this.numViscPressCoef, 4, 2);
      this.tablePanelProjectInfo.Controls.Add(this.numRadius, 1, 3);
      this.tablePanelProjectInfo.Controls.Add(this.numEllipticity, 4, 3);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel11, 5, 2);
      this.tablePanelProjectInfo.Controls.Add(this.aLabel12, 5, 1);
      this.tablePanelProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.tablePanelProjectInfo.Location = new System.Drawing.Point(5, 3);
      this.tablePanelProjectInfo.Name = "tablePanelProjectInfo";
      this.tablePanelProjectInfo.RowCount = 4;
      this.tablePanelProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tablePanelProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelProjectInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
      this.tablePanelProjectInfo.Size = new System.Drawing.Size(245, 87);
      this.tablePanelProjectInfo.TabIndex = 0;
      // 
      // aLabel1
      // 
      this.aLabel1.AutoSize = true;
      this.aLabel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel1.Location = new System.Drawing.Point(0, 0);
      this.aLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel1.Name = "aLabel1";
      this.aLabel1.Size = new System.Drawing.Size(25, 19);
      this.aLabel1.TabIndex = 0;
      this.aLabel1.Text = "Info";
      this.aLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel2
      // 
      this.aLabel2.AutoSize = true;
      this.aLabel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel2.Location = new System.Drawing.Point(2, 21);
      this.aLabel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel2.Name = "aLabel2";
      this.aLabel2.Size = new System.Drawing.Size(23, 20);
      this.aLabel2.TabIndex = 1;
      this.aLabel2.Text = "E =";
      this.aLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel3
      // 
      this.aLabel3.AutoSize = true;
      this.aLabel3.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel3.Location = new System.Drawing.Point(3, 43);
      this.aLabel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel3.Name = "aLabel3";
      this.aLabel3.Size = new System.Drawing.Size(22, 20);
      this.aLabel3.TabIndex = 2;
      this.aLabel3.Text = "n =";
      this.aLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel4
      // 
      this.aLabel4.AutoSize = true;
      this.aLabel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel4.Location = new System.Drawing.Point(1, 65);
      this.aLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel4.Name = "aLabel4";
      this.aLabel4.Size = new System.Drawing.Size(24, 20);
      this.aLabel4.TabIndex = 3;
      this.aLabel4.Text = "R =";
      this.aLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel5
      // 
      this.aLabel5.AutoSize = true;
      this.aLabel5.Dock = System.Windows.Forms.DockStyle.Left;
      this.aLabel5.Location = new System.Drawing.Point(77, 21);
      this.aLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
      this.aLabel5.Name = "aLabel5";
      this.aLabel5.Size = new System.Drawing.Size(28, 20);
      this.aLabel5.TabIndex = 4;
      this.aLabel5.Text = "GPa";
      this.aLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel6
      // 
      this.aLabel6.AutoSize = true;
      this.aLabel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.aLabel6.Location = new System.Drawing.Point(77, 43);
      this.aLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
      this.aLabel6.Name = "aLabel6";
      this.aLabel6.Size = new System.Drawing.Size(36, 20);
      this.aLabel6.TabIndex = 5;
      this.aLabel6.Text = "/1000";
      this.aLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel7
      // 
      this.aLabel7.AutoSize = true;
      this.aLabel7.Dock = System.Windows.Forms.DockStyle.Left;
      this.aLabel7.Location = new System.Drawing.Point(77, 65);
      this.aLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
      this.aLabel7.Name = "aLabel7";
      this.aLabel7.Size = new System.Drawing.Size(23, 20);
      this.aLabel7.TabIndex = 6;
      this.aLabel7.Text = "mm";
      this.aLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel8
      // 
      this.aLabel8.AutoSize = true;
      this.aLabel8.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel8.Location = new System.Drawing.Point(114, 21);
      this.aLabel8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel8.Name = "aLabel8";
      this.aLabel8.Size = new System.Drawing.Size(22, 20);
      this.aLabel8.TabIndex = 7;
      this.aLabel8.Text = "η =";
      this.aLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel9
      // 
      this.aLabel9.AutoSize = true;
      this.aLabel9.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel9.Location = new System.Drawing.Point(113, 43);
      this.aLabel9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel9.Name = "aLabel9";
      this.aLabel9.Size = new System.Drawing.Size(23, 20);
      this.aLabel9.TabIndex = 8;
      this.aLabel9.Text = "α =";
      this.aLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel10
      // 
      this.aLabel10.AutoSize = true;
      this.aLabel10.Dock = System.Windows.Forms.DockStyle.Right;
      this.aLabel10.Location = new System.Drawing.Point(114, 65);
      this.aLabel10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
      this.aLabel10.Name = "aLabel10";
      this.aLabel10.Size = new System.Drawing.Size(22, 20);
      this.aLabel10.TabIndex = 9;
      this.aLabel10.Text = "k =";
      this.aLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBoxInfo
      // 
      this.tablePanelProjectInfo.SetColumnSpan(this.textBoxInfo, 5);
      this.textBoxInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.textBoxInfo.Location = new System.Drawing.Point(25, 0);
      this.textBoxInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.textBoxInfo.MaxLength = 30;
      this.textBoxInfo.Name = "textBoxInfo";
      this.textBoxInfo.Size = new System.Drawing.Size(220, 20);
      this.textBoxInfo.TabIndex = 10;
      this.textBoxInfo.TextChanged += new System.EventHandler(this.textBoxInfo_TextChanged);
      // 
      // numElasticity
      // 
      this.numElasticity.Dock = System.Windows.Forms.DockStyle.Top;
      this.numElasticity.Location = new System.Drawing.Point(25, 22);
      this.numElasticity.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numElasticity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.numElasticity.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numElasticity.Name = "numElasticity";
      this.numElasticity.Size = new System.Drawing.Size(48, 20);
      this.numElasticity.TabIndex = 11;
      this.numElasticity.ToolTip = ToolTipsTypes.Always;
      this.numElasticity.ToolTipText = "Reduced Elasticity Module";
      this.numElasticity.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numElasticity.ValueChanged += new System.EventHandler(this.numElasticity_ValueChanged);
      // 
      // numViscosity
      // 
      this.numViscosity.DecimalPlaces = 1;
      this.numViscosity.Dock = System.Windows.Forms.DockStyle.Top;
      this.numViscosity.Location = new System.Drawing.Point(136, 22);
      this.numViscosity.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numViscosity.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.numViscosity.Name = "numViscosity";
      this.numViscosity.Size = new System.Drawing.Size(48, 20);
      this.numViscosity.TabIndex = 12;
      this.numViscosity.ToolTip = ToolTipsTypes.Always;
      this.numViscosity.ToolTipText = "Dynamic Viscosity";
      this.numViscosity.ValueChanged += new System.EventHandler(this.numViscosity_ValueChanged);
      // 
      // numRefract
      // 
      this.numRefract.Dock = System.Windows.Forms.DockStyle.Top;
      this.numRefract.Location = new System.Drawing.Point(25, 44);
      this.numRefract.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numRefract.Maximum = new decimal(new int[] {
            1999,
            0,
            0,
            0});
      this.numRefract.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numRefract.Name = "numRefract";
      this.numRefract.Size = new System.Drawing.Size(48, 20);
      this.numRefract.TabIndex = 13;
      this.numRefract.ToolTip = ToolTipsTypes.Always;
      this.numRefract.ToolTipText = "Refractive Index";
      this.numRefract.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numRefract.ValueChanged += new System.EventHandler(this.numRefract_ValueChanged);
      // 
      // numViscPressCoef
      // 
      this.numViscPressCoef.DecimalPlaces = 1;
      this.numViscPressCoef.Dock = System.Windows.Forms.DockStyle.Top;
      this.numViscPressCoef.Location = new System.Drawing.Point(136, 44);
      this.numViscPressCoef.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numViscPressCoef.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numViscPressCoef.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
      this.numViscPressCoef.Name = "numViscPressCoef";
      this.numViscPressCoef.Size = new System.Drawing.Size(48, 20);
      this.numViscPressCoef.TabIndex = 14;
      this.numViscPressCoef.ToolTip = ToolTipsTypes.Always;
      this.numViscPressCoef.ToolTipText = "Viscous-Pressure Coefficient";
      this.numViscPressCoef.ValueChanged += new System.EventHandler(this.numViscPressCoef_ValueChanged);
      // 
      // numRadius
      // 
      this.numRadius.DecimalPlaces = 2;
      this.numRadius.Dock = System.Windows.Forms.DockStyle.Top;
      this.numRadius.Location = new System.Drawing.Point(25, 66);
      this.numRadius.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numRadius.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.numRadius.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numRadius.Name = "numRadius";
      this.numRadius.Size = new System.Drawing.Size(48, 20);
      this.numRadius.TabIndex = 15;
      this.numRadius.ToolTip = ToolTipsTypes.Always;
      this.numRadius.ToolTipText = "Ball Radius";
      this.numRadius.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numRadius.ValueChanged += new System.EventHandler(this.numRadius_ValueChanged);
      // 
      // numEllipticity
      // 
      this.numEllipticity.DecimalPlaces = 2;
      this.numEllipticity.Dock = System.Windows.Forms.DockStyle.Top;
      this.numEllipticity.Location = new System.Drawing.Point(136, 66);
      this.numEllipticity.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.numEllipticity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numEllipticity.Name = "numEllipticity";
      this.numEllipticity.Size = new System.Drawing.Size(48, 20);
      this.numEllipticity.TabIndex = 16;
      this.numEllipticity.ToolTip = ToolTipsTypes.Always;
      this.numEllipticity.ToolTipText = "Contact Ellipticity";
      this.numEllipticity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numEllipticity.ValueChanged += new System.EventHandler(this.numEllipticity_ValueChanged);
      // 
      // aLabel11
      // 
      this.aLabel11.AutoSize = true;
      this.aLabel11.Dock = System.Windows.Forms.DockStyle.Left;
      this.aLabel11.Location = new System.Drawing.Point(188, 43);
      this.aLabel11.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
      this.aLabel11.Name = "aLabel11";
      this.aLabel11.Size = new System.Drawing.Size(33, 20);
      this.aLabel11.TabIndex = 17;
      this.aLabel11.Text = "/GPa";
      this.aLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // aLabel12
      // 
      this.aLabel12.AutoSize = true;
      this.aLabel12.Dock = System.Windows.Forms.DockStyle.Left;
      this.aLabel12.Location = new System.Drawing.Point(188, 21);
      this.aLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
      this.aLabel12.Name = "aLabel12";
      this.aLabel12.Size = new System.Drawing.Size(49, 20);
      this.aLabel12.TabIndex = 18;
      this.aLabel12.Text = "/1000Pa";
      this.aLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // toolStripProject
      // 
      this.toolStripProject.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripProject.ImageScalingSize = new System.Drawing.Size(12, 12);
      this.toolStripProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbProjectHide,
            this.tsbProjectInfo});
      this.toolStripProject.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripProject.Kind = ToolStripKinds.Caption;
      this.toolStripProject.Location = new System.Drawing.Point(3, 0);
      this.toolStripProject.Name = "toolStripProject";
      this.toolStripProject.ShowItemToolTips = false;
      this.toolStripProject.Size = new System.Drawing.Size(253, 25);
      this.toolStripProject.TabIndex = 0;
      this.toolStripProject.Text = "Project";
      // 
      // tsbProjectHide
      // 
      this.tsbProjectHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbProjectHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbProjectHide.Image = global::Selsanix.Properties.Resources.img_small_close;
      this.tsbProjectHide.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbProjectHide.Name = "tsbProjectHide";
      this.tsbProjectHide.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tsbProjectHide.Size = new System.Drawing.Size(23, 22);
      this.tsbProjectHide.Tag = "101";
      this.tsbProjectHide.Text = "toolStripButton1";
      this.tsbProjectHide.ToolTipText = "Hide Project";
      this.tsbProjectHide.Click += new System.EventHandler(this.toolStripPanelButton_Click);
      // 
      // tsbProjectInfo
      // 
      this.tsbProjectInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbProjectInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbProjectInfo.Image = global::Selsanix.Properties.Resources.img_small_info;
      this.tsbProjectInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbProjectInfo.Name = "tsbProjectInfo";
      this.tsbProjectInfo.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tsbProjectInfo.Size = new System.Drawing.Size(23, 22);
      this.tsbProjectInfo.Tag = "102";
      this.tsbProjectInfo.Text = "toolStripButton2";
      this.tsbProjectInfo.ToolTipText = "Project Info";
      this.tsbProjectInfo.Click += new System.EventHandler(this.toolStripPanelButton_Click);
      // 
      // panelColors
      // 
      this.panelColors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.panelColors.ClientHeight = 648;
      this.panelColors.ClientWidth = 13;
      this.panelColors.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelColors.Location = new System.Drawing.Point(0, 25);
      this.panelColors.Name = "panelColors";
      this.panelColors.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
      this.panelColors.ResizeEnabled = false;
      this.panelColors.Size = new System.Drawing.Size(16, 648);
      this.panelColors.SizeFrames = System.Windows.Forms.AnchorStyles.Right;
      this.panelColors.SizeFramesColor = System.Drawing.SystemColors.Control;
      this.panelColors.TabIndex = 2;
      this.panelColors.MouseLeave += new System.EventHandler(this.panelColors_MouseLeave);
      this.panelColors.Paint += new System.Windows.Forms.PaintEventHandler(this.panelColors_Paint);
      this.panelColors.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelColors_MouseMove);
      this.panelColors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelColors_MouseDown);
      this.panelColors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelColors_MouseUp);
      // 
      // panelToolbar
      // 
      this.panelToolbar.BackColor = System.Drawing.SystemColors.Control;
      this.panelToolbar.Controls.Add(this.progressBar);
      this.panelToolbar.Controls.Add(this.toolStripMain);
      this.panelToolbar.Controls.Add(this.menuStripMain);
      this.panelToolbar.Controls.Add(this.toolStripIcon);
      this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelToolbar.FrameColor = System.Drawing.Color.Black;
      this.panelToolbar.FrameSize = 0;
      this.panelToolbar.FrameType = FrameTypes.None;
      this.panelToolbar.Location = new System.Drawing.Point(0, 0);
      this.panelToolbar.Margin = new System.Windows.Forms.Padding(0);
      this.panelToolbar.Name = "panelToolbar";
      this.panelToolbar.Size = new System.Drawing.Size(1208, 25);
      this.panelToolbar.TabIndex = 0;
      this.panelToolbar.Paint += new System.Windows.Forms.PaintEventHandler(this.panelToolbar_Paint);
      // 
      // toolStripMain
      // 
      this.toolStripMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripMain.GripMargin = new System.Windows.Forms.Padding(0);
      this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbWinClose,
            this.tsbWinMinimize,
            this.tsbFullscreen,
            this.toolStripSeparator2,
            this.tsbProject,
            this.tsbCalibration,
            this.tsbResults,
            this.tsbStatus,
            this.tsbFilters,
            this.tsbDevices,
            this.tslPanels,
            this.toolStripSeparator1,
            this.tsbAntialiasing,
            this.tsbZoom,
            this.toolStripSeparator4,
            this.tsbRedo,
            this.tsbUndo,
            this.toolStripSeparator3,
            this.tsbPreferences,
            this.tsbGrabber,
            this.tsbOpen,
            this.tslProgress,
            this.tslProgressSpc,
            this.tssProgressSpc,
            this.tslProjectName,
            this.tslProjectDesc});
      this.toolStripMain.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripMain.Kind = ToolStripKinds.Main;
      this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStripMain.Location = new System.Drawing.Point(326, 0);
      this.toolStripMain.Name = "toolStripMain";
      this.toolStripMain.Padding = new System.Windows.Forms.Padding(0);
      this.toolStripMain.ShowItemToolTips = false;
      this.toolStripMain.Size = new System.Drawing.Size(882, 25);
      this.toolStripMain.TabIndex = 2;
      this.toolStripMain.Text = "aToolStrip1";
      this.toolStripMain.Resize += new System.EventHandler(this.toolStripMain_Resize);
      // 
      // tsbWinClose
      // 
      this.tsbWinClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbWinClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbWinClose.Image = global::Selsanix.Properties.Resources.img_winclose;
      this.tsbWinClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbWinClose.Name = "tsbWinClose";
      this.tsbWinClose.Size = new System.Drawing.Size(23, 22);
      this.tsbWinClose.Tag = "117";
      this.tsbWinClose.ToolTipText = "Close";
      this.tsbWinClose.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // tsbWinMinimize
      // 
      this.tsbWinMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbWinMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbWinMinimize.Image = global::Selsanix.Properties.Resources.img_winminimize;
      this.tsbWinMinimize.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbWinMinimize.Name = "tsbWinMinimize";
      this.tsbWinMinimize.Size = new System.Drawing.Size(23, 22);
      this.tsbWinMinimize.Tag = "116";
      this.tsbWinMinimize.ToolTipText = "Minimize";
      this.tsbWinMinimize.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // tsbFullscreen
      // 
      this.tsbFullscreen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbFullscreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFullscreen.Image = global::Selsanix.Properties.Resources.img_fullscreen;
      this.tsbFullscreen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFullscreen.Name = "tsbFullscreen";
      this.tsbFullscreen.Size = new System.Drawing.Size(23, 22);
      this.tsbFullscreen.Tag = "313";
      this.tsbFullscreen.Text = "toolStripButton13";
      this.tsbFullscreen.ToolTipText = "Fullscreen";
      this.tsbFullscreen.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbProject
      // 
      this.tsbProject.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbProject.Image = global::Selsanix.Properties.Resources.img_project;
      this.tsbProject.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbProject.Name = "tsbProject";
      this.tsbProject.Size = new System.Drawing.Size(23, 22);
      this.tsbProject.Tag = "306";
      this.tsbProject.Text = "Project";
      this.tsbProject.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tsbCalibration
      // 
      this.tsbCalibration.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbCalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbCalibration.Image = global::Selsanix.Properties.Resources.img_measure;
      this.tsbCalibration.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbCalibration.Name = "tsbCalibration";
      this.tsbCalibration.Size = new System.Drawing.Size(23, 22);
      this.tsbCalibration.Tag = "305";
      this.tsbCalibration.Text = "Calibration";
      this.tsbCalibration.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tsbResults
      // 
      this.tsbResults.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbResults.Image = global::Selsanix.Properties.Resources.img_chart;
      this.tsbResults.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbResults.Name = "tsbResults";
      this.tsbResults.Size = new System.Drawing.Size(23, 22);
      this.tsbResults.Tag = "304";
      this.tsbResults.Text = "Results";
      this.tsbResults.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tsbStatus
      // 
      this.tsbStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbStatus.Image = global::Selsanix.Properties.Resources.img_gauge;
      this.tsbStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbStatus.Name = "tsbStatus";
      this.tsbStatus.Size = new System.Drawing.Size(23, 22);
      this.tsbStatus.Tag = "303";
      this.tsbStatus.Text = "Status";
      this.tsbStatus.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tsbFilters
      // 
      this.tsbFilters.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbFilters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbFilters.Image = global::Selsanix.Properties.Resources.img_filter;
      this.tsbFilters.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbFilters.Name = "tsbFilters";
      this.tsbFilters.Size = new System.Drawing.Size(23, 22);
      this.tsbFilters.Tag = "302";
      this.tsbFilters.Text = "Filters";
      this.tsbFilters.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tsbDevices
      // 
      this.tsbDevices.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbDevices.Image = global::Selsanix.Properties.Resources.img_traffic;
      this.tsbDevices.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbDevices.Name = "tsbDevices";
      this.tsbDevices.Size = new System.Drawing.Size(23, 22);
      this.tsbDevices.Tag = "301";
      this.tsbDevices.Text = "Devices";
      this.tsbDevices.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // tslPanels
      // 
      this.tslPanels.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tslPanels.Name = "tslPanels";
      this.tslPanels.Size = new System.Drawing.Size(44, 22);
      this.tslPanels.Text = "Panels:";
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbAntialiasing
      // 
      this.tsbAntialiasing.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbAntialiasing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbAntialiasing.Image = global::Selsanix.Properties.Resources.img_antialiasing;
      this.tsbAntialiasing.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbAntialiasing.Name = "tsbAntialiasing";
      this.tsbAntialiasing.Size = new System.Drawing.Size(23, 22);
      this.tsbAntialiasing.Tag = "512";
      this.tsbAntialiasing.Text = "toolStripButton1";
      this.tsbAntialiasing.ToolTipText = "Toggle Antialiasing";
      this.tsbAntialiasing.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // tsbZoom
      // 
      this.tsbZoom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiZoom25,
            this.tmiZoom50,
            this.toolStripMenuItem21,
            this.tmiZoom100,
            this.toolStripMenuItem22,
            this.tmiZoom200,
            this.tmiZoom400,
            this.tmiZoom800});
      this.tsbZoom.Image = global::Selsanix.Properties.Resources.img_zoom;
      this.tsbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbZoom.Name = "tsbZoom";
      this.tsbZoom.Size = new System.Drawing.Size(67, 22);
      this.tsbZoom.Tag = "";
      this.tsbZoom.Text = "100%";
      this.tsbZoom.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.tsbZoom.ToolTipText = "Image Magnification";
      this.tsbZoom.ButtonClick += new System.EventHandler(this.tsbZoom_ButtonClick);
      // 
      // tmiZoom25
      // 
      this.tmiZoom25.Name = "tmiZoom25";
      this.tmiZoom25.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom25.Tag = "25";
      this.tmiZoom25.Text = "25%";
      this.tmiZoom25.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // tmiZoom50
      // 
      this.tmiZoom50.Name = "tmiZoom50";
      this.tmiZoom50.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom50.Tag = "50";
      this.tmiZoom50.Text = "50%";
      this.tmiZoom50.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // toolStripMenuItem21
      // 
      this.toolStripMenuItem21.Name = "toolStripMenuItem21";
      this.toolStripMenuItem21.Size = new System.Drawing.Size(99, 6);
      // 
      // tmiZoom100
      // 
      this.tmiZoom100.Name = "tmiZoom100";
      this.tmiZoom100.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom100.Tag = "100";
      this.tmiZoom100.Text = "100%";
      this.tmiZoom100.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // toolStripMenuItem22
      // 
      this.toolStripMenuItem22.Name = "toolStripMenuItem22";
      this.toolStripMenuItem22.Size = new System.Drawing.Size(99, 6);
      // 
      // tmiZoom200
      // 
      this.tmiZoom200.Name = "tmiZoom200";
      this.tmiZoom200.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom200.Tag = "200";
      this.tmiZoom200.Text = "200%";
      this.tmiZoom200.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // tmiZoom400
      // 
      this.tmiZoom400.Name = "tmiZoom400";
      this.tmiZoom400.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom400.Tag = "400";
      this.tmiZoom400.Text = "400%";
      this.tmiZoom400.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // tmiZoom800
      // 
      this.tmiZoom800.Name = "tmiZoom800";
      this.tmiZoom800.Size = new System.Drawing.Size(102, 22);
      this.tmiZoom800.Tag = "800";
      this.tmiZoom800.Text = "800%";
      this.tmiZoom800.Click += new System.EventHandler(this.tmiZoom_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbRedo
      // 
      this.tsbRedo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbRedo.Image = global::Selsanix.Properties.Resources.img_redo;
      this.tsbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbRedo.Name = "tsbRedo";
      this.tsbRedo.Size = new System.Drawing.Size(23, 22);
      this.tsbRedo.Tag = "202";
      this.tsbRedo.ToolTipText = "Redo Last Action";
      this.tsbRedo.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // tsbUndo
      // 
      this.tsbUndo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbUndo.Image = global::Selsanix.Properties.Resources.img_undo;
      this.tsbUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbUndo.Name = "tsbUndo";
      this.tsbUndo.Size = new System.Drawing.Size(23, 22);
      this.tsbUndo.Tag = "201";
      this.tsbUndo.ToolTipText = "Undo Last Action";
      this.tsbUndo.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbPreferences
      // 
      this.tsbPreferences.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbPreferences.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbPreferences.Image = global::Selsanix.Properties.Resources.img_preferences;
      this.tsbPreferences.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbPreferences.Name = "tsbPreferences";
      this.tsbPreferences.Size = new System.Drawing.Size(23, 22);
      this.tsbPreferences.Tag = "501";
      this.tsbPreferences.Text = "toolStripButton12";
      this.tsbPreferences.ToolTipText = "Preferences";
      this.tsbPreferences.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // tsbGrabber
      // 
      this.tsbGrabber.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbGrabber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbGrabber.Image = global::Selsanix.Properties.Resources.img_camera;
      this.tsbGrabber.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbGrabber.Name = "tsbGrabber";
      this.tsbGrabber.Size = new System.Drawing.Size(23, 22);
      this.tsbGrabber.Tag = "105";
      this.tsbGrabber.Text = "toolStripButton11";
      this.tsbGrabber.ToolTipText = "Video Grabber";
      this.tsbGrabber.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // tsbOpen
      // 
      this.tsbOpen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbOpen.Image = global::Selsanix.Properties.Resources.img_open;
      this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbOpen.Name = "tsbOpen";
      this.tsbOpen.Size = new System.Drawing.Size(23, 22);
      this.tsbOpen.Tag = "102";
      this.tsbOpen.Text = "toolStripButton1";
      this.tsbOpen.ToolTipText = "Open File";
      this.tsbOpen.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // tslProgress
      // 
      this.tslProgress.Name = "tslProgress";
      this.tslProgress.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tslProgress.Size = new System.Drawing.Size(25, 22);
      this.tslProgress.Text = "prg";
      // 
      // tslProgressSpc
      // 
      this.tslProgressSpc.Name = "tslProgressSpc";
      this.tslProgressSpc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tslProgressSpc.Size = new System.Drawing.Size(43, 22);
      this.tslProgressSpc.Text = "prgspc";
      // 
      // tssProgressSpc
      // 
      this.tssProgressSpc.Name = "tssProgressSpc";
      this.tssProgressSpc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.tssProgressSpc.Size = new System.Drawing.Size(6, 25);
      // 
      // tslProjectName
      // 
      this.tslProjectName.Name = "tslProjectName";
      this.tslProjectName.Size = new System.Drawing.Size(37, 22);
      this.tslProjectName.Text = "name";
      // 
      // tslProjectDesc
      // 
      this.tslProjectDesc.Name = "tslProjectDesc";
      this.tslProjectDesc.Size = new System.Drawing.Size(31, 22);
      this.tslProjectDesc.Text = "desc";
      // 
      // menuStripMain
      // 
      this.menuStripMain.DescriptionLabel = null;
      this.menuStripMain.Dock = System.Windows.Forms.DockStyle.Left;
      this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miEdit,
            this.miView,
            this.miTools,
            this.miOptions,
            this.miHelp});
      this.menuStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.menuStripMain.LeftSeparator = true;
      this.menuStripMain.Location = new System.Drawing.Point(51, 0);
      this.menuStripMain.Name = "menuStripMain";
      this.menuStripMain.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.menuStripMain.ShowLabels = true;
      this.menuStripMain.Size = new System.Drawing.Size(275, 25);
      this.menuStripMain.Stretch = false;
      this.menuStripMain.TabIndex = 1;
      this.menuStripMain.Text = "aMenuStrip1";
      this.menuStripMain.TitleLabel = null;
      // 
      // miFile
      // 
      this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNew,
            this.miFileOpen,
            this.miFileBatch,
            this.miFileScanner,
            this.miFileGrabber,
            this.miFileSave,
            this.miFilePrint,
            this.miFileRecentDivider,
            this.miFileCloseDivider,
            this.minimizeToolStripMenuItem1,
            this.miFileClose});
      this.miFile.Name = "miFile";
      this.miFile.Size = new System.Drawing.Size(37, 21);
      this.miFile.Text = "File";
      // 
      // miFileNew
      // 
      this.miFileNew.Image = global::Selsanix.Properties.Resources.img_new;
      this.miFileNew.Name = "miFileNew";
      this.miFileNew.ShortcutKeyDisplayString = "";
      this.miFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
      this.miFileNew.Size = new System.Drawing.Size(193, 22);
      this.miFileNew.Tag = "101";
      this.miFileNew.Text = "New Project";
      this.miFileNew.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileOpen
      // 
      this.miFileOpen.Image = global::Selsanix.Properties.Resources.img_open;
      this.miFileOpen.Name = "miFileOpen";
      this.miFileOpen.ShortcutKeyDisplayString = "";
      this.miFileOpen.ShortcutKeys = System.Windows.Forms.Keys.F3;
      this.miFileOpen.Size = new System.Drawing.Size(193, 22);
      this.miFileOpen.Tag = "102";
      this.miFileOpen.Text = "Open File...";
      this.miFileOpen.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileBatch
      // 
      this.miFileBatch.Image = global::Selsanix.Properties.Resources.img_batch_import;
      this.miFileBatch.Name = "miFileBatch";
      this.miFileBatch.ShortcutKeyDisplayString = "";
      this.miFileBatch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
      this.miFileBatch.Size = new System.Drawing.Size(193, 22);
      this.miFileBatch.Tag = "103";
      this.miFileBatch.Text = "Batch Import...";
      this.miFileBatch.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileScanner
      // 
      this.miFileScanner.Image = global::Selsanix.Properties.Resources.img_scanner;
      this.miFileScanner.Name = "miFileScanner";
      this.miFileScanner.Size = new System.Drawing.Size(193, 22);
      this.miFileScanner.Tag = "104";
      this.miFileScanner.Text = "Acquire (TWAIN)...";
      this.miFileScanner.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileGrabber
      // 
      this.miFileGrabber.CheckOnClick = true;
      this.miFileGrabber.Name = "miFileGrabber";
      this.miFileGrabber.Size = new System.Drawing.Size(193, 22);
      this.miFileGrabber.Tag = "105";
      this.miFileGrabber.Text = "Video Grabber";
      this.miFileGrabber.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSave
      // 
      this.miFileSave.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileSaveImage,
            this.miFileSaveCalibration,
            this.miFileSaveProject,
            this.toolStripMenuItem18,
            this.miFileSaveProfile,
            this.miFileSaveResultImage,
            this.miFileSaveReport,
            this.miFileSaveAnimation});
      this.miFileSave.Image = global::Selsanix.Properties.Resources.img_save;
      this.miFileSave.Name = "miFileSave";
      this.miFileSave.Size = new System.Drawing.Size(193, 22);
      this.miFileSave.Tag = "";
      this.miFileSave.Text = "Save File";
      // 
      // miFileSaveImage
      // 
      this.miFileSaveImage.Name = "miFileSaveImage";
      this.miFileSaveImage.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveImage.Tag = "106";
      this.miFileSaveImage.Text = "Image...";
      this.miFileSaveImage.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSaveCalibration
      // 
      this.miFileSaveCalibration.Name = "miFileSaveCalibration";
      this.miFileSaveCalibration.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveCalibration.Tag = "107";
      this.miFileSaveCalibration.Text = "Calibration...";
      this.miFileSaveCalibration.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSaveProject
      // 
      this.miFileSaveProject.Name = "miFileSaveProject";
      this.miFileSaveProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
      this.miFileSaveProject.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveProject.Tag = "108";
      this.miFileSaveProject.Text = "Project...";
      this.miFileSaveProject.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // toolStripMenuItem18
      // 
      this.toolStripMenuItem18.Name = "toolStripMenuItem18";
      this.toolStripMenuItem18.Size = new System.Drawing.Size(157, 6);
      // 
      // miFileSaveProfile
      // 
      this.miFileSaveProfile.Name = "miFileSaveProfile";
      this.miFileSaveProfile.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveProfile.Tag = "109";
      this.miFileSaveProfile.Text = "Profile Data...";
      this.miFileSaveProfile.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSaveResultImage
      // 
      this.miFileSaveResultImage.Name = "miFileSaveResultImage";
      this.miFileSaveResultImage.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveResultImage.Tag = "110";
      this.miFileSaveResultImage.Text = "Results Image...";
      this.miFileSaveResultImage.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSaveReport
      // 
      this.miFileSaveReport.Name = "miFileSaveReport";
      this.miFileSaveReport.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveReport.Tag = "111";
      this.miFileSaveReport.Text = "Project Report...";
      this.miFileSaveReport.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileSaveAnimation
      // 
      this.miFileSaveAnimation.Name = "miFileSaveAnimation";
      this.miFileSaveAnimation.Size = new System.Drawing.Size(160, 22);
      this.miFileSaveAnimation.Tag = "112";
      this.miFileSaveAnimation.Text = "Animation...";
      this.miFileSaveAnimation.Visible = false;
      this.miFileSaveAnimation.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFilePrint
      // 
      this.miFilePrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.resultsToolStripMenuItem});
      this.miFilePrint.Image = global::Selsanix.Properties.Resources.img_printer;
      this.miFilePrint.Name = "miFilePrint";
      this.miFilePrint.Size = new System.Drawing.Size(193, 22);
      this.miFilePrint.Tag = "";
      this.miFilePrint.Text = "Print";
      this.miFilePrint.Visible = false;
      // 
      // imageToolStripMenuItem
      // 
      this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
      this.imageToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.imageToolStripMenuItem.Tag = "113";
      this.imageToolStripMenuItem.Text = "Image...";
      this.imageToolStripMenuItem.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // reportToolStripMenuItem
      // 
      this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
      this.reportToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.reportToolStripMenuItem.Tag = "114";
      this.reportToolStripMenuItem.Text = "Report...";
      this.reportToolStripMenuItem.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // resultsToolStripMenuItem
      // 
      this.resultsToolStripMenuItem.Name = "resultsToolStripMenuItem";
      this.resultsToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
      this.resultsToolStripMenuItem.Tag = "115";
      this.resultsToolStripMenuItem.Text = "Results...";
      this.resultsToolStripMenuItem.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileRecentDivider
      // 
      this.miFileRecentDivider.Name = "miFileRecentDivider";
      this.miFileRecentDivider.Size = new System.Drawing.Size(190, 6);
      // 
      // miFileCloseDivider
      // 
      this.miFileCloseDivider.Name = "miFileCloseDivider";
      this.miFileCloseDivider.Size = new System.Drawing.Size(190, 6);
      // 
      // minimizeToolStripMenuItem1
      // 
      this.minimizeToolStripMenuItem1.Image = global::Selsanix.Properties.Resources.img_winminimize;
      this.minimizeToolStripMenuItem1.Name = "minimizeToolStripMenuItem1";
      this.minimizeToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
      this.minimizeToolStripMenuItem1.Tag = "116";
      this.minimizeToolStripMenuItem1.Text = "Minimize";
      this.minimizeToolStripMenuItem1.Visible = false;
      this.minimizeToolStripMenuItem1.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miFileClose
      // 
      this.miFileClose.Image = global::Selsanix.Properties.Resources.img_winclose;
      this.miFileClose.Name = "miFileClose";
      this.miFileClose.Size = new System.Drawing.Size(193, 22);
      this.miFileClose.Tag = "117";
      this.miFileClose.Text = "Close";
      this.miFileClose.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // miEdit
      // 
      this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditUndo,
            this.miEditRedo,
            this.miEditReloadImage,
            this.toolStripMenuItem3,
            this.miEditCopy,
            this.miEditPasteImage,
            this.toolStripMenuItem2,
            this.miEditFrameReplace,
            this.miEditFrameAppend,
            this.miEditFrameInsert,
            this.miEditFrameDelete});
      this.miEdit.Name = "miEdit";
      this.miEdit.Size = new System.Drawing.Size(39, 21);
      this.miEdit.Text = "Edit";
      // 
      // miEditUndo
      // 
      this.miEditUndo.Image = global::Selsanix.Properties.Resources.img_undo;
      this.miEditUndo.Name = "miEditUndo";
      this.miEditUndo.Size = new System.Drawing.Size(212, 22);
      this.miEditUndo.Tag = "201";
      this.miEditUndo.Text = "Undo Last Action";
      this.miEditUndo.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditRedo
      // 
      this.miEditRedo.Image = global::Selsanix.Properties.Resources.img_redo;
      this.miEditRedo.Name = "miEditRedo";
      this.miEditRedo.Size = new System.Drawing.Size(212, 22);
      this.miEditRedo.Tag = "202";
      this.miEditRedo.Text = "Redo Last Action";
      this.miEditRedo.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditReloadImage
      // 
      this.miEditReloadImage.Image = global::Selsanix.Properties.Resources.img_refresh;
      this.miEditReloadImage.Name = "miEditReloadImage";
      this.miEditReloadImage.ShortcutKeyDisplayString = "";
      this.miEditReloadImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
      this.miEditReloadImage.Size = new System.Drawing.Size(212, 22);
      this.miEditReloadImage.Tag = "203";
      this.miEditReloadImage.Text = "Reload Image";
      this.miEditReloadImage.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(209, 6);
      // 
      // miEditCopy
      // 
      this.miEditCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditCopyImage,
            this.toolStripMenuItem4,
            this.miEditCopyProfileData,
            this.miEditCopyResultImage,
            this.miEditCopyReportRange});
      this.miEditCopy.Image = global::Selsanix.Properties.Resources.img_copy;
      this.miEditCopy.Name = "miEditCopy";
      this.miEditCopy.Size = new System.Drawing.Size(212, 22);
      this.miEditCopy.Text = "Copy";
      // 
      // miEditCopyImage
      // 
      this.miEditCopyImage.Name = "miEditCopyImage";
      this.miEditCopyImage.ShortcutKeyDisplayString = "";
      this.miEditCopyImage.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
      this.miEditCopyImage.Size = new System.Drawing.Size(182, 22);
      this.miEditCopyImage.Tag = "204";
      this.miEditCopyImage.Text = "Image";
      this.miEditCopyImage.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(179, 6);
      // 
      // miEditCopyProfileData
      // 
      this.miEditCopyProfileData.Name = "miEditCopyProfileData";
      this.miEditCopyProfileData.ShortcutKeyDisplayString = "";
      this.miEditCopyProfileData.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
      this.miEditCopyProfileData.Size = new System.Drawing.Size(182, 22);
      this.miEditCopyProfileData.Tag = "205";
      this.miEditCopyProfileData.Text = "Profile Data";
      this.miEditCopyProfileData.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditCopyResultImage
      // 
      this.miEditCopyResultImage.Name = "miEditCopyResultImage";
      this.miEditCopyResultImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.C)));
      this.miEditCopyResultImage.Size = new System.Drawing.Size(182, 22);
      this.miEditCopyResultImage.Tag = "206";
      this.miEditCopyResultImage.Text = "Result Image";
      this.miEditCopyResultImage.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditCopyReportRange
      // 
      this.miEditCopyReportRange.Name = "miEditCopyReportRange";
      this.miEditCopyReportRange.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
      this.miEditCopyReportRange.Size = new System.Drawing.Size(182, 22);
      this.miEditCopyReportRange.Tag = "207";
      this.miEditCopyReportRange.Text = "Report Range";
      this.miEditCopyReportRange.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditPasteImage
      // 
      this.miEditPasteImage.Image = global::Selsanix.Properties.Resources.img_paste;
      this.miEditPasteImage.Name = "miEditPasteImage";
      this.miEditPasteImage.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift)));
      this.miEditPasteImage.Size = new System.Drawing.Size(212, 22);
      this.miEditPasteImage.Tag = "208";
      this.miEditPasteImage.Text = "Paste Image";
      this.miEditPasteImage.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(209, 6);
      // 
      // miEditFrameReplace
      // 
      this.miEditFrameReplace.Image = global::Selsanix.Properties.Resources.img_frame_save;
      this.miEditFrameReplace.Name = "miEditFrameReplace";
      this.miEditFrameReplace.ShortcutKeyDisplayString = "Ctrl+Enter";
      this.miEditFrameReplace.Size = new System.Drawing.Size(212, 22);
      this.miEditFrameReplace.Tag = "209";
      this.miEditFrameReplace.Text = "Replace Frame";
      this.miEditFrameReplace.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditFrameAppend
      // 
      this.miEditFrameAppend.Image = global::Selsanix.Properties.Resources.img_frame_append;
      this.miEditFrameAppend.Name = "miEditFrameAppend";
      this.miEditFrameAppend.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
      this.miEditFrameAppend.Size = new System.Drawing.Size(212, 22);
      this.miEditFrameAppend.Tag = "210";
      this.miEditFrameAppend.Text = "Append Frame";
      this.miEditFrameAppend.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditFrameInsert
      // 
      this.miEditFrameInsert.Image = global::Selsanix.Properties.Resources.img_frame_insert;
      this.miEditFrameInsert.Name = "miEditFrameInsert";
      this.miEditFrameInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
      this.miEditFrameInsert.Size = new System.Drawing.Size(212, 22);
      this.miEditFrameInsert.Tag = "211";
      this.miEditFrameInsert.Text = "Insert Frame";
      this.miEditFrameInsert.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditFrameDelete
      // 
      this.miEditFrameDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEditFrameDeleteCurrent,
            this.miEditFrameDeleteSelected,
            this.miEditFrameDeleteUnselected});
      this.miEditFrameDelete.Image = global::Selsanix.Properties.Resources.img_delete;
      this.miEditFrameDelete.Name = "miEditFrameDelete";
      this.miEditFrameDelete.Size = new System.Drawing.Size(212, 22);
      this.miEditFrameDelete.Text = "Delete Frame";
      // 
      // miEditFrameDeleteCurrent
      // 
      this.miEditFrameDeleteCurrent.Name = "miEditFrameDeleteCurrent";
      this.miEditFrameDeleteCurrent.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
      this.miEditFrameDeleteCurrent.Size = new System.Drawing.Size(165, 22);
      this.miEditFrameDeleteCurrent.Tag = "212";
      this.miEditFrameDeleteCurrent.Text = "Current";
      this.miEditFrameDeleteCurrent.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditFrameDeleteSelected
      // 
      this.miEditFrameDeleteSelected.Name = "miEditFrameDeleteSelected";
      this.miEditFrameDeleteSelected.Size = new System.Drawing.Size(165, 22);
      this.miEditFrameDeleteSelected.Tag = "213";
      this.miEditFrameDeleteSelected.Text = "All Selected";
      this.miEditFrameDeleteSelected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miEditFrameDeleteUnselected
      // 
      this.miEditFrameDeleteUnselected.Name = "miEditFrameDeleteUnselected";
      this.miEditFrameDeleteUnselected.Size = new System.Drawing.Size(165, 22);
      this.miEditFrameDeleteUnselected.Tag = "214";
      this.miEditFrameDeleteUnselected.Text = "All Unselected";
      this.miEditFrameDeleteUnselected.Click += new System.EventHandler(this.MenuEdit_Click);
      // 
      // miView
      // 
      this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewDevices,
            this.miViewFilters,
            this.miViewStatus,
            this.miViewResults,
            this.miViewCalibration,
            this.miViewProject,
            this.toolStripMenuItem11,
            this.miViewColors,
            this.miViewProjectInfo,
            this.miViewProjectToolbar,
            this.miViewMessages,
            this.toolStripMenuItem20,
            this.miViewMenuTop,
            this.miViewMenuBottom,
            this.toolStripMenuItem12,
            this.miViewFullScreen});
      this.miView.Name = "miView";
      this.miView.Size = new System.Drawing.Size(44, 21);
      this.miView.Text = "View";
      // 
      // miViewDevices
      // 
      this.miViewDevices.CheckOnClick = true;
      this.miViewDevices.Name = "miViewDevices";
      this.miViewDevices.ShortcutKeyDisplayString = "";
      this.miViewDevices.ShortcutKeys = System.Windows.Forms.Keys.F4;
      this.miViewDevices.Size = new System.Drawing.Size(170, 22);
      this.miViewDevices.Tag = "301";
      this.miViewDevices.Text = "Devices";
      this.miViewDevices.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewFilters
      // 
      this.miViewFilters.CheckOnClick = true;
      this.miViewFilters.Name = "miViewFilters";
      this.miViewFilters.ShortcutKeyDisplayString = "";
      this.miViewFilters.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.miViewFilters.Size = new System.Drawing.Size(170, 22);
      this.miViewFilters.Tag = "302";
      this.miViewFilters.Text = "Filters";
      this.miViewFilters.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewStatus
      // 
      this.miViewStatus.CheckOnClick = true;
      this.miViewStatus.Name = "miViewStatus";
      this.miViewStatus.ShortcutKeyDisplayString = "";
      this.miViewStatus.ShortcutKeys = System.Windows.Forms.Keys.F6;
      this.miViewStatus.Size = new System.Drawing.Size(170, 22);
      this.miViewStatus.Tag = "303";
      this.miViewStatus.Text = "Status";
      this.miViewStatus.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewResults
      // 
      this.miViewResults.CheckOnClick = true;
      this.miViewResults.Name = "miViewResults";
      this.miViewResults.ShortcutKeyDisplayString = "";
      this.miViewResults.ShortcutKeys = System.Windows.Forms.Keys.F7;
      this.miViewResults.Size = new System.Drawing.Size(170, 22);
      this.miViewResults.Tag = "304";
      this.miViewResults.Text = "Results";
      this.miViewResults.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewCalibration
      // 
      this.miViewCalibration.CheckOnClick = true;
      this.miViewCalibration.Name = "miViewCalibration";
      this.miViewCalibration.ShortcutKeyDisplayString = "";
      this.miViewCalibration.ShortcutKeys = System.Windows.Forms.Keys.F8;
      this.miViewCalibration.Size = new System.Drawing.Size(170, 22);
      this.miViewCalibration.Tag = "305";
      this.miViewCalibration.Text = "Calibration";
      this.miViewCalibration.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewProject
      // 
      this.miViewProject.CheckOnClick = true;
      this.miViewProject.Name = "miViewProject";
      this.miViewProject.ShortcutKeyDisplayString = "";
      this.miViewProject.ShortcutKeys = System.Windows.Forms.Keys.F9;
      this.miViewProject.Size = new System.Drawing.Size(170, 22);
      this.miViewProject.Tag = "306";
      this.miViewProject.Text = "Project";
      this.miViewProject.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // toolStripMenuItem11
      // 
      this.toolStripMenuItem11.Name = "toolStripMenuItem11";
      this.toolStripMenuItem11.Size = new System.Drawing.Size(167, 6);
      // 
      // miViewColors
      // 
      this.miViewColors.CheckOnClick = true;
      this.miViewColors.Name = "miViewColors";
      this.miViewColors.Size = new System.Drawing.Size(170, 22);
      this.miViewColors.Tag = "307";
      this.miViewColors.Text = "Colors Strip";
      this.miViewColors.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewProjectInfo
      // 
      this.miViewProjectInfo.CheckOnClick = true;
      this.miViewProjectInfo.Name = "miViewProjectInfo";
      this.miViewProjectInfo.Size = new System.Drawing.Size(170, 22);
      this.miViewProjectInfo.Tag = "308";
      this.miViewProjectInfo.Text = "Project Info";
      this.miViewProjectInfo.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewProjectToolbar
      // 
      this.miViewProjectToolbar.CheckOnClick = true;
      this.miViewProjectToolbar.Name = "miViewProjectToolbar";
      this.miViewProjectToolbar.Size = new System.Drawing.Size(170, 22);
      this.miViewProjectToolbar.Tag = "309";
      this.miViewProjectToolbar.Text = "Project Toolbar";
      this.miViewProjectToolbar.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewMessages
      // 
      this.miViewMessages.CheckOnClick = true;
      this.miViewMessages.Name = "miViewMessages";
      this.miViewMessages.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
      this.miViewMessages.Size = new System.Drawing.Size(170, 22);
      this.miViewMessages.Tag = "310";
      this.miViewMessages.Text = "Messages";
      this.miViewMessages.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // toolStripMenuItem20
      // 
      this.toolStripMenuItem20.Name = "toolStripMenuItem20";
      this.toolStripMenuItem20.Size = new System.Drawing.Size(167, 6);
      // 
      // miViewMenuTop
      // 
      this.miViewMenuTop.Name = "miViewMenuTop";
      this.miViewMenuTop.Size = new System.Drawing.Size(170, 22);
      this.miViewMenuTop.Tag = "311";
      this.miViewMenuTop.Text = "Menu at Top";
      this.miViewMenuTop.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miViewMenuBottom
      // 
      this.miViewMenuBottom.Name = "miViewMenuBottom";
      this.miViewMenuBottom.Size = new System.Drawing.Size(170, 22);
      this.miViewMenuBottom.Tag = "312";
      this.miViewMenuBottom.Text = "Menu at Bottom";
      this.miViewMenuBottom.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // toolStripMenuItem12
      // 
      this.toolStripMenuItem12.Name = "toolStripMenuItem12";
      this.toolStripMenuItem12.Size = new System.Drawing.Size(167, 6);
      // 
      // miViewFullScreen
      // 
      this.miViewFullScreen.CheckOnClick = true;
      this.miViewFullScreen.Name = "miViewFullScreen";
      this.miViewFullScreen.ShortcutKeyDisplayString = "";
      this.miViewFullScreen.ShortcutKeys = System.Windows.Forms.Keys.F11;
      this.miViewFullScreen.Size = new System.Drawing.Size(170, 22);
      this.miViewFullScreen.Tag = "313";
      this.miViewFullScreen.Text = "Fullscreen";
      this.miViewFullScreen.Click += new System.EventHandler(this.MenuView_Click);
      // 
      // miTools
      // 
      this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsImageProperties,
            this.toolStripMenuItem6,
            this.miToolsCCDFilter,
            this.miToolsExtract,
            this.miToolsCalib,
            this.miToolsThick,
            this.miToolsProjectEval,
            this.toolStripMenuItem10,
            this.miToolsMask,
            this.imageTransformationToolStripMenuItem});
      this.miTools.Name = "miTools";
      this.miTools.Size = new System.Drawing.Size(48, 21);
      this.miTools.Text = "Tools";
      // 
      // miToolsImageProperties
      // 
      this.miToolsImageProperties.Image = global::Selsanix.Properties.Resources.img_image_info;
      this.miToolsImageProperties.Name = "miToolsImageProperties";
      this.miToolsImageProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Alt)));
      this.miToolsImageProperties.Size = new System.Drawing.Size(229, 22);
      this.miToolsImageProperties.Tag = "401";
      this.miToolsImageProperties.Text = "Image Properties...";
      this.miToolsImageProperties.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem6
      // 
      this.toolStripMenuItem6.Name = "toolStripMenuItem6";
      this.toolStripMenuItem6.Size = new System.Drawing.Size(226, 6);
      // 
      // miToolsCCDFilter
      // 
      this.miToolsCCDFilter.Name = "miToolsCCDFilter";
      this.miToolsCCDFilter.Size = new System.Drawing.Size(229, 22);
      this.miToolsCCDFilter.Tag = "402";
      this.miToolsCCDFilter.Text = "CCD Filter";
      this.miToolsCCDFilter.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsExtract
      // 
      this.miToolsExtract.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsExtractR,
            this.miToolsExtractG,
            this.miToolsExtractB,
            this.miToolsExtractGreyscale,
            this.miToolsExtract16_3,
            this.toolStripMenuItem7,
            this.miToolsExtractRefresh});
      this.miToolsExtract.Name = "miToolsExtract";
      this.miToolsExtract.Size = new System.Drawing.Size(229, 22);
      this.miToolsExtract.Text = "Extract Channel";
      // 
      // miToolsExtractR
      // 
      this.miToolsExtractR.Image = global::Selsanix.Properties.Resources.img_filter_red;
      this.miToolsExtractR.Name = "miToolsExtractR";
      this.miToolsExtractR.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtractR.Tag = "403";
      this.miToolsExtractR.Text = "8bit Red";
      this.miToolsExtractR.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsExtractG
      // 
      this.miToolsExtractG.Image = global::Selsanix.Properties.Resources.img_filter_green;
      this.miToolsExtractG.Name = "miToolsExtractG";
      this.miToolsExtractG.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtractG.Tag = "404";
      this.miToolsExtractG.Text = "8bit Green";
      this.miToolsExtractG.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsExtractB
      // 
      this.miToolsExtractB.Image = global::Selsanix.Properties.Resources.img_filter_blue;
      this.miToolsExtractB.Name = "miToolsExtractB";
      this.miToolsExtractB.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtractB.Tag = "405";
      this.miToolsExtractB.Text = "8bit Blue";
      this.miToolsExtractB.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsExtractGreyscale
      // 
      this.miToolsExtractGreyscale.Image = global::Selsanix.Properties.Resources.img_filter_grey;
      this.miToolsExtractGreyscale.Name = "miToolsExtractGreyscale";
      this.miToolsExtractGreyscale.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtractGreyscale.Tag = "406";
      this.miToolsExtractGreyscale.Text = "Greyscale";
      this.miToolsExtractGreyscale.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsExtract16_3
      // 
      this.miToolsExtract16_3.Name = "miToolsExtract16_3";
      this.miToolsExtract16_3.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtract16_3.Tag = "407";
      this.miToolsExtract16_3.Text = "16+3bit Value";
      this.miToolsExtract16_3.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem7
      // 
      this.toolStripMenuItem7.Name = "toolStripMenuItem7";
      this.toolStripMenuItem7.Size = new System.Drawing.Size(143, 6);
      // 
      // miToolsExtractRefresh
      // 
      this.miToolsExtractRefresh.Name = "miToolsExtractRefresh";
      this.miToolsExtractRefresh.Size = new System.Drawing.Size(146, 22);
      this.miToolsExtractRefresh.Tag = "408";
      this.miToolsExtractRefresh.Text = "Refresh";
      this.miToolsExtractRefresh.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsCalib
      // 
      this.miToolsCalib.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsCalibMono,
            this.miToolsCalibChroma,
            this.miToolsCalibPolynomic,
            this.miToolsCalibDefault,
            this.toolStripMenuItem8,
            this.miToolsCalibSelectProfiles,
            this.miToolsCalibShowProfile});
      this.miToolsCalib.Name = "miToolsCalib";
      this.miToolsCalib.Size = new System.Drawing.Size(229, 22);
      this.miToolsCalib.Text = "Calibration";
      // 
      // miToolsCalibMono
      // 
      this.miToolsCalibMono.Image = global::Selsanix.Properties.Resources.img_small_cammono;
      this.miToolsCalibMono.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.miToolsCalibMono.Name = "miToolsCalibMono";
      this.miToolsCalibMono.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Alt)));
      this.miToolsCalibMono.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibMono.Tag = "409";
      this.miToolsCalibMono.Text = "Get Monochromatic";
      this.miToolsCalibMono.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsCalibChroma
      // 
      this.miToolsCalibChroma.Image = global::Selsanix.Properties.Resources.img_small_camcolor;
      this.miToolsCalibChroma.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.miToolsCalibChroma.Name = "miToolsCalibChroma";
      this.miToolsCalibChroma.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
      this.miToolsCalibChroma.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibChroma.Tag = "410";
      this.miToolsCalibChroma.Text = "Get Chromatic";
      this.miToolsCalibChroma.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsCalibPolynomic
      // 
      this.miToolsCalibPolynomic.Name = "miToolsCalibPolynomic";
      this.miToolsCalibPolynomic.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibPolynomic.Tag = "411";
      this.miToolsCalibPolynomic.Text = "Polynomic Calibration";
      this.miToolsCalibPolynomic.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsCalibDefault
      // 
      this.miToolsCalibDefault.Name = "miToolsCalibDefault";
      this.miToolsCalibDefault.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibDefault.Tag = "412";
      this.miToolsCalibDefault.Text = "Default Calibration";
      this.miToolsCalibDefault.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem8
      // 
      this.toolStripMenuItem8.Name = "toolStripMenuItem8";
      this.toolStripMenuItem8.Size = new System.Drawing.Size(219, 6);
      // 
      // miToolsCalibSelectProfiles
      // 
      this.miToolsCalibSelectProfiles.CheckOnClick = true;
      this.miToolsCalibSelectProfiles.Name = "miToolsCalibSelectProfiles";
      this.miToolsCalibSelectProfiles.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
      this.miToolsCalibSelectProfiles.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibSelectProfiles.Tag = "413";
      this.miToolsCalibSelectProfiles.Text = "Select Profiles";
      this.miToolsCalibSelectProfiles.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsCalibShowProfile
      // 
      this.miToolsCalibShowProfile.CheckOnClick = true;
      this.miToolsCalibShowProfile.Name = "miToolsCalibShowProfile";
      this.miToolsCalibShowProfile.Size = new System.Drawing.Size(222, 22);
      this.miToolsCalibShowProfile.Tag = "414";
      this.miToolsCalibShowProfile.Text = "Show Profile";
      this.miToolsCalibShowProfile.Visible = false;
      this.miToolsCalibShowProfile.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsThick
      // 
      this.miToolsThick.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsThickDirect,
            this.miToolsThickSmartSeeds,
            this.miToolsThickSmartPyramid,
            this.miToolsThickSmartColorPyramid,
            this.toolStripMenuItem9,
            this.miToolsThickCorrection,
            this.miToolsThickHistogram});
      this.miToolsThick.Name = "miToolsThick";
      this.miToolsThick.Size = new System.Drawing.Size(229, 22);
      this.miToolsThick.Text = "Thickness Evaluation";
      // 
      // miToolsThickDirect
      // 
      this.miToolsThickDirect.Name = "miToolsThickDirect";
      this.miToolsThickDirect.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickDirect.Tag = "415";
      this.miToolsThickDirect.Text = "Direct 16bit Identification";
      this.miToolsThickDirect.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsThickSmartSeeds
      // 
      this.miToolsThickSmartSeeds.Name = "miToolsThickSmartSeeds";
      this.miToolsThickSmartSeeds.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickSmartSeeds.Tag = "416";
      this.miToolsThickSmartSeeds.Text = "Smart 16bit Seeds";
      this.miToolsThickSmartSeeds.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsThickSmartPyramid
      // 
      this.miToolsThickSmartPyramid.Name = "miToolsThickSmartPyramid";
      this.miToolsThickSmartPyramid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
      this.miToolsThickSmartPyramid.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickSmartPyramid.Tag = "417";
      this.miToolsThickSmartPyramid.Text = "Smart 16bit Pyramid";
      this.miToolsThickSmartPyramid.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsThickSmartColorPyramid
      // 
      this.miToolsThickSmartColorPyramid.Name = "miToolsThickSmartColorPyramid";
      this.miToolsThickSmartColorPyramid.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickSmartColorPyramid.Tag = "418";
      this.miToolsThickSmartColorPyramid.Text = "Smart Color Pyramid";
      this.miToolsThickSmartColorPyramid.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem9
      // 
      this.toolStripMenuItem9.Name = "toolStripMenuItem9";
      this.toolStripMenuItem9.Size = new System.Drawing.Size(218, 6);
      // 
      // miToolsThickCorrection
      // 
      this.miToolsThickCorrection.CheckOnClick = true;
      this.miToolsThickCorrection.Name = "miToolsThickCorrection";
      this.miToolsThickCorrection.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickCorrection.Tag = "419";
      this.miToolsThickCorrection.Text = "Use Correction";
      this.miToolsThickCorrection.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsThickHistogram
      // 
      this.miToolsThickHistogram.Image = global::Selsanix.Properties.Resources.img_histogram;
      this.miToolsThickHistogram.Name = "miToolsThickHistogram";
      this.miToolsThickHistogram.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
      this.miToolsThickHistogram.Size = new System.Drawing.Size(221, 22);
      this.miToolsThickHistogram.Tag = "420";
      this.miToolsThickHistogram.Text = "Histogram";
      this.miToolsThickHistogram.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsProjectEval
      // 
      this.miToolsProjectEval.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsProjectEvalAll,
            this.miToolsProjectEvalMovie});
      this.miToolsProjectEval.Name = "miToolsProjectEval";
      this.miToolsProjectEval.Size = new System.Drawing.Size(229, 22);
      this.miToolsProjectEval.Tag = "";
      this.miToolsProjectEval.Text = "Project Evaluation";
      this.miToolsProjectEval.Visible = false;
      // 
      // miToolsProjectEvalAll
      // 
      this.miToolsProjectEvalAll.Name = "miToolsProjectEvalAll";
      this.miToolsProjectEvalAll.Size = new System.Drawing.Size(144, 22);
      this.miToolsProjectEvalAll.Tag = "421";
      this.miToolsProjectEvalAll.Text = "All Frames";
      this.miToolsProjectEvalAll.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsProjectEvalMovie
      // 
      this.miToolsProjectEvalMovie.Name = "miToolsProjectEvalMovie";
      this.miToolsProjectEvalMovie.Size = new System.Drawing.Size(144, 22);
      this.miToolsProjectEvalMovie.Tag = "422";
      this.miToolsProjectEvalMovie.Text = "Create Movie";
      this.miToolsProjectEvalMovie.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem10
      // 
      this.toolStripMenuItem10.Name = "toolStripMenuItem10";
      this.toolStripMenuItem10.Size = new System.Drawing.Size(226, 6);
      // 
      // miToolsMask
      // 
      this.miToolsMask.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsMaskRect,
            this.miToolsMaskCircular,
            this.miToolsMaskParabolic,
            this.miToolsMaskHyperbolic,
            this.toolStripMenuItem28,
            this.miToolsMaskFill});
      this.miToolsMask.Name = "miToolsMask";
      this.miToolsMask.Size = new System.Drawing.Size(229, 22);
      this.miToolsMask.Text = "Mask Selection";
      // 
      // miToolsMaskRect
      // 
      this.miToolsMaskRect.Image = global::Selsanix.Properties.Resources.img_mask_rectangular;
      this.miToolsMaskRect.Name = "miToolsMaskRect";
      this.miToolsMaskRect.Size = new System.Drawing.Size(180, 22);
      this.miToolsMaskRect.Tag = "423";
      this.miToolsMaskRect.Text = "Rectangular Black";
      this.miToolsMaskRect.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsMaskCircular
      // 
      this.miToolsMaskCircular.Image = global::Selsanix.Properties.Resources.img_mask_circular;
      this.miToolsMaskCircular.Name = "miToolsMaskCircular";
      this.miToolsMaskCircular.Size = new System.Drawing.Size(180, 22);
      this.miToolsMaskCircular.Tag = "424";
      this.miToolsMaskCircular.Text = "Circular Black";
      this.miToolsMaskCircular.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsMaskParabolic
      // 
      this.miToolsMaskParabolic.Name = "miToolsMaskParabolic";
      this.miToolsMaskParabolic.Size = new System.Drawing.Size(180, 22);
      this.miToolsMaskParabolic.Tag = "425";
      this.miToolsMaskParabolic.Text = "Parabolic Gradient";
      this.miToolsMaskParabolic.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsMaskHyperbolic
      // 
      this.miToolsMaskHyperbolic.Name = "miToolsMaskHyperbolic";
      this.miToolsMaskHyperbolic.Size = new System.Drawing.Size(180, 22);
      this.miToolsMaskHyperbolic.Tag = "426";
      this.miToolsMaskHyperbolic.Text = "Hyperbolic Gradient";
      this.miToolsMaskHyperbolic.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem28
      // 
      this.toolStripMenuItem28.Name = "toolStripMenuItem28";
      this.toolStripMenuItem28.Size = new System.Drawing.Size(177, 6);
      // 
      // miToolsMaskFill
      // 
      this.miToolsMaskFill.Image = global::Selsanix.Properties.Resources.img_mask_fill;
      this.miToolsMaskFill.Name = "miToolsMaskFill";
      this.miToolsMaskFill.Size = new System.Drawing.Size(180, 22);
      this.miToolsMaskFill.Tag = "427";
      this.miToolsMaskFill.Text = "Fill Inside";
      this.miToolsMaskFill.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // imageTransformationToolStripMenuItem
      // 
      this.imageTransformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsTrnRotStraight,
            this.miToolsTrnRot90ccw,
            this.miToolsTrnRot90cw,
            this.miToolsTrnRotCustom,
            this.toolStripMenuItem32,
            this.miToolsTrnFlipHoriz,
            this.miToolsTrnFlipVert,
            this.toolStripMenuItem34,
            this.miToolsTrnResizeClip,
            this.miToolsTrnResizeCustom});
      this.imageTransformationToolStripMenuItem.Name = "imageTransformationToolStripMenuItem";
      this.imageTransformationToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
      this.imageTransformationToolStripMenuItem.Text = "Transformation";
      // 
      // miToolsTrnRotStraight
      // 
      this.miToolsTrnRotStraight.Image = global::Selsanix.Properties.Resources.img_straighten;
      this.miToolsTrnRotStraight.Name = "miToolsTrnRotStraight";
      this.miToolsTrnRotStraight.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnRotStraight.Tag = "428";
      this.miToolsTrnRotStraight.Text = "Straighten";
      this.miToolsTrnRotStraight.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsTrnRot90ccw
      // 
      this.miToolsTrnRot90ccw.Image = global::Selsanix.Properties.Resources.img_rotate_left;
      this.miToolsTrnRot90ccw.Name = "miToolsTrnRot90ccw";
      this.miToolsTrnRot90ccw.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnRot90ccw.Tag = "429";
      this.miToolsTrnRot90ccw.Text = "Rotate +90° (ccw)";
      this.miToolsTrnRot90ccw.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsTrnRot90cw
      // 
      this.miToolsTrnRot90cw.Image = global::Selsanix.Properties.Resources.img_rotate_right;
      this.miToolsTrnRot90cw.Name = "miToolsTrnRot90cw";
      this.miToolsTrnRot90cw.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnRot90cw.Tag = "430";
      this.miToolsTrnRot90cw.Text = "Rotate -90° (cw)";
      this.miToolsTrnRot90cw.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsTrnRotCustom
      // 
      this.miToolsTrnRotCustom.Name = "miToolsTrnRotCustom";
      this.miToolsTrnRotCustom.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnRotCustom.Tag = "431";
      this.miToolsTrnRotCustom.Text = "Custom Rotate...";
      this.miToolsTrnRotCustom.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem32
      // 
      this.toolStripMenuItem32.Name = "toolStripMenuItem32";
      this.toolStripMenuItem32.Size = new System.Drawing.Size(165, 6);
      // 
      // miToolsTrnFlipHoriz
      // 
      this.miToolsTrnFlipHoriz.Image = global::Selsanix.Properties.Resources.img_flip_horiz;
      this.miToolsTrnFlipHoriz.Name = "miToolsTrnFlipHoriz";
      this.miToolsTrnFlipHoriz.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnFlipHoriz.Tag = "432";
      this.miToolsTrnFlipHoriz.Text = "Flip Horizontal";
      this.miToolsTrnFlipHoriz.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsTrnFlipVert
      // 
      this.miToolsTrnFlipVert.Image = global::Selsanix.Properties.Resources.img_flip_vert;
      this.miToolsTrnFlipVert.Name = "miToolsTrnFlipVert";
      this.miToolsTrnFlipVert.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnFlipVert.Tag = "433";
      this.miToolsTrnFlipVert.Text = "Flip Vertical";
      this.miToolsTrnFlipVert.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // toolStripMenuItem34
      // 
      this.toolStripMenuItem34.Name = "toolStripMenuItem34";
      this.toolStripMenuItem34.Size = new System.Drawing.Size(165, 6);
      // 
      // miToolsTrnResizeClip
      // 
      this.miToolsTrnResizeClip.Image = global::Selsanix.Properties.Resources.img_resize_mask;
      this.miToolsTrnResizeClip.Name = "miToolsTrnResizeClip";
      this.miToolsTrnResizeClip.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnResizeClip.Tag = "434";
      this.miToolsTrnResizeClip.Text = "Resize to Mask";
      this.miToolsTrnResizeClip.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miToolsTrnResizeCustom
      // 
      this.miToolsTrnResizeCustom.Name = "miToolsTrnResizeCustom";
      this.miToolsTrnResizeCustom.Size = new System.Drawing.Size(168, 22);
      this.miToolsTrnResizeCustom.Tag = "435";
      this.miToolsTrnResizeCustom.Text = "Custom Resize...";
      this.miToolsTrnResizeCustom.Click += new System.EventHandler(this.MenuTools_Click);
      // 
      // miOptions
      // 
      this.miOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsPreferences,
            this.toolStripMenuItem13,
            this.miOptionsCalib,
            this.miOptionsEval,
            this.miOptionsColor,
            this.miOptionsAntialiasing,
            this.toolStripMenuItem15,
            this.miOptionsComponents});
      this.miOptions.Name = "miOptions";
      this.miOptions.Size = new System.Drawing.Size(61, 21);
      this.miOptions.Text = "Options";
      // 
      // miOptionsPreferences
      // 
      this.miOptionsPreferences.Image = global::Selsanix.Properties.Resources.img_preferences;
      this.miOptionsPreferences.Name = "miOptionsPreferences";
      this.miOptionsPreferences.Size = new System.Drawing.Size(179, 22);
      this.miOptionsPreferences.Tag = "501";
      this.miOptionsPreferences.Text = "Preferences...";
      this.miOptionsPreferences.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // toolStripMenuItem13
      // 
      this.toolStripMenuItem13.Name = "toolStripMenuItem13";
      this.toolStripMenuItem13.Size = new System.Drawing.Size(176, 6);
      // 
      // miOptionsCalib
      // 
      this.miOptionsCalib.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsCalibDefault,
            this.miOptionsCalibCustom});
      this.miOptionsCalib.Name = "miOptionsCalib";
      this.miOptionsCalib.Size = new System.Drawing.Size(179, 22);
      this.miOptionsCalib.Text = "Calibration";
      // 
      // miOptionsCalibDefault
      // 
      this.miOptionsCalibDefault.Name = "miOptionsCalibDefault";
      this.miOptionsCalibDefault.Size = new System.Drawing.Size(116, 22);
      this.miOptionsCalibDefault.Tag = "502";
      this.miOptionsCalibDefault.Text = "Default";
      this.miOptionsCalibDefault.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsCalibCustom
      // 
      this.miOptionsCalibCustom.Checked = true;
      this.miOptionsCalibCustom.CheckState = System.Windows.Forms.CheckState.Checked;
      this.miOptionsCalibCustom.Name = "miOptionsCalibCustom";
      this.miOptionsCalibCustom.Size = new System.Drawing.Size(116, 22);
      this.miOptionsCalibCustom.Tag = "503";
      this.miOptionsCalibCustom.Text = "Custom";
      this.miOptionsCalibCustom.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsEval
      // 
      this.miOptionsEval.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsEvalPixelItp,
            this.miOptionsEvalPressCorr,
            this.toolStripMenuItem14,
            this.miOptionsEvalPressHertzian,
            this.miOptionsEvalPressEvaluated,
            this.toolStripMenuItem16,
            this.miOptionsEvalLoadActPress,
            this.miOptionsEvalApplyPressCorr});
      this.miOptionsEval.Name = "miOptionsEval";
      this.miOptionsEval.Size = new System.Drawing.Size(179, 22);
      this.miOptionsEval.Text = "Evaluation";
      // 
      // miOptionsEvalPixelItp
      // 
      this.miOptionsEvalPixelItp.CheckOnClick = true;
      this.miOptionsEvalPixelItp.Name = "miOptionsEvalPixelItp";
      this.miOptionsEvalPixelItp.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalPixelItp.Tag = "504";
      this.miOptionsEvalPixelItp.Text = "Pixel Interpolation";
      this.miOptionsEvalPixelItp.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsEvalPressCorr
      // 
      this.miOptionsEvalPressCorr.CheckOnClick = true;
      this.miOptionsEvalPressCorr.Name = "miOptionsEvalPressCorr";
      this.miOptionsEvalPressCorr.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
      this.miOptionsEvalPressCorr.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalPressCorr.Tag = "505";
      this.miOptionsEvalPressCorr.Text = "Pressure Correction";
      this.miOptionsEvalPressCorr.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // toolStripMenuItem14
      // 
      this.toolStripMenuItem14.Name = "toolStripMenuItem14";
      this.toolStripMenuItem14.Size = new System.Drawing.Size(215, 6);
      // 
      // miOptionsEvalPressHertzian
      // 
      this.miOptionsEvalPressHertzian.Name = "miOptionsEvalPressHertzian";
      this.miOptionsEvalPressHertzian.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalPressHertzian.Tag = "506";
      this.miOptionsEvalPressHertzian.Text = "Parabolic Hertzian Pressure";
      this.miOptionsEvalPressHertzian.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsEvalPressEvaluated
      // 
      this.miOptionsEvalPressEvaluated.Name = "miOptionsEvalPressEvaluated";
      this.miOptionsEvalPressEvaluated.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalPressEvaluated.Tag = "507";
      this.miOptionsEvalPressEvaluated.Text = "Evaluated Pressure";
      this.miOptionsEvalPressEvaluated.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // toolStripMenuItem16
      // 
      this.toolStripMenuItem16.Name = "toolStripMenuItem16";
      this.toolStripMenuItem16.Size = new System.Drawing.Size(215, 6);
      this.toolStripMenuItem16.Visible = false;
      // 
      // miOptionsEvalLoadActPress
      // 
      this.miOptionsEvalLoadActPress.CheckOnClick = true;
      this.miOptionsEvalLoadActPress.Name = "miOptionsEvalLoadActPress";
      this.miOptionsEvalLoadActPress.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalLoadActPress.Tag = "508";
      this.miOptionsEvalLoadActPress.Text = "Load Active Pressure";
      this.miOptionsEvalLoadActPress.Visible = false;
      this.miOptionsEvalLoadActPress.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsEvalApplyPressCorr
      // 
      this.miOptionsEvalApplyPressCorr.Name = "miOptionsEvalApplyPressCorr";
      this.miOptionsEvalApplyPressCorr.Size = new System.Drawing.Size(218, 22);
      this.miOptionsEvalApplyPressCorr.Tag = "509";
      this.miOptionsEvalApplyPressCorr.Text = "Apply Pressure Correction";
      this.miOptionsEvalApplyPressCorr.Visible = false;
      this.miOptionsEvalApplyPressCorr.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsColor
      // 
      this.miOptionsColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOptionsColorRGB,
            this.miOptionsColorLab});
      this.miOptionsColor.Name = "miOptionsColor";
      this.miOptionsColor.Size = new System.Drawing.Size(179, 22);
      this.miOptionsColor.Text = "Color Coord. Model";
      // 
      // miOptionsColorRGB
      // 
      this.miOptionsColorRGB.Name = "miOptionsColorRGB";
      this.miOptionsColorRGB.Size = new System.Drawing.Size(108, 22);
      this.miOptionsColorRGB.Tag = "510";
      this.miOptionsColorRGB.Text = "RGB";
      this.miOptionsColorRGB.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsColorLab
      // 
      this.miOptionsColorLab.Name = "miOptionsColorLab";
      this.miOptionsColorLab.Size = new System.Drawing.Size(108, 22);
      this.miOptionsColorLab.Tag = "511";
      this.miOptionsColorLab.Text = "L*a*b*";
      this.miOptionsColorLab.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miOptionsAntialiasing
      // 
      this.miOptionsAntialiasing.CheckOnClick = true;
      this.miOptionsAntialiasing.Name = "miOptionsAntialiasing";
      this.miOptionsAntialiasing.Size = new System.Drawing.Size(179, 22);
      this.miOptionsAntialiasing.Tag = "512";
      this.miOptionsAntialiasing.Text = "Antialiasing";
      this.miOptionsAntialiasing.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // toolStripMenuItem15
      // 
      this.toolStripMenuItem15.Name = "toolStripMenuItem15";
      this.toolStripMenuItem15.Size = new System.Drawing.Size(176, 6);
      // 
      // miOptionsComponents
      // 
      this.miOptionsComponents.Image = global::Selsanix.Properties.Resources.img_gears;
      this.miOptionsComponents.Name = "miOptionsComponents";
      this.miOptionsComponents.Size = new System.Drawing.Size(179, 22);
      this.miOptionsComponents.Tag = "513";
      this.miOptionsComponents.Text = "Components...";
      this.miOptionsComponents.Click += new System.EventHandler(this.MenuOptions_Click);
      // 
      // miHelp
      // 
      this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpContents,
            this.miHelpUsing,
            this.miHelpTools,
            this.miHelpMenus,
            this.miHelpTips,
            this.toolStripMenuItem23,
            this.miHelpLicense,
            this.miHelpNETInfo,
            this.miHelpHome,
            this.toolStripMenuItem19,
            this.miHelpAbout});
      this.miHelp.Name = "miHelp";
      this.miHelp.Size = new System.Drawing.Size(44, 21);
      this.miHelp.Text = "Help";
      // 
      // miHelpContents
      // 
      this.miHelpContents.Image = global::Selsanix.Properties.Resources.img_help;
      this.miHelpContents.Name = "miHelpContents";
      this.miHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.miHelpContents.Size = new System.Drawing.Size(151, 22);
      this.miHelpContents.Tag = "601";
      this.miHelpContents.Text = "Contents";
      this.miHelpContents.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpUsing
      // 
      this.miHelpUsing.Name = "miHelpUsing";
      this.miHelpUsing.Size = new System.Drawing.Size(151, 22);
      this.miHelpUsing.Tag = "602";
      this.miHelpUsing.Text = "Using SelsaNix";
      this.miHelpUsing.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpTools
      // 
      this.miHelpTools.Name = "miHelpTools";
      this.miHelpTools.Size = new System.Drawing.Size(151, 22);
      this.miHelpTools.Tag = "603";
      this.miHelpTools.Text = "Tools";
      this.miHelpTools.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpMenus
      // 
      this.miHelpMenus.Name = "miHelpMenus";
      this.miHelpMenus.Size = new System.Drawing.Size(151, 22);
      this.miHelpMenus.Tag = "604";
      this.miHelpMenus.Text = "Menus";
      this.miHelpMenus.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpTips
      // 
      this.miHelpTips.Name = "miHelpTips";
      this.miHelpTips.Size = new System.Drawing.Size(151, 22);
      this.miHelpTips.Tag = "605";
      this.miHelpTips.Text = "Hints && Tips";
      this.miHelpTips.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // toolStripMenuItem23
      // 
      this.toolStripMenuItem23.Name = "toolStripMenuItem23";
      this.toolStripMenuItem23.Size = new System.Drawing.Size(148, 6);
      // 
      // miHelpLicense
      // 
      this.miHelpLicense.Image = global::Selsanix.Properties.Resources.img_key;
      this.miHelpLicense.Name = "miHelpLicense";
      this.miHelpLicense.Size = new System.Drawing.Size(151, 22);
      this.miHelpLicense.Tag = "606";
      this.miHelpLicense.Text = "License...";
      this.miHelpLicense.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpNETInfo
      // 
      this.miHelpNETInfo.Image = global::Selsanix.Properties.Resources.img_netfw;
      this.miHelpNETInfo.Name = "miHelpNETInfo";
      this.miHelpNETInfo.Size = new System.Drawing.Size(151, 22);
      this.miHelpNETInfo.Tag = "607";
      this.miHelpNETInfo.Text = ".NET Info...";
      this.miHelpNETInfo.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // miHelpHome
      // 
      this.miHelpHome.Image = global::Selsanix.Properties.Resources.img_home;
      this.miHelpHome.Name = "miHelpHome";
      this.miHelpHome.Size = new System.Drawing.Size(151, 22);
      this.miHelpHome.Tag = "608";
      this.miHelpHome.Text = "Homepage";
      this.miHelpHome.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // toolStripMenuItem19
      // 
      this.toolStripMenuItem19.Name = "toolStripMenuItem19";
      this.toolStripMenuItem19.Size = new System.Drawing.Size(148, 6);
      // 
      // miHelpAbout
      // 
      this.miHelpAbout.Name = "miHelpAbout";
      this.miHelpAbout.Size = new System.Drawing.Size(151, 22);
      this.miHelpAbout.Tag = "609";
      this.miHelpAbout.Text = "About...";
      this.miHelpAbout.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // toolStripIcon
      // 
      this.toolStripIcon.Dock = System.Windows.Forms.DockStyle.Left;
      this.toolStripIcon.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbIcon,
            this.tslLogo});
      this.toolStripIcon.ItemToolTips = ToolTipsTypes.Always;
      this.toolStripIcon.Kind = ToolStripKinds.Main;
      this.toolStripIcon.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStripIcon.Location = new System.Drawing.Point(0, 0);
      this.toolStripIcon.Name = "toolStripIcon";
      this.toolStripIcon.ShowItemToolTips = false;
      this.toolStripIcon.Size = new System.Drawing.Size(51, 25);
      this.toolStripIcon.TabIndex = 3;
      this.toolStripIcon.Text = "aToolStrip1";
      // 
      // tsbIcon
      // 
      this.tsbIcon.AutoToolTip = false;
      this.tsbIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbIcon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.toolStripMenuItem27,
            this.minimizeToolStripMenuItem,
            this.closeToolStripMenuItem});
      this.tsbIcon.Image = global::Selsanix.Properties.Resources.img_winicon;
      this.tsbIcon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsbIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbIcon.Name = "tsbIcon";
      this.tsbIcon.ShowDropDownArrow = false;
      this.tsbIcon.Size = new System.Drawing.Size(28, 22);
      this.tsbIcon.Text = "toolStripButton13";
      // 
      // aboutToolStripMenuItem1
      // 
      this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
      this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
      this.aboutToolStripMenuItem1.Tag = "609";
      this.aboutToolStripMenuItem1.Text = "About...";
      this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.MenuHelp_Click);
      // 
      // toolStripMenuItem27
      // 
      this.toolStripMenuItem27.Name = "toolStripMenuItem27";
      this.toolStripMenuItem27.Size = new System.Drawing.Size(120, 6);
      // 
      // minimizeToolStripMenuItem
      // 
      this.minimizeToolStripMenuItem.Image = global::Selsanix.Properties.Resources.img_winminimize;
      this.minimizeToolStripMenuItem.Name = "minimizeToolStripMenuItem";
      this.minimizeToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.minimizeToolStripMenuItem.Tag = "116";
      this.minimizeToolStripMenuItem.Text = "Minimize";
      this.minimizeToolStripMenuItem.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // closeToolStripMenuItem
      // 
      this.closeToolStripMenuItem.Image = global::Selsanix.Properties.Resources.img_winclose;
      this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
      this.closeToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
      this.closeToolStripMenuItem.Tag = "117";
      this.closeToolStripMenuItem.Text = "Close";
      this.closeToolStripMenuItem.Click += new System.EventHandler(this.MenuFile_Click);
      // 
      // tslLogo
      // 
      this.tslLogo.AutoToolTip = true;
      this.tslLogo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.tslLogo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tslLogo.Margin = new System.Windows.Forms.Padding(0);
      this.tslLogo.Name = "tslLogo";
      this.tslLogo.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
      this.tslLogo.Size = new System.Drawing.Size(20, 25);
      this.tslLogo.ToolTipText = "AppDesc...";
      this.tslLogo.Click += new System.EventHandler(this.tslLogo_Click);
      // 
      // worker
      // 
      this.worker.WorkerReportsProgress = true;
      this.worker.WorkerSupportsCancellation = true;
      this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerMain_DoWork);
      this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerMain_RunWorkerCompleted);
      this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workerMain_ProgressChanged);
      // 
      // timerMessages
      // 
      this.timerMessages.Tick += new System.EventHandler(this.timerMessages_Tick);
      // 
      // timerContact
      // 
      this.timerContact.Interval = 5000;
      this.timerContact.Tick += new System.EventHandler(this.timerContact_Tick);
      // 
      // timerPanels
      // 
      this.timerPanels.Interval = 300;
      this.timerPanels.Tick += new System.EventHandler(this.timerPanels_Tick);
      // 
      // timerOverburns
      // 
      this.timerOverburns.Interval = 5000;
      this.timerOverburns.Tick += new System.EventHandler(this.timerOverburns_Tick);
      // 
      // timerUsrThickMark
      // 
      this.timerUsrThickMark.Interval = 5000;
      this.timerUsrThickMark.Tick += new System.EventHandler(this.timerUsrThickMark_Tick);
      // 
      // MainForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.ControlDark;
      this.ClientSize = new System.Drawing.Size(1208, 673);
      this.Controls.Add(this.panelBack);
      this.Controls.Add(this.panelCalibration);
      this.Controls.Add(this.panelProject);
      this.Controls.Add(this.panelColors);
      this.Controls.Add(this.panelToolbar);
      this.DoubleBuffered = true;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "MainForm";
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
      this.cmPicture.ResumeLayout(false);
      this.panelCalibration.ResumeLayout(false);
      this.panelCalibrationMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numCalibProfile)).EndInit();
      this.panelCalibrationTop.ResumeLayout(false);
      this.panelCalibrationTop.PerformLayout();
      this.toolStripCalibration2.ResumeLayout(false);
      this.toolStripCalibration2.PerformLayout();
      this.panelCalibrationInfo.ResumeLayout(false);
      this.panelCalibrationInfo.PerformLayout();
      this.tablePanelCalibration.ResumeLayout(false);
      this.tablePanelCalibration.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPhaseX100)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numIndexX1000)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numWaveLength)).EndInit();
      this.toolStripCalibration.ResumeLayout(false);
      this.toolStripCalibration.PerformLayout();
      this.panelProject.ResumeLayout(false);
      this.panelProject.PerformLayout();
      this.panelProjectMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridFrames)).EndInit();
      this.cmGrid.ResumeLayout(false);
      this.cmGridFrames.ResumeLayout(false);
      this.toolStripProject2.ResumeLayout(false);
      this.toolStripProject2.PerformLayout();
      this.panelProjectInfo.ResumeLayout(false);
      this.panelProjectInfo.PerformLayout();
      this.tablePanelProjectInfo.ResumeLayout(false);
      this.tablePanelProjectInfo.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numElasticity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numViscosity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRefract)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numViscPressCoef)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRadius)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numEllipticity)).EndInit();
      this.toolStripProject.ResumeLayout(false);
      this.toolStripProject.PerformLayout();
      this.panelToolbar.ResumeLayout(false);
      this.panelToolbar.PerformLayout();
      this.toolStripMain.ResumeLayout(false);
      this.toolStripMain.PerformLayout();
      this.menuStripMain.ResumeLayout(false);
      this.menuStripMain.PerformLayout();
      this.toolStripIcon.ResumeLayout(false);
      this.toolStripIcon.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
