/*
 * Holds the main window's control references, drawing resources and working state, and releases
 * the resources it owns when the form is disposed. The controls are plain fields: menu items,
 * toolbar buttons, panels, grids, context menus, file dialogs, a background worker and five
 * Windows Forms timers. State fields cover zoom, custom rotation and resize settings, recent
 * files, the current and last actions, the helper windows, the picture panel and the project.
 * Dispose follows the standard Dispose(bool) pattern. When disposing is true it frees the
 * component container, the pen, the brush and the four fonts, then releases the picture panel and
 * the calibration. It always ends by calling the base Form.Dispose.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Selsanix
{
    public partial class MainForm : Form, IMsgLogForm
    {
        #region controls

        /// <summary>
        /// Container for non-visual components such as timers and context menus. Dispose disposes
        /// it when it is non-null, which in turn disposes every component that was added to it.
        /// </summary>
        private IContainer components;
        private AFramePanel panelToolbar;
        private AToolStrip toolStripMain;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbUndo;
        private ToolStripButton tsbRedo;
        private AMenuStrip menuStripMain;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miFileNew;
        private ToolStripMenuItem miFileOpen;
        private ToolStripMenuItem miFileBatch;
        private ToolStripMenuItem miFileSave;
        private ToolStripMenuItem miFileScanner;
        private ToolStripMenuItem miFileGrabber;
        private ToolStripMenuItem miFilePrint;
        private ToolStripMenuItem imageToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem resultsToolStripMenuItem;
        private ToolStripSeparator miFileCloseDivider;
        private ToolStripMenuItem miFileClose;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miEditUndo;
        private ToolStripMenuItem miEditRedo;
        private ToolStripMenuItem miEditReloadImage;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem miEditCopy;
        private ToolStripMenuItem miEditCopyImage;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem miEditCopyProfileData;
        private ToolStripMenuItem miEditCopyResultImage;
        private ToolStripMenuItem miEditCopyReportRange;
        private ToolStripMenuItem miEditPasteImage;
        private ToolStripMenuItem miEditFrameDelete;
        private ToolStripMenuItem miView;
        private ToolStripMenuItem miViewDevices;
        private ToolStripMenuItem miViewFilters;
        private ToolStripMenuItem miViewStatus;
        private ToolStripMenuItem miViewResults;
        private ToolStripMenuItem miViewCalibration;
        private ToolStripMenuItem miViewProject;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem miViewColors;
        private ToolStripMenuItem miViewProjectInfo;
        private ToolStripMenuItem miTools;
        private ToolStripMenuItem miToolsImageProperties;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem miToolsCCDFilter;
        private ToolStripMenuItem miToolsExtract;
        private ToolStripMenuItem miToolsExtractR;
        private ToolStripMenuItem miToolsExtractG;
        private ToolStripMenuItem miToolsExtractB;
        private ToolStripMenuItem miToolsExtractGreyscale;
        private ToolStripMenuItem miToolsExtract16_3;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem miToolsExtractRefresh;
        private ToolStripMenuItem miToolsCalib;
        private ToolStripMenuItem miToolsCalibMono;
        private ToolStripMenuItem miToolsCalibChroma;
        private ToolStripMenuItem miToolsCalibPolynomic;
        private ToolStripMenuItem miToolsCalibDefault;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem miToolsCalibSelectProfiles;
        private ToolStripMenuItem miToolsThick;
        private ToolStripMenuItem miToolsThickDirect;
        private ToolStripMenuItem miToolsThickSmartSeeds;
        private ToolStripMenuItem miToolsThickSmartPyramid;
        private ToolStripMenuItem miToolsThickSmartColorPyramid;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem miToolsThickCorrection;
        private ToolStripMenuItem miToolsProjectEval;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem miToolsMask;
        private ToolStripMenuItem miToolsMaskRect;
        private ToolStripMenuItem miToolsMaskCircular;
        private ToolStripMenuItem miToolsMaskParabolic;
        private ToolStripMenuItem miToolsMaskHyperbolic;
        private ToolStripMenuItem miOptions;
        private ToolStripMenuItem miOptionsPreferences;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem miOptionsCalib;
        private ToolStripMenuItem miOptionsCalibDefault;
        private ToolStripMenuItem miOptionsCalibCustom;
        private ToolStripMenuItem miOptionsEval;
        private ToolStripMenuItem miOptionsEvalPixelItp;
        private ToolStripMenuItem miOptionsEvalPressCorr;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem miOptionsComponents;
        private ToolStripMenuItem miHelp;
        private ToolStripMenuItem miHelpContents;
        private ToolStripMenuItem miHelpUsing;
        private ToolStripMenuItem miHelpTools;
        private ToolStripMenuItem miHelpMenus;
        private ToolStripMenuItem miHelpTips;
        private ToolStripSeparator toolStripMenuItem19;
        private ToolStripMenuItem miHelpAbout;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbDevices;
        private ToolStripButton tsbFilters;
        private ToolStripButton tsbStatus;
        private ToolStripButton tsbResults;
        private ToolStripButton tsbCalibration;
        private ToolStripButton tsbProject;
        private ToolStripMenuItem miHelpHome;
        private ToolStripButton tsbGrabber;
        private ToolStripButton tsbPreferences;
        private ToolStripSeparator toolStripMenuItem20;
        private ToolStripMenuItem miViewFullScreen;
        private ToolStripButton tsbWinClose;
        private AToolStrip toolStripIcon;
        private ToolStripLabel tslLogo;
        private ToolStripMenuItem miEditFrameDeleteCurrent;
        private ToolStripMenuItem miEditFrameDeleteSelected;
        private ToolStripMenuItem miEditFrameDeleteUnselected;
        private ToolStripSeparator toolStripMenuItem28;
        private ToolStripMenuItem miToolsMaskFill;
        private ToolStripMenuItem minimizeToolStripMenuItem1;
        private ToolStripMenuItem miViewMenuTop;
        private ToolStripMenuItem miViewMenuBottom;
        /// <summary>
        /// A ToolStripDropDownButton opens its drop-down from anywhere on the button. The split
        /// buttons below instead separate a main-part ButtonClick from their drop-down items.
        /// </summary>
        private ToolStripDropDownButton tsbIcon;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem27;
        private ToolStripMenuItem minimizeToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripButton tsbFullscreen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbWinMinimize;
        private ToolStripSeparator toolStripMenuItem23;
        private ToolStripMenuItem miHelpNETInfo;
        private ToolStripLabel tslProjectDesc;
        private ToolStripLabel tslProjectName;
        private ToolStripLabel tslProgress;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private AProgressBar progressBar;
        private ToolStripLabel tslProgressSpc;
        private ToolStripSeparator tssProgressSpc;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem miFileSaveImage;
        private ToolStripMenuItem miFileSaveCalibration;
        private ToolStripMenuItem miFileSaveProject;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem miFileSaveProfile;
        private ToolStripMenuItem miFileSaveResultImage;
        private ToolStripMenuItem miFileSaveReport;
        private ToolStripMenuItem miFileSaveAnimation;
        private ToolStripMenuItem miToolsProjectEvalAll;
        private ToolStripMenuItem miToolsProjectEvalMovie;
        /// <summary>
        /// As a split button, its main part raises ButtonClick on its own, while the zoom items sit
        /// in its drop-down and each raise their own Click.
        /// </summary>
        private ToolStripSplitButton tsbZoom;
        private ToolStripMenuItem tmiZoom25;
        private ToolStripMenuItem tmiZoom50;
        private ToolStripSeparator toolStripMenuItem21;
        private ToolStripMenuItem tmiZoom100;
        private ToolStripSeparator toolStripMenuItem22;
        private ToolStripMenuItem tmiZoom200;
        private ToolStripMenuItem tmiZoom400;
        private ToolStripMenuItem tmiZoom800;
        private AResizablePanel panelCalibration;
        private AResizablePanel panelProject;
        private AResizablePanel panelColors;
        private AToolStrip toolStripProject;
        private ToolStripButton tsbProjectHide;
        private ToolStripButton tsbProjectInfo;
        private AFramePanel panelProjectMain;
        private AToolStrip toolStripCalibration;
        private ToolStripButton tsbCalibrationHide;
        private AFramePanel panelBack;
        private AFramePanel panelProjectInfo;
        private ATablePanel tablePanelProjectInfo;
        private ALabel aLabel1;
        private ALabel aLabel2;
        private ALabel aLabel3;
        private ALabel aLabel4;
        private ALabel aLabel5;
        private ALabel aLabel6;
        private ALabel aLabel7;
        private ALabel aLabel8;
        private ALabel aLabel9;
        private ALabel aLabel10;
        private TextBox textBoxInfo;
        private ANumericUpDown numElasticity;
        private ANumericUpDown numViscosity;
        private ANumericUpDown numRefract;
        private ANumericUpDown numViscPressCoef;
        private ANumericUpDown numRadius;
        private ANumericUpDown numEllipticity;
        private ALabel aLabel11;
        private ALabel aLabel12;
        private AToolStrip toolStripProject2;
        private ToolStripButton tsbFrameReload;
        private ToolStripButton tsbFrameReplace;
        private ToolStripButton tsbFrameAutoload;
        private ToolStripSeparator miFileRecentDivider;
        private AFramePanel panelCalibrationInfo;
        private ATablePanel tablePanelCalibration;
        private ALabel labelWavelength;
        private ALabel labelIndex100;
        private ALabel labelPhase100;
        private ANumericUpDown numWaveLength;
        private ANumericUpDown numPhaseX100;
        private ANumericUpDown numIndexX1000;
        private AFramePanel panelCalibrationColor;
        private AFramePanel panelCalibrationMain;
        private AFramePanel panelCalibrationTop;
        private AToolStrip toolStripCalibration2;
        private ToolStripButton tsbCalibMono;
        private ToolStripButton tsbCalibChroma;
        private AResizablePanel panelCalibrationModel;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tsbFrameAppend;
        private ToolStripButton tsbFrameInsert;
        private AFrameGrid gridFrames;
        private ContextMenuStrip cmGridFrames;
        private ToolStripMenuItem cmiFramesConv;
        private ToolStripMenuItem cmiFramesConv512;
        private ToolStripMenuItem cmiFramesConvBMP;
        private ToolStripMenuItem cmiFramesConvPNG;
        private ToolStripMenuItem cmiFramesConvJPG;
        private ToolStripSeparator toolStripMenuItem1;
        private ContextMenuStrip cmGrid;
        private ToolStripMenuItem cmiFrameReload;
        private ToolStripMenuItem cmiFrameReplace;
        private ToolStripMenuItem cmiFrameDelete;
        private ToolStripSeparator toolStripMenuItem30;
        private ToolStripMenuItem cmiFramesListAll;
        private ToolStripMenuItem cmiFramesListSelected;
        private ToolStripMenuItem cmiFramesSelectAll;
        private ToolStripMenuItem cmiFramesUnselectAll;
        private ToolStripMenuItem cmiFramesCustomSelection;
        private ToolStripSeparator toolStripMenuItem26;
        private ToolStripMenuItem cmiFramesConvBMP32;
        private ToolStripMenuItem cmiFramesShowInfo;
        private ToolStripMenuItem cmiFramesShowTime;
        private ContextMenuStrip cmGridValues;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel tslFramesInfo;
        private ToolStripMenuItem cmiFrameAutoload;
        private ToolStripMenuItem cmiFrameAppend;
        private ToolStripMenuItem cmiFrameInsert;
        private ToolStripMenuItem cmiFrameDeleteCurrent;
        private ToolStripMenuItem cmiFrameDeleteSelected;
        private ToolStripMenuItem cmiFrameDeleteUnselected;
        /// <summary>
        /// Split button: the main part and the drop-down items (delete selected, delete unselected)
        /// are separate click targets.
        /// </summary>
        private ToolStripSplitButton tsbFrameDelete;
        private ToolStripMenuItem tmiFrameDeleteSelected;
        private ToolStripMenuItem tmiFrameDeleteUnselected;
        private ToolStripMenuItem miViewProjectToolbar;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem miEditFrameReplace;
        private ToolStripMenuItem miEditFrameAppend;
        private ToolStripMenuItem miEditFrameInsert;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised on the thread that started it when that thread has a
        /// synchronization context, as the UI thread does, so controls should be touched only from
        /// those events.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Written with its full name because both System.Threading and System.Windows.Forms are
        /// imported and each declares a Timer type. An unqualified Timer would not compile. A
        /// Windows Forms timer ticks on the UI thread, so its handlers may touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerMessages;
        private ToolStripMenuItem miViewMessages;
        private ContextMenuStrip cmPicture;
        private ToolStripMenuItem cmiPicCenter;
        private ToolStripMenuItem cmiPicProfile;
        private ToolStripMenuItem cmiPicRadialLimit;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem cmiPicContact;
        private ToolStripMenuItem cmiPicHistogram;
        private ToolStripMenuItem cmiPicIntegrateCenter;
        private ToolStripMenuItem cmiPicIterParams;
        private ToolStripSeparator toolStripMenuItem24;
        private ToolStripMenuItem cmiPicReload;
        private ToolStripMenuItem cmiPicReplace;
        private ToolStripSeparator toolStripMenuItem25;
        private ToolStripMenuItem cmiPicCopy;
        private ToolStripMenuItem cmiPicPaste;
        private ToolStripSeparator toolStripMenuItem29;
        private ToolStripMenuItem cmiPicProperties;
        /// <summary>
        /// Fully qualified for the same Timer name clash; it ticks on the UI thread like the other
        /// Windows Forms timers.
        /// </summary>
        private System.Windows.Forms.Timer timerContact;
        private ToolStripButton tsbCalibDefault;
        private ToolStripButton tsbCalibShowProfile;
        private ANumericUpDown numCalibProfile;
        private ToolStripMenuItem miToolsThickHistogram;
        private ToolStripButton tsbCalibSelectProfiles;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripLabel tslPanels;
        private ToolStripMenuItem imageTransformationToolStripMenuItem;
        private ToolStripMenuItem miToolsTrnRotStraight;
        private ToolStripMenuItem miToolsTrnRot90ccw;
        private ToolStripMenuItem miToolsTrnRot90cw;
        private ToolStripMenuItem miToolsTrnRotCustom;
        private ToolStripSeparator toolStripMenuItem32;
        private ToolStripMenuItem miToolsTrnFlipHoriz;
        private ToolStripMenuItem miToolsTrnFlipVert;
        private ToolStripSeparator toolStripMenuItem34;
        private ToolStripMenuItem miToolsTrnResizeClip;
        private ToolStripMenuItem miToolsTrnResizeCustom;
        private ToolStripMenuItem miToolsCalibShowProfile;
        private ToolStripMenuItem miOptionsColor;
        private ToolStripMenuItem miOptionsColorRGB;
        private ToolStripMenuItem miOptionsColorLab;
        private ToolStripMenuItem miOptionsEvalPressHertzian;
        private ToolStripMenuItem miOptionsEvalPressEvaluated;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem miOptionsEvalLoadActPress;
        private ToolStripMenuItem miOptionsEvalApplyPressCorr;
        private ToolStripButton tsbAntialiasing;
        private ToolStripMenuItem miOptionsAntialiasing;
        private ToolStripMenuItem cmiFramesEvaluate;
        private ToolStripSeparator toolStripMenuItem35;
        private System.Windows.Forms.Timer timerPanels;
        private ToolStripMenuItem miHelpLicense;
        private ToolStripMenuItem cmiPicOverburns;
        private System.Windows.Forms.Timer timerOverburns;
        private System.Windows.Forms.Timer timerUsrThickMark;

        #endregion

        #region variables

        private IniFile ini;

        /// <summary>
        /// A const is fixed at compile time. Windows Forms Timer.Interval is in milliseconds, so a
        /// value of 100 used there gives about ten ticks per second.
        /// </summary>
        private const int timerIntervalMessages = 100;

        // messages
        private GlobalMessageFilter msgFilter;
        /// <summary>
        /// List&lt;T&gt; is not thread-safe. If both the background worker and the UI thread reach
        /// this list, they must not add or read it at the same time without coordination.
        /// </summary>
        private List<GlobalMsg> messages;

        private bool appBarRegistered;
        private int appBarCallback;

        /// <summary>
        /// Pen and SolidBrush wrap GDI+ handles, so they must be disposed explicitly. Dispose does
        /// so for both when they are non-null.
        /// </summary>
        private Pen pen;
        private SolidBrush brush;
        /// <summary>
        /// Color is a value type that holds no handle, so these color fields need no cleanup in
        /// Dispose, unlike the pen, brush and fonts.
        /// </summary>
        private Color colorDivLine;
        private Color colorBack;
        private Color colorAxes;
        private Font fontMain;
        /// <summary>
        /// Font also wraps a GDI+ handle. Dispose frees fontMain, fontTitle, fontColors and
        /// fontChart, each only when it was assigned.
        /// </summary>
        private Font fontTitle;
        private Font fontChart;
        private Font fontColors;
        private PointF[] ptCalR;
        private PointF[] ptCalG;
        private PointF[] ptCalB;

        private EvalRange er;

        // reference thickness (for Smart Wizard)
        private double refThickness;

        // custom rotation angle
        private double customAngle;

        // custom resize
        private ResizeInfo customResize;

        // image zoom
        private int zoom;

        private int mx, my;
        private int wlogo;
        private double mr, ma;  // angular coordinates
        private Point sp;

        private bool closeRequest;
        private bool closing;

        // COMMUNICATION WITH MESSAGE SERVER
        private PipeComm comm;

        // recent files
        private List<string> recentFiles;

        // protected structures
        private StatusFields status;                    // general variables for all threads

        // thread actions
        private ActionInfo action;
        private ActionInfo lastAction;

        // HELP FORM AND WINDOWS
        private HelpForm helpForm;
        private PWDevices pwDevices;
        private PWFilters pwFilters;
        private PWStatus pwStatus;
        private PWResults pwResults;
        private PWProfiles pwProfiles;
        private PWMessages pwMessages;

        // PICTURE PANEL
        private MainPicture pic;

        // MEASURED ARCHIVE
        private MainProject project;

        // custom calibration coefficients, kept while the default ones are in use
        private AxcData customAxc;
        #endregion

        /// <summary>
        /// Called with disposing true from Dispose() and with false from a finalizer. Managed
        /// objects are touched only on the true path, because during finalization they may already
        /// have been finalized themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When this is false, only the base call below runs, so no field here is touched from
            // a finalizer thread.
            if (disposing)
            {
                // Each member is checked for null because any of them may be unset, for example
                // when construction threw before assigning it. Calling Dispose through a null
                // field would throw NullReferenceException and skip the rest of the cleanup.
                if (components != null) components.Dispose();
                if (pen != null) pen.Dispose();
                if (brush != null) brush.Dispose();
                if (fontMain != null) fontMain.Dispose();
                if (fontTitle != null) fontTitle.Dispose();
                if (fontColors != null) fontColors.Dispose();
                if (fontChart != null) fontChart.Dispose();
                // The picture panel is freed through its own Release method rather than Dispose.
                // The calibration release that follows runs whenever this branch does, with no
                // null check, unlike the members above.
                if (pic != null) pic.Release();

                // release calibration
                Calib.Release();
            }
            // Placed outside the disposing branch so that Form's own cleanup runs on both the
            // Dispose and the finalizer path. Coming last, it runs only after the fields above
            // have been freed.
            base.Dispose(disposing);
        }
    }
}
