/*
 * Runs long image, evaluation, calibration and filter actions on a background worker and keeps the
 * main window in step with them. It also handles frame grid events, grabber data from a pipe
 * connection, the message log, panel visibility, toolbar docking, the progress bar, zoom and the
 * calibration reference tables. StartAction stores the request in the shared action field, sets up
 * project progress and starts the worker. DoWork switches on that field off the UI thread,
 * ProgressChanged forwards messages and redraw requests, and RunWorkerCompleted either commits or
 * undoes the picture buffer, records lastAction and refreshes controls. Messages added while the
 * worker is busy travel through ReportProgress so that the log panel is updated from the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Selsanix.Properties;
using Microsoft.Win32;

namespace Selsanix
{
    public partial class MainForm : Form, IMsgLogForm
    {
        /// <summary>
        /// Double-clicking a data row reloads the grid's current frame. Header clicks have a row
        /// index of -1 and are ignored. In column 0 the cell is cast to AFrameCheckBoxCell, and a
        /// double-click made while the pointer is over its check box is ignored so that ticking the
        /// box does not also reload the frame.
        /// </summary>
        private void gridFrames_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    var cell = gridFrames.Rows[e.RowIndex].Cells[e.ColumnIndex] as AFrameCheckBoxCell;
                    if (cell.CheckBoxHover) return;
                }
                var axf = gridFrames.GetCurrentFrame();
                if (axf != null) ReloadFrame(axf);
            }
        }

        /// <summary>
        /// With frame autoload on and a frame present, the frame is loaded into the picture and
        /// Update repaints the grid at once. Otherwise only the enabled state of commands is
        /// refreshed. The frame counter is updated in both cases.
        /// </summary>
        private void gridFrames_FrameChanged(object sender, AFrameEventArgs e)
        {
            if (cfg.ProjectFrameAutoload && e.Frame != null)
            {
                ReloadFrame(e.Frame);
                gridFrames.Update();
            }
            else UpdateControls();
            UpdateFramesInfo();
        }

        private void gridFrames_FrameDataChanged(object sender, AFrameEventArgs e)
        {
            // When the grid lists only selected frames, it is rebuilt from project.Axf with the
            // selection preserved, so the filtered view reflects the changed data.
            if (gridFrames.SelectedOnly) gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
        }

        private void gridFrames_FrameValueNeeded(object sender, AFrameValueEventArgs e)
        {
            // The grid asks for cell values on demand, and the project works out the value for the
            // given frame and parameter index.
            e.Value = project.GetFrameValue(e.Frame, e.ParamIndex);
        }

        private void timerMessages_Tick(object sender, EventArgs e)
        {
            // The timer works as a one-shot. UpdateMessages starts it only when it is stopped, so
            // a burst of messages within one interval leads to a single panel refresh.
            timerMessages.Stop();
            pwMessages.UpdateMessages();
        }

        /// <summary>
        /// Runs on a worker thread and reads the action that StartAction stored before
        /// RunWorkerAsync. Param is cast to the type each action expects (ExtractTypes,
        /// MaskSelections, double, MirrorTypes, ResizeInfo, bool). A wrong type throws
        /// InvalidCastException, which the catch below logs. A step that returns false sets
        /// e.Cancel, so RunWorkerCompleted sees Cancelled and restores the image with ApplyUndo.
        /// Action types without a case do nothing here.
        /// </summary>
        private void workerMain_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                switch (action.Type)
                {
                    case Actions.ExtractChannel:
                        pic.ExtractChannel((ExtractTypes)action.Param);
                        break;
                    case Actions.SelectMask:
                        Eval.SelectMask((MaskSelections)action.Param);
                        break;
                    case Actions.FillMask:
                        pic.FillInsideMask();
                        break;
                    case Actions.Rotate:
                        pic.Rotate((double)action.Param);
                        break;
                    case Actions.Straighten:
                        pic.Straighten();
                        break;
                    case Actions.Mirror:
                        pic.Mirror((MirrorTypes)action.Param);
                        break;
                    case Actions.ResizeToMask:
                        pic.ResizeToMask();
                        break;
                    case Actions.CustomResize:
                        pic.CustomResize((ResizeInfo)action.Param);
                        break;
                    case Actions.Integrate:
                        Eval.Integrate();
                        break;
                    case Actions.ThickDirect:
                        if (!Eval.ThickDirect()) e.Cancel = true;
                        break;
                    case Actions.ThickSmartSeeds:
                        if (!Eval.ThickSmartSeeds()) e.Cancel = true;
                        break;
                    case Actions.ThickSmartPyramid:
                        if (!Eval.ThickSmartPyramid()) e.Cancel = true;
                        break;
                    case Actions.ThickSmartColorPyramid:
                        if (!Eval.ThickSmartColorPyramid()) e.Cancel = true;
                        break;
                    case Actions.Histogram:
                        if (!Eval.ThickSmartPyramid()) e.Cancel = true;
                        break;
                    case Actions.Extremes:
                        pic.GetExtremes();
                        break;
                    case Actions.ApplyPressureCorrection:
                        if (!Eval.ApplyPressureCorrection()) e.Cancel = true;
                        break;
                    //Calib actions
                    case Actions.CalibMono:
                        Calib.GetMonochromatic();
                        break;
                    case Actions.CalibChroma:
                        Calib.GetChromatic();
                        break;
                    case Actions.CalibProcess:
                        Calib.Process((bool)action.Param);
                        break;
                    //Filter actions
                    case Actions.FltCCD:
                        if (!Filter.CCD()) e.Cancel = true;
                        break;
                    case Actions.FltLeastSquares:
                        if (!Filter.LeastSquares()) e.Cancel = true;
                        break;
                    case Actions.FltLowHighPass:
                        if (!Filter.LowHighPass()) e.Cancel = true;
                        break;
                    case Actions.FltMedian:
                        if (!Filter.Median()) e.Cancel = true;
                        break;
                    case Actions.FltGetRange:
                        Filter.GetRange();
                        break;
                    case Actions.FltSetRange:
                        if (!Filter.SetRange()) e.Cancel = true;
                        break;
                    case Actions.FltCustomMatrix:
                        if (!Filter.CustomMatrix()) e.Cancel = true;
                        break;
                }
            }
            catch (Exception x)
            {
                // The exception is logged, not rethrown, so the completed event gets no Error and
                // Cancelled stays false, the same as after a normal run.
                Tools.AddMsg(MsgTypes.Error, x.Message);
            }
        }

        /// <summary>
        /// Raised on the UI thread. In marquee style the percentage is ignored. UserState is either
        /// a GlobalMsg sent by AddGlobalMsg, which schedules a log refresh, or a WorkerCommands
        /// value. RedrawPicture writes the buffer and invalidates only the zoomed picture area of
        /// panelBack, without erasing its background.
        /// </summary>
        private void workerMain_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (progressBar.Style != ProgressBarStyle.Marquee) UpdateProgress(e.ProgressPercentage);

            if (e.UserState != null)
            {
                if (e.UserState is GlobalMsg) UpdateMessages();

                if (e.UserState is WorkerCommands)
                {
                    WorkerCommands wc = (WorkerCommands)e.UserState;
                    switch (wc)
                    {
                        case WorkerCommands.RedrawPicture:
                            pic.WriteBuffer();
                            panelBack.Invalidate(pic.ZoomRect, false);
                            break;
                    }
                }
            }
        }

        private void workerMain_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (closeRequest) Close();
            // The image-changing actions share one path. A cancelled run restores the previous
            // image with ApplyUndo, otherwise the result buffer is written. After that the whole
            // panel is invalidated and the action is recorded for Redo.
            switch (action.Type)
            {
                case Actions.ExtractChannel:
                case Actions.SelectMask:
                case Actions.FillMask:
                case Actions.Rotate:
                case Actions.Straighten:
                case Actions.Mirror:
                case Actions.ResizeToMask:
                case Actions.CustomResize:
                case Actions.ThickDirect:
                case Actions.ThickSmartSeeds:
                case Actions.ThickSmartPyramid:
                case Actions.ThickSmartColorPyramid:
                case Actions.Histogram:
                case Actions.ApplyPressureCorrection:
                case Actions.FltCCD:
                case Actions.FltLeastSquares:
                case Actions.FltLowHighPass:
                case Actions.FltMedian:
                case Actions.FltCustomMatrix:
                    ShowProgress(false);
                    if (e.Cancelled) pic.ApplyUndo();
                    else pic.WriteBuffer();
                    panelBack.Invalidate();
                    // A copy of the finished action. UpdateControls enables Redo whenever
                    // lastAction.Type is not None.
                    lastAction = new ActionInfo(action.Type, action.Param, action.ProgressMax);
                    UpdateControls();
                    // Matches StartAction, which disables the grid only when ProgressMax is
                    // nonzero.
                    if (action.ProgressMax != 0) gridFrames.Enabled = true;
                    switch (action.Type)
                    {
                        case Actions.Rotate:
                            // Rotation changes the image, so the mask is re-evaluated through the
                            // same handler used for user edits.
                            PicMask_Changed(null, new MaskEventArgs(true));
                            break;
                        case Actions.ResizeToMask:
                        case Actions.CustomResize:
                            // A resize changes the image size, so the scroll extent is recomputed
                            // before the mask is refreshed.
                            UpdatePicRect();
                            PicMask_Changed(null, new MaskEventArgs(true));
                            break;
                        case Actions.Histogram:
                            // The histogram dialog opens only after the evaluation succeeded.
                            if (!e.Cancelled) DlgHistogram.Execute(this, true);
                            break;
                        case Actions.Straighten:
                            break;
                        case Actions.Mirror:
                            break;
                        default:
                            break;
                    }
                    UpdateResults(true, false);
                    break;
                case Actions.Extremes:
                    // Extremes only reads the image, so there is no buffer write or undo, and
                    // overburned areas are shown.
                    ShowProgress(false);
                    UpdateControls();
                    ShowOverburns();
                    break;
                //Filters
                case Actions.FltGetRange:
                case Actions.FltSetRange:
                    ShowProgress(false);
                    UpdateControls();
                    // The grid is enabled here whatever ProgressMax was. The filter panel then
                    // shows the range left in Filter.rngMin and Filter.rngMax.
                    gridFrames.Enabled = true;
                    pwFilters.UpdateRangeInfo(Filter.rngMin, Filter.rngMax);
                    if (action.Type == Actions.FltSetRange)
                    {
                        // Only SetRange alters pixels, so only that action writes the buffer and
                        // raises a mask change.
                        pic.WriteBuffer();
                        pic.Mask.OnMaskChanged(true);
                    }
                    break;
                //Eval
                case Actions.Integrate:
                    // The result count comes from Eval.cen and is passed through Eval.Correct with
                    // zero arguments when pressure correction is on in cfg.
                    status.ThickCnt = cfg.EvalPressCorr ? Eval.Correct(Eval.cen, 0, 0) : Eval.cen;
                    UpdateStatus();
                    break;
                //Calib
                case Actions.CalibMono:
                case Actions.CalibChroma:
                    // StartAction shows no progress for these two actions, so there is nothing to
                    // hide, and only the calibration panels are redrawn.
                    panelCalibrationModel.Invalidate();
                    panelCalibrationMain.Invalidate();
                    UpdateControls();
                    break;
                case Actions.CalibProcess:
                    ShowProgress(false);
                    panelCalibrationModel.Invalidate();
                    panelCalibrationMain.Invalidate();
                    panelColors.Invalidate();
                    UpdateResults(true, false);
                    UpdateControls();
                    // Processing calibration changes project data, so the project is marked as
                    // modified.
                    ProjectChanged(true);
                    break;
                case Actions.FltGaussian:
                    break;
            }
        }


        private void comm_Connected(object sender, EventArgs e)
        {
        }

        private void comm_DataReceived(object sender, EventArgs e)
        {
            // Reads the next message from the connection and reports what kind it was. A bitmap
            // counts only if it then loads into the picture.
            PipeComm.DataTypes result = pic.ProcessGrabberData(comm);
            if (result == PipeComm.DataTypes.BitmapData && pic.LoadFromGrabber())
            {
                // During an active capture cycle each image becomes a new AxfData stamped with the
                // current time and is appended to the project without updating the view. Outside a
                // cycle the image is shown and the mask refreshed.
                if (comm.CycleActive)
                {
                    AxfData axf = new AxfData();
                    axf.Modified = DateTime.Now;
                    pic.SaveToAxf(ref axf);
                    project.Axf.Add(axf);
                }
                else
                {
                    UpdatePicRect();
                    UpdateControls();
                    PicMask_Changed(null, new MaskEventArgs(true));
                }
            }
            if (result == PipeComm.DataTypes.CycleEnd)
            {
                // The grid is rebuilt only when the cycle ends, with the last frame selected, so
                // frames captured during the cycle appear together.
                gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Last);
            }
        }

        private void comm_ErrorOccurred(object sender, EventArgs e)
        {
            // Connection errors are logged under the "Communication" module with the connection's
            // last error text.
            Tools.AddMsg(MsgTypes.Error, comm.LastError, "Communication");
        }


        // CheckNet
        private void CheckNET()
        {
            // The required version is 3.5 with build 0, and build 0 adds no suffix. With vBuild 1
            // the text would read "3.5 SP1".
            int vMajor = 3; 
            int vMinor = 5;
            int vBuild = 0;

            // The check runs even when warnings are off, so DlgNetInfo.Versions is always filled.
            bool available = OSInfo.CheckNetVersion(vMajor, vMinor, vBuild, out DlgNetInfo.Versions);
            if (cfg.CheckNET && !available)
            {
                string s = "Framework version {0}.{1}{2} is required by this application.\nYou may encounter problems while running.\n\n{3}";
                bool dontShow;
                string msg = string.Format(s, vMajor, vMinor, vBuild > 0 ? $" SP{vBuild}" : string.Empty, DlgNetInfo.Versions);
                DlgMsg.Show(DlgMsg.DlgTypes.Warning, MessageBoxButtons.OK,
                    AppInfo.Name, ".NET Framework Warning", msg, out dontShow);
                // Ticking the dialog's don't-show box turns the check off in the saved settings.
                if (dontShow) cfg.CheckNET = false;
            }
        }

        // RegisterAppBar
        private void RegisterAppBar(bool aRegister)
        {
            // Registers or removes this window as a shell application bar through SHAppBarMessage.
            // cbSize must hold the structure size for the shell call. appBarRegistered makes
            // repeated calls with the same argument do nothing.
            WinApi.APPBARDATA abd = new WinApi.APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = this.Handle;
            if (aRegister && !appBarRegistered)
            {
                // RegisterWindowMessage returns the same ID for the same name within a session. It
                // is stored so that shell notifications can be recognised.
                appBarCallback = WinApi.RegisterWindowMessage("AppBarMessage");
                abd.uCallbackMessage = appBarCallback;
                WinApi.SHAppBarMessage(WinApi.ABM_NEW, ref abd);
                appBarRegistered = true;
            }
            if (!aRegister && appBarRegistered)
            {
                WinApi.SHAppBarMessage(WinApi.ABM_REMOVE, ref abd);
                appBarRegistered = false;
            }
        }

        public bool IsBusy(bool aShowMessage)
        {
            // Optionally warns the user that an action is running. The parameterless overload
            // always warns.
            if (worker.IsBusy)
            {
                if (aShowMessage) DlgMsg.Warning("Action in Progress", Resources.str_busy);
                return true;
            }
            else return false;
        }
        public bool IsBusy() { return IsBusy(true); }

        public void AddGlobalMsg(MsgTypes aType, string aText, string aModule)
        {
            // While cancellation is pending, only messages from the "Main" module are kept. A
            // Divider directly after another Divider is dropped, so separators never stack.
            if (worker.CancellationPending && aModule != "Main") return;
            // Filter duplicities
            if (aType == MsgTypes.Divider && messages.Count > 0 && messages[messages.Count - 1].Type == MsgTypes.Divider) return;
            GlobalMsg m = new GlobalMsg(aType, aText, aModule, DateTime.Now);
            messages.Add(m);
            // While the worker runs, the message goes through ReportProgress with the current
            // project progress so that ProgressChanged refreshes the log on the UI thread.
            // Otherwise the refresh is scheduled directly.
            if (worker.IsBusy) worker.ReportProgress(project.Progress, m);
            else UpdateMessages();
        }

        public void ShowMsgLog()
        {
            // Opens the log panel only if it is hidden and leaves it alone if already shown.
            if (!cfg.MessagesVisible) ShowPanel(PanelTypes.Messages, true);
        }

        private void UpdateMessages()
        {
            if (!timerMessages.Enabled) timerMessages.Start();
        }

        private void UpdateTitle()
        {
            // An empty title shows "(unsaved)". A title "Test" gives a caption of "Test - "
            // followed by the application name, plus the modified date, time and frame count.
            if (string.IsNullOrEmpty(project.Title))
            {
                Text = AppInfo.Name;
                tslProjectName.Text = "(unsaved)";
                tslProjectDesc.Text = string.Empty;
                tslProjectDesc.Visible = false;
            }
            else
            {
                Text = string.Format("{0} - {1}", project.Title, AppInfo.Name);
                tslProjectName.Text = project.Title;
                tslProjectDesc.Text = string.Format("{0} {1}, frames: {2}", project.Modified.ToShortDateString(),
                    project.Modified.ToShortTimeString(), project.Axf.Count);
                tslProjectDesc.Visible = true;
            }
            // Built from tslProjectName, so it also shows "(unsaved)" for an untitled project.
            toolStripProject.Text = string.Format("Project: {0}", tslProjectName.Text);

        }

        private void UpdateFormBounds()
        {
            // Unavoidable trick (otherwise it won't resize)
            Location = new Point(-1, -1);
            // Full screen uses the whole screen including the taskbar, otherwise the working area.
            Rectangle r = cfg.FullScreen ? Screen.GetBounds(this) : Screen.GetWorkingArea(this);
            Location = new Point(0, 0);
            // The bounds are assigned only when they differ. The project panel is capped at half
            // the width and the calibration panel at half the height, and 0 leaves the other
            // dimension unlimited. On a 1920×1080 screen that gives 960 and 540.
            if (r != Bounds)
            {
                Bounds = r;
                panelProject.MaximumSize = new Size(Bounds.Width / 2, 0);
                panelCalibration.MaximumSize = new Size(0, Bounds.Height / 2);
            }
        }

        private void ToggleFullScreen()
        {
            cfg.FullScreen = !cfg.FullScreen;
            // The toolbar button and the menu item are both synced to the new setting before the
            // bounds are applied.
            tsbFullscreen.Checked = miViewFullScreen.Checked = cfg.FullScreen;
            UpdateFormBounds();
        }


        public void PerformMenuKey(KeyEventArgs e)
        {
            // Each top-level item's drop-down list goes to Tools.PerformMenuItemKeys with the key
            // data. The loop assumes every top-level item is a ToolStripMenuItem.
            foreach (ToolStripMenuItem item in menuStripMain.Items)
                Tools.PerformMenuItemKeys(item.DropDown.Items, e.KeyData);
        }


        /// <summary>
        /// Reduces any event sender to a tag and a checked state. ToolStrip items give their Tag,
        /// and a Checked value when they are menu items or buttons. Controls give their Tag, and
        /// Checked for check boxes. Any other object becomes the Tag itself, and null yields a null
        /// Tag and false.
        /// </summary>
        private SenderInfo GetSenderInfo(object aSender)
        {
            // SenderInfo is a value type, so assigning both fields is enough before it is
            // returned.
            SenderInfo result;
            result.Tag = null;
            result.Checked = false;
            if (aSender != null)
            {
                if (aSender is ToolStripItem)
                {
                    result.Tag = (aSender as ToolStripItem).Tag;
                    if (aSender is ToolStripMenuItem) result.Checked = (aSender as ToolStripMenuItem).Checked;
                    if (aSender is ToolStripButton) result.Checked = (aSender as ToolStripButton).Checked;
                }
                else if (aSender is Control)
                {
                    result.Tag = (aSender as Control).Tag;
                    if (aSender is CheckBox) result.Checked = (aSender as CheckBox).Checked;
                }
                else result.Tag = aSender;
            }
            return result;
        }


        private void ShowHelp(string aKey)
        {
            // Tries the HTML page under "html\" first and falls back to the built-in help form
            // when that fails.
            if (!Tools.ShowHelp(string.Format(@"html\{0}", aKey)))
                helpForm.ShowTopic(aKey);
        }


        private void SetPanelsOpacity(double aOpacity)
        {
            // Only these five floating panels take the opacity; pwProfiles is not among them.
            pwDevices.Opacity = pwFilters.Opacity = pwStatus.Opacity = pwResults.Opacity = pwMessages.Opacity = aOpacity;
        }


        public void ShowPanel(PanelTypes aType, bool aShow)
        {
            // Each case keeps the saved cfg flag, the menu check, the toolbar button check and the
            // panel's visibility in step through chained assignments.
            switch (aType)
            {
                case PanelTypes.Colors:
                    cfg.ColorsVisible = miViewColors.Checked = aShow;
                    panelColors.Visible = aShow;
                    break;
                case PanelTypes.Devices:
                    cfg.DevicesVisible = miViewDevices.Checked = tsbDevices.Checked = aShow;
                    pwDevices.ShowPanel(aShow);
                    break;
                case PanelTypes.Filters:
                    cfg.FiltersVisible = miViewFilters.Checked = tsbFilters.Checked = aShow;
                    pwFilters.ShowPanel(aShow);
                    break;
                case PanelTypes.Status:
                    cfg.StatusVisible = miViewStatus.Checked = tsbStatus.Checked = aShow;
                    pwStatus.ShowPanel(aShow);
                    break;
                case PanelTypes.Results:
                    cfg.ResultsVisible = miViewResults.Checked = tsbResults.Checked = aShow;
                    pwResults.ShowPanel(aShow);
                    break;
                case PanelTypes.Calibration:
                    cfg.CalibrationVisible = miViewCalibration.Checked = tsbCalibration.Checked = aShow;
                    panelCalibration.Visible = aShow;
                    break;
                case PanelTypes.Profiles:
                    // Profiles act only when their toolbar button is enabled, which UpdateControls
                    // ties to cfg.CalibrationDefault being off. No cfg flag is stored for them.
                    if (tsbCalibSelectProfiles.Enabled)
                    {
                        miToolsCalibSelectProfiles.Checked = tsbCalibSelectProfiles.Checked = aShow;
                        // Screen position just above the calibration panel with a 2-pixel gap.
                        // With form Left 100 and panel Left 10 the window's Left is 112.
                        if (aShow) pwProfiles.Location = new Point(Left + panelCalibration.Left + 2, Top + panelCalibration.Top - pwProfiles.Height - 2);
                        pwProfiles.ShowPanel(aShow);
                    }
                    break;
                case PanelTypes.Project:
                    cfg.ProjectVisible = miViewProject.Checked = tsbProject.Checked = aShow;
                    panelProject.Visible = aShow;
                    break;
                case PanelTypes.ProjectInfo:
                    cfg.ProjectInfo = miViewProjectInfo.Checked = aShow;
                    panelProjectInfo.Visible = tsbProjectInfo.Checked = aShow;
                    break;
                case PanelTypes.ProjectToolbar:
                    cfg.ProjectToolbar = miViewProjectToolbar.Checked = aShow;
                    toolStripProject2.Visible = aShow;
                    break;
                case PanelTypes.Messages:
                    cfg.MessagesVisible = miViewMessages.Checked = aShow;
                    pwMessages.ShowPanel(aShow);
                    break;
                default:
                    break;
            }
        }

        private void DockToolbar(DockStyle aDock)
        {
            panelToolbar.Dock = aDock;
            // MenuAtBottom is true only for Bottom. Drop-downs open downward only for Top and open
            // upward for any other dock style.
            cfg.MenuAtBottom = (aDock == DockStyle.Bottom);
            miViewMenuTop.Checked = !cfg.MenuAtBottom;
            miViewMenuBottom.Checked = cfg.MenuAtBottom;
            menuStripMain.DefaultDropDownDirection = (aDock == DockStyle.Top) ? ToolStripDropDownDirection.BelowRight : ToolStripDropDownDirection.AboveRight;
            toolStripIcon.DefaultDropDownDirection = menuStripMain.DefaultDropDownDirection;
            toolStripMain.DefaultDropDownDirection = menuStripMain.DefaultDropDownDirection;
            // The 1-pixel padding goes on the side facing the window content: top padding when
            // docked at the bottom, bottom padding when docked at the top, and none otherwise.
            panelToolbar.Padding = new Padding(0, (aDock == DockStyle.Bottom) ? 1 : 0, 0, (aDock == DockStyle.Top) ? 1 : 0);
            // The progress bar floats over the toolbar, so it has to follow the toolbar's new
            // position.
            UpdateProgressBarLocation();
        }

        private void StartAction(Actions aAction, object aParam, int aProgressMax)
        {
            // Ensure that worker can start after previous worker was cancelled
            if (worker.IsBusy || closing) return;

            // action must be set before RunWorkerAsync because DoWork reads it.
            action = new ActionInfo(aAction, aParam, aProgressMax);
            project.InitProgress(action.ProgressMax);
            worker.RunWorkerAsync();
            switch (action.Type)
            {
                case Actions.Integrate:
                case Actions.CalibMono:
                case Actions.CalibChroma:
                    //no output
                    break;
                default:
                    // ProgressMax 0 gives a marquee bar. A nonzero value gives a block bar, and
                    // the grid stays disabled until RunWorkerCompleted re-enables it.
                    ShowProgress(true, action.ProgressMax == 0);
                    UpdateControls();
                    if (action.ProgressMax != 0) gridFrames.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Defaults to ProgressMax 0, which shows a marquee progress bar.
        /// </summary>
        private void StartAction(Actions aAction, object aParam) { StartAction(aAction, aParam, 0); }
        private void StartAction(Actions aAction) { StartAction(aAction, null, 0); }

        private void UpdateProgressBarLocation()
        {
            // progressBar.Tag holds an int x offset from the tslProgress placeholder. Without it
            // the bar is not moved. Vertical centring example: a 25-pixel toolbar and a 15-pixel
            // bar give a 5-pixel offset.
            if (progressBar.Tag != null)
            {
                progressBar.Top = panelToolbar.Top + toolStripMain.Top + (toolStripMain.Height - progressBar.Height) / 2;
                progressBar.Left = panelToolbar.Left + toolStripMain.Left + tslProgress.Bounds.Left + (int)progressBar.Tag;
            }
        }

        private void ShowProgress(bool aShow, bool aMarquee)
        {
            if (aShow)
            {
                progressBar.State = ProgressBarState.Normal;
                progressBar.Value = 0;
                progressBar.Show();
                progressBar.ShowInTaskbar = true;
                progressBar.Style = aMarquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                // Block style starts at "0%". Marquee style has no percentage and shows dots.
                tslProgress.Text = (progressBar.Style == ProgressBarStyle.Blocks) ? "0%": "···";
            }
            else
            {
                progressBar.Hide();
                progressBar.ShowInTaskbar = false;
                tslProgress.Text = string.Empty;
            }
            // The label and both spacers appear and disappear together with the bar.
            tslProgress.Visible = tslProgressSpc.Visible = tssProgressSpc.Visible = aShow;
        }
        private void ShowProgress(bool aShow) { ShowProgress(aShow, false); }

        private void UpdateProgress(int aPercent)
        {
            // The percentage is clamped between 0 and the bar's maximum before it is given to
            // the bar.
            if (aPercent > progressBar.Maximum) aPercent = progressBar.Maximum;
            if (aPercent < 0) aPercent = 0;
            progressBar.Value = aPercent;
            // The label shows the clamped value, so 130 with a maximum of 100 reads "100%".
            tslProgress.Text = String.Format("{0}%", aPercent);
        }


        public void UpdateControls()
        {
            // b is true while the worker runs. e requires that and a loaded picture, and most
            // picture commands depend on e. Items set to false here stay disabled whatever the
            // state.
            bool b = worker.IsBusy;
            bool e = !b && !pic.IsEmpty;
            miFileSaveImage.Enabled = e;
            miFileSaveProject.Enabled = !b && project.Axf.Count > 0;
            miFileSaveCalibration.Enabled = !b;
            miFileSaveAnimation.Enabled = miFileSaveProfile.Enabled = miFileSaveReport.Enabled = miFileSaveResultImage.Enabled = false;
            miFileScanner.Enabled = false;
            miFileGrabber.Enabled = tsbGrabber.Enabled = false;
            miHelpLicense.Enabled = false;
            miEditUndo.Enabled = tsbUndo.Enabled = !b && pic.Undo != null;
            miEditRedo.Enabled = tsbRedo.Enabled = !b && (lastAction.Type != Actions.None);
            miEditCopyImage.Enabled = cmiPicCopy.Enabled = e;
            miEditCopyProfileData.Enabled = miEditCopyReportRange.Enabled = miEditCopyResultImage.Enabled = false;
            cmiFramesSelectAll.Enabled = cmiFramesUnselectAll.Enabled = cmiFramesCustomSelection.Enabled = project.Axf.Count > 0;
            cmiFramesConv.Enabled = cmiFramesEvaluate.Enabled = project.Axf.Count > 0;
            tsbFrameAutoload.Enabled = !b;
            miEditReloadImage.Enabled = cmiPicReload.Enabled = !b && (!string.IsNullOrEmpty(pic.FileName) || gridFrames.CurrentCell != null);
            tsbFrameReload.Enabled = cmiFrameReload.Enabled = !b && gridFrames.CurrentCell != null;
            miEditFrameReplace.Enabled = tsbFrameReplace.Enabled = cmiFrameReplace.Enabled = cmiPicReplace.Enabled = !b && project.Axf.Count > 0 && !pic.IsEmpty && gridFrames.CurrentCell != null;
            miEditFrameAppend.Enabled = tsbFrameAppend.Enabled = cmiFrameAppend.Enabled = e;
            miEditFrameInsert.Enabled = tsbFrameInsert.Enabled = cmiFrameInsert.Enabled = e && project.Axf.Count > 0 && gridFrames.CurrentCell != null;
            miEditFrameDelete.Enabled = tsbFrameDelete.Enabled = cmiFrameDelete.Enabled = !b && project.Axf.Count > 0;
            miViewDevices.Enabled = tsbDevices.Enabled = false;
            miToolsImageProperties.Enabled = e;
            miToolsCCDFilter.Enabled = e;
            miToolsExtractR.Enabled = miToolsExtractG.Enabled = miToolsExtractB.Enabled = e;
            miToolsExtractGreyscale.Enabled = miToolsExtract16_3.Enabled = miToolsExtractRefresh.Enabled = e;
            miToolsCalibMono.Enabled = tsbCalibMono.Enabled = miToolsCalibChroma.Enabled = tsbCalibChroma.Enabled = e && !cfg.CalibrationDefault;
            // The default and polynomial calibration commands also require the R and V components
            // of kalibr[1001, 0] to add up to 2.
            miToolsCalibPolynomic.Enabled = miToolsCalibDefault.Enabled = tsbCalibDefault.Enabled = e && Calib.kalibr[1001, 0].R + Calib.kalibr[1001, 0].V == 2 && !cfg.CalibrationDefault;
            miToolsCalibSelectProfiles.Enabled = tsbCalibSelectProfiles.Enabled = !cfg.CalibrationDefault;
            miToolsCalibShowProfile.Enabled = tsbCalibShowProfile.Enabled = e;
            miToolsThickDirect.Enabled = miToolsThickSmartSeeds.Enabled = e;
            miToolsThickSmartPyramid.Enabled = miToolsThickSmartColorPyramid.Enabled = e;
            miToolsThickHistogram.Enabled = e;
            // Evaluating all frames or a movie needs at least two frames.
            miToolsProjectEvalAll.Enabled = miToolsProjectEvalMovie.Enabled = !b && project.Axf.Count > 1;
            miToolsMaskRect.Enabled = miToolsMaskCircular.Enabled = e;
            // Parabolic and hyperbolic masks need bit 0 of pic.Mode set.
            miToolsMaskParabolic.Enabled = miToolsMaskHyperbolic.Enabled = e && (((pic.Mode & 1) > 0));
            miToolsMaskFill.Enabled = e;
            miToolsTrnRotStraight.Enabled = miToolsTrnRot90ccw.Enabled = miToolsTrnRot90cw.Enabled = miToolsTrnRotCustom.Enabled = e;
            miToolsTrnFlipHoriz.Enabled = miToolsTrnFlipVert.Enabled = e;
            miToolsTrnResizeClip.Enabled = miToolsTrnResizeCustom.Enabled = e;
            // pwFilters is tested for null before its own controls are updated.
            if (pwFilters != null) pwFilters.UpdateControls();
        }

        private void UpdatePicRect()
        {
            // With no image the scroll extent is cleared and zoom is not applied.
            if (pic.IsEmpty)
            {
                panelBack.AutoScrollMinSize = Size.Empty;
                return;
            }
            // zoom is a percentage, so 150 becomes a factor of 1.5.
            pic.Zoom = zoom / 100f;
            // AutoScrollPosition reads back negative offsets but is set with positive ones, which
            // is why the values are negated on assignment. An axis resets to 0 when the zoomed
            // image fits within the panel.
            Point location = panelBack.AutoScrollPosition;
            if (pic.ZoomRect.Width <= panelBack.Width) location.X = 0;
            if (pic.ZoomRect.Height <= panelBack.Height) location.Y = 0;
            panelBack.AutoScrollPosition = new Point(-location.X, -location.Y);
            panelBack.AutoScrollMinSize = pic.ZoomRect.Size;
        }

        private void SetZoom(int aZoom)
        {
            // Does nothing when the zoom is unchanged. Each menu item's Tag holds its zoom
            // percentage, the matching item is checked, and separators are skipped.
            if (zoom != aZoom)
            {
                zoom = aZoom;
                foreach (ToolStripItem item in tsbZoom.DropDown.Items)
                {
                    if (item is ToolStripMenuItem)
                    {
                        int z = Convert.ToInt32(item.Tag);
                        (item as ToolStripMenuItem).Checked = (z == zoom);
                    }
                }
                tsbZoom.Text = String.Format("{0}%", zoom);
                UpdatePicRect();
                if (!pic.IsEmpty) panelBack.Invalidate();
            }
        }

        public void UpdateRefData()
        {
            // Bit 1 of project.Version selects a table length of 900 or 1500, and the calibration
            // mode follows it as 0 or 1.
            Calib.Length = ((project.Version & 2) == 0) ? 900 : 1500;
            cfg.CalibrationMode = (Calib.Length == 900) ? 0 : 1;
            //load calibration for the current project
            if (Calib.Length == 900)
            {
                // 1000 entries are filled. cell row 1 holds the packed colour from LabToCol, and
                // rows 2 to 4 hold its low, second and third bytes, so 0x123456 gives 0x56, 0x34
                // and 0x12.
                for (int i = 0; i < 1000; i++)
                {
                    project.GetFour(Calib.Count, Calib.Length, i, out Eval.celd[i]);
                    Eval.cell[1, i] = Tools.LabToCol(Eval.celd[i].R, Eval.celd[i].G, Eval.celd[i].B);
                    Eval.cell[2, i] = Eval.cell[1, i] & 255;
                    Eval.cell[3, i] = (Eval.cell[1, i] >> 8) & 255;
                    Eval.cell[4, i] = (Eval.cell[1, i] >> 16) & 255;
                }
                // The fine table samples at tenths: index 12345 is filled from position 1234.5.
                for (int i = 0; i < 10000; i++)
                {
                    project.GetFour(Calib.Count, Calib.Length, (double)i / 10, out Eval.xceld[i]);
                }
            }
            else
            {
                // The longer table fills 1600 and 16000 entries together with their difference
                // arrays. Only cell row 1 is filled here.
                for (int i = 0; i < 1600; i++)
                {
                    project.GetFourAndDif(Calib.Count, Calib.Length, i, out Eval.celd[i], out Eval.celdif[i]);
                    Eval.cell[1, i] = Tools.LabToCol(Eval.celd[i].R, Eval.celd[i].G, Eval.celd[i].B);
                }
                for (int i = 0; i < 16000; i++)
                {
                    project.GetFourAndDif(Calib.Count, Calib.Length, (double)i / 10, out Eval.xceld[i], out Eval.xceldif[i]);
                }
            }
        }

        private void SetRefThickness(double aValue)
        {
            // The value is truncated to an integer index into celd, so 12.7 reads entry 12.
            refThickness = aValue;
            // With ColorCoords 1 the Lab entry is converted to RGB and truncated. Otherwise the
            // raw components are shown.
            if (cfg.ColorCoords == 1)
            {
                double r, g, b;
                Tools.LabToRGB(Eval.celd[(int)refThickness].R, Eval.celd[(int)refThickness].G, Eval.celd[(int)refThickness].B, out r, out g, out b);
                status.Color1 = (int)r;
                status.Color2 = (int)g;
                status.Color3 = (int)b;
            }
            else
            {
                status.Color1 = Eval.celd[(int)refThickness].R;
                status.Color2 = Eval.celd[(int)refThickness].G;
                status.Color3 = Eval.celd[(int)refThickness].B;
            }
            status.ThickAct = refThickness;
            // The comma-separated list names the status fields to refresh. Refresh repaints the
            // three panels at once rather than queuing the repaint.
            pwStatus.UpdateParams("Color1, Color2, Color3, ThickAct");
            panelColors.Refresh();
            panelCalibrationColor.Refresh();
            panelCalibrationMain.Refresh();
        }

        private void UpdateFramesInfo()
        {
            int c = gridFrames.Rows.Count;
            // Shows a 1-based current row over the row count, for example "3 / 10", or "0 / 10"
            // when no row is current.
            int n = gridFrames.CurrentRow != null ? gridFrames.CurrentRow.Index + 1 : 0;
            tslFramesInfo.Text = string.Format("{0} / {1}", n, c);
        }

        private void UpdateProjectInfo(bool aResetChanged)
        {
            UpdateTitle();
            textBoxInfo.Text = project.Description;
            // Changing stays true while the numeric controls are filled from the project and is
            // cleared afterwards.
            pic.Changing = true;
            numElasticity.SetValue(project.Axc.Elasticity);
            numRefract.SetValue(project.Axc.IndexX1000);
            // Reserved[0] is used only when strictly between 3000 and 30000, otherwise 12700. The
            // display divides by 1000, so 12700 shows as 12.7.
            pic.Values.Ball.Radius = (project.Axc.Reserved[0] > 3000 && project.Axc.Reserved[0] < 30000) ? project.Axc.Reserved[0] : 12700;
            numRadius.SetValue(pic.Values.Ball.Radius / 1000.0);
            numViscosity.SetValue(project.Axc.EtaX1000 / 1000.0);
            numViscPressCoef.SetValue(project.Axc.AlphaX100 / 100.0);
            // Reserved[1] holds the ellipticity. Values outside 1 to 29999 fall back to
            // 100. The display divides by 100.
            pic.Values.Ball.Ellipticity = (project.Axc.Reserved[1] > 0 && project.Axc.Reserved[1] < 30000) ? project.Axc.Reserved[1] : 100;
            numEllipticity.SetValue(pic.Values.Ball.Ellipticity / 100.0);
            pic.Changing = false;
            // The arrays take the current Calib.Length, so UpdateRefData has to set the length for
            // this project before this point.
            Tools.ArrResize(ref ptCalR, Calib.Length);
            Tools.ArrResize(ref ptCalG, Calib.Length);
            Tools.ArrResize(ref ptCalB, Calib.Length);
            numWaveLength.SetValue(project.Axc.WaveLength);
            numIndexX1000.SetValue(project.Axc.IndexX1000);
            numPhaseX100.SetValue(project.Axc.PhaseX100);
            // Reapplying the stored value refreshes the reference colours from the current celd
            // table.
            SetRefThickness(refThickness);
            // The extremes image is cleared to black before the model panel is repainted.
            using (Graphics g = Graphics.FromImage(Calib.ImgExtremes)) g.Clear(Color.Black);
            panelCalibrationModel.Invalidate();
            UpdateControls();
            // When requested, the project is marked as unmodified after loading.
            if (aResetChanged) ProjectChanged(false);
        }

    }
}
