/*
 * Reads application preferences from INI sections into cfg, applies them to the main window, and
 * writes them back. LoadPreferences fills cfg from the ini object, computing default panel bounds
 * from the screen working area. ApplyPreferences then pushes cfg into the evaluation settings, the
 * calibration length, the colors, the toolbar layout, the floating panels and the menu checks.
 * SavePreferences writes cfg together with live control sizes and positions back and calls
 * ini.Save. The ini.Section property selects which section every following Get or Set uses, so
 * each block must set its section before touching its keys.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace Selsanix
{
    public partial class MainForm : Form, IMsgLogForm
    {
        #region Configuration

        /// <summary> Apply preferences </summary>
        public void ApplyPreferences()
        {
            // The wait cursor stays up for the whole apply, and the finally block restores the
            // default cursor even if a step throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The Eval values are copied first because the er limits further down are derived
                // from them.
                Eval.Center = cfg.EvalCenter;
                Eval.Range = cfg.EvalRange;
                Eval.Difference = cfg.EvalDifference;
                // Calibration
                int calibMode = cfg.CalibrationMode;
                // The old length is remembered so UpdateProjectInfo(false) runs only when the
                // length actually changes. Mode 1 gives 1500 and any other mode gives 900;
                // LoadPreferences always sets CalibrationMode to 0, so a fresh load gives 900.
                int l = Calib.Length;
                if (calibMode == 1) Calib.Length = 1500;
                else Calib.Length = 900;
                if (l != Calib.Length) UpdateProjectInfo(false);
                // Toolbar
                panelToolbar.Height = 27;

                // AutoSize is turned off so the explicit widths below stay in effect. The progress
                // label is made as wide as the text "100%" in the form font, so every percentage
                // up to 100 fits.
                tslProgress.AutoSize = tslProgressSpc.AutoSize = false;
                tslProgress.Width = TextRenderer.MeasureText("100%", this.Font).Width;
                tslProgress.Height = toolStripMain.ClientSize.Height - tslProgress.Padding.Top - tslProgress.Padding.Bottom;
                // The bar is 11 pixels shorter than the main tool strip, and its Tag holds the
                // label width plus 2. The spacer label is kept 2 pixels wider than the bar and has
                // no text.
                progressBar.Size = new Size(progressBar.Width, toolStripMain.Height - 11);
                progressBar.Tag = tslProgress.Width + 2;
                tslProgressSpc.Width = progressBar.Width + 2;
                tslProgressSpc.Text = string.Empty;
                // Project Info
                er.Value1 = Eval.Center + Eval.Range;
                er.Value2 = Eval.Center - Eval.Range;

                // One row height, the numeric control's height plus its vertical margin, is shared
                // by every row of both the project and calibration tables.
                int h = numElasticity.Height + numElasticity.Margin.Vertical;
                foreach (RowStyle row in tablePanelProjectInfo.RowStyles) row.Height = h;
                // Calibration Info
                foreach (RowStyle row in tablePanelCalibration.RowStyles) row.Height = h;
                {
                    // The calibration info panel is sized to the wavelength label's text width
                    // plus the numeric box width plus 7 pixels.
                    Size s = TextRenderer.MeasureText(labelWavelength.Text, this.Font);
                    panelCalibrationInfo.Width = s.Width + numWaveLength.Width + 7;
                    panelCalibrationTop.Height = toolStripCalibration.Height;

                    // colorBack is kept in a field because colorAxes is derived from it below. The
                    // form and panelBack receive it adjusted by -2 × Tools.Contrast.
                    colorBack = ColorTranslator.FromHtml(cfg.BackColor);
                    this.BackColor = panelBack.BackColor = Tools.AdjustColor(colorBack, -Tools.Contrast * 2);
                    VistaStripManager.Current.StripMainColor = ColorTranslator.FromHtml(cfg.StripMainColor);
                    VistaStripManager.Current.StripCaptionColor = ColorTranslator.FromHtml(cfg.StripCaptionColor);
                    VistaStripManager.Current.StripNormalColor = ColorTranslator.FromHtml(cfg.StripNormalColor);
                    
                    // The main strip type is fixed to None here; cfg.StripMainType is loaded and
                    // saved but not applied.
                    VistaStripManager.Current.StripMainType = VistaStrip.StripBackTypes.None;
                    VistaStripManager.Current.StripCaptionType = (VistaStrip.StripBackTypes)cfg.StripCaptionType;
                    VistaStripManager.Current.StripNormalType = (VistaStrip.StripBackTypes)cfg.StripNormalType;
                    
                    // VistaStripManager.Update is called after all six strip properties are set.
                    // panelToolbar then reads the main color back from the manager.
                    VistaStripManager.Update();
                    panelToolbar.BackColor = VistaStripManager.Current.StripMainColor;
                    panelProject.BackColor = panelProjectInfo.BackColor = ColorTranslator.FromHtml(cfg.BackColor);
                    // These SizeFramesColor values are overwritten a few lines below with an
                    // adjusted back color, so the later assignment is the one that stays.
                    panelColors.SizeFramesColor = panelProject.SizeFramesColor = 
                        panelCalibration.SizeFramesColor = panelProject.BackColor;

                    panelCalibrationMain.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
                    panelCalibrationInfo.BackColor = panelCalibrationColor.BackColor = panelProject.BackColor;
                    // Both colors come from Tools.AdjustColor with integer offsets. The divider
                    // offset uses integer division: with Contrast 10 it is -25, and with Contrast
                    // 3 it is -15/2 = -7.
                    panelProjectMain.FrameColor = Tools.AdjustColor(panelProject.BackColor, -Tools.Contrast * 2);
                    colorDivLine = Tools.AdjustColor(panelToolbar.BackColor, -5 * Tools.Contrast / 2);

                    // DockToolbar is called with the same argument again in the Options block
                    // further down.
                    DockToolbar(cfg.MenuAtBottom ? DockStyle.Bottom : DockStyle.Top);
                    // The offset is -(Contrast / 2) in integer math, so Contrast 5 gives -2 and
                    // Contrast 1 gives 0.
                    panelColors.SizeFramesColor = Tools.AdjustColor(ColorTranslator.FromHtml(cfg.BackColor), -(Tools.Contrast / 2));
                    panelProject.SizeFramesColor = panelCalibration.SizeFramesColor = panelColors.SizeFramesColor;

                    gridFrames.HeaderColor = ColorTranslator.FromHtml(cfg.GridHeaderColor);
                    gridFrames.HeaderType = (VistaStrip.StripBackTypes)cfg.GridHeaderType;
                    gridFrames.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
                    gridFrames.FixedColor = panelProject.BackColor;

                    // The axes color is adjusted three contrast steps from colorBack.
                    colorAxes = Tools.AdjustColor(colorBack, -Tools.Contrast * 3);
                    // When text labels are shown on the toolbar buttons, the separate tslPanels
                    // item is hidden. All six panel buttons share one display style: image and
                    // text, or image only.
                    tslPanels.Visible = !cfg.ToolbarPanelLabels;
                    ToolStripItemDisplayStyle tDisplayStyle = cfg.ToolbarPanelLabels ?
                        ToolStripItemDisplayStyle.ImageAndText :
                        ToolStripItemDisplayStyle.Image;
                    tsbDevices.DisplayStyle = tsbFilters.DisplayStyle = tsbStatus.DisplayStyle = tDisplayStyle;
                    tsbResults.DisplayStyle = tsbCalibration.DisplayStyle = tsbProject.DisplayStyle = tDisplayStyle;

                    // Devices and Filters restore only their location, while Status, Results and
                    // Messages restore full bounds. ToggleMaximized is called only when
                    // cfg.ResultsMaximized is true.
                    pwDevices.Location = cfg.DevicesLocation;
                    pwFilters.Location = cfg.FiltersLocation;
                    pwStatus.Bounds = cfg.StatusBounds;
                    pwResults.Bounds = cfg.ResultsBounds;
                    pwMessages.Bounds = cfg.MessagesBounds;
                    if (cfg.ResultsMaximized) pwResults.ToggleMaximized();

                    // Each panel refreshes its appearance after the strip colors have been updated
                    // and before its visibility is set.
                    pwDevices.UpdateAppearance();
                    pwFilters.UpdateAppearance();
                    pwStatus.UpdateAppearance();
                    pwResults.UpdateAppearance();
                    pwProfiles.UpdateAppearance();
                    pwMessages.UpdateAppearance();
                    ShowPanel(PanelTypes.Devices, cfg.DevicesVisible);
                    ShowPanel(PanelTypes.Filters, cfg.FiltersVisible);
                    ShowPanel(PanelTypes.Status, cfg.StatusVisible);
                    ShowPanel(PanelTypes.Results, cfg.ResultsVisible);
                    ShowPanel(PanelTypes.Calibration, cfg.CalibrationVisible);
                    // Profiles visibility follows the tsbCalibSelectProfiles button state rather
                    // than a cfg value.
                    ShowPanel(PanelTypes.Profiles, tsbCalibSelectProfiles.Checked);
                    ShowPanel(PanelTypes.Project, cfg.ProjectVisible);
                    ShowPanel(PanelTypes.ProjectInfo, cfg.ProjectInfo);
                    ShowPanel(PanelTypes.ProjectToolbar, cfg.ProjectToolbar);
                    ShowPanel(PanelTypes.Colors, cfg.ColorsVisible);
                    ShowPanel(PanelTypes.Messages, cfg.MessagesVisible);

                    // The colors panel always gets a fixed width of 18 pixels, while the project
                    // panel width comes from cfg.
                    panelColors.Width = 18;
                    panelProject.Width = cfg.ProjectWidth;

                    panelCalibration.Height = cfg.CalibrationHeight;

                    pic.Mask.RadiusCenter = cfg.CalibrationRadiusCenter;
                    // In this chained assignment the mask radius limit is set first, and the model
                    // panel's client width takes the same value (240 by default).
                    panelCalibrationModel.ClientWidth = pic.Mask.RadiusLimit = cfg.CalibrationRadiusLimit;
                    // CalibRes takes the stored Profiles value, which defaults to 0xFFF at load.
                    Calib.CalibRes = cfg.CalibrationProfiles;

                    pwResults.ApplyPreferences();

                    SetAntialiasing();

                    UpdateRecentFilesMenu();
                    // Options
                    DockToolbar(cfg.MenuAtBottom ? DockStyle.Bottom : DockStyle.Top);

                    // The menu checks and the eval pressure and color coordinate setters take
                    // their values from cfg, with the integers cast to their enums.
                    miOptionsEvalPixelItp.Checked = cfg.EvalPixelItp;
                    miOptionsEvalPressCorr.Checked = cfg.EvalPressCorr;
                    SetEvalPressOption((EvalPressOptions)cfg.EvalPressOption);
                    SetColorCoords((ColorCoords)cfg.ColorCoords);

                    // Each frame option sets both its menu check and the matching grid or toolbar
                    // state in one chained assignment.
                    tsbFrameAutoload.Checked = cmiFrameAutoload.Checked = cfg.ProjectFrameAutoload;
                    cmiFramesShowInfo.Checked = gridFrames.ShowInfo = cfg.ProjectFrameInfo;
                    cmiFramesShowTime.Checked = gridFrames.ShowTime = cfg.ProjectFrameTime;
                    // Both values menus are rebuilt before the grid values and the results grid
                    // columns are refreshed.
                    project.UpdateValuesMenu(cmGridValues.Items);
                    project.UpdateValuesMenu(pwResults.ValuesMenuItems);
                    gridFrames.UpdateValues();
                    pwResults.UpdateValuesGridColumns();
                    // ToggleFullScreen runs only when the menu check disagrees with cfg. Before it
                    // runs, cfg.FullScreen is set to the current menu state; for example, cfg true
                    // with the menu unchecked leaves cfg false and then toggles.
                    if (miViewFullScreen.Checked != cfg.FullScreen)
                    {
                        cfg.FullScreen = miViewFullScreen.Checked;
                        ToggleFullScreen();
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Load application configuration from INI file</summary>
        private void LoadPreferences()
        {
            // The working area of the screen holding the form supplies every computed default
            // bound below.
            Rectangle sbounds = Screen.GetWorkingArea(this);
            ini.Section = "Common";
            // Each Get takes the key and a default value; the setting's type follows that default.
            cfg.CheckNET = ini.Get("CheckNET", true);
            cfg.MaxRecentFiles = ini.Get("MaxRecentFiles", maxRecentFiles);
            cfg.Antialiasing = ini.Get("Antialiasing", true);
            cfg.ColorCoords = ini.Get("ColorCoords", 0);
            cfg.DefaultFormat = ini.Get("DefaultFormat", 0);
            cfg.JpegQuality = ini.Get("JpegQuality", 85);
            cfg.PngOptimize = ini.Get("PngOptimize", false);
            // A few fields, such as this filter index, are fixed at load and are not read from the
            // file.
            cfg.FileFilterIndex = 2;
            cfg.HistogramLimits = ini.Get("HistogramLimits", "50,100,150,200,250,300,350,400,450,500");
            cfg.HistogramColors = ini.Get("HistogramColors", "0,25,50,75,100,125,150,175,200,225,250");
            // The help window defaults to 800×600 centered in the working area; for a 1920×1040
            // area that is (560, 220).
            cfg.HelpBounds = ini.Get("HelpBounds", new Rectangle((sbounds.Width - 800) / 2, (sbounds.Height - 600) / 2, 800, 600));

            ini.Section = "Folders";
            cfg.DirProjects = ini.Get("DirProjects", string.Empty);
            cfg.DirImages = ini.Get("DirImages", string.Empty);

            ini.Section = "Appearance";
            cfg.BackColor = ini.Get("BackColor", DlgPreferences.Defaults.BackColor);
            cfg.WindowColor = ini.Get("WindowColor", DlgPreferences.Defaults.WindowColor);
            cfg.TextColor = ini.Get("TextColor", DlgPreferences.Defaults.TextColor);
            cfg.StripMainColor = ini.Get("StripMainColor", DlgPreferences.Defaults.StripMainColor);
            cfg.StripCaptionColor = ini.Get("StripCaptionColor", DlgPreferences.Defaults.StripCaptionColor);
            cfg.StripNormalColor = ini.Get("StripNormalColor", DlgPreferences.Defaults.StripNormalColor);
            cfg.GridHeaderColor = ini.Get("GridHeaderColor", DlgPreferences.Defaults.GridHeaderColor);
            cfg.StripMainType = ini.Get("StripMainType", DlgPreferences.Defaults.StripMainType);
            cfg.StripCaptionType = ini.Get("StripCaptionType", DlgPreferences.Defaults.StripCaptionType);
            cfg.StripNormalType = ini.Get("StripNormalType", DlgPreferences.Defaults.StripNormalType);
            cfg.GridHeaderType = ini.Get("GridHeaderType", DlgPreferences.Defaults.GridHeaderType);
            cfg.MenuAtBottom = ini.Get("MenuAtBottom", false);
            cfg.FullScreen = ini.Get("FullScreen", false);
            // Toolbar labels depend on screen width rather than on a stored key: 1366 gives true
            // and 1280 gives false.
            cfg.ToolbarPanelLabels = sbounds.Width > 1300;
            cfg.ChartLineWidth = ini.Get("ChartLineWidth", 1);

            ini.Section = "Calibration";
            // The mode is always 0 here, so ApplyPreferences picks the 900 length.
            cfg.CalibrationMode = 0;
            cfg.CalibrationVisible = ini.Get("Visible", true);
            cfg.CalibrationHeight = ini.Get("Height", 200);
            cfg.CalibrationRadiusCenter = ini.Get("RadiusCenter", 100);
            cfg.CalibrationRadiusLimit = ini.Get("RadiusLimit", 240);
            cfg.CalibrationProfiles = ini.Get("Profiles", 0xFFF);
            cfg.CalibrationDefault = false;

            ini.Section = "Evaluation";
            // The current Eval values act as the defaults when a key is absent.
            cfg.EvalCenter = ini.Get("Center", Eval.Center);
            cfg.EvalRange = ini.Get("Range", Eval.Range);
            cfg.EvalDifference = ini.Get("Difference", Eval.Difference);
            cfg.EvalIntegrateCenter = false;
            cfg.EvalThickCorr = false;
            cfg.EvalPixelItp = ini.Get("PixelInterpolation", true);
            cfg.EvalPressCorr = ini.Get("PressureCorrection", false);
            cfg.EvalPressOption = 0;
            cfg.EvalPressLoadActive = false;
            cfg.EvalModel = 0;

            ini.Section = "Project";
            cfg.ProjectVisible = ini.Get("Visible", true);
            cfg.ProjectWidth = ini.Get("Width", 250);
            cfg.ProjectInfo = ini.Get("ShowInfo", true);
            cfg.ProjectToolbar = ini.Get("ShowToolbar", true);
            cfg.ProjectFrameAutoload = ini.Get("FrameAutoload", true);
            cfg.ProjectFrameInfo = ini.Get("FrameInfo", false);
            cfg.ProjectFrameTime = ini.Get("FrameTime", false);
            cfg.ProjectGridValues = ini.Get("GridValues", 4344);

            ini.Section = "Results";
            int width, x, y;
            // The Results default is 38% of the working width wide and 80% of that tall, centered
            // horizontally and 60 pixels below the top. For a width of 1920: 729 wide, 583 high, x
            // = 595.
            width = (int)(sbounds.Width * 0.38);
            int height = (int)(width * 0.8);
            x = (sbounds.Width - width) / 2;
            y = sbounds.Top + 60;
            cfg.ResultsVisible = ini.Get("Visible", true);
            cfg.ResultsBounds = ini.Get("Bounds", new Rectangle(x, y, width, height));
            cfg.ResultsMaximized = ini.Get("Maximized", false);
            cfg.ResultsPage = ini.Get("Page", 0);
            cfg.Results2DSerie = 2;
            cfg.Results2DVertical = false;
            cfg.Results2DGrid = ini.Get("2DGrid", true);
            cfg.Results2DUndeformed = ini.Get("2DUndeformed", false);
            cfg.Results2DDentFitting = ini.Get("2DDentFitting", false);
            cfg.Results2DGarbage = ini.Get("2DGarbage", false);
            cfg.Results3DSerie = 6;
            cfg.Results3DRadialClip = ini.Get("3DRadialClip", false);
            cfg.Results3DMeshType = ini.Get("3DMeshType", 0);
            cfg.ResultsRangeMin = ini.Get("RangeMin", 0);
            cfg.ResultsRangeMax = ini.Get("RangeMax", 700);
            // The range is clamped: a negative minimum becomes 0, and a maximum below the minimum
            // becomes minimum plus 100, so min 500 with max 300 gives max 600.
            if (cfg.ResultsRangeMin < 0) cfg.ResultsRangeMin = 0;
            if (cfg.ResultsRangeMax < cfg.ResultsRangeMin) cfg.ResultsRangeMax = cfg.ResultsRangeMin + 100;
            cfg.Results3DXRot = ini.Get("3DXRot", "30");
            cfg.Results3DYRot = ini.Get("3DYRot", "30");
            cfg.Results3DZRot = "0";
            cfg.ResultsAlphaX = 1;
            cfg.ResultsAlphaY = 0;
            cfg.ResultsAlphaLogX = true;
            cfg.ResultsAlphaLogY = true;
            cfg.ResultsAlphaLegend = true;
            cfg.ResultsAlphaSelected = true;
            cfg.ResultsAlphaRegression = true;
            cfg.ResultsAlphaHD = true;

            ini.Section = "Status";
            width = 250;
            height = 100;
            // The Status default sits left of the project panel, so the Project section must be
            // read first; with width 1920 and project width 250 this gives x = 1390.
            x = sbounds.Width - cfg.ProjectWidth - width - 30;
            y = sbounds.Top + 60;
            cfg.StatusVisible = ini.Get("Visible", true);
            cfg.StatusBounds = ini.Get("Bounds", new Rectangle(x, y, width, height));
            cfg.StatusCollapsed = ini.Get("Collapsed", "Conditions");

            ini.Section = "Filters";
            x = 40;
            // The Filters default y depends on the calibration height read earlier; for height
            // 1040 with 200 it is 630.
            y = sbounds.Height - cfg.CalibrationHeight - 210;
            cfg.FiltersVisible = ini.Get("Visible", false);
            cfg.FiltersLocation = ini.Get("Location", new Point(x, y));
            cfg.FiltersPage = ini.Get("Page", 0);

            ini.Section = "Colors";
            cfg.ColorsVisible = ini.Get("Visible", true);

            ini.Section = "Devices";
            cfg.DevicesVisible = ini.Get("Visible", false);
            cfg.DevicesLocation = ini.Get("Location", new Point(700, 100));

            ini.Section = "Messages";
            // The message line height is at least 14 and rounded up to even, so 15 becomes 16.
            // With width 1920, project width 250 and height 1040: the panel is 1252 wide at x =
            // 388 and 141 high at y = 669.
            int mFontHeight = Math.Max(fontMain.Height, 14);
            if (mFontHeight % 2 != 0) mFontHeight++;
            x = sbounds.Width - cfg.ProjectWidth;
            width = (int)(x * 0.75);
            x -= width + 30;
            height = 7 * mFontHeight + 29;
            y = sbounds.Height - cfg.CalibrationHeight - height - 30;
            cfg.MessagesVisible = ini.Get("Visible", false);
            cfg.MessagesBounds = ini.Get("Bounds", new Rectangle(x, y, width, height));
            ini.Section = "RecentFiles";
            menuStripMain.Location = Point.Empty;
            // Paths are read from the highest index down to Path_0, which matches the reversed
            // order SavePreferences writes. Empty entries are skipped and each path is trimmed.
            // The upper bound here is the loaded cfg.MaxRecentFiles.
            for (int i = cfg.MaxRecentFiles - 1; i >= 0; i--)
            {
                string filepath = ini.Get("Path_" + i, string.Empty);
                if (!string.IsNullOrEmpty(filepath)) AddRecentFile(filepath.Trim(), false);
            }
            Tools.AddDebugMsg("Ini file loaded");
        }

        /// <summary>Save application configuration into INI file</summary>
        private void SavePreferences()
        {
            // Any exception inside the block is logged and shown as a warning, and ini.Save is
            // skipped if an earlier call throws.
            try
            {
                // Common
                ini.Section = "Common";
                ini.Set("CheckNET", cfg.CheckNET);
                ini.Set("MaxRecentFiles", cfg.MaxRecentFiles);
                ini.Set("Antialiasing", cfg.Antialiasing);
                ini.Set("ColorCoords", cfg.ColorCoords);
                ini.Set("DefaultFormat", cfg.DefaultFormat);
                ini.Set("JpegQuality", cfg.JpegQuality);
                ini.Set("PngOptimize", cfg.PngOptimize);
                ini.Set("HistogramLimits", cfg.HistogramLimits);
                ini.Set("HistogramColors", cfg.HistogramColors);
                // While the help form is minimized, RestoreBounds gives its normal-state
                // rectangle, so the minimized placement is not stored.
                ini.Set("HelpBounds", helpForm.WindowState == FormWindowState.Minimized ? 
                    helpForm.RestoreBounds : helpForm.Bounds);
                
                // Folders
                ini.Section = "Folders";
                ini.Set("DirProjects", cfg.DirProjects);
                ini.Set("DirImages", cfg.DirImages);
                
                // Appearance
                ini.Section = "Appearance";
                ini.Set("BackColor", cfg.BackColor);
                ini.Set("WindowColor", cfg.WindowColor);
                ini.Set("TextColor", cfg.TextColor);
                ini.Set("StripMainColor", cfg.StripMainColor);
                ini.Set("StripCaptionColor", cfg.StripCaptionColor);
                ini.Set("StripNormalColor", cfg.StripNormalColor);
                ini.Set("GridHeaderColor", cfg.GridHeaderColor);
                ini.Set("StripMainType", cfg.StripMainType);
                ini.Set("StripCaptionType", cfg.StripCaptionType);
                ini.Set("StripNormalType", cfg.StripNormalType);
                ini.Set("GridHeaderType", cfg.GridHeaderType);
                ini.Set("MenuAtBottom", cfg.MenuAtBottom);
                ini.Set("FullScreen", cfg.FullScreen);
                ini.Set("ToolbarPanelLabels", cfg.ToolbarPanelLabels);
                ini.Set("ChartLineWidth", cfg.ChartLineWidth);

                // Calibration
                ini.Section = "Calibration";
                ini.Set("Visible", cfg.CalibrationVisible);
                // Some entries are read from live controls instead of cfg, so sizes and radii
                // changed in the UI since the last apply are the ones stored.
                ini.Set("Height", panelCalibration.Height);
                ini.Set("RadiusCenter", pic.Mask.RadiusCenter);
                ini.Set("RadiusLimit", pic.Mask.RadiusLimit);
                ini.Set("Profiles", Calib.CalibRes);

                // Evaluation
                ini.Section = "Evaluation";
                ini.Set("Center", cfg.EvalCenter);
                ini.Set("Range", cfg.EvalRange);
                ini.Set("Difference", cfg.EvalDifference);
                ini.Set("PixelInterpolation", cfg.EvalPixelItp);
                ini.Set("PressureCorrection", cfg.EvalPressCorr);

                // Project
                ini.Section = "Project";
                ini.Set("Visible", cfg.ProjectVisible);
                ini.Set("Width", panelProject.Width);
                ini.Set("ShowInfo", cfg.ProjectInfo);
                ini.Set("ShowToolbar", cfg.ProjectToolbar);
                ini.Set("FrameAutoload", cfg.ProjectFrameAutoload);
                ini.Set("FrameInfo", cfg.ProjectFrameInfo);
                ini.Set("FrameTime", cfg.ProjectFrameTime);
                ini.Set("GridValues", cfg.ProjectGridValues);

                // Results
                ini.Section = "Results";
                ini.Set("Visible", cfg.ResultsVisible);
                // The Results bounds, maximized state and Y range are taken from the panel itself;
                // the range is clamped again when it is loaded.
                ini.Set("Bounds", pwResults.WinBounds);
                ini.Set("Maximized", pwResults.IsMaximized);
                ini.Set("Page", cfg.ResultsPage);
                ini.Set("2DGrid", cfg.Results2DGrid);
                ini.Set("2DUndeformed", cfg.Results2DUndeformed);
                ini.Set("2DDentFitting", cfg.Results2DDentFitting);
                ini.Set("2DGarbage", cfg.Results2DGarbage);
                ini.Set("3DRadialClip", cfg.Results3DRadialClip);
                ini.Set("3DMeshType", cfg.Results3DMeshType);
                ini.Set("RangeMin", pwResults.RangeYMin);
                ini.Set("RangeMax", pwResults.RangeYMax);
                ini.Set("3DXRot", cfg.Results3DXRot);
                ini.Set("3DYRot", cfg.Results3DYRot);

                // Status
                ini.Section = "Status";
                ini.Set("Visible", cfg.StatusVisible);
                // Status stores its full bounds, while Filters and Devices store only their
                // locations, matching what ApplyPreferences restores.
                ini.Set("Bounds", pwStatus.Bounds);
                ini.Set("Collapsed", cfg.StatusCollapsed);

                // Filters
                ini.Section = "Filters";
                ini.Set("Visible", cfg.FiltersVisible);
                ini.Set("Location", pwFilters.Location);
                ini.Set("Page", cfg.FiltersPage);

                // Colors
                ini.Section = "Colors";
                ini.Set("Visible", cfg.ColorsVisible);

                // Devices
                ini.Section = "Devices";
                ini.Set("Visible", cfg.DevicesVisible);
                ini.Set("Location", pwDevices.Location);

                // Messages
                ini.Section = "Messages";
                ini.Set("Visible", cfg.MessagesVisible);
                ini.Set("Bounds", pwMessages.WinBounds);

                // Recent files
                ini.Section = "RecentFiles";
                // All Path_ keys up to maxRecentFiles are first cleared, so entries beyond the
                // current count do not remain. The list is then written reversed: with three
                // files, Path_0 = recentFiles[2] and Path_2 = recentFiles[0].
                for (int i = 0; i < maxRecentFiles; i++)
                    ini.Set("Path_" + i, string.Empty);
                for (int i = 0; i < recentFiles.Count; i++)
                    ini.Set("Path_" + i, recentFiles[recentFiles.Count - 1 - i]);
                // Save is called once, after every section's keys have been set.
                ini.Save();
                Tools.AddDebugMsg("Ini file saved");
            }
            catch (Exception e)
            {
                // The error is both logged and shown to the user, and the exception is not
                // rethrown.
                Tools.AddDebugMsg("Ini save error: " + e.Message);
                DlgMsg.Warning("Cannot save application preferences.\n" + e.Message);
            }
        }
        #endregion
    }
    
}
