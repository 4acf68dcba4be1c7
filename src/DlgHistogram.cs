/*
 * Shows how the pixels inside a circular mask of the main picture spread over ten user-set value
 * bands, and can recolor the picture by those bands. Execute creates the dialog and calls Init,
 * which copies the pixel bytes into buf, reads limits and colors from the config and builds a
 * ten-row grid. UpdateValues counts pixels per band from buf and stores each count in the row's
 * value cell, with its fraction of all masked pixels in the row Tag; grid_CellPainting draws bars
 * from that Tag. ApplyColors writes band colors into the picture behind an undo. OK saves limits
 * and colors to the config; any other close restores the picture.
 */
using System;
using System.Text;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.ComponentModel;
using VistaStrip;

namespace Selsanix {
	public partial class DlgHistogram : DialogForm {

		/// <summary>
		/// Shrinks the editor by 1 px in height and 6 px in width so it leaves uncovered the bottom
		/// border line and the bar color strip that grid_CellPainting draws along the cell's right
		/// edge.
		/// </summary>
		private class LimitTextBoxCell : DataGridViewTextBoxCell {
			public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow) {
				cellBounds.Height -= 1;
				cellBounds.Width -= 6;
				base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
			}
		}

		#region Variables
		private ConfigData cfg = UserConfig.Data;
		private char[] sep = new char[] { ',' };
		/// <summary>
		/// Eleven Win32 colors: row n uses entry n + 1, and ApplyColors also paints pixels outside
		/// the radius with entry 10, so entry 0 is only loaded and saved.
		/// </summary>
		private int[] colors = new int[] { 0, 25, 50, 75, 100, 125, 150, 175, 200, 225, 250 };
		/// <summary>
		/// Upper limits, one per grid row; once InitGrid has run, the grid cells hold the current
		/// values, not this array.
		/// </summary>
		private int[] limits = new int[10];
		private Pen pen;
		private SolidBrush brush;
		private Color headerColor;
		private Color cellErrorColor;
		private StripBackTypes headerType;
		private TextFormatFlags tf;
		private MainForm mf;
		private MainPicture pic;
		/// <summary>
		/// Copy of the picture bytes taken before Init resolves the undo, so counting and
		/// ApplyColors always read these bytes while BmpData is overwritten.
		/// </summary>
		private byte[] buf;
		/// <summary>
		/// Mask center and radius; only pixels closer to the center than radlimit are counted.
		/// </summary>
		private int cx;
		private int cy;
		private int radlimit;
		/// <summary>
		/// scan is bytes per row and bpp bytes per pixel, giving a pixel's offset as r * scan + c *
		/// bpp.
		/// </summary>
		private int scan;
		private int bpp;
		#endregion

		#region Create & Dispose
		/// <summary>
		/// Manual start position because DlgHistogram_Load centers the dialog over the main form
		/// itself.
		/// </summary>
		public DlgHistogram() {
			InitializeComponent();
			StartPosition = FormStartPosition.Manual;
			pen = new Pen(Color.Black);
			brush = new SolidBrush(Color.Black);
			tf = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) components.Dispose();
				if (pen != null) pen.Dispose();
				if (brush != null) brush.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Init
		/// <summary>
		/// On OK only the settings are saved, and colors already applied stay in the picture; on
		/// Cancel or Esc, RestorePic reverts them.
		/// </summary>
		public static void Execute(MainForm aOwner, bool aRestoreNeeded) {
			using (DlgHistogram dlg = new DlgHistogram()) {
				dlg.mf = aOwner;
				dlg.Init(aRestoreNeeded);
				if (dlg.ShowDialog(aOwner) == DialogResult.OK)
					dlg.SaveSettings();
				else
					dlg.RestorePic();
			}
		}

		/// <summary>
		/// Needs mf set first, since it reads mf.Picture, and must run before ShowDialog because it
		/// builds the grid. Config entries beyond ten limits or eleven colors are ignored; missing
		/// ones keep the defaults.
		/// </summary>
		public void Init(bool aRestoreNeeded) {
			// get picture access
			pic = mf.Picture;
			buf = new byte[pic.BmpData.Length];
			Buffer.BlockCopy(pic.BmpData, 0, buf, 0, buf.Length);
			// buf was copied above, so it keeps the bytes as they were before this undo step.
			if (aRestoreNeeded)
				pic.ApplyUndo();
			else
				pic.DiscardUndo();
			mf.UpdateControls();

			// initialize params
			cx = pic.Mask.Center.X;
			cy = pic.Mask.Center.Y;
			radlimit = pic.Mask.RadiusLimit;
			scan = pic.Scan;
			bpp = pic.Bpp;

			// limits and colors
			string[] limitList = cfg.HistogramLimits.Split(sep, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < limitList.Length; i++) {
				if (i < limits.Length)
					limits[i] = Convert.ToInt32(limitList[i].Trim());
			}
			string[] colorList = cfg.HistogramColors.Split(sep, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < colorList.Length; i++) {
				if (i < colors.Length)
					colors[i] = Convert.ToInt32(colorList[i].Trim());
			}

			// appearance
			Font = mf.Font;
			Text = "Histogram";
			VistaStripManager.RegisterStrips(this);

			BackColor = ColorTranslator.FromHtml(cfg.BackColor);
			panelGrid.BackColor = grid.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
			panelNote.BackColor = textBoxNote.BackColor = ColorTranslator.FromHtml(cfg.WindowColor);
			headerColor = ColorTranslator.FromHtml(cfg.GridHeaderColor);
			headerType = (StripBackTypes)cfg.GridHeaderType;
			cellErrorColor = textBoxNote.ForeColor = Color.FromArgb(192, 0, 0);

			// init grid
			Tools.ActivateDoubleBuffer(grid);
			InitGrid();
		}

		/// <summary>
		/// The note panel gets room for three text lines; the client height is then fitted to the
		/// rows without the note.
		/// </summary>
		private void DlgHistogram_Load(object sender, EventArgs e) {
			// init note panel
			panelNote.Height = Font.Height * 3 + panelNote.Padding.Vertical;
			panelNote.Visible = false;
			// init form
			ClientSize = new Size(ClientSize.Width, GetClientHeight(false));
			Location = new Point(mf.Left + (mf.Width - Width) / 2, mf.Top + (mf.Height - Height) / 2);
			UpdateValues();
			UpdateControls();
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// KeyPreview lets the form see Esc first; while a cell is editing, Esc is left to the grid
		/// so it cancels the edit instead of closing the dialog.
		/// </summary>
		private void DlgHistogram_KeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Escape:
					if (!GridInEdit()) {
						e.Handled = true;
						DialogResult = DialogResult.Cancel;
					}
					break;
			}
		}

		/// <summary>
		/// Tags set in the designer: 1 Color, 2 Apply, 3 Undo, 4 Copy.
		/// </summary>
		private void toolStripButton_Click(object sender, EventArgs e) {
			int tag = Convert.ToInt32(((ToolStripItem)sender).Tag);
			switch (tag) {
				// Select Bar Color
				case 1:
					SelectBarColor();
					break;
				// Apply Colors
				case 2:
					ApplyColors();
					break;
				// Restore Picture
				case 3:
					RestorePic();
					break;
				// Copy Values
				case 4:
					CopyValues();
					break;
			}
		}

		/// <summary>
		/// The grid can reuse the same TextBox for later edits, so handlers are removed before
		/// being added to keep each attached once.
		/// </summary>
		private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
			if (e.Control is TextBox) {
				e.Control.KeyPress -= CellTextBox_KeyPress;
				e.Control.TextChanged -= CellTextBox_TextChanged;
				e.Control.KeyPress += CellTextBox_KeyPress;
				e.Control.TextChanged += CellTextBox_TextChanged;
			}
		}

		/// <summary>
		/// Limits keystrokes to those valid for the cell's value type, int for every cell here.
		/// </summary>
		private void CellTextBox_KeyPress(object sender, KeyPressEventArgs e) {
			DataGridViewCell cell = grid.CurrentCell;
			Tools.ValidateTextBoxKey(sender, e, cell.ValueType);
		}

		/// <summary>
		/// The first change after a refused value resets the red text and hides the note.
		/// </summary>
		private void CellTextBox_TextChanged(object sender, EventArgs e) {
			if (((Control)sender).ForeColor == cellErrorColor) {
				((Control)sender).ForeColor = grid.DefaultCellStyle.ForeColor;
				// remove error message
				grid_ParamValidateError(string.Empty);
			}
		}

		/// <summary>
		/// Setting Cancel keeps the cell in edit mode until the value is corrected or the edit is
		/// cancelled.
		/// </summary>
		private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			// Mono hands over the parsed value rather than the typed text, so it is passed as text.
			if (ValidateEdit(Convert.ToString(e.FormattedValue)))
				e.Cancel = true;
		}

		private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
			// Mono parses the typed text before CellValidating and reports text that does not
			// parse here instead, so it gets the same note.
			if (e.Context == DataGridViewDataErrorContexts.Commit && grid.EditingControl != null)
				ValidateEdit(grid.EditingControl.Text);
		}

		/// <summary>
		/// Validates the edited text of the current cell; true when it is refused.
		/// </summary>
		private bool ValidateEdit(string aText) {
			// Accepts whole numbers from 0 to 1500; a refused value beeps, turns the editor text
			// red and shows the reason in the note panel.
			bool refused = false;
			// Untouched cells skip validation, so leaving a cell without editing never shows an
			// error. Mono never marks the cell dirty, but its editor notes the typing.
			if (grid.IsCurrentCellDirty || grid.EditingControl != null && ((IDataGridViewEditingControl)grid.EditingControl).EditingControlValueChanged) {
				DataGridViewCell cell = grid.CurrentCell;
				string validateRange = "0..1500";
				string text = null;
				object value = null;
				ValidateResults result = Tools.ValidateValue(aText, cell.ValueType, validateRange, ref value);
				if (result == ValidateResults.Success) {
					// remove error message
					grid_ParamValidateError(string.Empty);
				}
				else {
					switch (result) {
						case ValidateResults.InvalidFormat:
							text = $"Value is not valid as [{ cell.ValueType.Name }].";
							break;
						case ValidateResults.OutOfRange:
							text = $"Value must be in range [{ Tools.RangeToText(validateRange) }].";
							break;
					}
					refused = true;
					SystemSounds.Beep.Play();
					grid.EditingControl.ForeColor = cellErrorColor;
					text += Environment.NewLine + "Please correct the value or press Esc to cancel editing.";
					// insert error message
					grid_ParamValidateError(text);
				}
			}
			return refused;
		}

		private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			// remove error message
			grid_ParamValidateError(string.Empty);
		}

		/// <summary>
		/// A non-empty message grows the client area by the note panel before showing it, or only
		/// replaces the text if it is already shown; an empty message hides the panel and shrinks
		/// the form back.
		/// </summary>
		private void grid_ParamValidateError(string aErrMsg) {
			if (!string.IsNullOrEmpty(aErrMsg) && !panelNote.Visible) {
				ClientSize = new Size(ClientSize.Width, GetClientHeight(true));
				textBoxNote.Text = aErrMsg;
				panelNote.Visible = true;
			}
			else if (!string.IsNullOrEmpty(aErrMsg))
				textBoxNote.Text = aErrMsg;
			if (string.IsNullOrEmpty(aErrMsg) && panelNote.Visible) {
				panelNote.Visible = false;
				textBoxNote.Text = string.Empty;
				ClientSize = new Size(ClientSize.Width, GetClientHeight(false));
			}
		}

		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			SelectBarColor();
		}

		private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// Only a limit counts again: UpdateValues writes the counts, and Mono raises this for
			// every write, changed or not.
			if (e.ColumnIndex == 0)
				UpdateValues();
		}

		private void grid_Enter(object sender, EventArgs e) {
			UpdateControls();
		}

		private void grid_Leave(object sender, EventArgs e) {
			UpdateControls();
		}

		/// <summary>
		/// Paints each data cell itself. A selected cell is highlighted only while the grid has
		/// focus. The limit column shows the limit with a 4 px strip in the row's bar color; the
		/// value column fills a bar of cell width times the row Tag, e.g. 0.3 of 200 px gives 60
		/// px, and draws the count, when highlighted, and the rounded percentage right-aligned.
		/// </summary>
		private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if (e.RowIndex >= 0) {
				Rectangle r = e.CellBounds;
				Graphics gr = e.Graphics;
				// prepare colors
				Color cellBackColor = e.CellStyle.BackColor;
				Color cellForeColor = e.CellStyle.ForeColor;
				Color barColor = ColorTranslator.FromWin32(colors[e.RowIndex + 1]);
				if ((e.State & DataGridViewElementStates.Selected) > 0) {
					cellBackColor = grid.Focused ? SystemColors.Highlight : cellBackColor;
					if (grid.Focused)
						cellForeColor = SystemColors.HighlightText;
				}
				brush.Color = cellBackColor;
				gr.FillRectangle(brush, r);
				// header column
				if (e.ColumnIndex == 0) {
					// bar color square
					brush.Color = barColor;
					gr.FillRectangle(brush, new Rectangle(r.Right - 4, r.Top + 1, 4, r.Height - 3));
					// bottom border line
					pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -24);
					gr.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
					// right border line
					pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -Tools.Contrast * 2);
					gr.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
					// value text
					TextRenderer.DrawText(gr, Tools.ValueToText(e.Value), Font, r, cellForeColor, cellBackColor, tf);
					e.Handled = true;
				}
				// value column
				else {
					// bottom border line
					pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -24);
					gr.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
					// bar graph
					double relative = (double)grid.Rows[e.RowIndex].Tag;
					brush.Color = barColor;
					gr.FillRectangle(brush, new Rectangle(r.Left, r.Top + 1, (int)(r.Width * relative), r.Height - 3));
					// values
					if (cellBackColor == SystemColors.Highlight)
						TextRenderer.DrawText(gr, Tools.ValueToText(e.Value), Font, r, cellForeColor, Color.Transparent, tf);
					TextRenderer.DrawText(gr, string.Format("{0:0}%", relative * 100), Font, r, cellForeColor, Color.Transparent, tf | TextFormatFlags.Right);
					e.Handled = true;
				}
			}
		}
		#endregion

		#region Histogram
		/// <summary>
		/// The limit column is wide enough for seven digits; the value column fills the rest. Each
		/// of the ten rows gets int cells, with the limit column using LimitTextBoxCell.
		/// </summary>
		private void InitGrid() {
			{
				DataGridViewColumn colLimit = new DataGridViewTextBoxColumn();
				colLimit.Name = "colLimit";
				colLimit.HeaderText = "0 to";
				colLimit.ReadOnly = false;
				colLimit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				colLimit.SortMode = DataGridViewColumnSortMode.NotSortable;
				colLimit.Resizable = DataGridViewTriState.False;
				using (Graphics gr = Graphics.FromHwnd(Handle))
					colLimit.Width = TextRenderer.MeasureText(gr, "0000000", Font, Size.Empty, tf).Width;
				colLimit.MinimumWidth = 40;
				grid.Columns.Add(colLimit);
			}
			{
				DataGridViewColumn colValue = new DataGridViewTextBoxColumn();
				colValue.Name = "colValue";
				colValue.HeaderText = "Value";
				colValue.ReadOnly = true;
				colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				colValue.SortMode = DataGridViewColumnSortMode.NotSortable;
				colValue.Resizable = DataGridViewTriState.False;
				colValue.MinimumWidth = 70;
				grid.Columns.Add(colValue);
			}
			grid.ColumnHeadersHeight = Font.Height + 4;

			// init grid rows
			grid.Rows.Clear();
			for (int i = 0; i < limits.Length; i++) {
				int rowIndex;
				using (DataGridViewRow row = new DataGridViewRow()) {
					using (DataGridViewCell cellLimit = new LimitTextBoxCell()) {
						cellLimit.Value = limits[i];
						cellLimit.ValueType = typeof(int);
						row.Cells.Add(cellLimit);
					}
					using (DataGridViewCell cellValue = new DataGridViewTextBoxCell()) {
						cellValue.Value = 0;
						cellValue.ValueType = typeof(int);
						row.Cells.Add(cellValue);
					}
					rowIndex = grid.Rows.Add(row);
				}
				// setup cells
				grid.Rows[rowIndex].Cells[0].Style.BackColor = grid.BackgroundColor;
				grid.Rows[rowIndex].Cells[1].Style.BackColor = grid.BackgroundColor;
			}
			UpdateRowsHeight();

			// initial position
			if (grid.Rows.Count > 1)
				grid.Rows[0].Cells[0].Selected = true;
		}

		/// <summary>
		/// DataGridView ignores ColumnHeadersHeight in AutoSize mode, as set in the designer, so
		/// resizing is enabled briefly to apply the height and then disabled.
		/// </summary>
		private void UpdateRowsHeight() {
			int height = AParamGrid.GetRowHeight(Font);
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			grid.ColumnHeadersHeight = height;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			foreach (DataGridViewRow row in grid.Rows)
				row.Height = height;
		}
		#endregion

		#region Routines
		/// <summary>
		/// Undo works only when the picture holds an undo; Color needs a focused grid with a
		/// current cell, which is why grid_Enter and grid_Leave call this.
		/// </summary>
		private void UpdateControls() {
			// toolstrip controls
			tsbUndo.Enabled = pic.Undo != null;
			tsbColor.Enabled = grid.Focused && grid.CurrentCell != null;
		}

		/// <summary>
		/// The column headers are hidden, so the height is the toolbar, ten equal rows, grid
		/// padding and the button panel, plus the note panel when shown.
		/// </summary>
		private int GetClientHeight(bool aNoteVisible) {
			int height = AParamGrid.GetRowHeight(Font);

			int h = toolStripMain.Height;
			h += grid.Rows.Count * height;
			h += panelGrid.Padding.Vertical + Tools.BtnPanelHeight(Font);
			if (aNoteVisible)
				h += panelNote.Height;
			return h;
		}

		private bool GridInEdit() {
			return grid.CurrentCell != null && grid.CurrentCell.IsInEditMode ? true : false;
		}

		private void SelectBarColor() {
			if (grid.CurrentCell != null) {
				// the first color entry belongs to no row
				int index = grid.CurrentCell.RowIndex + 1;
				colorDialog.Color = ColorTranslator.FromWin32(colors[index]);
				if (colorDialog.ShowDialog(this) == DialogResult.OK) {
					colors[index] = ColorTranslator.ToWin32(colorDialog.Color);
					grid.Invalidate();
				}
			}
		}

		/// <summary>
		/// Drawing is suspended while the ten rows are rewritten and restored in the finally block
		/// even if counting fails.
		/// </summary>
		private void UpdateValues() {
			Cursor.Current = Cursors.WaitCursor;
			Tools.EnableControlDrawing(grid, false);
			try {
				// A local array of eleven: entry 0 is the lower bound 0 and entry i is row i - 1's
				// limit.
				int[] limits = new int[11];
				int[] counts = new int[11];
				for (int i = 0; i < counts.Length; i++) {
					limits[i] = i == 0 ? 0 : (int)grid.Rows[i - 1].Cells[0].Value;
					counts[i] = 0;
				}

				for (int r = 0; r < pic.Height; r++) {
					for (int c = 0; c < pic.Width; c++) {
						// counts[0] totals every masked pixel; row i counts values above the
						// previous limit and up to its own, and a zero limit turns its row off.
						// With limits 100 and 200 a value of 150 lands in row 2; values above
						// every limit land in no row, so the percentages can sum to less than 100.
						if (Tools.Hypot(c - cx, r - cy) < radlimit) {
							int ptr = r * scan + c * bpp;
							double gvalue = (buf[ptr + 1] * 256) + buf[ptr + 2] + (buf[ptr + 0] * 0.1);
							counts[0]++;
							for (int i = 1; i <= 10; i++) {
								if (limits[i] > 0 && gvalue > limits[i - 1] && gvalue <= limits[i])
									counts[i]++;
							}
						}
					}
				}

				for (int i = 1; i <= 10; i++) {
					grid.Rows[i - 1].Cells[1].Value = counts[i];
					grid.Rows[i - 1].Tag = (double)counts[i] / counts[0];
				}
			}
			finally {
				Cursor.Current = Cursors.Default;
				Tools.EnableControlDrawing(grid, true);
			}
		}

		/// <summary>
		/// An earlier apply is undone first, so each apply starts from the unmodified picture and
		/// leaves one undo step.
		/// </summary>
		private void ApplyColors() {
			Cursor.Current = Cursors.WaitCursor;
			try {
				if (pic.Undo != null)
					pic.ApplyUndo();
				pic.CreateUndo();
				for (int r = 0; r < pic.Height; r++) {
					for (int c = 0; c < pic.Width; c++) {
						int ptr = r * scan + c * bpp;
						int index;
						if (Tools.Hypot(c - cx, r - cy) < radlimit) {
							index = 1;
							// value = (byte1 * 256) + byte2 + (byte0 / 10)
							double gvalue = (buf[ptr + 1] * 256) + buf[ptr + 2] + (buf[ptr + 0] * 0.1);
							// The row after the last one whose limit lies below the value wins, so
							// with unsorted limits the result depends on row order; values at or
							// below the first row's limit fall to index 1.
							for (int i = 1; i <= 9; i++) {
								// With limits 100, 200, 300 a value of 150 passes only the first
								// test and gets index 2, the second row's color; only the first
								// nine limits are compared, so index never exceeds 10.
								if (gvalue > (int)grid.Rows[i - 1].Cells[0].Value)
									index = i + 1;
							}
						}
						else {
							index = 10;
						}

						// Unpacks the Win32 color, laid out as 0x00BBGGRR, into byte 0 blue, byte
						// 1 green and byte 2 red.
						pic.BmpData[ptr + 0] = (Byte)((colors[index] & 0x00FF0000) >> 16);
						pic.BmpData[ptr + 1] = (Byte)((colors[index] & 0x0000FF00) >> 8);
						pic.BmpData[ptr + 2] = (Byte)(colors[index] & 0x000000FF);
					}
				}

				pic.Mode &= 0xFE;
				pic.WriteBuffer();
				pic.Mask.RadiusLimit = radlimit;
			}
			finally {
				Cursor.Current = Cursors.Default;
				UpdateControls();
			}
		}

		/// <summary>
		/// Builds tab-separated lines, a header and one line per row, and reports clipboard
		/// failures as a message instead of throwing.
		/// </summary>
		private void CopyValues() {
			StringBuilder sb = new StringBuilder(1024);
			try {
				sb.AppendLine("0 to\tValue\tPercents");
				foreach (DataGridViewRow row in grid.Rows) {
					int limit = (int)row.Cells[0].Value;
					int value = (int)row.Cells[1].Value;
					double percent = (double)row.Tag;
					sb.AppendLine($"{ limit }\t{ value }\t{ percent * 100:0}%");
				}
				Clipboard.SetText(sb.ToString());
				Tools.AddMsg(MsgTypes.Info, "Histogram values have been copied to clipboard");
			}
			catch (Exception ex) {
				Tools.AddMsg(MsgTypes.Error, ex.Message);
			}
		}

		/// <summary>
		/// Rewrites both config lists from the grid limits and all eleven colors, entry 0 included.
		/// </summary>
		public void SaveSettings() {
			cfg.HistogramLimits = string.Empty;
			foreach (DataGridViewRow row in grid.Rows) {
				int limit = (int)row.Cells[0].Value;
				Tools.AddListItem(ref cfg.HistogramLimits, limit.ToString(), ",");
			}
			cfg.HistogramColors = string.Empty;
			for (int i = 0; i < colors.Length; i++)
				Tools.AddListItem(ref cfg.HistogramColors, colors[i].ToString(), ",");
		}

		/// <summary>
		/// Does nothing when no undo exists; otherwise reverts the image, restores the mask radius
		/// and refreshes the toolbar.
		/// </summary>
		public void RestorePic() {
			if (pic.Undo != null) {
				pic.ApplyUndo();
				pic.Mask.RadiusLimit = radlimit;
				UpdateControls();
			}
		}
		#endregion

	}
}
