/*
 * Implements the main form's working steps: reading the thickness under the cursor, opening and
 * saving projects, images and color models, and editing the project's frame list. Most file
 * operations hand the work to DlgProgress, then on success add the path to the recent-files list
 * and log it, or on failure show an error and sometimes drop the path from that list. Frame edits
 * change project.Axf and then rebuild gridFrames with Init, so the grid always shows the list as
 * it now stands. The shared picture pic is both the displayed image and the buffer that frames are
 * loaded into and saved from, which is why conversion takes and restores an undo snapshot. The
 * contact-area, overburn and thickness-mark overlays are each shown for as long as their timer
 * runs, and HideTemps clears all three.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Selsanix.Properties;

namespace Selsanix
{
	public partial class MainForm : Form, IMsgLogForm
	{
		#region Control Event Handlers

		private void UpdateStatus()
		{
			// Returns early while the background worker runs, so the status panel is not read
			// while an action may be changing the picture.
			if (worker.IsBusy)
				return;

			if (status.Resolution != pic.Values.DefaultDPMM)
			{
				status.Resolution = pic.Values.DefaultDPMM;
				pwStatus.UpdateParams("Resolution");
			}

			int X, Y, x, y, aAng;
			SBGR sbgr;
			double aThickCnt, aThickCir, aRadius, aAngle, t;
			int i;

			Point ptCen = pic.Mask.Center;
			X = ptCen.X;
			Y = pic.Mask.Center.Y;

			// Cursor offsets are relative to the mask center; Y is subtracted because screen y
			// grows downward while CursorY counts upward.
			x = X + status.CursorX;
			y = Y - status.CursorY;
			aAng = status.CursorAng;

			// The displayed color uses Lab or Sing values according to the color-coordinate
			// setting, but the thickness below is always taken from Slab.
			sbgr = (cfg.ColorCoords == (int)ColorCoords.Lab) ? pic.Slab(x, y) : pic.Sing(x, y);
			status.Color1 = sbgr.R;
			status.Color2 = sbgr.G;
			status.Color3 = sbgr.B;
			status.ThickMin = Eval.min;
			pwStatus.UpdateParams("CursorX, CursorY, CursorRad, CursorAng, Color1, Color2, Color3, ThickCnt, ThickMin");

			sbgr = pic.Slab(x, y);
			aThickCnt = Eval.cen;
			// When bit 0 of the picture mode is set, the thickness is read directly from the first
			// channel of the Lab sample; otherwise it is refined by walking outward from the
			// center.
			if ((pic.Mode & 1) > 0)
			{
				aThickCnt = sbgr.R;
			}
			else
			{
				// These hold the cosine and negated sine of the cursor angle, a one-pixel step
				// along the cursor direction with y flipped for screen coordinates; for 90 degrees
				// the step is (0, -1), straight up on screen.
				aRadius = Math.Cos(aAng * Math.PI / 180.0);
				aAngle = 0 - Math.Sin(aAng * Math.PI / 180.0);

				aThickCir = aThickCnt;
				// Each step visits the pixel i steps from the center and lets Eval.Best refine the
				// estimate from the previous one with a tolerance of Difference/2; with CursorRad
				// 3 the pixels at distances 1, 2 and 3 are used, and with CursorRad 0 the central
				// value is kept.
				for (i = 1; i <= status.CursorRad; i++)
				{
					t = aThickCnt - aThickCir;
					if (t > Eval.Difference)
						t = Eval.Difference;
					aThickCnt = Eval.Best((int)(aThickCnt + t), Eval.Difference / 2, pic.Slabi(X + i * aRadius, Y + i * aAngle), pic.Mode);
					aThickCir = aThickCnt;
				}
			}

			// Clamps the thickness to the calibration length, so the panels never get a value past
			// the end of the calibration scale.
			if (aThickCnt > Calib.Length)
			{
				aThickCnt = Calib.Length;
			}

			// The panels are repainted only when the thickness actually changes, which avoids
			// redrawing on every status refresh.
			if (refThickness != aThickCnt)
			{
				refThickness = aThickCnt;
				status.ThickAct = refThickness;
				pwStatus.UpdateParams("ThickAct");

				panelColors.Invalidate();
				panelCalibrationColor.Invalidate();
				panelCalibrationMain.Invalidate();

				// Update forces an immediate repaint only when the mask is not being dragged,
				// rotated or resized; during those gestures the invalidated panels wait for the
				// normal paint cycle so the interaction stays smooth.
				if (!pic.Mask.Dragging && !pic.Mask.Rotating && !pic.Mask.Resizing)
				{
					panelColors.Update();
					panelCalibrationColor.Update();
					panelCalibrationMain.Update();
				}
			}

			// Rounds half away from zero, so 12.5 becomes 13; only the zoomed area of the picture
			// is invalidated when the mask's rounded value changes.
			int aThickCir2 = (int)Math.Round(status.ThickCnt, MidpointRounding.AwayFromZero);
			if (pic.Mask.ThickCnt != aThickCir2)
			{
				pic.Mask.ThickCnt = aThickCir2;
				panelBack.Invalidate(pic.ZoomRect, false);
			}
		}

		private void UpdateResults(bool aRecalcValues, bool aForceUpdate)
		{
			// Does nothing while the results window does not exist or is hidden; recalculation is
			// optional, while the chart refresh runs on every call made while the window is
			// visible.
			if ((pwResults != null) && pwResults.Visible)
			{
				if (aRecalcValues)
					pwResults.RecalcValues();
				pwResults.UpdateChart(aForceUpdate);
			}
		}
		#endregion
		#region Internal Procedures

		private void CreateNewProject()
		{
			project.SetDefaults();
			// The calibration source label is reset before KeepCustomCalibration, which may swap
			// the new project's coefficients for the default model.
			Calib.DataSource = "(default)";
			KeepCustomCalibration();
			UpdateRefData();
			UpdateProjectInfo(true);
			gridFrames.Init(project.Axf);
		}

		private void ProjectChanged(bool aChanged)
		{
			// The modification time is stamped only when something changed; clearing the flag
			// after a save leaves the old time in place.
			if (aChanged)
				project.Modified = DateTime.Now;
			project.Changed = aChanged;
		}

		private bool CheckProjectChanged()
		{
			return true;
		}

		private bool OpenFile(string aFileName)
		{
			// An empty name opens the file dialog; the chosen filter index is stored in the
			// settings so the next dialog opens on the same filter.
			if (String.IsNullOrEmpty(aFileName))
			{
				openFileDialog.Multiselect = false;
				openFileDialog.Title = "Open File";
				openFileDialog.Filter = "Images|*.bmp;*.jpg;*.png;*.tif|SelsaNix projects|*.axp|Color models|*.axc|Analyzer models|*.txt|All files|*.*";
				openFileDialog.FileName = String.Empty;
				openFileDialog.FilterIndex = cfg.FileFilterIndex;
				openFileDialog.InitialDirectory = Tools.DefaultDir(cfg.DirProjects);
				if (openFileDialog.ShowDialog(this) != DialogResult.OK)
					return false;
				cfg.FileFilterIndex = openFileDialog.FilterIndex;
				aFileName = openFileDialog.FileName;
			}

			bool res = false;
			// The extension is lowercased so ".AXP" and ".axp" match; any extension not listed
			// leaves res false.
			switch (Path.GetExtension(aFileName).ToLower())
			{
				case ".axp": if (CheckProjectChanged()) res = LoadProject(aFileName); break;
				case ".axc": res = LoadModel(aFileName); break;
				case ".txt": Tools.NA(); break;
				case ".tab": Tools.NA(); break;
				case ".bmp": case ".png": case ".jpg": case ".tif": case ".iff":
					DlgMsg.Demo();
					res = false;
					break;
			}
			return res;
		}

		public Boolean ImportImages(String[] aFiles, BackgroundWorker aWorker)
		{
			AxfData data = null;
			// The "[MAX]" report sets the progress maximum to the file count before any per-file
			// progress is sent.
			aWorker.ReportProgress(aFiles.Length, "[MAX]");
			int ci = 0;
			for (int i = 0; i < aFiles.Length; i++)
			{
				if (pic.LoadFromFile(aFiles[i]))
				{
					data = new AxfData();
					data.Modified = DateTime.Now;
					pic.SaveToAxf(ref data);
					project.Axf.Add(data);
					ci++;
				}
				aWorker.ReportProgress(i + 1);
			}
			// data is non-null only if at least one file loaded; for three files of which two
			// load, the log reads "2 images imported to the project" and the result is true.
			if (data != null)
			{
				Tools.AddMsg(MsgTypes.Info, String.Format("{0} image{1} imported to the project", ci, ci > 1 ? "s" : String.Empty));
				return true;
			}
			return false;
		}

		private Boolean BatchImport()
		{
			DlgMsg.Demo();
			return false;
		}

		private Boolean SaveFile(SaveTypes aType)
		{
			DlgMsg.Demo();
			return false;
		}

		private void InternalConvertFrames(FrameFormats aType)
		{
			// Converting loads each frame into pic, so when frames are not autoloaded the current
			// picture is snapshotted here and restored after the grid is rebuilt.
			if (!cfg.ProjectFrameAutoload) pic.CreateUndo();

			Boolean b = DlgProgress.ConvertFrames(this, aType);
			gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
			if (!cfg.ProjectFrameAutoload) pic.ApplyUndo();
			if (!b)
			{
				String t = "An error occurred while converting project frames." + Environment.NewLine + Resources.str_checklog;
				DlgMsg.Error("Conversion Error", t);
			}
		}

		public Boolean ConvertFrames(FrameFormats aType, BackgroundWorker aWorker)
		{
			Boolean b = true;
			aWorker.ReportProgress(project.Axf.Count, "[MAX]");
			int ci = 0;
			try
			{
				for (int i = 0; i < project.Axf.Count; i++)
				{
					aWorker.ReportProgress(i + 1);

					int aMode = project.Axf[i].Mode;
					
					// Frame modes come in pairs that share a format and differ only in bit 0, so a
					// frame already in the target format is skipped; converting to Png_24bit skips
					// modes 4 and 5.
					bool skip =
						((aType == FrameFormats.Raw512) && ((aMode == 0) || (aMode == 1))) ||
						((aType == FrameFormats.Bmp_24bit) && ((aMode == 2) || (aMode == 3))) ||
						((aType == FrameFormats.Png_24bit) && ((aMode == 4) || (aMode == 5))) ||
						((aType == FrameFormats.Jpg_24bit) && ((aMode == 6) || (aMode == 7))) ||
						((aType == FrameFormats.Bmp_32bit) && ((aMode == 8) || (aMode == 9)));
					if (skip)
						continue;

					pic.LoadFromAxf(project.Axf[i]);
					// Bit 0 of the old mode is carried over to the new one; a frame in mode 3
					// converted to Png_24bit ends up in mode 5.
					bool u = (pic.Mode & 1) > 0;
					switch (aType)
					{
						case FrameFormats.Raw512:  pic.Mode = 0; break; 
						case FrameFormats.Bmp_24bit: pic.Mode = 2; break; 
						case FrameFormats.Png_24bit: pic.Mode = 4; break; 
						case FrameFormats.Jpg_24bit: pic.Mode = 6; break; 
						case FrameFormats.Bmp_32bit: pic.Mode = 8; break; 
					} 
					if (u) pic.Mode |= 1;

					// The profile is recalculated before ReplaceFrame, which copies the evaluation
					// results and picture back into the same frame object.
					pwResults.CalcProfile();
					ReplaceFrame(project.Axf[i], false);

					ci++;
				}
			}
			catch (Exception ex)
			{
				Tools.AddMsg(MsgTypes.Error, ex.Message);
				b = false;
			}
			finally
			{
				// The summary is logged in finally, so the count of converted frames is reported
				// even after an error.
				Tools.AddMsg(MsgTypes.Info, String.Format("{0} frame{1} converted to the selected format ({2})", ci, ci > 1 ? "s" : String.Empty, aType.ToString()));
			}
			return b;
		}

		private void Acquire()
		{
		}
		
		private void ToggleGrabber()
		{
			if (!comm.ServerActive)
			{
				// Start Server
				comm.StartReceiving();
				Tools.AddMsg(MsgTypes.Info, "Data receiving started");
			}
			else
			{
				// Stop Server
				comm.EndReceiving();
				Tools.AddMsg(MsgTypes.Info, "Data receiving stopped");
			}
			// The menu item and toolbar button both mirror the server's actual state after the
			// toggle rather than the requested one.
			miFileGrabber.Checked = tsbGrabber.Checked = comm.ServerActive;
		}

		private void Print(PrintTypes aType)
		{
		}

		private void ReloadFrame(AxfData aFrame)
		{
			// Overlays and the undo snapshot are cleared before loading, and the last action is
			// reset so Redo cannot repeat an action taken on the previous frame.
			HideTemps();
			pic.DiscardUndo();
			lastAction = new ActionInfo(Actions.None, null, 0);
			pic.LoadFromAxf(aFrame);

			// Every status parameter is copied from the newly loaded picture values and then
			// pushed to the status panel in one UpdateParams call.
			status.Resolution = pic.Values.DefaultDPMM;
			status.Load = pic.Values.Load.Actual;
			status.Disc = pic.Values.Disc.Actual;
			status.Ball = pic.Values.Ball.Actual;
			status.Ratio = pic.Values.Ratio;
			status.Temperature = pic.Values.Temperature;
			status.Traction = pic.Values.Traction;
			status.Spacer = pic.Values.Spacer;
			status.U1 = pic.Values.User[0];
			status.U2 = pic.Values.User[1];
			status.U3 = pic.Values.User[2];
			status.U4 = pic.Values.User[3];
			status.U5 = pic.Values.User[4];
			status.U6 = pic.Values.User[5];
			status.U7 = pic.Values.User[6];
			pwStatus.UpdateParams("Resolution, Load, Disc, Ball, Ratio, Temperature, Traction, Spacer, U1, U2, U3, U4, U5, U6, U7");

			UpdatePicRect();
			UpdateControls();
			PicMask_Changed(null, new MaskEventArgs(true));
		}

		private void ReplaceFrame(AxfData aFrame, Boolean aUpdateGrid)
		{
			aFrame.Modified = DateTime.Now;

			// The current picture values and evaluation results are written into the frame's
			// fields before SaveToAxf stores the picture itself.
			aFrame.prmBallSpd = pic.Values.Ball.Actual;
			aFrame.prmDiscSpd = pic.Values.Disc.Actual;
			aFrame.prmLoad = pic.Values.Load.Actual;

			// The central thickness is stored pressure-corrected only when that option is enabled.
			aFrame.prmCentralT = cfg.EvalPressCorr ? Eval.Correct(Eval.cen, 0, 0) : Eval.cen;
			aFrame.prmMinT = Eval.min;
			aFrame.prmMinVert = Eval.min;
			aFrame.prmCentralP = pic.Values.Pressure;
			aFrame.prmSpacerT = Math.Abs(pic.Values.Spacer);
			aFrame.prmTrCoef = pic.Values.Traction;
			aFrame.prmTemp1 = pic.Values.Temperature;
			// The seven user values go to parameter slots 13 through 19.
			for (int ci = 0; ci < 7; ci++)
			{
				aFrame.Params[13 + ci] = pic.Values.User[ci];
			}

			pic.SaveToAxf(ref aFrame);

			if (aUpdateGrid)
				gridFrames.UpdateCurrentFrame(aFrame);
			// Results are recalculated only when the results page setting is 2.
			if (cfg.ResultsPage == 2)
				UpdateResults(true, false);
			ProjectChanged(true);
		}

		private void AddFrame(Boolean aInsert)
		{
			// The new frame is a snapshot of whatever the picture currently holds.
			AxfData result = new AxfData();
			result.Modified = DateTime.Now;
			pic.SaveToAxf(ref result);

			if (aInsert)
			{
				// Insert places the new frame before the current one. If the current frame is not
				// in the list, IndexOf gives -1 and the new frame goes at the end.
				int ca = project.Axf.IndexOf(gridFrames.GetCurrentFrame());
				if (ca < 0) ca = project.Axf.Count;
				project.Axf.Insert(ca, result);
				gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.InsertedFrame, result);
			}
			else
			{
				project.Axf.Add(result);
				gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.AppendedFrame, result);
			}
		}

		private void SelectFrames(Boolean aSelect)
		{
			// The wait cursor is restored in finally so it does not stay on if the grid rebuild
			// throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				foreach (AxfData item in project.Axf)
					item.Valid = (Byte)((aSelect) ? 0 : 1);
				gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		public void ApplyCustomFrameSelection()
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				project.ApplyFrameSelector();
				gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void DeleteFrames(DeleteFrameTypes aType)
		{
			// Deletion follows the toolbar button's enabled state, so the keyboard or menu cannot
			// delete when the button is disabled.
			if (!tsbFrameDelete.Enabled)
				return;

			AxfData item;
			switch (aType)
			{
			case DeleteFrameTypes.Current:
				if (gridFrames.CurrentCell != null)
				{
					item = gridFrames.GetCurrentFrame();
					if (item != null)
					{
						project.Axf.Remove(item);
						gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
					}
				}
				else
				{
					DlgMsg.Info("No Frame Selected", "Please select a frame you want to delete.");
				}
				break;

			case DeleteFrameTypes.Selected:
			case DeleteFrameTypes.Unselected:
				// Column 0 holds the row's check value; Selected removes checked rows and
				// Unselected removes unchecked ones, and the grid is rebuilt once after all
				// removals.
				foreach (DataGridViewRow row in gridFrames.Rows)
				{
					if (Convert.ToBoolean(row.Cells[0].Value) == (aType == DeleteFrameTypes.Selected))
					{
						item = (AxfData)row.Tag;
						project.Axf.Remove(item);
					}
				}
				gridFrames.Init(project.Axf, AFrameGrid.SelectionTypes.Preserve);
				break;

			// Unknown types return before UpdateTitle.
			default:
				return;
			}

			UpdateTitle();
		}

		private Boolean LoadProject(string aFileName)
		{
			Boolean result = false;
			try
			{
				result = DlgProgress.LoadProject(this, aFileName);
				if (result)
				{
					// The recent-file entry uses the project's stored file name, as set by the
					// load, rather than the argument.
					AddRecentFile(project.FileName, true);
					Calib.DataSource = Path.GetFileName(project.FileName);
					Tools.AddMsg(MsgTypes.Info, String.Format("Project loaded from \"{0}\"", project.FileName));
				}
				else
				{
					String t = String.Format("Error occured while loading project \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
					DlgMsg.Error("Cannot Open Project", t);

					recentFiles.Remove(aFileName);
					UpdateRecentFilesMenu();
					// A failed load resets the project to defaults so a half-loaded project is not
					// left in place.
					project.SetDefaults();
				}
			}
			finally
			{
				// In finally, the project info and frame grid are refreshed even when loading
				// throws.
				UpdateProjectInfo(true);
				gridFrames.Init(project.Axf);
			}
			return result;
		}

		private Boolean SaveProject(String aFileName)
		{
			Boolean b = DlgProgress.SaveProject(this, aFileName);
			if (b)
			{
				AddRecentFile(project.FileName, true);
				Tools.AddMsg(MsgTypes.Info, String.Format("Project saved to \"{0}\"", project.FileName));
				// Only a successful save clears the changed flag.
				ProjectChanged(false);
			}
			else
			{
				String t = String.Format("Error occured while saving project \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
				DlgMsg.Error("Cannot Save Project", t);
			}
			return b;
		}

		private Boolean LoadImage(String aFileName)
		{
			Boolean result = false;
			try
			{
				result = DlgProgress.LoadImage(this, aFileName);
				if (result)
				{
					AddRecentFile(aFileName, true);
					Tools.AddMsg(MsgTypes.Info, String.Format("Image loaded from \"{0}\"", aFileName));
				}
				else
				{
					String t = String.Format("Error occured while loading image \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
					DlgMsg.Error("Cannot Open Image", t);
					recentFiles.Remove(aFileName);
					UpdateRecentFilesMenu();
				}
			}
			finally
			{
				// The picture area, controls and mask are refreshed in finally whether or not the
				// image loaded.
				UpdatePicRect();
				UpdateControls();
				PicMask_Changed(null, new MaskEventArgs(true));
			}
			return result;
		}

		private Boolean SaveImage(String aFileName)
		{
			Boolean result = DlgProgress.SaveImage(this, aFileName);
			if (result)
			{
				AddRecentFile(aFileName, true);
				Tools.AddMsg(MsgTypes.Info, String.Format("Image saved to \"{0}\"", aFileName));
			}
			else
			{
				String t = String.Format("Error occured while saving image \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
				DlgMsg.Error("Cannot Save Image", t);
			}
			return result;
		}

		private Boolean PasteImage()
		{
			DlgMsg.Demo();
			return false;
		}

		private Boolean LoadModel(String aFileName)
		{
			Boolean res = false;
			try
			{
				res = DlgProgress.LoadModel(this, aFileName);
				if (res)
				{
					Calib.DataSource = Path.GetFileName(aFileName);
					Tools.AddMsg(MsgTypes.Info, String.Format("Color model loaded from \"{0}\"", aFileName));
				}
				else
				{
					String t = String.Format("Error occured while loading color model \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
					DlgMsg.Error("Cannot Load File", t);
				}
			}
			finally
			{
				// Project info is refreshed without the argument true that new and loaded projects
				// pass.
				UpdateProjectInfo(false);
			}
			return res;
		}

		private Boolean SaveModel(String aFileName)
		{
			Boolean b = false;
			b = DlgProgress.SaveModel(this, aFileName);
			if (b)
			{
				Tools.AddMsg(MsgTypes.Info, String.Format("Color model saved to \"{0}\"", aFileName));
			}
			else
			{
				String t = String.Format("Error occured while saving color model \"{0}\"." + Environment.NewLine + Resources.str_checklog, Path.GetFileName(aFileName));
				DlgMsg.Error("Cannot Save File", t);
			}
			return b;
		}

		private void ShowContactArea()
		{
			// Nothing is shown for an empty picture or while it is changing.
			if (pic.IsEmpty || pic.Changing)
				return;

			if (timerContact.Enabled)
				timerContact.Stop();

			// Correct's return value is discarded; the call comes before Eval.Radius is read for
			// the contact circle.
			Eval.Correct(100, 100, 100);
			pic.Mask.RadiusContact = Eval.Radius;
			pic.Mask.Contact = true;
			// Restarting the timer after any earlier stop gives the overlay a full display period
			// on each request.
			timerContact.Start();
		}

		private void HideContactArea()
		{
			// The overlay is cleared only if its timer is running; a call while the overlay is not
			// showing does nothing.
			if (timerContact.Enabled)
			{
				timerContact.Stop();
				pic.Mask.Contact = false;
			}
		}

		private void ShowOverburns()
		{
			if (pic.IsEmpty || pic.Changing)
				return;

			if (timerOverburns.Enabled)
				timerOverburns.Stop();
			// A null overburn set means nothing to show, so the user is told and no timer is
			// started.
			if (pic.Mask.Overburns == null)
			{
				DlgMsg.Info("No overburns found in current image.");
				return;
			}
			else
			{
				pic.Mask.OnMaskChanged(false, false);
				timerOverburns.Start();
			}
		}

		private void HideOverburns()
		{
			if (timerOverburns.Enabled)
			{
				timerOverburns.Stop();
				// Extremes are reset before the mask change is raised so the repaint no longer
				// draws the overburns.
				pic.Mask.ResetExtremes();
				pic.Mask.OnMaskChanged(false, false);
			}
		}

		private void HideUsrThickMark()
		{
			if (timerUsrThickMark.Enabled)
			{
				timerUsrThickMark.Stop();
				pic.Mask.ShowUsrThickMark = false;
			}
		}

		private void HideTemps()
		{
			HideContactArea();
			HideOverburns();
			HideUsrThickMark();
		}

		private void UndoLastAction()
		{
			pic.ApplyUndo();
			UpdatePicRect();
			UpdateControls();
			PicMask_Changed(null, new MaskEventArgs(true));
		}

		private void RedoLastAction()
		{
			// Redo repeats the last started action with its stored parameter and progress maximum;
			// after a frame reload the action is None and nothing happens.
			if (lastAction.Type != Actions.None)
				StartAction(lastAction.Type, lastAction.Param, lastAction.ProgressMax);
		}

		private void EnableDefaultCalibration(Boolean aEnable)
		{
			// Default puts in the coefficients SetDefaults seeds; Custom gives the kept ones back.
			if (aEnable != cfg.CalibrationDefault)
			{
				// customAxc is read here before the next line replaces it, so switching back to
				// custom restores the coefficients kept at the previous switch; the change runs
				// only when the setting actually flips, so repeated calls do not overwrite the
				// kept set.
				AxcData axc = aEnable ? new MainProject(worker).Axc : customAxc;
				customAxc = new AxcData { A = project.Axc.A, B = project.Axc.B };
				project.Axc.A = axc.A;
				project.Axc.B = axc.B;
				UpdateRefData();
				SetRefThickness(refThickness);
			}
			// The menu checks and panel visibility are updated on every call, even when the
			// setting did not change.
			cfg.CalibrationDefault = aEnable;
			miOptionsCalibDefault.Checked = cfg.CalibrationDefault;
			miOptionsCalibCustom.Checked = !cfg.CalibrationDefault;
			panelCalibrationTop.Visible = !cfg.CalibrationDefault;
			UpdateControls();
		}

		// While Default is checked, the coefficients that New, a project or a .axc bring in
		// become the kept custom ones and the default model stays in use.
		public void KeepCustomCalibration()
		{
			// A fresh MainProject supplies the default coefficients; the incoming ones are kept in
			// customAxc for a later switch to custom.
			if (cfg.CalibrationDefault)
			{
				AxcData axc = new MainProject(worker).Axc;
				customAxc = new AxcData { A = project.Axc.A, B = project.Axc.B };
				project.Axc.A = axc.A;
				project.Axc.B = axc.B;
			}
		}

		private void SetEvalPressOption(EvalPressOptions aOption)
		{
			cfg.EvalPressOption = (int)aOption;
			miOptionsEvalPressHertzian.Checked = (cfg.EvalPressOption == (int)EvalPressOptions.Hertzian);
			miOptionsEvalPressEvaluated.Checked = (cfg.EvalPressOption == (int)EvalPressOptions.Evaluated);
		}

		private void SetColorCoords(ColorCoords aType)
		{
			cfg.ColorCoords = (int)aType;
			miOptionsColorLab.Checked = (cfg.ColorCoords == (int)ColorCoords.Lab);
			miOptionsColorRGB.Checked = (cfg.ColorCoords == (int)ColorCoords.RGB);

			// The status units follow the chosen coordinates; SetRefThickness then refreshes the
			// displays for the new setting.
			switch (aType)
			{
				case ColorCoords.Lab:
					pwStatus.SetParamUnits("Color1", "L*");
					pwStatus.SetParamUnits("Color2", "a*");
					pwStatus.SetParamUnits("Color3", "b*");
					break;

				case ColorCoords.RGB:
					pwStatus.SetParamUnits("Color1", "R");
					pwStatus.SetParamUnits("Color2", "G");
					pwStatus.SetParamUnits("Color3", "B");
					break;
			}
			SetRefThickness(refThickness);
		}

		private void ShowCalibProfile(Boolean aShow)
		{
			miToolsCalibShowProfile.Checked = tsbCalibShowProfile.Checked = numCalibProfile.Visible = aShow;
			panelCalibrationMain.Invalidate();
		}

		private void SetAntialiasing()
		{
			miOptionsAntialiasing.Checked = tsbAntialiasing.Checked = cfg.Antialiasing;
			panelBack.Invalidate();
			gridFrames.Invalidate();
			panelCalibrationMain.Invalidate();
			pwResults.UpdateChart(false);
		}

		private void LoadRecentFile(String aFileName)
		{
			// A missing file is not opened; the user may choose to drop it from the recent list
			// instead.
			if (File.Exists(aFileName))
			{
				OpenFile(aFileName);
			}
			else
			{
				string S = "The file or folder cannot be opened as:" + Environment.NewLine + aFileName +
					Environment.NewLine + Environment.NewLine + "Do you want to remove this reference from the recent files list ?";
				if (DlgMsg.Quest("File Not Found", S))
				{
					recentFiles.Remove(aFileName);
					UpdateRecentFilesMenu();
				}
			}
		}

		private void UpdateRecentFilesMenu()
		{
			miFileRecentDivider.Visible = false;

			// Items are walked backward because removal shifts later indices; each recent item is
			// unhooked and disposed before a new set is built.
			for (int i = miFile.DropDown.Items.Count - 1; i >= 0; i--)
			{
				ToolStripItem subitem = miFile.DropDown.Items[i];
				// The tag is stored as the integer 120 and compared as its string form, which
				// marks the recent-file items.
				if (Convert.ToString(subitem.Tag).Equals("120"))
				{
					subitem.Click -= new EventHandler(MenuFile_Click);
					miFile.DropDown.Items.Remove(subitem);
					subitem.Dispose();
				}
			}

			// Trims the oldest entries, at index 0, to the configured maximum.
			while ((recentFiles.Count > cfg.MaxRecentFiles) && (recentFiles.Count > 0))
				recentFiles.RemoveAt(0);

			if (recentFiles.Count > 0)
			{
				miFileRecentDivider.Visible = true;
				int x = miFile.DropDown.Items.IndexOf(miFileRecentDivider);
				for (int i = 0; i < recentFiles.Count; i++)
				{
					String sFileName = recentFiles[i];
					// Each item is inserted right after the divider, so later list entries end up
					// on top; for a, b, c (c newest) the menu reads "1. c", "2. b", "3. a".
					String sShortName = String.Format("{0}. {1}", recentFiles.Count - i, Path.GetFileName(sFileName));
					ToolStripMenuItem subitem = new ToolStripMenuItem(sShortName);
					subitem.Click += MenuFile_Click;
					subitem.Tag = 120;
					subitem.ToolTipText = sFileName;
					miFile.DropDown.Items.Insert(x + 1, subitem);
				}
			}
		}

		private void AddRecentFile(String aPath, Boolean aUpdateMenu)
		{
			if (String.IsNullOrEmpty(aPath))
				return;

			// Removing then adding moves an existing path to the end, the newest position, without
			// duplicates; one overflowing entry is dropped from the oldest end.
			recentFiles.Remove(aPath);
			recentFiles.Add(aPath);
			if (recentFiles.Count > cfg.MaxRecentFiles)
				recentFiles.RemoveAt(0);

			if (aUpdateMenu)
				UpdateRecentFilesMenu();
		}
		#endregion
		#region Public Procedures

		public void Integrate()
		{
			if (!pic.IsEmpty)
				StartAction(Actions.Integrate);
		}

		public void SetCursor(int X, int Y, int aRadius, int aAngle, Boolean aIntegrate)
		{
			// Cursor settings are ignored while no picture is loaded.
			if (pic.IsEmpty)
				return;

			status.CursorX = X;
			status.CursorY = Y;
			status.CursorRad = aRadius;
			status.CursorAng = aAngle;

			if (aIntegrate)
				StartAction(Actions.Integrate);
		}

		public void SetAlpha(Double aValue)
		{
			numViscPressCoef.SetValue(aValue);
			// The handler is called directly so setting the value from code has the same effect as
			// a user edit.
			numViscPressCoef_ValueChanged(null, EventArgs.Empty);
		}

		public void SetDefaultValues()
		{
			project.SetDefaultValuesSelection();
			project.UpdateValuesMenu(cmGridValues.Items);
			project.UpdateValuesMenu(pwResults.ValuesMenuItems);
		}

		public void ValuesSelectionChanged(ToolStripItemCollection aSourceItems, ToolStripItemCollection aTargetItems)
		{
			project.SaveValuesSelection(aSourceItems);
			project.UpdateValuesMenu(aTargetItems);
			gridFrames.UpdateValues();
		}

		public void SelectFrame(AxfData aFrame)
		{
			if (!gridFrames.SelectFrame(aFrame))
				Tools.AddMsg(MsgTypes.Warning, "SelectFrame: Frames grid doesn't contain requested frame");
		}

		public void SetFrameValue(AxfData aFrame, int aIndex, double aValue)
		{
			// An index past the parameter array is ignored, but the grid still repaints and the
			// project is still marked changed.
			if (aIndex < aFrame.Params.Length)
				aFrame.Params[aIndex] = aValue;
			gridFrames.Invalidate();
			ProjectChanged(true);
		}

		public void ShowUsrThickMark(Double aRadius)
		{
			if (timerUsrThickMark.Enabled)
				timerUsrThickMark.Stop();
			// The mark uses the current thickness rounded half away from zero, so 7.5 becomes 8;
			// the timer is restarted so the mark gets a full display period.
			pic.Mask.SetUsrMark(aRadius, (int)Math.Round(status.ThickAct, MidpointRounding.AwayFromZero));
			timerUsrThickMark.Start();
		}

		#endregion
	}
}
