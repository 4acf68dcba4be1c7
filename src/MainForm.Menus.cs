using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Management;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using Selsanix.Properties;

namespace Selsanix
{
//  This is the main form class
	public partial class MainForm : Form, IMsgLogForm
	{
        // Aero frame usage
        bool useAero = true;

        // Constant values
        int maxRecentFiles = 9;
		int marginCal = 1;  // clb
		Color colorMarkerRef = Color.FromArgb(255, 255, 0);
		Color colorMarkerCal = Color.FromArgb(128, 0, 0, 0);
		Color colorMarkerEval = Color.FromArgb(255, 255, 0);
		Color colorMarkerEvalHover = Color.FromArgb(0, 255, 0);
		Color colorSerieMin = Color.Cyan;
		Color colorSerieMax = Color.Fuchsia;
		ConfigData cfg = UserConfig.Data;  // for user prefereneces shorthand

		// Message log list
		public List<GlobalMsg> Messages
		{
			get { return messages; }
			set { messages = value; }
		}

		// Current picture
		public MainPicture Picture
		{
			get { return pic; }
		}

		// Current project
		public MainProject Project
		{
			get { return project; }
		}

		// Status fields
		public StatusFields Status
		{
			get { return status; }
			set { status = value; }
		}

		// Items of the values context menu
		public ToolStripItemCollection ValuesMenuItems
		{
			get { return cmGridValues.Items; }
		}

		// Window styles: minimize box on, no maximize box, not maximized, no sizing border
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Window style bits for this form: the minimize box is turned on, and maximize,
				// the maximized state and the sizing border are cleared, so the user can neither
				// maximize nor drag-resize the window and only minimize remains.
				cp.Style |= 0x00020000;   // WS_MINIMIZEBOX
				cp.Style &= ~0x00010000;  // WS_MAXIMIZEBOX
				cp.Style &= ~0x01000000;  // WS_MAXIMIZE
				cp.Style &= ~0x00040000;  // WS_THICKFRAME
				return cp;
			}
		}

		// basic constructor
		public MainForm()
		{
			// Startup order matters. Components exist before fonts and controls are touched,
			// preferences load after the main classes exist, and the bounds follow the border
			// style decision.
			Tools.AddDebugMsg("FORM CONSTRUCTOR---------------------");
			Tools.AddDebugMsg("Environment: " + OSInfo.Description);
			Tools.AddDebugMsg("Culture: " + System.Threading.Thread.CurrentThread.CurrentCulture.EnglishName);

			Tools.AddDebugMsg("Main form components");
			InitializeComponent();

			Tools.AddDebugMsg("Common fonts");
			// XP uses Tahoma at 8 points; later systems use Segoe UI at 9 points. CheckFontName
			// supplies the name that is actually used.
			fontMain = new Font(Tools.CheckFontName(OSInfo.IsXP ? "Tahoma" : "Segoe UI"), (OSInfo.IsXP ? 8 : 9), FontStyle.Regular);
			fontTitle = new Font(Tools.CheckFontName("Arial"), 14, FontStyle.Bold);
			fontChart = new Font(Tools.CheckFontName("Tahoma"), 8, FontStyle.Regular);
			fontColors = new Font(Tools.CheckFontName("Arial"), 9, FontStyle.Bold);
			this.Font = fontMain;
			Tools.AddDebugMsg("Main font name: " + fontMain.FontFamily.Name);

			Tools.AddDebugMsg("Main icon");
			this.Icon = Resources.icon_main;

			Tools.AddDebugMsg("Global message filter");
			msgFilter = new GlobalMessageFilter();
			Application.AddMessageFilter(msgFilter);
			messages = new List<GlobalMsg>();
            timerMessages.Interval = timerIntervalMessages;

			Tools.AddDebugMsg(string.Format("Ini file ({0})", AppInfo.PathConfig));
			ini = new IniFile(AppInfo.PathConfig, "config.ini", System.Text.Encoding.ASCII);

			Tools.AddDebugMsg("Strip manager");
			VistaStripManager.Init(this);

			Tools.AddDebugMsg("Application logo");
			tsbIcon.Padding = Padding.Empty;
			// The title width is measured once with the same flags used later to paint it. It
			// reserves padding before the logo label and sets the width of the painted logo
			// rectangle.
			using (Graphics g = Graphics.FromHwnd(Handle))
			{
				TextFormatFlags tff = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
				Size s = TextRenderer.MeasureText(g, AppInfo.Title, fontTitle, Size.Empty, tff);
				wlogo = s.Width;
			}
            // 4 pixels of spacing are added after the measured title width.
            tslLogo.Padding = new Padding(wlogo + 4, 0, 0, 0);

			Tools.AddDebugMsg("Common variables");
			pen = new Pen(Color.Black);
			pen.MiterLimit = 0;
			brush = new SolidBrush(Color.White);
			tslLogo.ToolTipText = string.Format("{0}\nVersion: {1}", AppInfo.Description, AppInfo.VersionText(VersionFormats.Long));
			tslProjectName.Font = new Font(Font, FontStyle.Bold);
			recentFiles = new List<string>();
			pic = new MainPicture();
			pic.Mask.MaskFont = Font;
			// Pointer and mask state start at zero. A custom resize starts at a factor of 1.0 in
			// image pixels, meaning no change.
			refThickness = 0;
			mx = my = 0;
			mr = ma = 0;
			customAngle = 0.0;
			customResize = new ResizeInfo(ResizeTypes.ImagePixels, 1.0);
			sp = Point.Empty;
			er = new EvalRange();
			status = new StatusFields();
			action = new ActionInfo(Actions.None, null, 0);
			lastAction = new ActionInfo(Actions.None, null, 0);
			closeRequest = closing = false;

			Tools.AddDebugMsg("Pipe communication");
			// The pipe name must match the one the capture client opens. The handlers are attached
			// before any connection can be raised.
			comm = new PipeComm("SelsanixPipe", this);
			comm.Connected += comm_Connected;
			comm.DataReceived += comm_DataReceived;
			comm.ErrorOccurred += comm_ErrorOccurred;

			Tools.AddDebugMsg("Main classes");
			// The project shares the form's background worker, so IsBusy and Escape cancellation
			// cover project operations too.
			project = new MainProject(worker);
			UpdateRefData();
			cmiFramesListAll.Checked = true;
			// Eval, Calib and Filter all receive the same project and picture instances, so they
			// must be initialized after both exist.
			Eval.Init(project, pic);
			Calib.Init(project, pic);
			Filter.Init(project, pic);

			Tools.AddDebugMsg("Shortcut hints");
			tsbOpen.ToolTipText += Tools.GetMenuShortcut(miFileOpen);
			tsbGrabber.ToolTipText += Tools.GetMenuShortcut(miFileGrabber);
			tsbFullscreen.ToolTipText += Tools.GetMenuShortcut(miViewFullScreen);
			tsbPreferences.ToolTipText += Tools.GetMenuShortcut(miOptionsPreferences);
			tsbUndo.ToolTipText += Tools.GetMenuShortcut(miEditUndo);
			tsbRedo.ToolTipText += Tools.GetMenuShortcut(miEditRedo);
			tsbDevices.ToolTipText += Tools.GetMenuShortcut(miViewDevices);
			tsbFilters.ToolTipText += Tools.GetMenuShortcut(miViewFilters);
			tsbStatus.ToolTipText += Tools.GetMenuShortcut(miViewStatus);
			tsbResults.ToolTipText += Tools.GetMenuShortcut(miViewResults);
			tsbCalibration.ToolTipText += Tools.GetMenuShortcut(miViewCalibration);
			tsbCalibSelectProfiles.ToolTipText += Tools.GetMenuShortcut(miToolsCalibSelectProfiles);
			tsbProject.ToolTipText += Tools.GetMenuShortcut(miViewProject);

			// Context menu items copy the shortcuts from their main menu counterparts, so the same
			// keys appear in both menus. Enter is only a display string here, so reloading is
			// handled elsewhere.
			cmiPicHistogram.ShortcutKeys = miToolsThickHistogram.ShortcutKeys;
			cmiFrameReload.ShortcutKeyDisplayString = "Enter";
			tsbFrameReload.ToolTipText += string.Format(" ({0})", cmiFrameReload.ShortcutKeyDisplayString);
			cmiFrameReplace.ShortcutKeyDisplayString = cmiPicReplace.ShortcutKeyDisplayString = miEditFrameReplace.ShortcutKeyDisplayString;
			cmiFrameAppend.ShortcutKeys = miEditFrameAppend.ShortcutKeys;
			cmiFrameInsert.ShortcutKeys = miEditFrameInsert.ShortcutKeys;
			cmiFrameDeleteCurrent.ShortcutKeys = miEditFrameDeleteCurrent.ShortcutKeys;
			cmiPicReload.ShortcutKeys = miEditReloadImage.ShortcutKeys;
			cmiPicCopy.ShortcutKeys = miEditCopyImage.ShortcutKeys;
			cmiPicPaste.ShortcutKeys = miEditPasteImage.ShortcutKeys;
			cmiPicProperties.ShortcutKeys = miToolsImageProperties.ShortcutKeys;
			tsbFrameReplace.ToolTipText += string.Format(" ({0})", cmiFrameReplace.ShortcutKeyDisplayString);
			tsbFrameAppend.ToolTipText += Tools.GetMenuShortcut(miEditFrameAppend);
			tsbFrameInsert.ToolTipText += Tools.GetMenuShortcut(miEditFrameInsert);
			tsbFrameDelete.ToolTipText += Tools.GetMenuShortcut(miEditFrameDeleteCurrent);

			Tools.AddDebugMsg("Preferences load");
			LoadPreferences();
			Tools.AddDebugMsg(string.Format("BackColor: {0}, WindowColor: {1}", cfg.BackColor, cfg.WindowColor));

			Tools.AddDebugMsg(".NET version check");
			CheckNET();
			
			Tools.AddDebugMsg("Form layout and bounds");
			miFileRecentDivider.Visible = false;
			appBarRegistered = false;
			// Without Aero, or with Aero use switched off, the window drops its system border
			// entirely.
			if (!OSInfo.AeroActive || !useAero)
				FormBorderStyle = FormBorderStyle.None;

            UpdateFormBounds();

			ShowProgress(false);
			SetZoom(100);

			panelProject.MinimumSize = new Size(160, 0);
			panelCalibration.MinimumSize = new Size(0, 140);
			panelColors.SetOpaque(true);
		}

		// There is too much code to put in a class constructor
		public StartupResults Startup()
		{
			StartupResults sres = StartupResults.OK;

			try
			{
				// License
				Licensing.CheckFull();
				// The licensing dialog is offered only for an invalid or expired license. The
				// status is then checked again, so a license fixed in the dialog lets startup
				// continue.
				if (Licensing.Status == LicenseStatus.Invalid || Licensing.Status == LicenseStatus.Expired)
					DlgLicensing.Execute(this, this, false);

				// Check result
				switch (Licensing.Status)
				{
					case LicenseStatus.Expired:
					case LicenseStatus.Invalid:
					// Reaching the end of the preview is fatal even though no dialog was offered
					// for it.
					case LicenseStatus.PreviewEnd:
						sres = StartupResults.FatalError;
						break;
				}
			}
			catch (Exception excp)
			{
				DlgMsg.Error("Startup Error", excp.Message);
				sres = StartupResults.FatalError;
			}

			return sres;
		}

		// Control window main messages to suppress *from resize* bug
		protected override void WndProc(ref Message m)
		{
			// Suppress DWM auto position bug handling WM_NCCALCSIZE message
			if (OSInfo.AeroActive && useAero && m.Msg == 0x0083)
				return;

			// Base processing runs before the bounds check, so UpdateFormBounds sees the state the
			// message has already produced.
			base.WndProc(ref m);

			bool f = false;

			// Aero Chrome Menu Fix: Intercept a System Command message (WM_SYSCOMMAND)
			// and, if it is SC_RESTORE, update frame bounds
			if (OSInfo.AeroActive && useAero && m.Msg == 0x0112)
			{
				int i = m.WParam.ToInt32();
				// 61728 is SC_RESTORE (0xF120). When a restore arrives through the system command,
				// the frame bounds are recomputed after base processing has already run.
				if (i == 61728)
					f = true;
			}

			// AppBar callback messages (ABN_FULLSCREENAPP)
			if (m.Msg == appBarCallback)
			{
				// A WParam of 1 on the app bar callback is ABN_FULLSCREENAPP. Bounds are refreshed
				// only when the form is not minimized, so a minimized window is not pushed back to
				// full size.
				if (m.WParam.ToInt32() == 1)
					f = WindowState != FormWindowState.Minimized;
			}
			
			// At most one bounds update runs per message, even when both conditions hold.
			if (f)
				UpdateFormBounds();
		}

        // Form events

        #region Form events

        // Form loaded
        private void MainForm_Load(object sender, EventArgs e)
		{
			Tools.AddDebugMsg("FORM LOAD EVENT----------------------");

			Tools.AddDebugMsg("AppBar register");
			// The app bar is registered before the panels are created, so its callback message can
			// start arriving from here on.
			RegisterAppBar(true);					// register desktop app bar

			// Child forms
			Tools.AddDebugMsg("Help form");
			helpForm = new HelpForm(this);
			Tools.AddDebugMsg("Devices panel");
			pwDevices = new PWDevices(this);

            Tools.AddDebugMsg("Filters panel");
			pwFilters = new PWFilters(this);

            Tools.AddDebugMsg("Status panel");
			pwStatus = new PWStatus(this);

            Tools.AddDebugMsg("Results panel");
			pwResults = new PWResults(this);

            Tools.AddDebugMsg("Profiles panel");
			pwProfiles = new PWProfiles(this);

            Tools.AddDebugMsg("Messages panel");
            pwMessages = new PWMessages(this);

            Tools.AddDebugMsg("All panels created");

			// Results datagridview init
			Tools.AddDebugMsg("Definitions for results");
			// Frame values must be defined before the values menus and the frames grid are built
			// from them.
			project.InitFrameValues();
			project.InitValuesMenu(cmGridValues.Items, cmGridValues_Click);
			pwResults.InitValuesMenu();
			
			// Frames datagrid
			Tools.AddDebugMsg("Frames grid");
			gridFrames.Init(project.Axf);
            pwStatus.InitParams();

			// Image file Rectangle
			UpdatePicRect();
			UpdateProjectInfo(true);

			Tools.AddDebugMsg("Initial panels hide");
			// Panels start fully transparent. The timer started below stops itself on its first
			// tick and makes them opaque.
			SetPanelsOpacity(0);

			Tools.AddDebugMsg("Apply preferences");
			ApplyPreferences();

			// Start panels opacity transition
			timerPanels.Start();
			// The mask handler is attached last, after preferences are applied, so their initial
			// mask settings do not fire it.
			pic.Mask.MaskChanged += PicMask_Changed;

			Tools.AddDebugMsg("Application started");
			Tools.AddMsg(MsgTypes.Info, string.Format("Application {0} started", AppInfo.Name));
		}

		// Form rendered & visible on screen
		void MainForm_Shown(object sender, EventArgs e)
		{
			Tools.AddDebugMsg("FORM SHOWN EVENT---------------------");

			// Restored title
			UpdateTitle();

			// Activate window now
			Tools.AddDebugMsg("Main form activate");
			Activate();
		}

		// Form closing
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Tools.AddDebugMsg("FORM CLOSING EVENT-------------------");

			// Closing is cancelled when CheckProjectChanged returns false. The shutdown steps
			// below run only once the close is confirmed.
			e.Cancel = !CheckProjectChanged();
			if (!e.Cancel)
			{
				Tools.AddDebugMsg("Main form is closing");
				Tools.AddMsg(MsgTypes.Info, string.Format("Application {0} closing", AppInfo.Name));
				// The closing flag is set before the grabber is toggled, so handlers that run
				// during shutdown can tell an app exit apart from the user stopping the server.
				closing = true;

				// Close pipe server
				if (comm.ServerActive)
					ToggleGrabber();

				// The mask handler is detached before preferences are saved, so later mask changes
				// no longer reach this form.
				pic.Mask.MaskChanged -= PicMask_Changed;
				SavePreferences();		// User preferences

				// AppBar unregister
				Tools.AddDebugMsg("AppBar unregister");
				RegisterAppBar(false);
			}
		}

		// Form closed
		void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Tools.AddDebugMsg("FORM CLOSED EVENT--------------------");

			// Child forms were created in Load and are closed and released here. If Load never
			// ran, these fields are null and the calls would throw.
			helpForm.Close();
			helpForm = null;
			pwDevices.Close();
			pwDevices = null;
			pwFilters.Close();
			pwFilters = null;
			pwStatus.Close();
			pwStatus = null;
			pwResults.Close();
			pwResults = null;
			pwProfiles.Close();
			pwProfiles = null;
			pwMessages.Close();
			pwMessages = null;

			Tools.AddDebugMsg("Main form is closed");
		}

		// Form key down (Escape to cancel the current action)
		public void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					// Action::Cancel method
					if (worker.IsBusy && !worker.CancellationPending)
					{
						// A confirmation is offered only when the running action reports a
						// progress range; with ProgressMax at zero, Escape does nothing.
						if (action.ProgressMax != 0 && DlgMsg.WarningQuest("Cancel Action", "Do you want to cancel current action ?"))
						{
							// IsBusy is checked again because the worker may finish while the
							// modal question is open; CancelAsync on an idle worker would have
							// nothing to cancel.
							if (worker.IsBusy)
								worker.CancelAsync();
						}
					}
					break;
			}
		}

		#endregion

        // Main panel paint handler
        private void panelToolbar_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = new Rectangle(0, panelToolbar.Dock == DockStyle.Top ? 0 : 1, panelToolbar.Width, panelToolbar.Height);

            // Toolbar gradient background
            VistaStripRenderer.DrawDockBackground(
                e.Graphics,
                r,
                (VistaStrip.StripBackTypes)cfg.StripMainType,
                panelToolbar.BackColor,
                Orientation.Horizontal,
                false);

            // Divider line for toolbar 
            pen.Color = colorDivLine;
            int y = panelToolbar.Dock == DockStyle.Top ? panelToolbar.Height - 1 : 0;
            e.Graphics.DrawLine(pen, 0, y, panelToolbar.Width - 1, y);

            // Logo label
            Rectangle rl = new Rectangle(tsbIcon.Width + 3, r.Top, wlogo, r.Height - 2);
            TextFormatFlags tff = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            Tools.DrawEmbossText(e.Graphics, rl, AppInfo.Title, fontTitle, panelToolbar.BackColor, tff);
        }

        // Main toolbar size has changed
        private void toolStripMain_Resize(object sender, EventArgs e)
        {
            UpdateProgressBarLocation();
        }

        private void tslLogo_Click(object sender, EventArgs e)
        {
            DlgAbout.Execute(this);
        }

        // File menu options
        private void MenuFile_Click(object sender, EventArgs e)
        {
            // Most menus do nothing while an action is busy. The View and Help menus skip this
            // check, because they only change panels or open dialogs.
            if (IsBusy()) return;

            SenderInfo a = GetSenderInfo(sender);

            // Each menu item is identified by its Tag, which must parse as an integer. The
            // hundreds digit groups items by menu: 1xx File, 2xx Edit and so on.
            switch (Convert.ToInt32(a.Tag))
            {
                case 101:	// New project
		            CreateNewProject();
					break;
				case 102:	// Open... Image, profile or calibration
		            OpenFile(null);
					break;
				case 103:	// Import sequence
		            BatchImport();
					break;
				case 104:	// Acquisition process
		            Acquire();
					break;
				case 105:	// Client / pipe server
		            ToggleGrabber();
					break;
				case 106:	// Save this image
		            SaveFile(SaveTypes.Image);
					break;
				case 107:	// Save calibration
		            SaveFile(SaveTypes.Calibration);
					break;
				case 108:	// Save project
		            SaveFile(SaveTypes.Project);
					break;
				case 109:	// Save contact area profile
		            SaveFile(SaveTypes.ProfileData);
					break;
				case 110:	// Save result image
		            SaveFile(SaveTypes.ResultImage);
					break;
				case 111:	// Save project report
					SaveFile(SaveTypes.ProjectReport);
					break;
				case 112:	// Save animation
					SaveFile(SaveTypes.Animation);
                    break;
		        case 113:	// Print image
					Print(PrintTypes.Image);
		            break;
				case 114:	// Print project report
					Print(PrintTypes.Report);
					break;
				case 115:	// Print result image
					Print(PrintTypes.Result);
					break;
				case 116:	// Minimize application
		            WindowState = FormWindowState.Minimized;
		            break;
				case 117:	// Exit
		            Close();
		            break;
				case 120:	// recent files items
					// For recent file entries the path is held in the item's tooltip text.
					LoadRecentFile(((ToolStripMenuItem)sender).ToolTipText);
					break;
			}
        }

        // Edit menu options
        private void MenuEdit_Click(object sender, EventArgs e)
        {
            if (IsBusy())
                return;

            SenderInfo a = GetSenderInfo(sender);

            switch (Convert.ToInt32(a.Tag))
            {
				case 201:	// Undo
		            UndoLastAction();
		            break;
				case 202:	// Redo
		            RedoLastAction();
		            break;
				case 203:	// Reload image or frame data
		            // The image file is reloaded when one is set. Otherwise the current frame is
		            // reloaded, but only when the project has frames.
		            if (!string.IsNullOrEmpty(pic.FileName))
						LoadImage(pic.FileName);
					else if (project.Axf.Count > 0)
						ReloadFrame(gridFrames.GetCurrentFrame());
					break;
				case 204:	// Copy
					pic.SaveToClipboard();
					break;
				case 205:	// Cut
					Tools.NA();
					break;
				case 206:	// Paste as new
					Tools.NA();
					break;
		        case 207:	// Paste within current
					Tools.NA();
		            break;
		        case 208:	// Paste image
					PasteImage();
		            break;
		        case 209:	// Replace current frame
		            ReplaceFrame(gridFrames.GetCurrentFrame(), true);
		            break;
				case 210:	// New frame at end
		            AddFrame(false);
		            break;
				case 211:	// New frame at current position
		            AddFrame(true);
		            break;
				case 212:	// Delete current frame
		            DeleteFrames(DeleteFrameTypes.Current);
		            break;
				case 213:	// Delete selected frames
		            DeleteFrames(DeleteFrameTypes.Selected);
		            break;
				case 214:	// Delete unselected frames
					DeleteFrames(DeleteFrameTypes.Unselected);
					break;
				case 215:	// Autoload
		            cfg.ProjectFrameAutoload = !cfg.ProjectFrameAutoload;
		            tsbFrameAutoload.Checked = cfg.ProjectFrameAutoload;
					AxfData x = gridFrames.GetCurrentFrame();
					// Turning autoload on reloads the current frame at once. Turning it off leaves
					// the current image unchanged.
					if (x != null && cfg.ProjectFrameAutoload)
						ReloadFrame(x);
		            break;
        	}
		}

		// View menu options
        private void MenuView_Click(object sender, EventArgs e)
        {
			SenderInfo a = GetSenderInfo(sender);
			switch (Convert.ToInt32(a.Tag))
            {
				case 301:	// Devices
					ShowPanel(PanelTypes.Devices, !cfg.DevicesVisible);
		            break;
				case 302:	// Filters
					ShowPanel(PanelTypes.Filters, !cfg.FiltersVisible);
		            break;
				case 303:	// Values
					ShowPanel(PanelTypes.Status, !cfg.StatusVisible);
					break;
				case 304:	// Results
					ShowPanel(PanelTypes.Results, !cfg.ResultsVisible);
		            break;
				case 305:	// Calibration
					ShowPanel(PanelTypes.Calibration, !cfg.CalibrationVisible);
		            break;
				case 306:	// Evaluation project
					ShowPanel(PanelTypes.Project, !cfg.ProjectVisible);
		            break;
				case 307:	// Colors Bar
					ShowPanel(PanelTypes.Colors, !cfg.ColorsVisible);
		            break;
				case 308:	// Project info
					ShowPanel(PanelTypes.ProjectInfo, !cfg.ProjectInfo);
		            break;
				case 309:	// Project toolbar
					ShowPanel(PanelTypes.ProjectToolbar, !cfg.ProjectToolbar);
		            break;
				case 310:	// Message log
					ShowPanel(PanelTypes.Messages, !cfg.MessagesVisible);
					break;
				case 311:	// toolbar position: top		
					DockToolbar(DockStyle.Top);
		            break;
				case 312:	// toolbar position: bottom
					DockToolbar(DockStyle.Bottom);
					break;
				case 313:	// Fullscreen mode
					ToggleFullScreen();
		            break;
        	}
		}

		// Tools menu options
        public void MenuTools_Click(object sender, EventArgs e)
        {
            if (IsBusy())
                return;

            SenderInfo a = GetSenderInfo(sender);
            switch (Convert.ToInt32(a.Tag))
            {
				// Image menu items
				case 401:	// image properties
					// A resize is started only when the dialog is confirmed and at least one
					// dimension actually differs.
					Size iProps = new Size(pic.Width, pic.Height);
					if (DlgImageProperties.Execute(this, ref iProps))
						if (iProps.Width != pic.Width || iProps.Height != pic.Height)
							StartAction(Actions.CustomResize, new ResizeInfo(ResizeTypes.Dimensions, iProps.Width, iProps.Height));
					break;
				case 402:	// Realign
					StartAction(Actions.FltCCD, null, 1);
		            break;
				case 403:	// Extract R
					StartAction(Actions.ExtractChannel, ExtractTypes.bpp8_R);
                    break;
				case 404:	// Extract G
					StartAction(Actions.ExtractChannel, ExtractTypes.bpp8_G);
                    break;
				case 405:	// Extract B
					StartAction(Actions.ExtractChannel, ExtractTypes.bpp8_B);
                    break;
				case 406:	// Convert to B/W
					StartAction(Actions.ExtractChannel, ExtractTypes.bpp8_Grey);
                    break;
				case 407:	// Create RGB Image
                    StartAction(Actions.ExtractChannel, ExtractTypes.bpp16_plus3);
		            break;
				case 408:   // Extract/Infer Mask / Import
				    Tools.NA();
					break;

				// Calibration profiles
				case 409:	// Calibrate gain for all colors
		            StartAction(Actions.CalibMono);
		            break;
				case 410:	// Calibrate chromatic profiles
		            StartAction(Actions.CalibChroma);
		            break;
				case 411:	// Process profile selection from dir (select best)
		            StartAction(Actions.CalibProcess, true);
		            break;
				case 412:	// Process profile average from dir
		            StartAction(Actions.CalibProcess, false);
		            break;
				case 413:	// Calibration select profiles dialog
					ShowPanel(PanelTypes.Profiles, !tsbCalibSelectProfiles.Checked);
					break;
				case 414:	// Show calibration model
					ShowCalibProfile(!tsbCalibShowProfile.Checked);
					break;

				// Relative Thickness Options
				case 415:	// direct intensity mono chrome
					StartAction(Actions.ThickDirect, null, 1);
                    break;
				case 416:	// smart seeds mono chrome
					StartAction(Actions.ThickSmartSeeds, null, 1);
					break;
				case 417:	// smart pyramid mono chrome
					StartAction(Actions.ThickSmartPyramid, null, 1);
					break;
				case 418:	// smart color pyramit processing
					StartAction(Actions.ThickSmartColorPyramid, null, 1);
					break;
				case 419:	// Thickness Correction 
		            cfg.EvalThickCorr = !cfg.EvalThickCorr;
		            miToolsThickCorrection.Checked = cfg.EvalThickCorr;
		            break;
				case 420:	// histogram of thickness
                    // Bit 1 of Mode marks a single-channel image; the Median filter case below
                    // relies on the same bit. Such images open the histogram dialog directly,
                    // while others first compute it as an action.
                    if ((pic.Mode & 1) > 0)
                    {
                        DlgHistogram.Execute(this, false);
                    }
                    else
                    {
                        StartAction(Actions.Histogram, null, 1);                        
                    }
		            break;

				case 421:	// red
					Tools.NA();
					break;
				case 422:	// chromatic
					Tools.NA();
					break;
				
					// Mask menu
				case 423:	// Select black rectangular
					StartAction(Actions.SelectMask, MaskSelections.RectangularBlack);
		            break;
				case 424:	// Select black circular
					StartAction(Actions.SelectMask, MaskSelections.CircularBlack);
		            break;
				case 425:	// Select parabolic gradient
					StartAction(Actions.SelectMask, MaskSelections.ParabolicGradient);
					break;
				case 426:	// Select Hyperbolical gradient
					StartAction(Actions.SelectMask, MaskSelections.HyperbolicGradient);
		            break;
				case 427:	// Fill mask complement inside
					StartAction(Actions.FillMask);
		            break;
				case 428:	// Straighten from horizontal contact line
					StartAction(Actions.Straighten);
		            break;
				case 429:	// Rotate 90 counter clockwise
					StartAction(Actions.Rotate, 90.0);
		            break;
				case 430:	// Rotate 90 clockwise
					StartAction(Actions.Rotate, -90.0);
					break;
				case 431:	// Custom angle rotation
					if (DlgRotate.Execute(this, ref customAngle))
						StartAction(Actions.Rotate, customAngle);
		            break;
				case 432:	// Horizontal mirror
					StartAction(Actions.Mirror, MirrorTypes.Horizontal);
		            break;
				case 433:	// Vertical mirror
		            StartAction(Actions.Mirror, MirrorTypes.Vertical);
		            break;
				case 434:	// Resize to mask
		            StartAction(Actions.ResizeToMask);
		            break;
				case 435:	// custom resize
		            if (DlgResize.Execute(this, ref customResize))
		                StartAction(Actions.CustomResize, customResize);
		            break;
				
					// Filters
				case 450:	//Least Squares 5x5
					StartAction(Actions.FltLeastSquares, null, 1);
					break;
				case 451:	// Low/High pass filter
					StartAction(Actions.FltLowHighPass, null, 1);
					break;
				case 452:	// Unsharp mask filter
					Tools.NA();
					break;
				case 453:	// Median filter
					// Images with bit 1 of Mode clear are rejected, because the median filter does
					// not apply to chromatic images.
					if ((pic.Mode & 1) == 0)
					{
						DlgMsg.Warning("Invalid Image", "Median filter is not intended for chromatic images.");
						return;
					}
					
					StartAction(Actions.FltMedian, null, 1);  // .17
					break;
				case 454:	// get frame values
                    StartAction(Actions.FltGetRange, null, 1);
					break;
				case 455:	// set frame values
					StartAction(Actions.FltSetRange, null, 1);
					break;
				case 456:	// custom filter
		            StartAction(Actions.FltCustomMatrix, null, 1);
		            break;
			}
		}

		// Video/Options menu
        private void MenuOptions_Click(object sender, EventArgs e)
        {
			if (IsBusy())
				return;

            SenderInfo a = GetSenderInfo(sender);
            switch (Convert.ToInt32(a.Tag))
            {
            	case 501:	// preferences dlg
					DlgPreferences.Execute(this);
					break;
				case 502:	// use default calibration data
					EnableDefaultCalibration(true);
					break;
				case 503:	// default proportional
					EnableDefaultCalibration(false);
					break;
				case 504:	// contact area interpolation
		            cfg.EvalPixelItp = !cfg.EvalPixelItp;
		            miOptionsEvalPixelItp.Checked = cfg.EvalPixelItp;
		            break;
				case 505:	// Pressure Correction	
		            cfg.EvalPressCorr = !cfg.EvalPressCorr;
		            miOptionsEvalPressCorr.Checked = cfg.EvalPressCorr;

		            pwResults.UpdateSubtitle();
		            UpdateResults(true, false);
		            Integrate();	// update integration
		            break;
				case 506:	// Hertzian pressure
		            SetEvalPressOption(EvalPressOptions.Hertzian);
		            break;
				case 507:	// evaluated pressure
		            SetEvalPressOption(EvalPressOptions.Evaluated);
		            break;
				case 508:	// load active pres
					// Unlike the other toggles, this one copies the menu item's own checked state,
					// which depends on the item toggling itself on click.
					cfg.EvalPressLoadActive = miOptionsEvalLoadActPress.Checked;
					break;
				case 509:	// Apply pressure correction to loaded project (.7)
					StartAction(Actions.ApplyPressureCorrection, null, 1);
					break;
				case 510:	// Selection frame for RGB
					SetColorCoords(ColorCoords.RGB);
					break;
				case 511:	// Selection frame for Lab
					SetColorCoords(ColorCoords.Lab);
					break;
				case 512:	// Image antialiasing
		            cfg.Antialiasing = !cfg.Antialiasing;
		            SetAntialiasing();
					break;
				case 513:	// FEA Option (not yet implemented)
                    Tools.NA();
					break;
			}
		}

		// Help menu
        private void MenuHelp_Click(object sender, EventArgs e)
        {
            SenderInfo a = GetSenderInfo(sender);

            switch (Convert.ToInt32(a.Tag))
            {
            	case 601:	// contents
					ShowHelp("achi1var.htm");
					break;
				case 602:	// using the program
					ShowHelp("achi275f.htm");
					break;
				case 603:	// tools
					ShowHelp("achi909x.htm");
					break;
				case 604:	// menus
                    ShowHelp("achi0lo3.htm");
                    break;
				case 605:	// hints and tips
					ShowHelp("achi52cz.htm");
                    break;
			    case 606:  // license activation
		            DlgLicensing.Execute(this, this, true);
                    break;
                case 607:  // Network information
                    DlgNetInfo.Execute(this);
                    break;
                case 608:  // Homepage
                    Tools.ShellExec(Resources.str_homepage);
                    break;
                case 609:  // about selsanix...
					DlgAbout.Execute(this);
					break;
			}
		}

        // Zoom menu / toolbar buttons
		private void tsbZoom_ButtonClick(object sender, EventArgs e)
		{
            // Clicking the button steps zoom through 25, 50, 100, 200,
            // 400 and 800, then back to 25. Any zoom value outside this list leaves the button
            // with no effect.
            switch (zoom)
            {
                case 25:
                    SetZoom(50);
                    break;
                case 50:
                    SetZoom(100);
                    break;
                case 100:
                    SetZoom(200);
                    break;
                case 200:
                    SetZoom(400);
                    break;
                case 400:
                    SetZoom(800);
                    break;
                case 800:
                    SetZoom(25);
                    break;
            }
		}

        // Zoom submenu items
        private void tmiZoom_Click(object sender, EventArgs e)
		{
			SenderInfo a = GetSenderInfo(sender);
			SetZoom(Convert.ToInt32(a.Tag));
		}

        // Mouse contextual menu
        private void cmiPicItem_Click(object sender, EventArgs e)
        {
            SenderInfo a = GetSenderInfo(sender);

            switch (Convert.ToInt32(a.Tag))
            {
                case 101:   // Center mask to cursor click position
                    // The click position is stored in screen space, so dividing by the zoom gives
                    // an image offset. For example, mx = 200 at a zoom of 2 moves the mask center
                    // by 100 pixels.
                    pic.Mask.Center = new Point(
                        (int)(mx / pic.Zoom) + pic.Mask.Center.X,
                        (int)(my / pic.Zoom) + pic.Mask.Center.Y);
                    break;
                case 102:   // rotate mask
                    pic.Mask.Angle = (int)ma;
                    break;
                case 103:   // scale mask
                    // The model width is the radius divided by the zoom. For example, mr = 300 at
                    // a zoom of 1.5 gives a width of 200.
                    panelCalibrationModel.ClientWidth = (int)(mr / pic.Zoom);
                    break;
                case 104:   // Show evaluation window preview
                    ShowContactArea();
                    break;
                case 105:   // Pressure extremes
                    StartAction(Actions.Extremes);
                    break;
                case 106:   // Use integration from center
                    // The option is read from the menu item's checked state before integrating, so
                    // the new setting takes effect straight away.
                    cfg.EvalIntegrateCenter = cmiPicIntegrateCenter.Checked;
                    Integrate();
                    break;
                case 107:   // pressure at this point
                    Tools.NA();
                    break;
            }
        }

        // Timer to stop opacity change for panels
        private void timerPanels_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that it fires only once, a single delayed step from
            // hidden to opaque panels.
            timerPanels.Stop();
            SetPanelsOpacity(1);
        }
	}
}
