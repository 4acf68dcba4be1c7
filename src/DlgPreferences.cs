/*
 * The preferences dialog edits the shared UserConfig.Data object in place: every control handler
 * writes its value into cfg as soon as it changes. Execute brackets this with UserConfig.Backup
 * and UserConfig.Restore, so Cancel discards those edits, and then calls Apply to push cfg to the
 * main form. Init must run before the dialog is shown, because Load and the owner-drawn combos
 * rely on mf, fontHeight and fontBold. Selecting a tree node picks the notebook page with the same
 * Tag and fills the note panel under it. The color and type combos hold ColorInfo and TypeInfo
 * items, and the selected item's Value is what reaches cfg.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Selsanix
{
	#region class DlgPreferences

	public partial class DlgPreferences : DialogForm
	{
		#region Color & Type info

		/// <summary>
		/// Factory look values used by the "Default" quick profile. The static colors are taken
		/// from the system palette when the type is first used. The type numbers are TypeInfo
		/// values: 2 is "Vertical", 6 "Vertical Inv.", 4 "Glass" and 1 "None".
		/// </summary>
		public struct Defaults
		{
			public static string BackColor		 = ColorTranslator.ToHtml(SystemColors.Control);
			public static string WindowColor	 = ColorTranslator.ToHtml(SystemColors.Window);
			public static string TextColor		 = ColorTranslator.ToHtml(SystemColors.WindowText);

			public static string StripMainColor	 = ColorTranslator.ToHtml(SystemColors.MenuBar);
			public static string StripCaptionColor = ColorTranslator.ToHtml(SystemColors.Control);
			public static string StripNormalColor = ColorTranslator.ToHtml(SystemColors.Control);
			public static string GridHeaderColor = ColorTranslator.ToHtml(SystemColors.Control);

			public static int StripMainType		 = 2;
			public static int StripCaptionType	 = 6;
			public static int StripNormalType	 = 4;
			public static int GridHeaderType	 = 1;
		}

		/// <summary>
		/// Combo item for a color choice. The color is kept as its HTML string, which is the form
		/// cfg stores, so matching against cfg is a plain string comparison.
		/// </summary>
		private struct ColorInfo
		{
			public string Label, Value;
			public ColorInfo(string aLabel, Color aColor)
			{
				Label = aLabel;
				Value = ColorTranslator.ToHtml(aColor);
			}
		}

		/// <summary>
		/// Combo item for a gradient type; Value is the number stored in cfg, and Label is the text
		/// drawn in the list.
		/// </summary>
		private struct TypeInfo
		{
			public string Label;
			public int Value;
			public TypeInfo(string aLabel, int aValue)
			{
				Label = aLabel;
				Value = aValue;
			}
		}

		#endregion

		/// <summary>
		/// Reference to the live configuration taken when the dialog is built. All handlers write
		/// straight into it.
		/// </summary>
		private ConfigData cfg = UserConfig.Data;
		private MainForm mf;

		private Font fontBold;
		private int fontHeight;

		/// <summary>
		/// Calibration mode read in Load, compared on an OK close to decide whether to show the
		/// recalibration warning.
		/// </summary>
		private int oldCalibMode;
		/// <summary>
		/// Set by the Apply button, including the call from the default profile link. Execute uses
		/// it after a Cancel to re-apply the restored settings to the main form.
		/// </summary>
		private bool applyUsed;

		#region Main functions

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				// fontBold is created in Init and owned by this dialog, so it is released here
				// with the designer components.
				if (fontBold != null)
					fontBold.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// On OK the edited cfg is applied. On Cancel the backup is restored first; if Apply was
		/// pressed earlier, Apply runs again so the main form drops the changes it has already
		/// shown. If Apply was never used, a Cancel leaves the main form untouched.
		/// </summary>
		public static void Execute(Form aOwner, object aPageTag)
		{
			UserConfig.Backup();
			using (DlgPreferences preferences = new DlgPreferences())
			{
				bool apply = false;
				preferences.Init(aPageTag);
				if (preferences.ShowDialog(aOwner) == DialogResult.OK)
					apply = true;
				else
				{
					UserConfig.Restore();
					apply = preferences.applyUsed;
				}
				if (apply)
					preferences.Apply();
			}
		}

		public static void Execute(Form aOwner) { Execute(aOwner, null); }

		public DlgPreferences()
		{
			InitializeComponent();
			// Manual placement is needed because Load computes a position centred over the main
			// form.
			StartPosition = FormStartPosition.Manual;
			Text = String.Format("{0} Preferences", AppInfo.Name);
			treeView.ExpandAll();
			splitter.Width = 3;
		}

		public void Init(object aPageTag)
		{
			// A null tag keeps cfg.LastCfgTag, so the dialog reopens on the page that was last
			// shown.
			if (aPageTag != null)
				cfg.LastCfgTag = aPageTag;
			mf = (MainForm)Tools.GetMainForm();
			this.Font = mf.Font;
			// Used as the item height of the owner-drawn combos, so Init has to run before Load
			// fills them.
			fontHeight = this.Font.Height;
			fontBold = new Font(this.Font, FontStyle.Bold);
		}

		public void Apply() { mf.ApplyPreferences(); }

		#endregion

		#region Main framework

		private void DlgPreferences_Load(object sender, EventArgs e)
		{
			// Setting Checked raises the change handlers, which write the same values back into
			// cfg. If DefaultFormat is outside 0-4, no format button is checked and cfg keeps its
			// value.
			radioRaw512.Checked = cfg.DefaultFormat == 0;
			radioBmp24.Checked = cfg.DefaultFormat == 1;
			radioPng.Checked = cfg.DefaultFormat == 2;
			radioJpg.Checked = cfg.DefaultFormat == 3;
			radioBmp32.Checked = cfg.DefaultFormat == 4;
			// Without the optimizer executable the box stays unchecked and disabled. It starts
			// unchecked, so no change event fires and the stored PngOptimize value is left as it
			// is.
			if (!File.Exists(AppInfo.FileOptiPng))
				checkPngOptimizer.Checked = checkPngOptimizer.Enabled = false;
			else
				checkPngOptimizer.Checked = cfg.PngOptimize;
			numJpgQuality.SetValue(cfg.JpegQuality);

			textBoxDirProjects.Text = cfg.DirProjects;
			textBoxDirImages.Text = cfg.DirImages;

			oldCalibMode = cfg.CalibrationMode;
			radioCalibWhite.Checked = cfg.CalibrationMode == 0;
			radioCalibDichrom.Checked = cfg.CalibrationMode == 1;
			radioCalibPhase.Checked = cfg.CalibrationMode == 2;

			numEvalCenter.SetValue(cfg.EvalCenter);
			numEvalRange.SetValue(cfg.EvalRange);
			numEvalDifference.SetValue(cfg.EvalDifference);
			checkAnalPixelItp.Checked = cfg.EvalPixelItp;
			checkAnalPressCorr.Checked = cfg.EvalPressCorr;

			// The combos must be filled before LoadGUIAppearance. SetColorCombo removes the last
			// item when it finds no match, which would fail on an empty list.
			InitColorCombo(comboColorBack);
			InitColorCombo(comboColorWindow);
			InitColorCombo(comboColorMenubar);
			InitColorCombo(comboColorToolbar);
			InitColorCombo(comboColorCaption);
			InitColorCombo(comboColorGridHeader);
			InitGradTypeCombo(comboTypeMenubar);
			InitGradTypeCombo(comboTypeToolbar);
			InitGradTypeCombo(comboTypeCaption);
			InitGradTypeCombo(comboTypeGridHeader);
			LoadGUIAppearance();

			checkLayoutFullscreen.Checked = cfg.FullScreen;
			radioLayoutMenuTop.Checked = !cfg.MenuAtBottom;
			radioLayoutMenuBottom.Checked = cfg.MenuAtBottom;
			checkLayoutDevices.Checked = cfg.DevicesVisible;
			checkLayoutFilters.Checked = cfg.FiltersVisible;
			checkLayoutStatus.Checked = cfg.StatusVisible;
			checkLayoutResults.Checked = cfg.ResultsVisible;
			checkLayoutCalibration.Checked = cfg.CalibrationVisible;
			checkLayoutProject.Checked = cfg.ProjectVisible;
			checkLayoutProjectInfo.Checked = cfg.ProjectInfo;
			checkLayoutProjectToolbar.Checked = cfg.ProjectToolbar;
			checkLayoutColors.Checked = cfg.ColorsVisible;
			checkLayoutMessages.Checked = cfg.MessagesVisible;
			checkChartsAA.Checked = cfg.Antialiasing;
			numChartsLineWidth.SetValue(cfg.ChartLineWidth);

			// Selecting the node raises AfterSelect, which switches the notebook page and fills
			// the note panel.
			TreeNode node = treeView.NodeByTag(cfg.LastCfgTag);
			if (node != null)
				treeView.SelectedNode = node;
			// Centres the dialog on the main form. For example, Left 100, Width 800 and a dialog
			// Width of 550 give x = 100 + (800 - 550) / 2 = 225.
			Location = new Point(mf.Left + (mf.Width - Width) / 2, mf.Top + (mf.Height - Height) / 2);
		}

		private void DlgPreferences_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				if (oldCalibMode != cfg.CalibrationMode)
				{
					string msg = "You have changed the calibration mode," + Environment.NewLine + "please RECALIBRATE in order to see correct results !";
					DlgMsg.Warning("Calibration Changed", msg);
				}
			// The current page is remembered whatever button closed the dialog.
			cfg.LastCfgTag = notebook.SelectedPage.Tag;
		}

		private void panelNote_Paint(object sender, PaintEventArgs e)
		{
			// Draws a one-pixel separator along the top edge of the note panel, in the panel color
			// shifted by Tools.Contrast.
			using (Pen pen = new Pen(Tools.AdjustColor(panelNote.BackColor, -Tools.Contrast)))
				e.Graphics.DrawLine(pen, 0, 0, panelNote.Width - 1, 0);
		}

		private void textBoxNote_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			// Grows the panel to fit the note text plus its 4-pixel padding above and below. For
			// example, content 42 pixels high gives a panel 50 pixels high.
			panelNote.Height = e.NewRectangle.Height + panelNote.Padding.Vertical;
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			applyUsed = true;
			Apply();
			// Brings the dialog back to the front after the main form has applied the preferences.
			Activate();
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Node tags ("1", "101", "202" and so on) match the Tag strings of the notebook pages.
			// A node without a matching page leaves the current page shown.
			NotebookPage page = notebook.PageByTag(e.Node.Tag);
			if (page != null)
			{
				SetPageNote(page);
				notebook.SelectedPage = page;
			}
		}

		private void notebook_Paint(object sender, PaintEventArgs e)
		{
			Tools.DrawDlgTop(e.Graphics, notebook.ClientRectangle, DlgTopTypes.Raised, BackColor);
		}

		/// <summary>
		/// Paints the three root pages, which hold no controls: an image, the page title in bold,
		/// and a short description below it.
		/// </summary>
		private void pageRoot_Paint(object sender, PaintEventArgs e)
		{
			NotebookPage page = (NotebookPage)sender;
			Image img = Properties.Resources.img_dlg_preferences;

			int x = (page.Width - img.Width) / 2;
			// Places the image in the upper half of the page. For example, on a page 284 high with
			// a 48-pixel image: y = (142 - 48 - 16) / 2 = 39.
			int y = (page.Height / 2 - img.Height - 16) / 2;
			Tools.DrawImage(img, e.Graphics, x, y);
			y += img.Height + fontBold.Height;
			// The image is fetched again on every paint, so each copy is disposed once drawn.
			img.Dispose();

			Rectangle textRect = new Rectangle(6, y, page.Width - 12, fontBold.Height);
			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;

			TextRenderer.DrawText(e.Graphics, page.Text, fontBold, textRect, SystemColors.WindowText, flags);
			y += fontBold.Height * 3;

			StringBuilder sb = new StringBuilder(1024);
			if (page == pageGeneral)
			{
				sb.Append("Here you can alter common application parameters such as default image format ");
				sb.Append("and location of default folders.");
			}
			else if (page == pageAnalysis)
			{
				sb.Append(String.Format("{0} main function is the chromatic interferogram analysis. ", AppInfo.Name));
				sb.Append("Using advanced techniques, it can easily and accurately evaluate optical thickness maps in range 0-1500nm ");
				sb.Append("(some subranges may require usage of spacer layers or bichromatic light conditions).");
			}
			else if (page == pageAppearance)
			{
				sb.Append("Here you can select main form and panels layout, appearance of basic user interface controls ");
				sb.Append("and also alter the look of results charts.");
			}
			if (sb.Length > 0)
			{
				flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding;
				// The rectangle starts one pixel high. MeasureText with WordBreak returns the
				// height the text needs when wrapped to the page width minus 12.
				textRect = new Rectangle(6, y, page.Width - 12, 1);
				textRect.Height = TextRenderer.MeasureText(
					e.Graphics, sb.ToString(), Font, textRect.Size, flags).Height;
				TextRenderer.DrawText(e.Graphics, sb.ToString(), Font, textRect, SystemColors.WindowText, flags);
			}
		}

		#endregion

		#region Color & Type comboboxes

		private void combo_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is negative when there is no item to draw, for example an empty combo or no
			// selection.
			if (e.Index < 0)
				return;
			ComboBox combo = (ComboBox)sender;

			Color color;
			Brush brush = null;
			e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

			color = (e.State & DrawItemState.Selected) > 0 ? SystemColors.Highlight : SystemColors.Window;
			using (brush = new SolidBrush(color))
				e.Graphics.FillRectangle(brush, e.Bounds);

			Rectangle rect;
			string s;

			// The item kind comes from the control name: the comboColor* boxes hold ColorInfo and
			// the comboType* boxes hold TypeInfo. Renaming a combo so the name stops (or starts)
			// containing "Color" makes the cast below throw.
			if (combo.Name.Contains("Color"))
			{
				ColorInfo ci = (ColorInfo)combo.Items[e.Index];
				color = ColorTranslator.FromHtml(ci.Value);
				// Color swatch 18 pixels wide, 2 pixels in from the right edge and 2 pixels inside
				// the top and bottom of the item.
				rect = new Rectangle(e.Bounds.Right - 20, e.Bounds.Top + 2, 18, e.Bounds.Height - 4);
				using (brush = new SolidBrush(color))
					e.Graphics.FillRectangle(brush, rect);
				// DrawRectangle covers Width + 1 by Height + 1 pixels, so the outline is shrunk by
				// one to sit on the filled swatch.
				rect.Width -= 1;
				rect.Height -= 1;
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
				s = ci.Label;
			}
			else
			{
				TypeInfo ti = (TypeInfo)combo.Items[e.Index];
				s = ti.Label;
			}

			color = (e.State & DrawItemState.Selected) > 0 ? SystemColors.HighlightText : SystemColors.WindowText;
			rect = Rectangle.Inflate(e.Bounds, 0, 0);
			TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
			flags |= TextFormatFlags.VerticalCenter;
			TextRenderer.DrawText(e.Graphics, s, combo.Font, rect, color, flags);
		}

		/// <summary>
		/// Also fires when LoadGUIAppearance selects items, which writes the same values back into
		/// cfg. A null SelectedItem means nothing is chosen, and cfg is left alone.
		/// </summary>
		private void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			if (combo.SelectedItem != null)
			{
				object obj = combo.SelectedItem;
				if (combo == comboColorBack)
					cfg.BackColor = ((ColorInfo)obj).Value;
				else if (combo == comboColorWindow)
					cfg.WindowColor = ((ColorInfo)obj).Value;
				else if (combo == comboColorMenubar)
					cfg.StripMainColor = ((ColorInfo)obj).Value;
				else if (combo == comboColorToolbar)
					cfg.StripNormalColor = ((ColorInfo)obj).Value;
				else if (combo == comboColorCaption)
					cfg.StripCaptionColor = ((ColorInfo)obj).Value;
				else if (combo == comboColorGridHeader)
					cfg.GridHeaderColor = ((ColorInfo)obj).Value;
				else if (combo == comboTypeMenubar)
					cfg.StripMainType = ((TypeInfo)obj).Value;
				else if (combo == comboTypeToolbar)
					cfg.StripNormalType = ((TypeInfo)obj).Value;
				else if (combo == comboTypeCaption)
					cfg.StripCaptionType = ((TypeInfo)obj).Value;
				else if (combo == comboTypeGridHeader)
					cfg.GridHeaderType = ((TypeInfo)obj).Value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Maps each "more..." link to its color combo. The color dialog starts at the combo's
		/// current color, and an accepted color goes through SetColorCombo, whose selection change
		/// writes cfg.
		/// </summary>
		private void linkColor_Click(object sender, EventArgs e)
		{
			ALink link = (ALink)sender;
			ComboBox combo = null;
			if (link == linkColorBack)
				combo = comboColorBack;
			else if (link == linkColorWindow)
				combo = comboColorWindow;
			else if (link == linkColorMenubar)
				combo = comboColorMenubar;
			else if (link == linkColorToolbar)
				combo = comboColorToolbar;
			else if (link == linkColorCaption)
				combo = comboColorCaption;
			else if (link == linkColorGridHeader)
				combo = comboColorGridHeader;
			if (combo == null)
				return;
			if (combo.SelectedItem != null)
				colorDialog.Color = ColorTranslator.FromHtml(((ColorInfo)combo.SelectedItem).Value);
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
				SetColorCombo(combo, ColorTranslator.ToHtml(colorDialog.Color));
		}

		private void linkDir_Click(object sender, EventArgs e)
		{
			ALink link = (ALink)sender;
			TextBox textBox = null;
			string s = null;
			if (link == linkDirProjects)
			{
				textBox = textBoxDirProjects;
				s = labelDirProjects.Text;
			}
			else if (link == linkDirImages)
			{
				textBox = textBoxDirImages;
				s = labelDirImages.Text;
			}
			if (textBox != null)
			{
				// Starts browsing in the user's documents folder, unless the text box already
				// names an existing folder.
				string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (!String.IsNullOrEmpty(textBox.Text))
					if (Directory.Exists(textBox.Text))
						path = textBox.Text;
				folderBrowserDialog.Description = String.Format("Select a folder:\n{0}", s);
				folderBrowserDialog.SelectedPath = path;
				// Setting Text raises textBox_TextChanged, which stores the new folder in cfg.
				if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
					textBox.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			// Unchecking the partner in a radio group raises this too, so only the button that
			// became checked is handled. The format, calibration and menu buttons sit in separate
			// table panels, so each set is its own group.
			if (radioButton.Checked)
			{
				if (radioButton == radioRaw512)
					cfg.DefaultFormat = 0;
				else if (radioButton == radioBmp24)
					cfg.DefaultFormat = 1;
				else if (radioButton == radioPng)
					cfg.DefaultFormat = 2;
				else if (radioButton == radioJpg)
					cfg.DefaultFormat = 3;
				else if (radioButton == radioBmp32)
					cfg.DefaultFormat = 4;

				else if (radioButton == radioCalibWhite)
					cfg.CalibrationMode = 0;
				else if (radioButton == radioCalibDichrom)
					cfg.CalibrationMode = 1;
				else if (radioButton == radioCalibPhase)
					cfg.CalibrationMode = 2;
				else if (radioButton == radioLayoutMenuTop)
					cfg.MenuAtBottom = false;
				else if (radioButton == radioLayoutMenuBottom)
					cfg.MenuAtBottom = true;
			}
		}

		/// <summary>
		/// Maps each check box to one boolean in cfg. Any box not listed here changes nothing.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox == checkPngOptimizer)
				cfg.PngOptimize = checkBox.Checked;
			else if (checkBox == checkAnalPixelItp)
				cfg.EvalPixelItp = checkBox.Checked;
			else if (checkBox == checkAnalPressCorr)
				cfg.EvalPressCorr = checkBox.Checked;
			else if (checkBox == checkLayoutFullscreen)
				cfg.FullScreen = checkBox.Checked;
			else if (checkBox == checkLayoutDevices)
				cfg.DevicesVisible = checkBox.Checked;
			else if (checkBox == checkLayoutFilters)
				cfg.FiltersVisible = checkBox.Checked;
			else if (checkBox == checkLayoutStatus)
				cfg.StatusVisible = checkBox.Checked;
			else if (checkBox == checkLayoutResults)
				cfg.ResultsVisible = checkBox.Checked;
			else if (checkBox == checkLayoutCalibration)
				cfg.CalibrationVisible = checkBox.Checked;
			else if (checkBox == checkLayoutProject)
				cfg.ProjectVisible = checkBox.Checked;
			else if (checkBox == checkLayoutProjectInfo)
				cfg.ProjectInfo = checkBox.Checked;
			else if (checkBox == checkLayoutProjectToolbar)
				cfg.ProjectToolbar = checkBox.Checked;
			else if (checkBox == checkLayoutColors)
				cfg.ColorsVisible = checkBox.Checked;
			else if (checkBox == checkLayoutMessages)
				cfg.MessagesVisible = checkBox.Checked;
			else if (checkBox == checkChartsAA)
				cfg.Antialiasing = checkBox.Checked;
		}

		/// <summary>
		/// The controls have no decimal places, so the int casts keep whole values. The designer
		/// limits them: JPEG quality from 25, eval center and range up to 10000, difference up to
		/// 800, line width 1 to 4.
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numeric = (NumericUpDown)sender;
			if (numeric == numJpgQuality)
				cfg.JpegQuality = (int)numeric.Value;
			else if (numeric == numEvalCenter)
				cfg.EvalCenter = (int)numeric.Value;
			else if (numeric == numEvalRange)
				cfg.EvalRange = (int)numeric.Value;
			else if (numeric == numEvalDifference)
				cfg.EvalDifference = (int)numeric.Value;
			else if (numeric == numChartsLineWidth)
				cfg.ChartLineWidth = (int)numeric.Value;
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (textBox == textBoxDirProjects)
				cfg.DirProjects = textBox.Text;
			else if (textBox == textBoxDirImages)
				cfg.DirImages = textBox.Text;
		}

		/// <summary>
		/// Resets only the color and gradient-type settings. It then refreshes the combos and
		/// applies at once through the Apply handler, so applyUsed is set and a later Cancel
		/// re-applies the restored look.
		/// </summary>
		private void linkProfileDefault_Click(object sender, EventArgs e)
		{
			cfg.BackColor = Defaults.BackColor;
			cfg.WindowColor = Defaults.WindowColor;
			cfg.StripMainColor = Defaults.StripMainColor;
			cfg.StripNormalColor = Defaults.StripNormalColor;
			cfg.StripCaptionColor = Defaults.StripCaptionColor;
			cfg.GridHeaderColor = Defaults.GridHeaderColor;
			cfg.StripMainType = Defaults.StripMainType;
			cfg.StripNormalType = Defaults.StripNormalType;
			cfg.StripCaptionType = Defaults.StripCaptionType;
			cfg.GridHeaderType = Defaults.GridHeaderType;

			LoadGUIAppearance();
			buttonApply_Click(null, EventArgs.Empty);
		}

		#endregion

		#region Init & Load

		/// <summary>
		/// The list order is for display only; SetTypeCombo finds items by Value, not by position.
		/// </summary>
		private void InitGradTypeCombo(ComboBox aCombo)
		{
			// The combos are OwnerDrawFixed, so every item uses this fixed height, one pixel more
			// than the font.
			aCombo.ItemHeight = fontHeight + 1;
			aCombo.Items.Add(new TypeInfo("None", 1));
			aCombo.Items.Add(new TypeInfo("Vertical", 2));
			aCombo.Items.Add(new TypeInfo("Vertical Inv.", 6));
			aCombo.Items.Add(new TypeInfo("Horizontal", 3));
			aCombo.Items.Add(new TypeInfo("Horizontal Inv.", 7));
			aCombo.Items.Add(new TypeInfo("Glass", 4));
			aCombo.Items.Add(new TypeInfo("Vista", 5));
		}

		/// <summary>
		/// The last entry must stay "Custom", because SetColorCombo replaces the final item
		/// whenever a color matches none of the entries.
		/// </summary>
		private void InitColorCombo(ComboBox aCombo)
		{
			aCombo.ItemHeight = fontHeight + 1;
			aCombo.Items.Add(new ColorInfo("Window", SystemColors.Window));
			aCombo.Items.Add(new ColorInfo("Control", SystemColors.Control));
			aCombo.Items.Add(new ColorInfo("Control Dark", SystemColors.ControlDark));
			aCombo.Items.Add(new ColorInfo("Control Light", SystemColors.ControlLightLight));
			aCombo.Items.Add(new ColorInfo("Menubar", SystemColors.MenuBar));
			aCombo.Items.Add(new ColorInfo("Vista Toolbar", VistaStripManager.VistaToolbarColor));
			aCombo.Items.Add(new ColorInfo("Custom", Color.Black));
		}

		private void SetTypeCombo(ComboBox aCombo, int aStyle)
		{
			TypeInfo ti;
			// A style not in the list leaves the selection as it was, which is no selection on the
			// first load.
			foreach (object obj in aCombo.Items)
			{
				ti = (TypeInfo)obj;
				if (ti.Value == aStyle)
				{
					aCombo.SelectedItem = obj;
					return;
				}
			}
		}

		private void SetColorCombo(ComboBox aCombo, string aColor)
		{
			ColorInfo ci;
			// Matching is an exact comparison of the HTML color strings.
			foreach (object obj in aCombo.Items)
			{
				ci = (ColorInfo)obj;
				if (ci.Value == aColor)
				{
					aCombo.SelectedItem = obj;
					return;
				}
			}
			// With no match, the last ("Custom") entry is replaced by one carrying the requested
			// color, so the count stays at seven. For example, "#123456" becomes item 6 and is
			// selected, and the selection handler stores it in cfg.
			aCombo.Items.RemoveAt(aCombo.Items.Count - 1);
			int n = aCombo.Items.Add(new ColorInfo("Custom", ColorTranslator.FromHtml(aColor)));
			aCombo.SelectedIndex = n;
		}

		/// <summary>
		/// Copies the ten look settings from cfg into the combos. Load and the default-profile link
		/// both use it.
		/// </summary>
		private void LoadGUIAppearance()
		{
			SetColorCombo(comboColorBack, cfg.BackColor);
			SetColorCombo(comboColorWindow, cfg.WindowColor);
			SetColorCombo(comboColorMenubar, cfg.StripMainColor);
			SetColorCombo(comboColorToolbar, cfg.StripNormalColor);
			SetColorCombo(comboColorCaption, cfg.StripCaptionColor);
			SetColorCombo(comboColorGridHeader, cfg.GridHeaderColor);
			SetTypeCombo(comboTypeMenubar, cfg.StripMainType);
			SetTypeCombo(comboTypeToolbar, cfg.StripNormalType);
			SetTypeCombo(comboTypeCaption, cfg.StripCaptionType);
			SetTypeCombo(comboTypeGridHeader, cfg.GridHeaderType);
		}

		private void SetPageNote(NotebookPage aPage)
		{
			// The panel starts hidden and empty on every page change; pages with no case below
			// keep it hidden.
			panelNote.Visible = false;
			textBoxNote.Clear();

			if (aPage == pageGeneralImaging)
			{
				// SelectionFont is set before each AppendText, so every run of text gets its own
				// font and bold headings can sit beside normal text.
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("Select the best format for your needs\n");
				textBoxNote.SelectionFont = Font;
				// The bullet is turned on after the heading, so only the four format lines that
				// follow are bulleted.
				textBoxNote.SelectionBullet = true;
				textBoxNote.AppendText("Fixed 512 x 512 pixels images are small and fastest.\n");
				textBoxNote.AppendText("BMP images are generally largest but fast and without quality loss.\n");
				textBoxNote.AppendText("PNG images are compressed bitmaps without quality loss but slow to operate.\n");
				textBoxNote.AppendText("JPG images are smallest but with quality loss in compression.");
			}
			else if (aPage == pageGeneralFolders)
				textBoxNote.AppendText(
					"Selecting default folder will open file dialog always in the entered location. " +
					"To remove this functionality just leave these fields empty.");

			else if (aPage == pageAnalysisMode)
			{
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("White and dichromatic light");
				textBoxNote.SelectionFont = Font;
				textBoxNote.AppendText(" calibrations are based on usage of " +
					"two images of the same object (usually a static ball), where first of them is taken in monochromatic light.\n\n");
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("Phase shifting technique");
				textBoxNote.SelectionFont = Font;
				textBoxNote.AppendText(" calculates the object geometry from series of 5 consecutive images of the subject in the " +
					"project database, taken from various distances. Small variations cause phase shifts within the interferogram series.\n\n");
				textBoxNote.AppendText("All the other options can be set from the calibration panel. " +
					"The actual calibration models are automatically saved with every project or can be saved/loaded separately.");
			}
			else if (aPage == pageAnalysisRange)
			{
				textBoxNote.AppendText("The values above are central point thickness iteration limits. It is not often, but some 5-10% of " +
					"images (depends on random noise level and the image quality) can cause some half-wavelength shifts in the evaluated " +
					"thickness.\n\n" +
					"In such case, you can try to decrease the evaluation range and move its central value near to the expected center. When not " +
					"sure, please try the other pictures and when the problem seems to be global, please ");
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("RECALIBRATE");
				textBoxNote.SelectionFont = Font;
				textBoxNote.AppendText(" !");
			}
			else if (aPage == pageAnalysisCorrections)
			{
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("Pixel interpolation");
				textBoxNote.SelectionFont = Font;
				textBoxNote.AppendText(
					String.Format(" enables subpixel resolution in all global image-manipulation functions in {0} application.\n\n", AppInfo.Name));
				textBoxNote.SelectionFont = fontBold;
				textBoxNote.AppendText("Pressure correction");
				textBoxNote.SelectionFont = Font;
				textBoxNote.AppendText(" applies parabolic pressure correction algorithms to thickness measurements.");
			}
			else if (aPage == pageAppearanceLayout)
				textBoxNote.AppendText("All layout switches can be also toggled from main menu \"View\" section.");

			else if (aPage == pageAppearanceGUI)
				textBoxNote.AppendText("Please note that this dialog is not affected by changes in appearance.");

			// The panel appears only when some text was added; its height then follows
			// textBoxNote_ContentsResized.
			if (!String.IsNullOrEmpty(textBoxNote.Text))
				panelNote.Visible = true;
		}

		#endregion
	}

	#endregion
}
