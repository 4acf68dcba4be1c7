/*
 * Hosts the results window. It switches one drawing surface between a 2D profile chart, a 3D
 * surface chart and an alpha (thickness versus condition) chart, and a second page holds an
 * editable grid of per-frame values. Every menu and toolbar item carries a numeric Tag that one
 * click handler dispatches on. That handler writes the choice into cfg and then calls a Set*
 * method, which syncs the twin toolbar and context-menu checks, recalculates through chF or chA
 * and repaints. Draggable range strips under and beside the chart set chF's X radius limit and Y
 * value range as ratios of their track. The shared resizing flag stops those ratios from being
 * recomputed while panels are resized in bulk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Selsanix
{
    public class PWResults : PanelWindow
    {
        /// <summary>
        /// Owns the three context menus created in InitializeComponent, so disposing it disposes
        /// them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private AToolStrip toolStripResults;
        private System.Windows.Forms.ToolStripButton tsbPage2D;
        private System.Windows.Forms.ToolStripButton tsbPage3D;
        private System.Windows.Forms.ToolStripButton tsbPageAlpha;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsbSeries2D;
        private System.Windows.Forms.ToolStripMenuItem rGBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem labToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thicknessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comparisonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centeringToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbSeries3D;
        private System.Windows.Forms.ToolStripMenuItem rChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bChanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bChannelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem thicknessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tmi3DPreferences;
        private Selsanix.ANotebook notebook;
        private Selsanix.NotebookPage pageChart;
        private Selsanix.NotebookPage pageProject;
        private Selsanix.AFramePanel panelRangeYBack;
        private Selsanix.AFramePanel panelRangeXBack;
        private Selsanix.AResizablePanel panelRangeX;
        private Selsanix.AResizablePanel panelRangeYMin;
        private Selsanix.AResizablePanel panelRangeYMax;
        private System.Windows.Forms.ContextMenuStrip cm2DChart;
        private System.Windows.Forms.ToolStripMenuItem cmi2DCopyImage;
        private System.Windows.Forms.ToolStripMenuItem tmi2DOptions;
        private System.Windows.Forms.ToolStripMenuItem tmi2DH;
        private System.Windows.Forms.ToolStripMenuItem tmi2DV;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tmi2DGrid;
        private System.Windows.Forms.ToolStripMenuItem tmi2DUndeformed;
        private System.Windows.Forms.ToolStripMenuItem tmi2DDentFitting;
        private System.Windows.Forms.ToolStripMenuItem tmi2DGarbage;
        private System.Windows.Forms.ToolStripMenuItem tmi2DPreferences;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem cmi2DH;
        private System.Windows.Forms.ToolStripMenuItem cmi2DV;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem cmi2DGrid;
        private System.Windows.Forms.ToolStripMenuItem cmi2DUndeformed;
        private System.Windows.Forms.ToolStripMenuItem cmi2DDentFitting;
        private System.Windows.Forms.ToolStripMenuItem cmi2DGarbage;
        private System.Windows.Forms.ToolStripMenuItem tmi3DOptions;
        private System.Windows.Forms.ToolStripMenuItem tmi3DWireframe;
        private System.Windows.Forms.ToolStripMenuItem tmi3DValueFilled;
        private System.Windows.Forms.ToolStripMenuItem tmi3DFlatShaded;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tmi3DRadialClip;
        private System.Windows.Forms.ContextMenuStrip cm3DChart;
        private System.Windows.Forms.ToolStripMenuItem cmi3DCopyImage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem cmi3DWireframe;
        private System.Windows.Forms.ToolStripMenuItem cmi3DValueFilled;
        private System.Windows.Forms.ToolStripMenuItem cmi3DFlatShaded;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem cmi3DRadialClip;
        private System.Windows.Forms.ToolStripButton tsbPageProject;
        private System.Windows.Forms.ToolStripDropDownButton tsbSeriesAlpha;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tmiAOptions;
        private System.Windows.Forms.ToolStripMenuItem tmiALegend;
        private System.Windows.Forms.ToolStripMenuItem tmiASelected;
        private System.Windows.Forms.ToolStripMenuItem tmiARegression;
        private System.Windows.Forms.ToolStripMenuItem tmiAHD;
        private System.Windows.Forms.ContextMenuStrip cmAlphaChart;
        private System.Windows.Forms.ToolStripMenuItem cmiACopyImage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem cmiARefresh;
        private System.Windows.Forms.ToolStripMenuItem cmiAAccept;
        private System.Windows.Forms.ToolStripMenuItem cmiALogX;
        private System.Windows.Forms.ToolStripMenuItem cmiALogY;
        private System.Windows.Forms.ToolStripMenuItem tmiAYCentral;
        private System.Windows.Forms.ToolStripMenuItem tmiAYMinimal;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem tmiAXFrame;
        private System.Windows.Forms.ToolStripMenuItem tmiAXBall;
        private System.Windows.Forms.ToolStripMenuItem tmiAXDisc;
        private System.Windows.Forms.ToolStripMenuItem tmiAXLoad;
        private System.Windows.Forms.ToolStripMenuItem tmiAXTemp;
        private System.Windows.Forms.ToolStripMenuItem tmiALogY;
        private System.Windows.Forms.ToolStripMenuItem tmiALogX;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem cmiALegend;
        private System.Windows.Forms.ToolStripMenuItem cmiASelected;
        private System.Windows.Forms.ToolStripMenuItem cmiARegression;
        private System.Windows.Forms.ToolStripMenuItem cmiAHD;
        private System.Windows.Forms.ToolStripDropDownButton tsbProject;
        private Selsanix.AValueGrid gridValues;
        private Selsanix.AFramePanel panelNote;
        private System.Windows.Forms.RichTextBox textBoxNote;
        private System.Windows.Forms.ContextMenuStrip cmProject;
        private System.Windows.Forms.ToolStripMenuItem cmiProjectCopySelected;
        private System.Windows.Forms.ToolStripMenuItem cmiProjectCopyAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem cmiProjectPaste;
        private System.Windows.Forms.ToolStripMenuItem cmi2DCopyData;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem cmi2DThickMark;
        
        /// <summary>
        /// The chart fonts, pen and brush are created once in the constructor and passed to both
        /// chF and chA, so every chart draws with the same objects, and they are released in
        /// Dispose.
        /// </summary>
        private Font fontChart;
        private Font fontChartTitle;
        /// <summary>
        /// Cached pixel heights of the two fonts, taken right after they are created.
        /// </summary>
        private int fhChart;
        private int fhChartTitle;
        
        /// <summary>
        /// Base text flags for TextRenderer; the _lt, _rt and _lc variants add right alignment or
        /// vertical centering on top of these.
        /// </summary>
        private TextFormatFlags tf;
        private TextFormatFlags tf_lt;
        private TextFormatFlags tf_rt;
        private TextFormatFlags tf_lc;
        
        private Pen pen;
        private SolidBrush brush;
        /// <summary>
        /// Translucent and near-opaque highlight colors used as the two ends of the gradient
        /// painted on the range strips.
        /// </summary>
        private Color colorRange1;
        private Color colorRange2;
        
        private ChartFrame chF;
        private ChartAlpha chA;
        
        /// <summary>
        /// True only while the left button drags the gap between the two Y range panels.
        /// </summary>
        bool dragRangeY = false;
        bool drag3D = false;
        /// <summary>
        /// mouseX and mouseY hold the last pointer position for both the Y range drag and the 3D
        /// rotation drag, so each move applies only the delta since the previous event.
        /// </summary>
        int mouseX;
        int mouseY;
        /// <summary>
        /// Set while the window or the panels are being resized in bulk; UpdateRatioX and
        /// UpdateRatiosY then keep the current ratios instead of deriving ranges from half-updated
        /// panel sizes.
        /// </summary>
        bool resizing;

        /// <summary>
        /// Releases the fonts, pen and brush created in the constructor, which the designer
        /// container does not track, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (fontChart != null)
                {
                    fontChart.Dispose();
                }

                if (fontChartTitle != null)
                {
                    fontChartTitle.Dispose();
                }

                if (pen != null)
                {
                    pen.Dispose();
                }

                if (brush != null)
                {
                    brush.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Each clickable item's Tag is a command code read by
        /// toolStripResults_Click: 1xx picks a page, 2xx the 2D chart, 3xx the 3D chart, 4xx the
        /// alpha chart and 5xx the value grid. Toolbar items and their context-menu twins share one
        /// code, so both run the same branch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PWResults));
            this.cmAlphaChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiACopyImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiARefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiAAccept = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiALogX = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiALogY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiALegend = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiASelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiARegression = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiAHD = new System.Windows.Forms.ToolStripMenuItem();
            this.cm2DChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi2DCopyImage = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi2DCopyData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi2DH = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi2DV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi2DGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi2DUndeformed = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi2DDentFitting = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi2DGarbage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi2DThickMark = new System.Windows.Forms.ToolStripMenuItem();
            this.cm3DChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi3DCopyImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi3DWireframe = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi3DValueFilled = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi3DFlatShaded = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi3DRadialClip = new System.Windows.Forms.ToolStripMenuItem();
            this.notebook = new Selsanix.ANotebook();
            this.pageChart = new Selsanix.NotebookPage();
            this.panelRangeYBack = new Selsanix.AFramePanel();
            this.panelRangeYMin = new Selsanix.AResizablePanel();
            this.panelRangeYMax = new Selsanix.AResizablePanel();
            this.panelRangeXBack = new Selsanix.AFramePanel();
            this.panelRangeX = new Selsanix.AResizablePanel();
            this.pageProject = new Selsanix.NotebookPage();
            this.gridValues = new Selsanix.AValueGrid();
            this.cmProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiProjectCopySelected = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiProjectCopyAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiProjectPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.panelNote = new Selsanix.AFramePanel();
            this.textBoxNote = new System.Windows.Forms.RichTextBox();
            this.toolStripResults = new Selsanix.AToolStrip();
            this.tsbSeries2D = new System.Windows.Forms.ToolStripDropDownButton();
            this.rGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thicknessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comparisonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmi2DOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DH = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tmi2DGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DUndeformed = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DDentFitting = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DGarbage = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi2DPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSeries3D = new System.Windows.Forms.ToolStripDropDownButton();
            this.rChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bChanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thicknessToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.colorModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tmi3DOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi3DWireframe = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi3DValueFilled = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi3DFlatShaded = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tmi3DRadialClip = new System.Windows.Forms.ToolStripMenuItem();
            this.tmi3DPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSeriesAlpha = new System.Windows.Forms.ToolStripDropDownButton();
            this.tmiAYCentral = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAYMinimal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiAXFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAXBall = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAXDisc = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAXLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAXTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiAOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiALogX = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiALogY = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.tmiALegend = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiASelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiARegression = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAHD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbProject = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPage2D = new System.Windows.Forms.ToolStripButton();
            this.tsbPage3D = new System.Windows.Forms.ToolStripButton();
            this.tsbPageAlpha = new System.Windows.Forms.ToolStripButton();
            this.tsbPageProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmAlphaChart.SuspendLayout();
            this.cm2DChart.SuspendLayout();
            this.cm3DChart.SuspendLayout();
            this.notebook.SuspendLayout();
            this.pageChart.SuspendLayout();
            this.panelRangeYBack.SuspendLayout();
            this.panelRangeXBack.SuspendLayout();
            this.pageProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValues)).BeginInit();
            this.cmProject.SuspendLayout();
            this.panelNote.SuspendLayout();
            this.toolStripResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmAlphaChart
            // 
            this.cmAlphaChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiACopyImage,
            this.cmiARefresh,
            this.cmiAAccept,
            this.toolStripMenuItem10,
            this.cmiALogX,
            this.cmiALogY,
            this.toolStripMenuItem12,
            this.cmiALegend,
            this.cmiASelected,
            this.cmiARegression,
            this.cmiAHD});
            this.cmAlphaChart.Name = "cmAlphaChart";
            this.cmAlphaChart.Size = new System.Drawing.Size(174, 214);
            this.cmAlphaChart.Opening += new System.ComponentModel.CancelEventHandler(this.cmAlphaChart_Opening);
            // 
            // cmiACopyImage
            // 
            this.cmiACopyImage.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiACopyImage.Name = "cmiACopyImage";
            this.cmiACopyImage.Size = new System.Drawing.Size(173, 22);
            this.cmiACopyImage.Tag = "414";
            this.cmiACopyImage.Text = "Copy Image";
            this.cmiACopyImage.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiARefresh
            // 
            this.cmiARefresh.Name = "cmiARefresh";
            this.cmiARefresh.Size = new System.Drawing.Size(173, 22);
            this.cmiARefresh.Tag = "419";
            this.cmiARefresh.Text = "Refresh";
            this.cmiARefresh.Visible = false;
            this.cmiARefresh.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiAAccept
            // 
            this.cmiAAccept.Name = "cmiAAccept";
            this.cmiAAccept.Size = new System.Drawing.Size(173, 22);
            this.cmiAAccept.Tag = "420";
            this.cmiAAccept.Text = "Accept Suggestion";
            this.cmiAAccept.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(170, 6);
            // 
            // cmiALogX
            // 
            this.cmiALogX.CheckOnClick = true;
            this.cmiALogX.Name = "cmiALogX";
            this.cmiALogX.Size = new System.Drawing.Size(173, 22);
            this.cmiALogX.Tag = "408";
            this.cmiALogX.Text = "Log X Axis";
            this.cmiALogX.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiALogY
            // 
            this.cmiALogY.CheckOnClick = true;
            this.cmiALogY.Name = "cmiALogY";
            this.cmiALogY.Size = new System.Drawing.Size(173, 22);
            this.cmiALogY.Tag = "409";
            this.cmiALogY.Text = "Log Y Axis";
            this.cmiALogY.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(170, 6);
            // 
            // cmiALegend
            // 
            this.cmiALegend.CheckOnClick = true;
            this.cmiALegend.Name = "cmiALegend";
            this.cmiALegend.Size = new System.Drawing.Size(173, 22);
            this.cmiALegend.Tag = "410";
            this.cmiALegend.Text = "Legend";
            this.cmiALegend.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiASelected
            // 
            this.cmiASelected.CheckOnClick = true;
            this.cmiASelected.Name = "cmiASelected";
            this.cmiASelected.Size = new System.Drawing.Size(173, 22);
            this.cmiASelected.Tag = "411";
            this.cmiASelected.Text = "Selected Value";
            this.cmiASelected.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiARegression
            // 
            this.cmiARegression.CheckOnClick = true;
            this.cmiARegression.Name = "cmiARegression";
            this.cmiARegression.Size = new System.Drawing.Size(173, 22);
            this.cmiARegression.Tag = "412";
            this.cmiARegression.Text = "Regression";
            this.cmiARegression.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiAHD
            // 
            this.cmiAHD.CheckOnClick = true;
            this.cmiAHD.Name = "cmiAHD";
            this.cmiAHD.Size = new System.Drawing.Size(173, 22);
            this.cmiAHD.Tag = "413";
            this.cmiAHD.Text = "H-D Values";
            this.cmiAHD.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cm2DChart
            // 
            this.cm2DChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi2DCopyImage,
            this.cmi2DCopyData,
            this.toolStripMenuItem5,
            this.cmi2DH,
            this.cmi2DV,
            this.toolStripMenuItem6,
            this.cmi2DGrid,
            this.cmi2DUndeformed,
            this.cmi2DDentFitting,
            this.cmi2DGarbage,
            this.toolStripMenuItem15,
            this.cmi2DThickMark});
            this.cm2DChart.Name = "cmChart";
            this.cm2DChart.Size = new System.Drawing.Size(210, 220);
            this.cm2DChart.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cm2DChart_Closed);
            this.cm2DChart.Opening += new System.ComponentModel.CancelEventHandler(this.cm2DChart_Opening);
            // 
            // cmi2DCopyImage
            // 
            this.cmi2DCopyImage.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmi2DCopyImage.Name = "cmi2DCopyImage";
            this.cmi2DCopyImage.Size = new System.Drawing.Size(209, 22);
            this.cmi2DCopyImage.Tag = "212";
            this.cmi2DCopyImage.Text = "Copy Image";
            this.cmi2DCopyImage.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi2DCopyData
            // 
            this.cmi2DCopyData.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmi2DCopyData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmi2DCopyData.Name = "cmi2DCopyData";
            this.cmi2DCopyData.Size = new System.Drawing.Size(209, 22);
            this.cmi2DCopyData.Tag = "213";
            this.cmi2DCopyData.Text = "Copy Data";
            this.cmi2DCopyData.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(206, 6);
            // 
            // cmi2DH
            // 
            this.cmi2DH.Name = "cmi2DH";
            this.cmi2DH.Size = new System.Drawing.Size(209, 22);
            this.cmi2DH.Tag = "206";
            this.cmi2DH.Text = "Horizontal";
            this.cmi2DH.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi2DV
            // 
            this.cmi2DV.Name = "cmi2DV";
            this.cmi2DV.Size = new System.Drawing.Size(209, 22);
            this.cmi2DV.Tag = "207";
            this.cmi2DV.Text = "Vertical";
            this.cmi2DV.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(206, 6);
            // 
            // cmi2DGrid
            // 
            this.cmi2DGrid.CheckOnClick = true;
            this.cmi2DGrid.Name = "cmi2DGrid";
            this.cmi2DGrid.Size = new System.Drawing.Size(209, 22);
            this.cmi2DGrid.Tag = "208";
            this.cmi2DGrid.Text = "Chart Grid";
            this.cmi2DGrid.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi2DUndeformed
            // 
            this.cmi2DUndeformed.CheckOnClick = true;
            this.cmi2DUndeformed.Name = "cmi2DUndeformed";
            this.cmi2DUndeformed.Size = new System.Drawing.Size(209, 22);
            this.cmi2DUndeformed.Tag = "209";
            this.cmi2DUndeformed.Text = "Undeformed";
            this.cmi2DUndeformed.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi2DDentFitting
            // 
            this.cmi2DDentFitting.CheckOnClick = true;
            this.cmi2DDentFitting.Enabled = false;
            this.cmi2DDentFitting.Name = "cmi2DDentFitting";
            this.cmi2DDentFitting.Size = new System.Drawing.Size(209, 22);
            this.cmi2DDentFitting.Tag = "210";
            this.cmi2DDentFitting.Text = "Dent Fitting";
            this.cmi2DDentFitting.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi2DGarbage
            // 
            this.cmi2DGarbage.CheckOnClick = true;
            this.cmi2DGarbage.Enabled = false;
            this.cmi2DGarbage.Name = "cmi2DGarbage";
            this.cmi2DGarbage.Size = new System.Drawing.Size(209, 22);
            this.cmi2DGarbage.Tag = "211";
            this.cmi2DGarbage.Text = "Garbage";
            this.cmi2DGarbage.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(206, 6);
            // 
            // cmi2DThickMark
            // 
            this.cmi2DThickMark.Image = global::Selsanix.Properties.Resources.img_thick_mark;
            this.cmi2DThickMark.Name = "cmi2DThickMark";
            this.cmi2DThickMark.ShortcutKeyDisplayString = "LMB";
            this.cmi2DThickMark.Size = new System.Drawing.Size(209, 22);
            this.cmi2DThickMark.Tag = "215";
            this.cmi2DThickMark.Text = "Picture Mark (5 sec)";
            this.cmi2DThickMark.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cm3DChart
            // 
            this.cm3DChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi3DCopyImage,
            this.toolStripMenuItem4,
            this.cmi3DWireframe,
            this.cmi3DValueFilled,
            this.cmi3DFlatShaded,
            this.toolStripMenuItem8,
            this.cmi3DRadialClip});
            this.cm3DChart.Name = "cmChart3D";
            this.cm3DChart.Size = new System.Drawing.Size(139, 126);
            this.cm3DChart.Opening += new System.ComponentModel.CancelEventHandler(this.cm3DChart_Opening);
            // 
            // cmi3DCopyImage
            // 
            this.cmi3DCopyImage.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmi3DCopyImage.Name = "cmi3DCopyImage";
            this.cmi3DCopyImage.Size = new System.Drawing.Size(138, 22);
            this.cmi3DCopyImage.Tag = "313";
            this.cmi3DCopyImage.Text = "Copy Image";
            this.cmi3DCopyImage.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(135, 6);
            // 
            // cmi3DWireframe
            // 
            this.cmi3DWireframe.Name = "cmi3DWireframe";
            this.cmi3DWireframe.Size = new System.Drawing.Size(138, 22);
            this.cmi3DWireframe.Tag = "309";
            this.cmi3DWireframe.Text = "Wireframe";
            this.cmi3DWireframe.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi3DValueFilled
            // 
            this.cmi3DValueFilled.Name = "cmi3DValueFilled";
            this.cmi3DValueFilled.Size = new System.Drawing.Size(138, 22);
            this.cmi3DValueFilled.Tag = "310";
            this.cmi3DValueFilled.Text = "Value Filled";
            this.cmi3DValueFilled.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmi3DFlatShaded
            // 
            this.cmi3DFlatShaded.Name = "cmi3DFlatShaded";
            this.cmi3DFlatShaded.Size = new System.Drawing.Size(138, 22);
            this.cmi3DFlatShaded.Tag = "311";
            this.cmi3DFlatShaded.Text = "Flat Shaded";
            this.cmi3DFlatShaded.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(135, 6);
            // 
            // cmi3DRadialClip
            // 
            this.cmi3DRadialClip.CheckOnClick = true;
            this.cmi3DRadialClip.Name = "cmi3DRadialClip";
            this.cmi3DRadialClip.Size = new System.Drawing.Size(138, 22);
            this.cmi3DRadialClip.Tag = "312";
            this.cmi3DRadialClip.Text = "Radial Clip";
            this.cmi3DRadialClip.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // notebook
            // 
            this.notebook.Controls.Add(this.pageChart);
            this.notebook.Controls.Add(this.pageProject);
            this.notebook.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notebook.Location = new System.Drawing.Point(3, 30);
            this.notebook.Margin = new System.Windows.Forms.Padding(0);
            this.notebook.Name = "notebook";
            this.notebook.SelectedIndex = 1;
            this.notebook.SelectedPage = this.pageProject;
            this.notebook.Size = new System.Drawing.Size(770, 645);
            this.notebook.TabIndex = 1;
            // 
            // pageChart
            // 
            this.pageChart.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageChart.Controls.Add(this.panelRangeYBack);
            this.pageChart.Controls.Add(this.panelRangeXBack);
            this.pageChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageChart.Location = new System.Drawing.Point(0, 0);
            this.pageChart.Margin = new System.Windows.Forms.Padding(0);
            this.pageChart.Name = "pageChart";
            this.pageChart.Size = new System.Drawing.Size(770, 645);
            this.pageChart.TabIndex = 0;
            this.pageChart.Text = "pageChart";
            this.pageChart.MouseLeave += new System.EventHandler(this.pageChart_MouseLeave);
            this.pageChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pageChart_Paint);
            this.pageChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pageChart_MouseMove);
            this.pageChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pageChart_MouseDown);
            this.pageChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pageChart_MouseUp);
            // 
            // panelRangeYBack
            // 
            this.panelRangeYBack.Controls.Add(this.panelRangeYMin);
            this.panelRangeYBack.Controls.Add(this.panelRangeYMax);
            this.panelRangeYBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRangeYBack.FrameColor = System.Drawing.Color.Black;
            this.panelRangeYBack.FrameSize = 1;
            this.panelRangeYBack.FrameType = Selsanix.FrameTypes.None;
            this.panelRangeYBack.Location = new System.Drawing.Point(742, 0);
            this.panelRangeYBack.Margin = new System.Windows.Forms.Padding(0);
            this.panelRangeYBack.Name = "panelRangeYBack";
            this.panelRangeYBack.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.panelRangeYBack.Size = new System.Drawing.Size(28, 620);
            this.panelRangeYBack.TabIndex = 4;
            this.panelRangeYBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRangeYBack_Paint);
            this.panelRangeYBack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelRangeYBack_MouseMove);
            this.panelRangeYBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRangeYBack_MouseDown);
            this.panelRangeYBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRangeYBack_MouseUp);
            // 
            // panelRangeYMin
            // 
            this.panelRangeYMin.ClientHeight = 97;
            this.panelRangeYMin.ClientWidth = 25;
            this.panelRangeYMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRangeYMin.Location = new System.Drawing.Point(2, 519);
            this.panelRangeYMin.Name = "panelRangeYMin";
            this.panelRangeYMin.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelRangeYMin.Size = new System.Drawing.Size(25, 100);
            this.panelRangeYMin.SizeFrames = System.Windows.Forms.AnchorStyles.Top;
            this.panelRangeYMin.SizeFramesColor = System.Drawing.SystemColors.Control;
            this.panelRangeYMin.TabIndex = 1;
            // 
            // panelRangeYMax
            // 
            this.panelRangeYMax.ClientHeight = 97;
            this.panelRangeYMax.ClientWidth = 25;
            this.panelRangeYMax.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRangeYMax.Location = new System.Drawing.Point(2, 1);
            this.panelRangeYMax.Name = "panelRangeYMax";
            this.panelRangeYMax.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelRangeYMax.Size = new System.Drawing.Size(25, 100);
            this.panelRangeYMax.SizeFrames = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelRangeYMax.SizeFramesColor = System.Drawing.SystemColors.Control;
            this.panelRangeYMax.TabIndex = 0;
            // 
            // panelRangeXBack
            // 
            this.panelRangeXBack.Controls.Add(this.panelRangeX);
            this.panelRangeXBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRangeXBack.FrameColor = System.Drawing.Color.Black;
            this.panelRangeXBack.FrameSize = 1;
            this.panelRangeXBack.FrameType = Selsanix.FrameTypes.None;
            this.panelRangeXBack.Location = new System.Drawing.Point(0, 620);
            this.panelRangeXBack.Margin = new System.Windows.Forms.Padding(0);
            this.panelRangeXBack.Name = "panelRangeXBack";
            this.panelRangeXBack.Padding = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.panelRangeXBack.Size = new System.Drawing.Size(770, 25);
            this.panelRangeXBack.TabIndex = 3;
            this.panelRangeXBack.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRangeXBack_Paint);
            // 
            // panelRangeX
            // 
            this.panelRangeX.ClientHeight = 22;
            this.panelRangeX.ClientWidth = 197;
            this.panelRangeX.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRangeX.Location = new System.Drawing.Point(1, 2);
            this.panelRangeX.Name = "panelRangeX";
            this.panelRangeX.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panelRangeX.Size = new System.Drawing.Size(200, 22);
            this.panelRangeX.SizeFrames = System.Windows.Forms.AnchorStyles.Right;
            this.panelRangeX.SizeFramesColor = System.Drawing.SystemColors.Control;
            this.panelRangeX.TabIndex = 0;
            this.panelRangeX.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRangeX_Paint);
            // 
            // pageProject
            // 
            this.pageProject.BottomLineColor = System.Drawing.SystemColors.ControlDark;
            this.pageProject.Controls.Add(this.gridValues);
            this.pageProject.Controls.Add(this.panelNote);
            this.pageProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageProject.Location = new System.Drawing.Point(0, 0);
            this.pageProject.Margin = new System.Windows.Forms.Padding(0);
            this.pageProject.Name = "pageProject";
            this.pageProject.Padding = new System.Windows.Forms.Padding(1);
            this.pageProject.Size = new System.Drawing.Size(770, 645);
            this.pageProject.TabIndex = 1;
            this.pageProject.Text = "pageProject";
            // 
            // gridValues
            // 
            this.gridValues.AllowFileOperations = false;
            this.gridValues.AllowRowOperations = false;
            this.gridValues.AllowUserToAddRows = false;
            this.gridValues.AllowUserToResizeRows = false;
            this.gridValues.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridValues.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridValues.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridValues.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridValues.ContextMenuStrip = this.cmProject;
            this.gridValues.CustomMode = false;
            this.gridValues.DefaultFileName = "DataTable";
            this.gridValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValues.FilterExt = "bdt";
            this.gridValues.FilterName = "Data Tables";
            this.gridValues.FixedColor = System.Drawing.SystemColors.Control;
            this.gridValues.HeaderColor = System.Drawing.SystemColors.Window;
            this.gridValues.HeaderType = VistaStrip.StripBackTypes.GradVista;
            this.gridValues.Location = new System.Drawing.Point(1, 1);
            this.gridValues.MaxRows = 1000;
            this.gridValues.Name = "gridValues";
            this.gridValues.OneRowMustExist = false;
            this.gridValues.RowHeadersVisible = false;
            this.gridValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridValues.ShowCellToolTips = false;
            this.gridValues.Size = new System.Drawing.Size(768, 577);
            this.gridValues.StandardTab = true;
            this.gridValues.TabIndex = 0;
            this.gridValues.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridValues_RowEnter);
            this.gridValues.AGridValidateError += new AGridValidateErrorEventHandler(this.gridValues_AGridValidateError);
            this.gridValues.AGridValidating += new AGridValidatingEventHandler(this.gridValues_AGridValidating);
            this.gridValues.AGridNewCell += new AGridNewCellEventHandler(this.gridValues_AGridNewCell);
            // 
            // cmProject
            // 
            this.cmProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiProjectCopySelected,
            this.cmiProjectCopyAll,
            this.toolStripMenuItem14,
            this.cmiProjectPaste});
            this.cmProject.Name = "cmProject";
            this.cmProject.Size = new System.Drawing.Size(192, 76);
            this.cmProject.Opening += new System.ComponentModel.CancelEventHandler(this.cmProject_Opening);
            // 
            // cmiProjectCopySelected
            // 
            this.cmiProjectCopySelected.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiProjectCopySelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmiProjectCopySelected.Name = "cmiProjectCopySelected";
            this.cmiProjectCopySelected.ShortcutKeyDisplayString = "Ctrl+C";
            this.cmiProjectCopySelected.Size = new System.Drawing.Size(191, 22);
            this.cmiProjectCopySelected.Tag = "501";
            this.cmiProjectCopySelected.Text = "Copy Selected";
            this.cmiProjectCopySelected.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // cmiProjectCopyAll
            // 
            this.cmiProjectCopyAll.Image = global::Selsanix.Properties.Resources.img_copy;
            this.cmiProjectCopyAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmiProjectCopyAll.Name = "cmiProjectCopyAll";
            this.cmiProjectCopyAll.ShortcutKeyDisplayString = "";
            this.cmiProjectCopyAll.Size = new System.Drawing.Size(191, 22);
            this.cmiProjectCopyAll.Tag = "502";
            this.cmiProjectCopyAll.Text = "Copy All";
            this.cmiProjectCopyAll.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(188, 6);
            // 
            // cmiProjectPaste
            // 
            this.cmiProjectPaste.Image = global::Selsanix.Properties.Resources.img_paste;
            this.cmiProjectPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cmiProjectPaste.Name = "cmiProjectPaste";
            this.cmiProjectPaste.ShortcutKeyDisplayString = "Ctrl+V";
            this.cmiProjectPaste.Size = new System.Drawing.Size(191, 22);
            this.cmiProjectPaste.Tag = "503";
            this.cmiProjectPaste.Text = "Paste";
            this.cmiProjectPaste.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // panelNote
            // 
            this.panelNote.Controls.Add(this.textBoxNote);
            this.panelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNote.FrameColor = System.Drawing.Color.Black;
            this.panelNote.FrameSize = 0;
            this.panelNote.FrameType = Selsanix.FrameTypes.None;
            this.panelNote.Location = new System.Drawing.Point(1, 578);
            this.panelNote.Name = "panelNote";
            this.panelNote.Padding = new System.Windows.Forms.Padding(2, 4, 0, 1);
            this.panelNote.Size = new System.Drawing.Size(768, 66);
            this.panelNote.TabIndex = 1;
            this.panelNote.Visible = false;
            this.panelNote.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNote_Paint);
            // 
            // textBoxNote
            // 
            this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNote.Location = new System.Drawing.Point(2, 4);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ReadOnly = true;
            this.textBoxNote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.textBoxNote.Size = new System.Drawing.Size(766, 61);
            this.textBoxNote.TabIndex = 0;
            this.textBoxNote.Text = "";
            // 
            // toolStripResults
            // 
            this.toolStripResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStripResults.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripResults.ImageScalingSize = new System.Drawing.Size(12, 12);
            this.toolStripResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSeries2D,
            this.tsbSeries3D,
            this.tsbSeriesAlpha,
            this.tsbProject,
            this.toolStripSeparator2,
            this.tsbPage2D,
            this.tsbPage3D,
            this.tsbPageAlpha,
            this.tsbPageProject,
            this.toolStripSeparator1});
            this.toolStripResults.ItemToolTips = ToolTipsTypes.Always;
            this.toolStripResults.Kind = ToolStripKinds.Caption;
            this.toolStripResults.Location = new System.Drawing.Point(3, 2);
            this.toolStripResults.Name = "toolStripResults";
            this.toolStripResults.ShowItemToolTips = false;
            this.toolStripResults.Size = new System.Drawing.Size(211, 25);
            this.toolStripResults.TabIndex = 0;
            // 
            // tsbSeries2D
            // 
            this.tsbSeries2D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSeries2D.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rGBToolStripMenuItem,
            this.labToolStripMenuItem,
            this.thicknessToolStripMenuItem,
            this.comparisonToolStripMenuItem,
            this.centeringToolStripMenuItem,
            this.toolStripMenuItem1,
            this.tmi2DOptions,
            this.tmi2DPreferences});
            this.tsbSeries2D.Image = global::Selsanix.Properties.Resources.img_small_options;
            this.tsbSeries2D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSeries2D.Name = "tsbSeries2D";
            this.tsbSeries2D.Size = new System.Drawing.Size(25, 22);
            this.tsbSeries2D.Text = "(serie_2D)";
            this.tsbSeries2D.ToolTipText = "Select 2D Serie";
            // 
            // rGBToolStripMenuItem
            // 
            this.rGBToolStripMenuItem.Name = "rGBToolStripMenuItem";
            this.rGBToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.rGBToolStripMenuItem.Tag = "201";
            this.rGBToolStripMenuItem.Text = "RGB";
            this.rGBToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // labToolStripMenuItem
            // 
            this.labToolStripMenuItem.Name = "labToolStripMenuItem";
            this.labToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.labToolStripMenuItem.Tag = "202";
            this.labToolStripMenuItem.Text = "L*a*b*";
            this.labToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // thicknessToolStripMenuItem
            // 
            this.thicknessToolStripMenuItem.Name = "thicknessToolStripMenuItem";
            this.thicknessToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.thicknessToolStripMenuItem.Tag = "203";
            this.thicknessToolStripMenuItem.Text = "Thickness";
            this.thicknessToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // comparisonToolStripMenuItem
            // 
            this.comparisonToolStripMenuItem.Name = "comparisonToolStripMenuItem";
            this.comparisonToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.comparisonToolStripMenuItem.Tag = "204";
            this.comparisonToolStripMenuItem.Text = "Comparison";
            this.comparisonToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // centeringToolStripMenuItem
            // 
            this.centeringToolStripMenuItem.Name = "centeringToolStripMenuItem";
            this.centeringToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.centeringToolStripMenuItem.Tag = "205";
            this.centeringToolStripMenuItem.Text = "Centering";
            this.centeringToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(141, 6);
            // 
            // tmi2DOptions
            // 
            this.tmi2DOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmi2DH,
            this.tmi2DV,
            this.toolStripMenuItem2,
            this.tmi2DGrid,
            this.tmi2DUndeformed,
            this.tmi2DDentFitting,
            this.tmi2DGarbage});
            this.tmi2DOptions.Name = "tmi2DOptions";
            this.tmi2DOptions.Size = new System.Drawing.Size(144, 22);
            this.tmi2DOptions.Text = "Options";
            // 
            // tmi2DH
            // 
            this.tmi2DH.Name = "tmi2DH";
            this.tmi2DH.Size = new System.Drawing.Size(141, 22);
            this.tmi2DH.Tag = "206";
            this.tmi2DH.Text = "Horizontal";
            this.tmi2DH.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi2DV
            // 
            this.tmi2DV.Name = "tmi2DV";
            this.tmi2DV.Size = new System.Drawing.Size(141, 22);
            this.tmi2DV.Tag = "207";
            this.tmi2DV.Text = "Vertical";
            this.tmi2DV.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(138, 6);
            // 
            // tmi2DGrid
            // 
            this.tmi2DGrid.CheckOnClick = true;
            this.tmi2DGrid.Name = "tmi2DGrid";
            this.tmi2DGrid.Size = new System.Drawing.Size(141, 22);
            this.tmi2DGrid.Tag = "208";
            this.tmi2DGrid.Text = "Chart Grid";
            this.tmi2DGrid.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi2DUndeformed
            // 
            this.tmi2DUndeformed.CheckOnClick = true;
            this.tmi2DUndeformed.Name = "tmi2DUndeformed";
            this.tmi2DUndeformed.Size = new System.Drawing.Size(141, 22);
            this.tmi2DUndeformed.Tag = "209";
            this.tmi2DUndeformed.Text = "Undeformed";
            this.tmi2DUndeformed.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi2DDentFitting
            // 
            this.tmi2DDentFitting.CheckOnClick = true;
            this.tmi2DDentFitting.Name = "tmi2DDentFitting";
            this.tmi2DDentFitting.Size = new System.Drawing.Size(141, 22);
            this.tmi2DDentFitting.Tag = "210";
            this.tmi2DDentFitting.Text = "Dent Fitting";
            this.tmi2DDentFitting.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi2DGarbage
            // 
            this.tmi2DGarbage.CheckOnClick = true;
            this.tmi2DGarbage.Name = "tmi2DGarbage";
            this.tmi2DGarbage.Size = new System.Drawing.Size(141, 22);
            this.tmi2DGarbage.Tag = "211";
            this.tmi2DGarbage.Text = "Garbage";
            this.tmi2DGarbage.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi2DPreferences
            // 
            this.tmi2DPreferences.Image = global::Selsanix.Properties.Resources.img_preferences;
            this.tmi2DPreferences.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tmi2DPreferences.Name = "tmi2DPreferences";
            this.tmi2DPreferences.Size = new System.Drawing.Size(144, 22);
            this.tmi2DPreferences.Tag = "214";
            this.tmi2DPreferences.Text = "Preferences...";
            this.tmi2DPreferences.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbSeries3D
            // 
            this.tsbSeries3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSeries3D.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rChannelToolStripMenuItem,
            this.gChannelToolStripMenuItem,
            this.bChanToolStripMenuItem,
            this.lChannelToolStripMenuItem,
            this.aChannelToolStripMenuItem,
            this.bChannelToolStripMenuItem,
            this.thicknessToolStripMenuItem1,
            this.colorModelToolStripMenuItem,
            this.toolStripMenuItem3,
            this.tmi3DOptions,
            this.tmi3DPreferences});
            this.tsbSeries3D.Image = global::Selsanix.Properties.Resources.img_small_options;
            this.tsbSeries3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSeries3D.Name = "tsbSeries3D";
            this.tsbSeries3D.Size = new System.Drawing.Size(25, 22);
            this.tsbSeries3D.Text = "Ra";
            this.tsbSeries3D.ToolTipText = "Select 3D Serie";
            // 
            // rChannelToolStripMenuItem
            // 
            this.rChannelToolStripMenuItem.Name = "rChannelToolStripMenuItem";
            this.rChannelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.rChannelToolStripMenuItem.Tag = "301";
            this.rChannelToolStripMenuItem.Text = "R Channel";
            this.rChannelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // gChannelToolStripMenuItem
            // 
            this.gChannelToolStripMenuItem.Name = "gChannelToolStripMenuItem";
            this.gChannelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.gChannelToolStripMenuItem.Tag = "302";
            this.gChannelToolStripMenuItem.Text = "G Channel";
            this.gChannelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // bChanToolStripMenuItem
            // 
            this.bChanToolStripMenuItem.Name = "bChanToolStripMenuItem";
            this.bChanToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.bChanToolStripMenuItem.Tag = "303";
            this.bChanToolStripMenuItem.Text = "B Channel";
            this.bChanToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // lChannelToolStripMenuItem
            // 
            this.lChannelToolStripMenuItem.Name = "lChannelToolStripMenuItem";
            this.lChannelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.lChannelToolStripMenuItem.Tag = "304";
            this.lChannelToolStripMenuItem.Text = "L* Channel";
            this.lChannelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // aChannelToolStripMenuItem
            // 
            this.aChannelToolStripMenuItem.Name = "aChannelToolStripMenuItem";
            this.aChannelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.aChannelToolStripMenuItem.Tag = "305";
            this.aChannelToolStripMenuItem.Text = "a* Channel";
            this.aChannelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // bChannelToolStripMenuItem
            // 
            this.bChannelToolStripMenuItem.Name = "bChannelToolStripMenuItem";
            this.bChannelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.bChannelToolStripMenuItem.Tag = "306";
            this.bChannelToolStripMenuItem.Text = "b* Channel";
            this.bChannelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // thicknessToolStripMenuItem1
            // 
            this.thicknessToolStripMenuItem1.Name = "thicknessToolStripMenuItem1";
            this.thicknessToolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.thicknessToolStripMenuItem1.Tag = "307";
            this.thicknessToolStripMenuItem1.Text = "Thickness";
            this.thicknessToolStripMenuItem1.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // colorModelToolStripMenuItem
            // 
            this.colorModelToolStripMenuItem.Enabled = false;
            this.colorModelToolStripMenuItem.Name = "colorModelToolStripMenuItem";
            this.colorModelToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.colorModelToolStripMenuItem.Tag = "308";
            this.colorModelToolStripMenuItem.Text = "Color Model";
            this.colorModelToolStripMenuItem.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(141, 6);
            // 
            // tmi3DOptions
            // 
            this.tmi3DOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmi3DWireframe,
            this.tmi3DValueFilled,
            this.tmi3DFlatShaded,
            this.toolStripMenuItem7,
            this.tmi3DRadialClip});
            this.tmi3DOptions.Name = "tmi3DOptions";
            this.tmi3DOptions.Size = new System.Drawing.Size(144, 22);
            this.tmi3DOptions.Text = "Options";
            // 
            // tmi3DWireframe
            // 
            this.tmi3DWireframe.Name = "tmi3DWireframe";
            this.tmi3DWireframe.Size = new System.Drawing.Size(135, 22);
            this.tmi3DWireframe.Tag = "309";
            this.tmi3DWireframe.Text = "Wireframe";
            this.tmi3DWireframe.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi3DValueFilled
            // 
            this.tmi3DValueFilled.Name = "tmi3DValueFilled";
            this.tmi3DValueFilled.Size = new System.Drawing.Size(135, 22);
            this.tmi3DValueFilled.Tag = "310";
            this.tmi3DValueFilled.Text = "Value Filed";
            this.tmi3DValueFilled.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi3DFlatShaded
            // 
            this.tmi3DFlatShaded.Name = "tmi3DFlatShaded";
            this.tmi3DFlatShaded.Size = new System.Drawing.Size(135, 22);
            this.tmi3DFlatShaded.Tag = "311";
            this.tmi3DFlatShaded.Text = "Flat Shaded";
            this.tmi3DFlatShaded.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(132, 6);
            // 
            // tmi3DRadialClip
            // 
            this.tmi3DRadialClip.CheckOnClick = true;
            this.tmi3DRadialClip.Name = "tmi3DRadialClip";
            this.tmi3DRadialClip.Size = new System.Drawing.Size(135, 22);
            this.tmi3DRadialClip.Tag = "312";
            this.tmi3DRadialClip.Text = "Radial Clip";
            this.tmi3DRadialClip.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmi3DPreferences
            // 
            this.tmi3DPreferences.Image = global::Selsanix.Properties.Resources.img_preferences;
            this.tmi3DPreferences.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tmi3DPreferences.Name = "tmi3DPreferences";
            this.tmi3DPreferences.Size = new System.Drawing.Size(144, 22);
            this.tmi3DPreferences.Tag = "315";
            this.tmi3DPreferences.Text = "Preferences...";
            this.tmi3DPreferences.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbSeriesAlpha
            // 
            this.tsbSeriesAlpha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSeriesAlpha.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiAYCentral,
            this.tmiAYMinimal,
            this.toolStripMenuItem11,
            this.tmiAXFrame,
            this.tmiAXBall,
            this.tmiAXDisc,
            this.tmiAXLoad,
            this.tmiAXTemp,
            this.toolStripMenuItem9,
            this.tmiAOptions});
            this.tsbSeriesAlpha.Image = global::Selsanix.Properties.Resources.img_small_options;
            this.tsbSeriesAlpha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSeriesAlpha.Name = "tsbSeriesAlpha";
            this.tsbSeriesAlpha.Size = new System.Drawing.Size(25, 22);
            this.tsbSeriesAlpha.Tag = "401";
            this.tsbSeriesAlpha.Text = "toolStripDropDownButton1";
            this.tsbSeriesAlpha.ToolTipText = "Select Project Series";
            // 
            // tmiAYCentral
            // 
            this.tmiAYCentral.Name = "tmiAYCentral";
            this.tmiAYCentral.Size = new System.Drawing.Size(173, 22);
            this.tmiAYCentral.Tag = "401";
            this.tmiAYCentral.Text = "Central Thickness";
            this.tmiAYCentral.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAYMinimal
            // 
            this.tmiAYMinimal.Name = "tmiAYMinimal";
            this.tmiAYMinimal.Size = new System.Drawing.Size(173, 22);
            this.tmiAYMinimal.Tag = "402";
            this.tmiAYMinimal.Text = "Minimal Thickness";
            this.tmiAYMinimal.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(170, 6);
            // 
            // tmiAXFrame
            // 
            this.tmiAXFrame.Name = "tmiAXFrame";
            this.tmiAXFrame.Size = new System.Drawing.Size(173, 22);
            this.tmiAXFrame.Tag = "403";
            this.tmiAXFrame.Text = "Frame Number";
            this.tmiAXFrame.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAXBall
            // 
            this.tmiAXBall.Name = "tmiAXBall";
            this.tmiAXBall.Size = new System.Drawing.Size(173, 22);
            this.tmiAXBall.Tag = "404";
            this.tmiAXBall.Text = "Ball Speed";
            this.tmiAXBall.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAXDisc
            // 
            this.tmiAXDisc.Name = "tmiAXDisc";
            this.tmiAXDisc.Size = new System.Drawing.Size(173, 22);
            this.tmiAXDisc.Tag = "405";
            this.tmiAXDisc.Text = "Disc Speed";
            this.tmiAXDisc.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAXLoad
            // 
            this.tmiAXLoad.Name = "tmiAXLoad";
            this.tmiAXLoad.Size = new System.Drawing.Size(173, 22);
            this.tmiAXLoad.Tag = "406";
            this.tmiAXLoad.Text = "Load";
            this.tmiAXLoad.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAXTemp
            // 
            this.tmiAXTemp.Name = "tmiAXTemp";
            this.tmiAXTemp.Size = new System.Drawing.Size(173, 22);
            this.tmiAXTemp.Tag = "407";
            this.tmiAXTemp.Text = "Temperature";
            this.tmiAXTemp.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(170, 6);
            // 
            // tmiAOptions
            // 
            this.tmiAOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiALogX,
            this.tmiALogY,
            this.toolStripMenuItem13,
            this.tmiALegend,
            this.tmiASelected,
            this.tmiARegression,
            this.tmiAHD});
            this.tmiAOptions.Name = "tmiAOptions";
            this.tmiAOptions.Size = new System.Drawing.Size(173, 22);
            this.tmiAOptions.Text = "Options";
            // 
            // tmiALogX
            // 
            this.tmiALogX.CheckOnClick = true;
            this.tmiALogX.Name = "tmiALogX";
            this.tmiALogX.Size = new System.Drawing.Size(150, 22);
            this.tmiALogX.Tag = "408";
            this.tmiALogX.Text = "Log X Axis";
            this.tmiALogX.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiALogY
            // 
            this.tmiALogY.CheckOnClick = true;
            this.tmiALogY.Name = "tmiALogY";
            this.tmiALogY.Size = new System.Drawing.Size(150, 22);
            this.tmiALogY.Tag = "409";
            this.tmiALogY.Text = "Log Y Axis";
            this.tmiALogY.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(147, 6);
            // 
            // tmiALegend
            // 
            this.tmiALegend.CheckOnClick = true;
            this.tmiALegend.Name = "tmiALegend";
            this.tmiALegend.Size = new System.Drawing.Size(150, 22);
            this.tmiALegend.Tag = "410";
            this.tmiALegend.Text = "Legend";
            this.tmiALegend.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiASelected
            // 
            this.tmiASelected.CheckOnClick = true;
            this.tmiASelected.Name = "tmiASelected";
            this.tmiASelected.Size = new System.Drawing.Size(150, 22);
            this.tmiASelected.Tag = "411";
            this.tmiASelected.Text = "Selected Value";
            this.tmiASelected.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiARegression
            // 
            this.tmiARegression.CheckOnClick = true;
            this.tmiARegression.Name = "tmiARegression";
            this.tmiARegression.Size = new System.Drawing.Size(150, 22);
            this.tmiARegression.Tag = "412";
            this.tmiARegression.Text = "Regression";
            this.tmiARegression.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tmiAHD
            // 
            this.tmiAHD.CheckOnClick = true;
            this.tmiAHD.Name = "tmiAHD";
            this.tmiAHD.Size = new System.Drawing.Size(150, 22);
            this.tmiAHD.Tag = "413";
            this.tmiAHD.Text = "H-D Values";
            this.tmiAHD.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbProject
            // 
            this.tsbProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProject.Image = global::Selsanix.Properties.Resources.img_small_options;
            this.tsbProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProject.Name = "tsbProject";
            this.tsbProject.Size = new System.Drawing.Size(25, 22);
            this.tsbProject.Text = "toolStripDropDownButton1";
            this.tsbProject.ToolTipText = "Select Values";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPage2D
            // 
            this.tsbPage2D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPage2D.Image = ((System.Drawing.Image)(resources.GetObject("tsbPage2D.Image")));
            this.tsbPage2D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPage2D.Name = "tsbPage2D";
            this.tsbPage2D.Size = new System.Drawing.Size(25, 22);
            this.tsbPage2D.Tag = "101";
            this.tsbPage2D.Text = "2D";
            this.tsbPage2D.ToolTipText = "Results Chart 2D";
            this.tsbPage2D.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbPage3D
            // 
            this.tsbPage3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPage3D.Image = ((System.Drawing.Image)(resources.GetObject("tsbPage3D.Image")));
            this.tsbPage3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPage3D.Name = "tsbPage3D";
            this.tsbPage3D.Size = new System.Drawing.Size(25, 22);
            this.tsbPage3D.Tag = "102";
            this.tsbPage3D.Text = "3D";
            this.tsbPage3D.ToolTipText = "Results Chart 3D";
            this.tsbPage3D.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbPageAlpha
            // 
            this.tsbPageAlpha.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPageAlpha.Image = ((System.Drawing.Image)(resources.GetObject("tsbPageAlpha.Image")));
            this.tsbPageAlpha.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageAlpha.Name = "tsbPageAlpha";
            this.tsbPageAlpha.Size = new System.Drawing.Size(23, 22);
            this.tsbPageAlpha.Tag = "103";
            this.tsbPageAlpha.Text = "α";
            this.tsbPageAlpha.ToolTipText = "Results Project";
            this.tsbPageAlpha.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // tsbPageProject
            // 
            this.tsbPageProject.Image = global::Selsanix.Properties.Resources.img_small_grid;
            this.tsbPageProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageProject.Name = "tsbPageProject";
            this.tsbPageProject.Size = new System.Drawing.Size(23, 22);
            this.tsbPageProject.Tag = "104";
            this.tsbPageProject.Text = "   ";
            this.tsbPageProject.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbPageProject.ToolTipText = "Project Values";
            this.tsbPageProject.Click += new System.EventHandler(this.toolStripResults_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PWResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 678);
            this.Controls.Add(this.notebook);
            this.Controls.Add(this.toolStripResults);
            this.Name = "PWResults";
            this.Padding = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.Text = "PWResults";
            this.Deactivate += new System.EventHandler(this.PWResults_Deactivate);
            this.Load += new System.EventHandler(this.PWResults_Load);
            this.ResizeBegin += new System.EventHandler(this.PWResults_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.PWResults_ResizeEnd);
            this.cmAlphaChart.ResumeLayout(false);
            this.cm2DChart.ResumeLayout(false);
            this.cm3DChart.ResumeLayout(false);
            this.notebook.ResumeLayout(false);
            this.pageChart.ResumeLayout(false);
            this.panelRangeYBack.ResumeLayout(false);
            this.panelRangeXBack.ResumeLayout(false);
            this.pageProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValues)).EndInit();
            this.cmProject.ResumeLayout(false);
            this.panelNote.ResumeLayout(false);
            this.toolStripResults.ResumeLayout(false);
            this.toolStripResults.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Radius limit of the 2D/3D profile, driven by the width of panelRangeX.
        /// </summary>
        public int RangeXMax
        {
            get
            {
                return chF.RangeXMax;
            }
            set
            {
                // Only the ratio is stored here; for example, 150 against a RangeXLimit of 300
                // gives 0.5. UpdateRangeXPanel then resizes the strip, and RangeXMax itself is
                // re-rounded when that resize reaches UpdateRatioX.
                chF.RatioX = (double)value / chF.RangeXLimit;
                UpdateRangeXPanel();
            }
        }

        public int RangeYMin
        {
            get
            {
                return chF.RangeYMin;
            }
        }

        public int RangeYMax
        {
            get
            {
                return chF.RangeYMax;
            }
        }

        /// <summary>
        /// Exposes the values drop-down so the owner can build or inspect the column-visibility
        /// items.
        /// </summary>
        public ToolStripItemCollection ValuesMenuItems
        {
            get
            {
                return tsbProject.DropDown.Items;
            }
        }

        public PWResults(MainForm aMainForm)
        {
            // InitializeComponent must come first, because everything below uses the controls it
            // creates.
            InitializeComponent();            

            chF = new ChartFrame();
            chA = new ChartAlpha();

            // chF and chA are created before InitPanel, and their Init calls come after it with
            // the shared pen, brush and fonts.
            InitPanel(aMainForm, PanelTypes.Results, "Results", true, toolStripResults);
            // The three context menus are registered with VistaStripManager alongside the toolbar
            // passed to InitPanel.
            VistaStripManager.Current.RegisterDropDown(cm2DChart);
            VistaStripManager.Current.RegisterDropDown(cm3DChart);
            VistaStripManager.Current.RegisterDropDown(cmAlphaChart);

            textBoxNote.ForeColor = Color.FromArgb(192, 0, 0);
            colorRange1 = Color.FromArgb(80, SystemColors.Highlight);
            colorRange2 = Color.FromArgb(240, SystemColors.Highlight);

            fontChart = new Font(Tools.CheckFontName("Tahoma"), 8.0f);
            fontChartTitle = new Font(Font.FontFamily, 11.0f);

            fhChart = fontChart.Height;
            fhChartTitle = fontChartTitle.Height;

            tf = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
            tf_lt = tf;
            tf_rt = tf | TextFormatFlags.Right;
            tf_lc = tf | TextFormatFlags.VerticalCenter;

            pen = new Pen(Color.Black);
            brush = new SolidBrush(Color.Black);
            
            resizing = false;
            dragRangeY = false;

            chF.Init(mf, pen, brush, fontChart, fontChartTitle);
            chA.Init(mf, pen, brush, fontChart, fontChartTitle);

            // Graphics.FromHwnd needs the window handle, so reading Handle here creates it if it
            // does not exist yet.
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                // Measuring uses the flags without NoClipping.
                TextFormatFlags ntf = tf_lt & ~TextFormatFlags.NoClipping;

                // The strip under the chart reserves room for the widest possible X label, the
                // text of RangeXLimit plus 6 px, which panelRangeXBack_Paint draws to the right of
                // the slider.
                chF.RangeXMargin = TextRenderer.MeasureText(g, chF.RangeXLimit.ToString(), fontChart, System.Drawing.Size.Empty, ntf).Width + 6;
                // The Y axis margin is the width of the largest Y label plus half the chart
                // margin; ZTextW stores that same label width for the 3D chart.
                chF.MarginAxeY = TextRenderer.MeasureText(g, chF.RangeYLimit.ToString(), fontChart, System.Drawing.Size.Empty, ntf).Width + chF.ChartMargin / 2;
                chF.MarginAxeX = fontChart.Height + 2;
                chF.ZTextW = TextRenderer.MeasureText(g, chF.RangeYLimit.ToString(), fontChart, System.Drawing.Size.Empty, tf_lt & ~TextFormatFlags.NoClipping).Width;
            }

            MinimumSize = new Size(320, 200);

            // The resize handlers read chF, so they are attached only after it exists and has its
            // margins.
            InitResizeEvents();

            // Both range strips are exactly one chart text line thick plus 2 px.
            panelRangeYBack.Width = panelRangeXBack.Height = fontChart.Height + 2;
            
            // Each time the panel is shown, SetPage reapplies the page selected in cfg.
            PanelShowed += new EventHandler(Panel_Showed);
        }

        /// <summary>
        /// pageChart_Resize recomputes chart bounds, and the two panel handlers turn slider sizes
        /// into ranges.
        /// </summary>
        private void InitResizeEvents()
        {
            pageChart.Resize += new EventHandler(pageChart_Resize);

            panelRangeYMin.Resize += new EventHandler(panelRangeY_Resize);
            panelRangeYMax.Resize += new EventHandler(panelRangeY_Resize); ;

            panelRangeX.Resize += new EventHandler(panelRangeX_Resize);
        }

        /// <summary>
        /// Reapplies the configured colors: the chart and grid pages use the window color, and the
        /// frame, strips and note use the back color.
        /// </summary>
        public override void UpdateAppearance()
        {
            base.UpdateAppearance();
            pageChart.BackColor = pageProject.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
            BackColor = panelRangeXBack.BackColor = panelRangeYBack.BackColor = ColorTranslator.FromHtml(cfg.BackColor);

            gridValues.HeaderType = (VistaStrip.StripBackTypes)cfg.GridHeaderType;
            gridValues.HeaderColor = ColorTranslator.FromHtml(cfg.GridHeaderColor);
            gridValues.BackgroundColor = pageChart.BackColor;
            gridValues.FixedColor = BackColor;

            panelNote.BackColor = textBoxNote.BackColor = BackColor;
        }

        private void PWResults_Load(object sender, EventArgs e)
        {
            // The note area is sized for two text lines and stays hidden until a validation error
            // is reported.
            panelNote.Height = Font.Height * 2 + panelNote.Padding.Vertical;
            panelNote.Visible = false;

            // Columns are built on Load rather than in the constructor; UpdateValuesGridRows does
            // nothing until they exist.
            InitValuesGridColumns();
        }

        private void Panel_Showed(object sender, EventArgs e)
        {
            SetPage();
        }

        private void PWResults_ResizeBegin(object sender, EventArgs e)
        {
            // While the user drags the window border, the range panels follow their stored ratios
            // instead of changing them. Lifting the MaximumSize limits keeps them from being
            // capped by bounds worked out for the old size.
            resizing = true;
            if (notebook.SelectedPage == pageChart)
            {
                panelRangeX.MaximumSize = Size.Empty;
                panelRangeYMin.MaximumSize = panelRangeYMax.MaximumSize = Size.Empty;
            }
        }

        /// <summary>
        /// The limits are recomputed the next time a range panel resize reaches UpdateRatioX or
        /// UpdateRatiosY with resizing false.
        /// </summary>
        private void PWResults_ResizeEnd(object sender, EventArgs e)
        {
            resizing = false;
        }

        private void PWResults_Deactivate(object sender, EventArgs e)
        {
            // CancelEdit before EndEdit discards the pending text instead of committing it when
            // the window loses focus.
            if (gridValues.InEdit())
            {
                gridValues.CancelEdit();
                gridValues.EndEdit();
            }
            if (gridValues.SelectedCells.Count > 0)
            {
                // fix strange quirk when cells keep blue highlight on dxGrid deactivation
                int ri = gridValues.CurrentCell.RowIndex;
                int ci = gridValues.CurrentCell.ColumnIndex;
                gridValues.ClearSelection();
                // The current cell is reselected after ClearSelection, so the grid keeps its
                // position with only that one cell selected.
                gridValues.CurrentCell = gridValues.Rows[ri].Cells[ci];
                gridValues.CurrentCell.Selected = true;
            }
        }

        /// <summary>
        /// Single dispatcher for every tagged item. Codes are offset into cfg fields, so tag 203
        /// selects 2D series 2 and tag 405 selects alpha X axis 2. Items whose Tag is null convert
        /// to 0 and match no case.
        /// </summary>
        private void toolStripResults_Click(object sender, EventArgs e)
        {
            int i = Convert.ToInt32(((ToolStripItem)sender).Tag);

            switch (i)
            {
                case 101:
                case 102:
                case 103:
                case 104:
                    {
                        // Codes 101 to 104 map to pages 0 to 3 (2D, 3D, alpha, grid). SetPage runs
                        // only when the page actually changes.
                        if (cfg.ResultsPage != i - 101)
                        {
                            cfg.ResultsPage = i - 101;
                            SetPage();
                        }
                        break;
                    }
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                    {
                        // Series indices 0 to 4 are the RGB, L*a*b*, thickness, comparison and
                        // centering cases that CopyChartData also switches on.
                        cfg.Results2DSerie = i - 201;
                        Set2DSerie();
                        break;
                    }
                case 206:
                case 207:
                    {
                        // Only tag 207 (Vertical) sets the flag, so both Horizontal items share
                        // tag 206.
                        cfg.Results2DVertical = (i == 207);
                        Set2DOptions();
                        break;
                    }
                case 208:
                    {
                        // The toggles flip the cfg value, and Set2DOptions then copies it to both
                        // menu copies, which keeps the other copy in step with the CheckOnClick
                        // item that was clicked.
                        cfg.Results2DGrid = !cfg.Results2DGrid;
                        Set2DOptions();
                        break;
                    }
                case 209:
                    {
                        cfg.Results2DUndeformed = !cfg.Results2DUndeformed;
                        Set2DOptions();
                        break;
                    }
                case 210:
                    {
                        cfg.Results2DDentFitting = !cfg.Results2DDentFitting;
                        Set2DOptions();

                        break;
                    }
                case 211:
                    {
                        cfg.Results2DGarbage = !cfg.Results2DGarbage;
                        Set2DOptions();
                        break;
                    }
                case 212:
                    {
                        // The hover marker is cleared before copying.
                        if (chF.MarkerX != -1)
                        {
                            chF.MarkerX = -1;
                            pageChart.Invalidate();
                        }
                            
                        // The copied rectangle leaves out the Y strip on the right and the X strip
                        // at the bottom, so only the chart area is copied.
                        if (pageChart.CopyImage(new Rectangle(0, 0, pageChart.Width - panelRangeYBack.Width, pageChart.Height - panelRangeXBack.Height)))
                        {
                            Tools.AddMsg(MsgTypes.Info, "Chart image has been copied to clipboard");
                        }

                        break;
                    }
                case 213:
                    {
                        if (CopyChartData())
                        {
                            Tools.AddMsg(MsgTypes.Info, "Chart data have been copied to clipboard");
                        }

                        break;
                    }
                case 214:
                    {
                        // Both the 2D and 3D Preferences items open the dialog with the same "303"
                        // argument.
                        DlgPreferences.Execute(this, "303");
                        break;
                    }
                case 215:
                    {
                        ShowThickMark();
                        break;
                    }
                case 301:
                case 302:
                case 303:
                case 304:
                case 305:
                case 306:
                case 307:
                case 308:
                    {
                        // Tags 301 to 308 give 3D series 0 to 7, in the order of the tsbSeries3D
                        // drop-down.
                        cfg.Results3DSerie = i - 301;
                        Set3DSerie();
                        break;
                    }
                case 309:
                case 310:
                case 311:
                    {
                        // Mesh types are 0 wireframe, 1 value filled and 2 flat shaded, matching
                        // the switch in Set3DOptions.
                        cfg.Results3DMeshType = i - 309;
                        Set3DOptions();
                        break;
                    }
                case 312:
                    {
                        cfg.Results3DRadialClip = !cfg.Results3DRadialClip;
                        Set3DOptions();

                        break;
                    }
                case 313:
                    {
                        if (pageChart.CopyImage(new Rectangle(0, 0, pageChart.Width - panelRangeYBack.Width, pageChart.Height - panelRangeXBack.Height)))
                        {
                            Tools.AddMsg(MsgTypes.Info, "Chart image has been copied to clipboard");
                        }

                        break;
                    }
                case 314:
                    {
                        break;
                    }
                case 315:
                    {
                        DlgPreferences.Execute(this, "303");
                        break;
                    }
                case 401:
                case 402:
                    {
                        // Y series 0 is central and 1 minimal thickness; the X codes 403 to 407
                        // give 0 to 4 (frame, ball speed, disc speed, load, temperature).
                        cfg.ResultsAlphaY = i - 401;
                        SetAlphaSeries();
                        break;
                    }
                case 403:
                case 404:
                case 405:
                case 406:
                case 407:
                    {
                        cfg.ResultsAlphaX = i - 403;
                        SetAlphaSeries();
                        break;
                    }
                case 408:
                    {
                        cfg.ResultsAlphaLogX = !cfg.ResultsAlphaLogX;
                        SetAlphaOptions();
                        break;
                    }
                case 409:
                    {
                        cfg.ResultsAlphaLogY = !cfg.ResultsAlphaLogY;
                        SetAlphaOptions();
                        break;
                    }
                case 410:
                    {
                        cfg.ResultsAlphaLegend = !cfg.ResultsAlphaLegend;
                        SetAlphaOptions();
                        break;
                    }
                case 411:
                    {
                        cfg.ResultsAlphaSelected = !cfg.ResultsAlphaSelected;
                        SetAlphaOptions();
                        break;
                    }
                case 412:
                    {
                        cfg.ResultsAlphaRegression = !cfg.ResultsAlphaRegression;
                        SetAlphaOptions();
                        break;
                    }
                case 413:
                    {
                        cfg.ResultsAlphaHD = !cfg.ResultsAlphaHD;
                        SetAlphaOptions();
                        break;
                    }
                case 414:
                    {
                        // The alpha page hides the range strips, so the whole page is copied.
                        if (pageChart.CopyImage())
                        {
                            Tools.AddMsg(MsgTypes.Info, "Chart image has been copied to clipboard");
                        }

                        break;
                    }
                case 419:
                    {
                        // Recomputes the alpha data on demand and repaints it.
                        chA.CalcValues();
                        pageChart.Invalidate();

                        break;
                    }
                case 420:
                    {
                        // Passes the alpha coefficient computed by chA to mf.SetAlpha;
                        // cmAlphaChart_Opening enables this item only while chA.IsValid is true.
                        mf.SetAlpha(chA.Alpha);
                        Tools.AddMsg(MsgTypes.Info, "Viscous pressure coefficient has been set");
                        break;
                    }
                case 501:
                    {
                        // false copies the selected cells and true copies all rows, matching the
                        // Copy Selected and Copy All captions.
                        gridValues.CopyEx(false);
                        break;
                    }
                case 502:
                    {
                        gridValues.CopyEx(true);
                        break;
                    }
                case 503:
                    {
                        DlgMsg.Demo();
                        break;
                    }
            }
        }

        /// <summary>
        /// Draws a separator line along the top of the X strip and writes the current RangeXMax
        /// just to the right of the slider, in the margin reserved by RangeXMargin.
        /// </summary>
        private void panelRangeXBack_Paint(object sender, PaintEventArgs e)
        {
            pen.Color = Tools.AdjustColor(BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, 0, panelRangeXBack.Width - 1, 0);

            Rectangle r = new Rectangle(panelRangeX.Width + 3, 0, 100, panelRangeXBack.Height);

            TextRenderer.DrawText(e.Graphics,
                    string.Format("{0}", chF.RangeXMax),
                    fontChart,
                    r,
                    SystemColors.WindowText, Color.Transparent,
                    tf_lc);
        }

        private void panelRangeX_Paint(object sender, PaintEventArgs e)
        {
            // Skips painting when the slider has collapsed to zero client width.
            if (panelRangeX.ClientWidth > 0)
            {
                Rectangle r = new Rectangle(0, 0, panelRangeX.ClientWidth, panelRangeX.Height);
                Tools.DrawGrad(e.Graphics, r, colorRange1, colorRange2, LinearGradientMode.Vertical);
            }
        }

        /// <summary>
        /// Runs on every width change of the X slider. The old RangeXMax is recorded, the ratio and
        /// rounded range are updated unless a bulk resize is in progress, and the label strip is
        /// redrawn.
        /// </summary>
        private void panelRangeX_Resize(object sender, EventArgs e)
        {
            int x = chF.RangeXMax;
            if (!resizing)
            {
                UpdateRatioX();
            }
            panelRangeXBack.Refresh();

            // Only a real change in the rounded radius is passed on. It is also skipped while the
            // window is resizing or while pic reports Mask.Resizing or Changing, so changes that
            // start from that side are not written back to it.
            if (x != chF.RangeXMax && !resizing && !pic.Mask.Resizing && !pic.Changing)
            {
                // pic.Changing is held true while the mask radius is written and the 2D/3D values
                // are recalculated, then OnMaskChanged(true) runs in finally even if recalculation
                // throws.
                pic.Changing = true;
                try
                {
                    mf.Picture.Mask.RadiusLimit = chF.RangeXMax;
                    RecalcValues();
                    pageChart.Refresh();
                } 
                finally
                {
                    pic.Changing = false;
                    pic.Mask.OnMaskChanged(true);
                }
            }
        }

        private void panelRangeYBack_Paint(object sender, PaintEventArgs e)
        {
            pen.Color = Tools.AdjustColor(BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, 0, 0, panelRangeYBack.Height - 1);


            // The gradient fills the gap between the max panel (top) and the min panel (bottom).
            // For example, a 620 px strip with two 100 px panels leaves 419 px.
            int h = panelRangeYBack.Height - panelRangeYMax.Height - panelRangeYMin.Height - 1;
            if (h > 0)
            {
                Rectangle r = new Rectangle(
                        panelRangeYBack.Padding.Left,
                        panelRangeYBack.Padding.Top + panelRangeYMax.Height + 1,
                        panelRangeYBack.Width - panelRangeYBack.Padding.Horizontal,
                        h);

                Tools.DrawGrad(e.Graphics, r, colorRange1, colorRange2, LinearGradientMode.Horizontal);
            }
        }

        /// <summary>
        /// Both Y panels share this handler; the ratios and ranges are recomputed and the chart
        /// repainted only outside a bulk resize.
        /// </summary>
        private void panelRangeY_Resize(object sender, EventArgs e)
        {
            if (!resizing)
            {
                UpdateRatiosY();
            }
            panelRangeYBack.Refresh();

            if (!resizing)
            {
                pageChart.Refresh();
            }
        }

        /// <summary>
        /// The two child panels cover the top and bottom of the strip, so this handler only sees
        /// presses in the gap between them, which starts dragging the whole band.
        /// </summary>
        private void panelRangeYBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!dragRangeY)
                {
                    dragRangeY = true;

                    mouseY = e.Y;
                }
            }
        }

        private void panelRangeYBack_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragRangeY)
            {
                int delta = e.Y - mouseY;
                mouseY = e.Y;

                // Moving the band shrinks one panel and grows the other by the same delta, so hMin
                // plus hMax stays constant. A 10 px move down turns 97/97 into 87/107.
                int hMin = panelRangeYMin.ClientHeight - delta;
                int hMax = panelRangeYMax.ClientHeight + delta;

                // At the bottom end the overshoot is taken back from hMax, and mouseY is pulled
                // back by the same amount so the grab point stays on the band. For example, hMin
                // of -4 becomes 0, hMax loses 4 and mouseY moves up 4.
                if (hMin < 0)
                {
                    hMax += hMin;
                    mouseY += hMin;

                    hMin = 0;
                }

                // The same clamp at the top end: a negative hMax is taken back from hMin and the
                // anchor is moved down.
                if (hMax < 0)
                {
                    hMin += hMax;
                    mouseY -= hMax;

                    hMax = 0;
                }

                if (hMin != panelRangeYMin.ClientHeight || hMax != panelRangeYMax.ClientHeight)
                {
                    // resizing suppresses the two panel Resize events raised by these assignments;
                    // UpdateRatiosY then runs once in finally with both heights in place.
                    resizing = true;
                    try
                    {
                        // Lifting the size limits first lets both heights be set in any order
                        // without one being capped by a limit computed for the other's old height.
                        panelRangeYMin.MaximumSize = panelRangeYMax.MaximumSize = Size.Empty;
                        panelRangeYMin.ClientHeight = hMin;
                        panelRangeYMax.ClientHeight = hMax;
                    } 
                    finally
                    {
                        resizing = false;
                        UpdateRatiosY();
                        pageChart.Refresh();
                    }
                }
            }
        }

        private void panelRangeYBack_MouseUp(object sender, MouseEventArgs e)
        {
            if (dragRangeY && e.Button == MouseButtons.Left)
            {
                dragRangeY = false;
            }
        }

        /// <summary>
        /// Recomputes the three plot rectangles from the page size. The 2D area excludes both
        /// strips, is inset by ChartMargin on every side, loses half a margin more on the right,
        /// and then leaves MarginAxeY for Y labels and MarginAxeX for X labels.
        /// </summary>
        private void pageChart_Resize(object sender, EventArgs e)
        {
            Rectangle r = pageChart.ClientRectangle;
            r.Width -= panelRangeYBack.Width;
            r.Height -= panelRangeXBack.Height;
            r.Inflate(-chF.ChartMargin, -chF.ChartMargin);
            r.Width -= chF.ChartMargin / 2;

            chF.Bounds2D = new Rectangle(r.Left + chF.MarginAxeY, r.Top, r.Width - chF.MarginAxeY, r.Height - chF.MarginAxeX);
            UpdateRangeXPanel();

            UpdateRangeYPanels();

            // The 3D area is the page minus the strips, with no inset; the camera is centered in
            // it and the zoom is refitted.
            r = pageChart.ClientRectangle;
            r.Width -= panelRangeYBack.Width;
            r.Height -= panelRangeXBack.Height;

            chF.Bounds3D = r;
            chF.Camera.Center = new PointF(r.Left + r.Width / 2, r.Top + r.Height / 2);
            chF.Update3DZoom();

            //for alpha

            r = pageChart.ClientRectangle;
            r.Inflate(-chF.ChartMargin, -chF.ChartMargin);
            r.Width -= chF.ChartMargin / 2;

            chA.Bounds = new Rectangle(r.Left + chF.MarginAxeY, r.Top, r.Width - chF.MarginAxeY, r.Height - chF.MarginAxeX);
        }

        private void pageChart_MouseDown(object sender, MouseEventArgs e)
        {
            // On the 2D page, a left click inside the plot while a marker exists shows the
            // thickness mark for that position.
            if (cfg.ResultsPage == 0 && !pic.IsEmpty && e.Button == MouseButtons.Left && chF.MarkerX != -1)
            {
                Rectangle r = chF.Bounds2D;
                // The hit width is rounded down to an even number and then reduced by one: 731 and
                // 730 both become 729.
                r.Width = r.Width / 2 * 2 - 1; 
                
                if (r.Contains(e.Location))
                    ShowThickMark();
            }

            // On the 3D page, a left press starts a rotation drag from the current point.
            if (cfg.ResultsPage == 1 && e.Button == MouseButtons.Left)
            {
                if (!drag3D)
                {
                    drag3D = true;

                    mouseX = e.X;
                    mouseY = e.Y;
                }
            }
        }

        private void pageChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (cfg.ResultsPage == 1 && e.Button == MouseButtons.Left)
            {
                if (drag3D)
                {
                    drag3D = false;
                    // The camera rotation is written back into the cfg rotation fields only when
                    // the drag ends, not on every move.
                    chF.Camera.SaveRotation(ref cfg.Results3DXRot, ref cfg.Results3DYRot, ref cfg.Results3DZRot);
                }
            }
        }

        private void pageChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (cfg.ResultsPage == 0 && !pic.IsEmpty)
            {
                Rectangle r = chF.Bounds2D;
                r.Width = r.Width / 2 * 2 - 1; 
                
                if (r.Contains(e.Location))
                {
                    // The marker follows the pointer, and the hovered radius is sent to
                    // mf.SetCursor as a point in picture terms.
                    chF.MarkerX = e.X;
                    pageChart.Invalidate();

                    // center is the middle column of the plot; dx is the signed pixel offset from
                    // it, and dr is its absolute size divided by chF.dx2D and rounded.
                    int center = chF.Bounds2D.Left + chF.Bounds2D.Width / 2 - 1;
                    int dx = chF.MarkerX - center;
                    int dr = (int)Math.Abs(Math.Round(dx / chF.dx2D));
                    
                    int ang = (int)Math.Round(pic.Mask.Angle);

                    // The side of the center picks the direction relative to the mask angle: left
                    // or right adds -90 or +90 in vertical mode, and -180 or 0 in horizontal mode.
                    // With the marker exactly on the center, dr is 0 and the angle is left alone.
                    if (dx != 0)
                    {
                        if (cfg.Results2DVertical == true)
                            ang += chF.MarkerX < center ? -90 : 90;
                        else
                            ang += chF.MarkerX < center ? -180 : 0;
                    }

                    // Polar to Cartesian. With mask angle 0, horizontal mode, dx of -20 and dx2D
                    // of 2, dr is 10 and ang is -180, which gives xs = -10 and ys = 0.
                    int xs = (int)Math.Round(Math.Cos(ang * Math.PI / 180) * dr);
                    int ys = (int)Math.Round(Math.Sin(ang * Math.PI / 180) * dr);

                    mf.SetCursor(xs, ys, dr, ang, true);
                }
                else
                {
                    // Leaving the plot area clears the marker so no stale line stays drawn.
                    if (chF.MarkerX != -1)
                    {
                        chF.MarkerX = -1;
                        pageChart.Invalidate();
                    }
                }
            }

            if (cfg.ResultsPage == 1 && drag3D)
            {
                int dX = e.X - mouseX;
                mouseX = e.X;
                int dY = e.Y - mouseY;
                mouseY = e.Y;

                // One degree of rotation per 4 px of pointer travel: horizontal movement changes
                // XRot and vertical movement changes YRot.
                chF.Camera.XRot += dX / 4.0;
                chF.Camera.YRot += dY / 4.0;
                chF.Update3DZoom();

                // Refresh paints at once, so the surface follows the drag without waiting for the
                // message queue.
                pageChart.Refresh();
            }
        }

        private void pageChart_MouseLeave(object sender, EventArgs e)
        {
            // The marker is kept while the 2D context menu is open, because the right click that
            // opened it moves the pointer off the page and Picture Mark still needs the marker.
            if (cfg.ResultsPage == 0 && chF.MarkerX != -1 && !cm2DChart.Visible)
            {
                chF.MarkerX = -1;
                pageChart.Invalidate();
            }
        }

        private void pageChart_Paint(object sender, PaintEventArgs e)
        {
            // Page 3 shows the grid page, so nothing is drawn here for it.
            switch (cfg.ResultsPage)
            {
                case 0:
                    {
                        chF.Draw2DChart(e.Graphics);
                        break;
                    }
                case 1:
                    {
                        chF.Draw3DChart(e.Graphics);
                        break;
                    }
                case 2:
                    {
                        chA.DrawChart(e.Graphics);
                        break;
                    }
            }
            
        }

        private void cm2DChart_Opening(object sender, CancelEventArgs e)
        {
            // Copy is offered only when pic has content, and Picture Mark only while a marker
            // position exists.
            cmi2DCopyImage.Enabled = cmi2DCopyData.Enabled = !pic.IsEmpty;
            cmi2DThickMark.Enabled = chF.MarkerX != -1;
        }

        private void cm2DChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The marker is cleared when the menu closes in any way other than an item click, so a
            // clicked Picture Mark item still finds it.
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
            {
                if (chF.MarkerX != -1)
                {
                    chF.MarkerX = -1;
                    pageChart.Invalidate();
                }
            }
        }

        private void cm3DChart_Opening(object sender, CancelEventArgs e)
        {
            cmi3DCopyImage.Enabled = !pic.IsEmpty;
        }

        private void cmAlphaChart_Opening(object sender, CancelEventArgs e)
        {
            cmiACopyImage.Enabled = cmiAAccept.Enabled = chA.IsValid;
        }

        /// <summary>
        /// Attached to the values drop-down through InitValuesMenu. The item tagged -1 first
        /// restores the default selection, then both values menus are reconciled and the grid
        /// columns are shown or hidden to match.
        /// </summary>
        private void tmiProjectValues_Click(object sender, EventArgs e)
        {
            int i = Convert.ToInt32((sender as ToolStripItem).Tag);

            if (i == -1)
            {
                mf.SetDefaultValues();
            }
            
            mf.ValuesSelectionChanged(tsbProject.DropDown.Items, mf.ValuesMenuItems);

            UpdateValuesGridColumns();
        }

        private void gridValues_AGridNewCell(object sender, AGridNewCellEventArgs e)
        {
            // Each new cell takes its column's Tag as its parameter id. Its value is read from the
            // frame at the same index in mf.Project.Axf, which matches because
            // UpdateValuesGridRows appends rows in Axf order.
            e.Cell.Tag = gridValues.Columns[e.ColumnIndex].Tag;
            e.Cell.ValueType = typeof(double);
            e.Cell.Value = mf.Project.GetFrameValue(mf.Project.Axf[e.RowIndex], Convert.ToInt32(e.Cell.Tag));
        }

        private void gridValues_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridValues_AGridValidating(object sender, AGridValidatingEventArgs e)
        {
            object value = null;

            // A parsed value is accepted into the cell and written to the row's AxfData through
            // mf.SetFrameValue. The other results cancel the edit, with a message for format and
            // range errors and no message in the default branch.
            switch (Tools.ValidateValue(e.SrcValue, e.Cell.ValueType, string.Empty, ref value))
            {
                case ValidateResults.Success:
                    {
                        e.DstValue = value;
                        AxfData a = (AxfData)gridValues.Rows[e.Cell.RowIndex].Tag;
                        mf.SetFrameValue(a, Convert.ToInt32(e.Cell.Tag), Convert.ToDouble(value));

                        break;
                    }
                case ValidateResults.InvalidFormat:
                    {
                        e.ErrMsg = string.Format("Value is not valid for this parameter [{0}].", e.Cell.ValueType.Name);
                        e.Cancel = true;
                        break;
                    }
                case ValidateResults.OutOfRange:
                    {
                        e.ErrMsg = string.Format("Value is out of allowed range [{0}].", Tools.RangeToText(string.Empty));
                        e.Cancel = true;
                        break;
                    }
                default:
                    {
                        e.Cancel = true;
                        break;
                    }
            }
        }

        private void gridValues_AGridValidateError(object sender, AGridValidateErrorEventArgs e)
        {
            // An empty message hides and clears the note, and any text shows it under the grid.
            if (string.IsNullOrEmpty(e.ErrMsg))
            {
                textBoxNote.Clear();
                panelNote.Hide();
            }
            else
            {
                textBoxNote.Text = e.ErrMsg;
                panelNote.Show();
            }
        }

        private void panelNote_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel separator across the top of the note area in a contrast-adjusted
            // back color.
            brush.Color = Tools.AdjustColor(BackColor, -Tools.Contrast);
            e.Graphics.FillRectangle(brush, 0, 0, panelNote.Width, 1);
        }

        private void cmProject_Opening(object sender, CancelEventArgs e)
        {
            cmiProjectCopySelected.Enabled = (gridValues.SelectedCells.Count > 0);
            // Copy All and Paste need at least one row; Copy Selected needs a selected cell.
            cmiProjectCopyAll.Enabled = cmiProjectPaste.Enabled = (gridValues.Rows.Count > 0);
        }

        public void InitValuesMenu()
        {
            // Fills the values drop-down from the project and attaches tmiProjectValues_Click to
            // its items.
            mf.Project.InitValuesMenu(tsbProject.DropDown.Items, tmiProjectValues_Click);
        }

        /// <summary>
        /// Resyncs every page and option menu from cfg, then restores the slider positions.
        /// </summary>
        public void ApplyPreferences()
        {
            SetPage();

            Set2DSerie();
            Set2DOptions();

            Set3DSerie();
            Set3DOptions();

            SetAlphaSeries();
            SetAlphaOptions();

            // The ratios and panel sizes are set with resizing true so the panel Resize events
            // don't overwrite them. UpdateRatioX and UpdateRatiosY then run once in finally to
            // round the ranges and recompute the size limits.
            resizing = true;
            try
            {
                // The radius slider starts at cfg.CalibrationRadiusLimit relative to RangeXLimit.
                chF.RatioX = (double)cfg.CalibrationRadiusLimit / chF.RangeXLimit;
                UpdateRangeXPanel();
                chF.RatioYMin = (double)cfg.ResultsRangeMin / chF.RangeYLimit;
                // The max panel is measured down from the top, so its ratio is the part above the
                // configured maximum. With a limit of 1000 and ResultsRangeMax of 800, RatioYMax
                // is 0.2.
                chF.RatioYMax = (double)(chF.RangeYLimit - cfg.ResultsRangeMax) / chF.RangeYLimit;
                panelRangeYMin.MaximumSize = panelRangeYMax.MaximumSize = Size.Empty;
                UpdateRangeYPanels();
            }
            finally
            {
                resizing = false;
                UpdateRatioX();
                UpdateRatiosY();
            }
        }

        private void SetPage()
        {
            // When the chart page is hidden, the slider size limits are lifted, so panel sizes
            // applied after the switch are not capped by limits left from before.
            if (notebook.SelectedPage != pageChart)
            {
                panelRangeX.MaximumSize = Size.Empty;
                panelRangeYMin.MaximumSize = panelRangeYMax.MaximumSize = Size.Empty;
            }

            // Each page checks its own toolbar button, shows only its own series drop-down and
            // attaches its own context menu.
            switch (cfg.ResultsPage)
            {
                case 0:
                    {
                        tsbPage2D.Checked = true;
                        tsbPage3D.Checked = tsbPageAlpha.Checked = tsbPageProject.Checked = false;
                        tsbSeries2D.Visible = true;
                        tsbSeries3D.Visible = tsbSeriesAlpha.Visible = tsbProject.Visible = false;
                        pageChart.ContextMenuStrip = cm2DChart;
                        // The 2D and 3D pages use both range strips; the Y panels are re-laid out
                        // from the stored ratios once the page is visible.
                        panelRangeXBack.Visible = panelRangeYBack.Visible = true;

                        notebook.SelectedPage = pageChart;
                        UpdateRangeYPanels();
                        break;
                    }
                case 1:
                    {
                        tsbPage3D.Checked = true;
                        tsbPage2D.Checked = tsbPageAlpha.Checked = tsbPageProject.Checked = false;
                        tsbSeries3D.Visible = true;
                        tsbSeries2D.Visible = tsbSeriesAlpha.Visible = tsbProject.Visible = false;
                        pageChart.ContextMenuStrip = cm3DChart;
                        panelRangeXBack.Visible = panelRangeYBack.Visible = true;

                        notebook.SelectedPage = pageChart;
                        UpdateRangeYPanels();
                        break;
                    }
                case 2:
                    {
                        tsbPageAlpha.Checked = true;
                        tsbPage2D.Checked = tsbPage3D.Checked = tsbPageProject.Checked = false;
                        tsbSeriesAlpha.Visible = true;
                        tsbSeries2D.Visible = tsbSeries3D.Visible = tsbProject.Visible = false;
                        pageChart.ContextMenuStrip = cmAlphaChart;
                        // The alpha chart has no range strips; pageChart_Resize gives it bounds
                        // that use the full page.
                        panelRangeXBack.Visible = panelRangeYBack.Visible = false;

                        notebook.SelectedPage = pageChart;
                        break;
                    }
                case 3:
                    {
                        tsbPageProject.Checked = true;
                        tsbPage2D.Checked = tsbPage3D.Checked = tsbPageAlpha.Checked = false;
                        tsbProject.Visible = true;
                        tsbSeries2D.Visible = tsbSeries3D.Visible = tsbSeriesAlpha.Visible = false;

                        notebook.SelectedPage = pageProject;
                        // Rows are rebuilt, and focus moved to the grid, only when the grid can
                        // take focus.
                        if (gridValues.CanFocus == true)
                        {
                            UpdateValuesGridRows();
                            gridValues.Focus();
                        }
                        break;
                    }
            }
            // After any page switch the window subtitle, the title strip layout and the mask
            // notification are all refreshed.
            UpdateSubtitle();
            UpdateTitleStripBounds();

            pic.Mask.OnMaskChanged(true);
        }

        /// <summary>
        /// The track width is what remains after the label margin and the slider's sizing frame,
        /// and RatioX is the slider's share of it.
        /// </summary>
        private void UpdateRatioX()
        {
            double w = panelRangeXBack.Width - chF.RangeXMargin - panelRangeX.SizeFramesWidth;
            chF.RatioX = panelRangeX.ClientWidth / (double)w;
            if (!resizing)
            {
                // Outside a bulk resize, the slider is capped so it never covers the label area.
                // The radius is rounded to a multiple of 5: a limit of 300 at ratio 0.52 gives
                // 156, which becomes 155.
                panelRangeX.MaximumSize = new Size(panelRangeXBack.Width - chF.RangeXMargin, 0);

                chF.RangeXMax = 5 * (int)Math.Round(chF.RangeXLimit * chF.RatioX / 5);
                // The 2D arrays hold one value per radius from -RangeXMax to +RangeXMax, hence 2 ×
                // RangeXMax + 1 entries, the same span CopyChartData loops over.
                chF.Resize2DArrays(chF.RangeXMax * 2 + 1);
            }
        }

        /// <summary>
        /// The inverse of UpdateRatioX: it turns RatioX back into a slider width for the current
        /// track.
        /// </summary>
        private void UpdateRangeXPanel()
        {
            double w = panelRangeXBack.Width - chF.RangeXMargin - panelRangeX.SizeFramesWidth;
            int ww = (int)Math.Round(chF.RatioX * w);
            panelRangeX.ClientWidth = ww;

            // The minimum slider width is the pixel equivalent of chF.MinSpc plus the frame, and
            // never below 5 px.
            int dw = (int)Math.Round(((double)chF.MinSpc + panelRangeX.SizeFramesWidth) / chF.RangeXLimit * w);
            if (dw < 5)
                dw = 5;
            panelRangeX.MinimumSize = new Size(dw, 0);
        }

        /// <summary>
        /// Y ratios are taken against the full strip height; the min panel is measured from the
        /// bottom and the max panel from the top.
        /// </summary>
        private void UpdateRatiosY()
        {
            double h = panelRangeYBack.Height;
            chF.RatioYMin = panelRangeYMin.ClientHeight / h;
            chF.RatioYMax = panelRangeYMax.ClientHeight / h;
            if (!resizing)
            {
                // Each panel's maximum leaves room for the other panel, its frame and at least
                // chF.MinSpc of gap.
                panelRangeYMin.MaximumSize = new Size(0, (int)h - panelRangeYMax.Height - chF.MinSpc - panelRangeYMax.SizeFramesWidth);
                panelRangeYMax.MaximumSize = new Size(0, (int)h - panelRangeYMin.Height - chF.MinSpc - panelRangeYMin.SizeFramesWidth);

                // Ranges are rounded to multiples of 10. With a limit of 1000, RatioYMin 0.153
                // gives 150, and RatioYMax 0.2 gives a RangeYMax of 800.
                chF.RangeYMin = 10 * (int)Math.Round(chF.RangeYLimit * chF.RatioYMin / 10);
                chF.RangeYMax = 10 * (int)Math.Round((chF.RangeYLimit - chF.RangeYLimit * chF.RatioYMax) / 10);
                // dy3D scales the 3D value span to the selected Y range; only the 3D page is
                // recalculated here.
                chF.dy3D = (chF.Max3D - chF.Min3D) / Math.Abs(chF.RangeYMax - chF.RangeYMin);

                if (cfg.ResultsPage == 1)
                    RecalcValues();
            }
        }

        /// <summary>
        /// Sets the Y panel heights from the stored ratios and keeps at least chF.MinSpc of gap
        /// between them.
        /// </summary>
        private void UpdateRangeYPanels()
        {
            double h = panelRangeYBack.Height;

            int hMin = (int)Math.Round(chF.RatioYMin * h);
            int hMax = (int)Math.Round(chF.RatioYMax * h);

            // vhDelta is the gap left between the panels after padding, both heights and both
            // frames.
            int vhDelta = (int)h - 1 - panelRangeYBack.Padding.Vertical;
            vhDelta -= hMin + panelRangeYMin.SizeFramesWidth;
            vhDelta -= hMax + panelRangeYMax.SizeFramesWidth;

            // When the gap is too small, the taller panel gives up the shortfall, and its ratio
            // and rounded range are updated to match. For example, h 300, padding 2, heights
            // 150/140 and frames of 3 leave a gap of 1; with MinSpc 10 the min panel drops to 141.
            if (vhDelta < chF.MinSpc)
            {
                if (hMax > hMin)
                {
                    hMax += vhDelta - chF.MinSpc;
                    chF.RatioYMax = hMax / h;
                    chF.RangeYMax = 10 * (int)Math.Round((chF.RangeYLimit - chF.RangeYLimit * chF.RatioYMax) / 10);
                }
                else
                {
                    hMin += vhDelta - chF.MinSpc;
                    chF.RatioYMin = hMin / h;
                    chF.RangeYMin = 10 * (int)Math.Round(chF.RangeYLimit * chF.RatioYMin / 10);
                }
            }

            panelRangeYMin.ClientHeight = hMin;
            panelRangeYMax.ClientHeight = hMax;
        }

        public void UpdateChart(bool aForceUpdate)
        {
            // Invalidate(false) repaints the chart without invalidating the range strips inside
            // it; aForceUpdate makes the paint happen before this returns.
            pageChart.Invalidate(false);
            if (aForceUpdate)
                pageChart.Update();
        }

        /// <summary>
        /// Puts the current 2D series on the clipboard as tab-separated text, with a header line
        /// followed by one row per radius from -RangeXMax to +RangeXMax. On other pages nothing is
        /// appended, so it returns false without a message.
        /// </summary>
        bool CopyChartData()
        {
            bool R = true;
            try
            {
                SBGR c;
                int x;
                double d;
                        
                // S is only the initial capacity of the builder; the text grows past it as needed.
                int S = 2048;

                StringBuilder t = new StringBuilder(S);

                if (cfg.ResultsPage == 0) //2D
                {
                    switch (cfg.Results2DSerie)
                    {
                        case 0: //RGB
                        case 1: //Lab
                            {
                                // RGB and L*a*b* share the loop; only the header names for the
                                // three value fields differ.
                                if (cfg.Results2DSerie == 0)
                                    t.Append("Radius\tR\tG\tB");
                                else
                                    t.Append("Radius\tL*\ta*\tb*");

                                for (x = -RangeXMax; x <= RangeXMax; ++x)
                                {
                                    c = chF.GetVal2D(x);
                                    t.AppendFormat(Environment.NewLine + "{0}\t{1}\t{2}\t{3}", x, c.R, c.G, c.B);
                                }
                                break;
                            }
                        case 2: //thickness
                            {
                                t.Append("Radius\tThickness");

                                for (x = -RangeXMax; x <= RangeXMax; ++x)
                                {
                                    c = chF.GetVal2D(x);
                                    t.AppendFormat(Environment.NewLine + "{0}\t{1}", x, c.V);
                                }
                                break;
                            }
                        case 3: //comparison
                            {
                                t.Append("Radius\tL*\ta*\tb*\tThickness\tError");

                                for (x = -RangeXMax; x <= RangeXMax; ++x)
                                {
                                    c = chF.GetVal2D(x);
                                    // The comparison series adds the thickness and the per-radius
                                    // error value from GetVal2DErr to the three color fields.
                                    d = chF.GetVal2DErr(x);

                                    t.AppendFormat(Environment.NewLine + "{0}\t{1}\t{2}\t{3}\t{4}\t{5}", x, c.R, c.G, c.B, c.V, d);
                                }
                                break;
                            }
                        case 4: //centering
                            {
                                t.Append("Radius\tL*\ta*");

                                for (x = -RangeXMax; x <= RangeXMax; ++x)
                                {
                                    c = chF.GetVal2D(x);
                                    t.AppendFormat(Environment.NewLine + "{0}\t{1}\t{2}", x, c.R, c.G);
                                }
                                break;
                            }
                    }
                }

                // A failed clipboard call is caught below, so the result reports whether the copy
                // succeeded.
                if (t.Length > 0)
                    Clipboard.SetText(t.ToString());
                else
                    R = false;
            } 
            catch (Exception E)
            {
                R = false;
                Tools.AddMsg(MsgTypes.Error, string.Format("Cannot copy image: {0}", E.Message), "BNotebookPage");
            }

            return R;
        }

        /// <summary>
        /// The subtitle names the selected series and marks corrected values for the 2D and 3D
        /// charts, reads "Y vs X" for the alpha chart, and is cleared on the grid page.
        /// </summary>
        public void UpdateSubtitle()
        {
            string sub = null;
            switch (cfg.ResultsPage)
            {
                case 0:
                    {
                        sub = chF.Title2D;
                        if (cfg.EvalPressCorr)
                            sub += " (corrected)";
                        break;
                    }
                case 1:
                    {
                        sub = chF.Title3D;
                        if (cfg.EvalPressCorr)
                            sub += " (corrected)";
                        break;
                    }
                case 2:
                    {
                        sub = string.Format("{0} vs {1}", chA.TitleY, chA.TitleX);
                        break;
                    }
                default:
                    {
                        sub = null;
                        break;
                    }
            }
            Subtitle = sub;
        }
  
        /// <summary>
        /// Recalculates only the chart that is currently shown. The 2D and 3D charts need a loaded
        /// picture, while the alpha chart always runs.
        /// </summary>
        public void RecalcValues()
        {
            switch (cfg.ResultsPage)
            {
                case 0:
                    {
                        if (pic.IsEmpty == false)
                            chF.Calc2DValues();
                        break;
                    }
                case 1:
                    {
                        if (pic.IsEmpty == false)
                            chF.Calc3DValues();
                        break;
                    }
                case 2:
                    {
                        chA.CalcValues();
                        break;
                    }
            }
        }

        /// <summary>
        /// Recalculates the profile even when another page is shown: 3D on page 1 and 2D otherwise.
        /// The previous pic.Changing value is restored, so nested callers keep their own state.
        /// </summary>
        public void CalcProfile()
        {
            if (!pic.IsEmpty)
            {
                bool c = pic.Changing;
                pic.Changing = true;
                try
                {
                    if (cfg.ResultsPage == 1)
                        chF.Calc3DValues();
                    else
                        chF.Calc2DValues();
                } 
                finally
                {
                    pic.Changing = c;
                }
            }
        }

        void ShowThickMark()
        {
            // Uses the same center column as the mouse handlers but passes the signed, unrounded
            // offset in dx2D units to mf.ShowUsrThickMark.
            if (chF.MarkerX != -1)
            {
                int center = chF.Bounds2D.Left + chF.Bounds2D.Width / 2 - 1;
                int dx = chF.MarkerX - center;
                mf.ShowUsrThickMark(dx / chF.dx2D);
            }
        }

        void Set2DSerie()
        {
            ToolStripMenuItem tmi;
            foreach (ToolStripItem tsmi in tsbSeries2D.DropDown.Items)
            {
                // The loop stops at the first item without a Tag, which is the separator, so only
                // the series items above it are touched.
                if (tsmi.Tag == null)
                    break;

                if (tsmi is ToolStripMenuItem)
                {
                    tmi = (ToolStripMenuItem)tsmi;
                    tmi.Checked = false;
                    if (Convert.ToInt32(tsmi.Tag) == cfg.Results2DSerie + 201)
                    {
                        tmi.Checked = true;
                        // The checked item's caption becomes the 2D chart title.
                        chF.Title2D = tmi.Text;
                    }
                }
            }

            UpdateSubtitle();

            RecalcValues();
            pageChart.Invalidate();
        }

        void Set2DOptions()
        {
            tmi2DH.Checked = cmi2DH.Checked = !cfg.Results2DVertical;
            tmi2DV.Checked = cmi2DV.Checked = cfg.Results2DVertical;
            tmi2DGrid.Checked = cmi2DGrid.Checked = cfg.Results2DGrid;
            tmi2DUndeformed.Checked = cmi2DUndeformed.Checked = cfg.Results2DUndeformed;
            tmi2DDentFitting.Checked = cmi2DDentFitting.Checked = cfg.Results2DDentFitting;
            tmi2DGarbage.Checked = cmi2DGarbage.Checked = cfg.Results2DGarbage;

            RecalcValues();
            pageChart.Invalidate();
        }

        void Set3DSerie()
        {
            // The title is cleared first, so it stays empty when no item matches the configured
            // series.
            chF.Title3D = string.Empty;
            ToolStripMenuItem tmi;
            foreach (ToolStripItem tsmi in tsbSeries3D.DropDown.Items)
            {
                if (tsmi.Tag == null)
                    break;

                if (tsmi is ToolStripMenuItem)
                {
                    tmi = (ToolStripMenuItem)tsmi;
                    tmi.Checked = false;
                    if (Convert.ToInt32(tsmi.Tag) == cfg.Results3DSerie + 301)
                    {
                        tmi.Checked = true;
                        chF.Title3D = tmi.Text;
                    }
                }
            }

            UpdateSubtitle();

            RecalcValues();
            pageChart.Invalidate();
        }

        void Set3DOptions()
        {
            tmi3DRadialClip.Checked = cmi3DRadialClip.Checked = cfg.Results3DRadialClip;

            // The mesh type's menu caption is used as the 3D subtitle.
            chF.Subtitle3D = string.Empty;

            tmi3DWireframe.Checked = cmi3DWireframe.Checked = cfg.Results3DMeshType == 0;
            tmi3DValueFilled.Checked = cmi3DValueFilled.Checked = cfg.Results3DMeshType == 1;
            tmi3DFlatShaded.Checked = cmi3DFlatShaded.Checked = cfg.Results3DMeshType == 2;

            switch (cfg.Results3DMeshType)
            {
                case 0:
                    chF.Subtitle3D = tmi3DWireframe.Text;
                    break;                  
                case 1:
                    chF.Subtitle3D = tmi3DValueFilled.Text;
                    break;
                case 2:
                    chF.Subtitle3D = tmi3DFlatShaded.Text;
                    break;
            }

            RecalcValues();
            pageChart.Invalidate();
        }

        void SetAlphaSeries()
        {
            tmiAYCentral.Checked = cfg.ResultsAlphaY == 0;
            tmiAYMinimal.Checked = cfg.ResultsAlphaY == 1;

            tmiAXFrame.Checked = cfg.ResultsAlphaX == 0;
            tmiAXBall.Checked = cfg.ResultsAlphaX == 1;
            tmiAXDisc.Checked = cfg.ResultsAlphaX == 2;
            tmiAXLoad.Checked = cfg.ResultsAlphaX == 3;
            tmiAXTemp.Checked = cfg.ResultsAlphaX == 4;

            // Titles are fixed texts rather than menu captions; out-of-range indices show
            // "(unknown)".
            switch (cfg.ResultsAlphaY)
            {
                case 0:
                    chA.TitleY = "Central Thickness";
                    break;
                case 1:
                    chA.TitleY = "Minimal Thickness";
                    break;
                default:
                    chA.TitleY = "(unknown)";
                    break;
            }

            switch (cfg.ResultsAlphaX)
            {
                case 0:
                    chA.TitleX = "Frame Number";
                    break;
                case 1:
                    chA.TitleX = "Ball Speed";
                    break;
                case 2:
                    chA.TitleX = "Disc Speed";
                    break;
                case 3:
                    chA.TitleX = "Load";
                    break;
                case 4:
                    chA.TitleX = "Temperature";
                    break;
                default:
                    chA.TitleX = "(unknown)";
                    break;
            }

            UpdateSubtitle();

            RecalcValues();
            pageChart.Invalidate();
        }

        void SetAlphaOptions()
        {
            tmiALogX.Checked = cmiALogX.Checked = cfg.ResultsAlphaLogX;
            tmiALogY.Checked = cmiALogY.Checked = cfg.ResultsAlphaLogY;
            tmiALegend.Checked = cmiALegend.Checked = cfg.ResultsAlphaLegend;
            tmiASelected.Checked = cmiASelected.Checked = cfg.ResultsAlphaSelected;
            tmiARegression.Checked = cmiARegression.Checked = cfg.ResultsAlphaRegression;
            tmiAHD.Checked = cmiAHD.Checked = cfg.ResultsAlphaHD;

            RecalcValues();
            pageChart.Invalidate();
        }
  
        private void InitValuesGridColumns()
        {
            // i counts only columns that were added and is used in the column names.
            int i = 0;
            DataGridViewColumn column = null;
            foreach (AParam item in mf.Project.ValuesParams)
            {
                column = new DataGridViewTextBoxColumn();
                try
                {
                    column.Name = "col_" + i.ToString();
                    column.HeaderText = item.DisplayLabel;
                    column.HeaderCell.ToolTipText = string.IsNullOrEmpty(item.Units) ? null : item.Units;
                    column.ReadOnly = false;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.MinimumWidth = 50;
                    column.Width = 128;
                    // The column Tag is the parameter id that ShowColumnByTag matches and that
                    // each new cell copies in gridValues_AGridNewCell.
                    column.Tag = item.Tag;

                    gridValues.Columns.Add(column);
                    column = null;
                    ++i;
                } 
                finally
                {
                    if (column != null)
                        column.Dispose();
                }
            }
            // After all columns exist, widths and header height are fitted, and visibility is
            // applied from the current values selection.
            gridValues.UpdateColumnsWidth(1);
            gridValues.UpdateHeaderHeight();
            UpdateValuesGridColumns();
        }

        private void ShowColumnByTag(string aTag, bool aShow)
        {
            foreach (DataGridViewColumn column in gridValues.Columns)
            {
                // object.Equals lets a null tag compare without throwing; only the first matching
                // column is changed.
                if (object.Equals(aTag, column.Tag))
                {
                    column.Visible = aShow;
                    break;
                }
            }
        }

        public void UpdateValuesGridColumns()
        {
            gridValues.BeginUpdate();
            try
            {
                foreach (AParam item in mf.Project.ValuesParams)
                {
                    // Each parameter's value is cast to bool and used as its column's visibility,
                    // so it must hold a Boolean.
                    ShowColumnByTag(item.Tag, (bool)item.GetValue());
                }
            }
            finally
            {
                gridValues.EndUpdate();
            }
        }

        public void UpdateValuesGridRows()
        {
            // Before InitValuesGridColumns has run there are no columns, and nothing is added.
            if (gridValues.Columns.Count == 0) return;
            gridValues.BeginUpdate();
            try
            {
                // The grid is rebuilt from mf.Project.Axf, one row per frame, and each row's Tag
                // holds its AxfData for gridValues_AGridValidating.
                gridValues.Rows.Clear();
                foreach (AxfData row in mf.Project.Axf)
                {
                    gridValues.AppendRow();
                    gridValues.Rows[gridValues.Rows.Count - 1].Tag = row;
                }
                          
            }
            finally
            {
                // In finally the current cell is cleared so no cell is left selected after the
                // rebuild.
                gridValues.CurrentCell = null;
                gridValues.EndUpdate();
            }
        }  
    }
}
