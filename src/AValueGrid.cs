/*
 * Presents an editable table of values on a DataGridView, with a frozen, read-only numbering
 * column at index 0 and data columns after it. AppendRow builds each row and raises AGridNewCell
 * so handlers can fill or restyle every data cell before it joins the grid. Text from typing,
 * pasting or a file passes through AGridValidating before it is stored, and AGridValidateError
 * carries the message to show or clear. Clipboard and files share one tab-separated form:
 * GridToText writes the visible data columns line by line, TextToGrid fills cells from the current
 * cell onward, and AGridParseData lets handlers inspect or cancel text first. Headers, numbers and
 * data cells are painted by hand with one shared pen and brush, and key presses route to row,
 * clipboard and file operations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Selsanix
{
    /// <summary>
    /// Several members rely on column 0 being the numbering column that the constructor adds at run
    /// time: cell loops start at 1, GridToText skips it, and OnSelectionChanged moves selection off
    /// it. At design time that column is not added.
    /// </summary>
    [ToolboxBitmap(typeof(DataGridView))]
    public class AValueGrid : DataGridView
    {
        // HeaderType / HeaderColor:
        [Browsable(false)]
        public VistaStrip.StripBackTypes HeaderType
        {
            get { return headerType; }
            // Repaints the whole control because OnCellPainting reads the type for the header
            // background and for the direction of the separator shading.
            set { headerType = value; this.Invalidate(); }
        }

        [Browsable(false)]
        public Color HeaderColor
        {
            get { return headerColor; }
            // Used for the header background and separators, and in custom mode also for the fill
            // of the numbering column.
            set { headerColor = value; this.Invalidate(); }
        }

        // EnterAction
        [Description("Select an action when the \"Enter\" key is pressed."),
        DefaultValue(GridEnterActions.NextRow)]
        public GridEnterActions EnterAction
        {
            get { return enterAction; }
            // Read by ProcessCmdKey on each Return press, so no repaint is needed.
            set { enterAction = value; }
        }

        // GridColumnChanged event:
        public event AGridColumnChangedEventHandler AGridColumnChanged;

        // GridValidating event:
        public event AGridValidatingEventHandler AGridValidating;

        // GridValidateError event:
        public event AGridValidateErrorEventHandler AGridValidateError;

        // GridNewCell event:
        public event AGridNewCellEventHandler AGridNewCell;
        
        // GridDataChanged event:
        public event EventHandler AGridDataChanged;

        // GridParseData event:
        public event AGridParseDataEventHandler AGridParseData;

        // RowOps
        public bool AllowRowOperations
        {
            // Gates the Insert key's append, the Delete key's removal and row growth in
            // TextToGrid, and makes ClearRows reset values instead of removing rows; AppendRow and
            // RemoveRow do not check it themselves.
            get { return allowRowOps; }
            set { allowRowOps = value; }
        }

        // RowMustExist
        public bool OneRowMustExist
        {
            // When set, RemoveRow refuses to remove the last row and ClearRows appends a fresh row
            // with defaults after removing all rows.
            get { return rowMustExist; }
            set { rowMustExist = value; }
        }

        // AllowFileOps:
        public bool AllowFileOperations
        {
            // Checked by Load and Save themselves and by the Ctrl+O and Ctrl+S shortcuts.
            get { return allowFileOps; }
            set { allowFileOps = value; }
        }

        // DefaultFileName:
        public string DefaultFileName
        {
            // Only the Save dialog starts with this name; the Load dialog starts with an empty
            // name.
            get { return defFileName; }
            set { defFileName = value; }
        }

        // FilterName:
        public string FilterName
        {
            // Description part of the file dialog filter; with the defaults the filter becomes
            // "Data Tables (*.bdt)|*.bdt|All Files (*.*)|*.*".
            get { return filterName; }
            set { filterName = value; }
        }

        // FilterExt:
        public string FilterExt
        {
            // Given without the dot, because the filter format puts "*." in front of it.
            get { return filterExt; }
            set { filterExt = value; }
        }

        // MaxRows:
        public int MaxRows
        {
            // AppendRow refuses when the row count equals this value, so the default 1000 allows
            // row indexes 0 to 999.
            get { return maxRows; }
            set { maxRows = value; }
        }

        // FixedColor:
        [Browsable(false)]
        public Color FixedColor
        {
            get { return colorFixed; }
            set 
            {
                // The numbering cell of each row gets a color derived from this value when
                // AppendRow creates it, so changing it later leaves existing cell styles
                // unchanged; the repaint happens only on a real change.
                if (colorFixed != value)
                {
                    colorFixed = value;
                    this.Invalidate();
                }
            }
        }

        // CustomMode:
        [Browsable(false)]
        public bool CustomMode
        {
            get { return customMode; }
            // Custom mode changes painting only: header separators get smaller insets, the
            // numbering column shows offsets from the middle row and is filled with HeaderColor,
            // and data text is centered without padding.
            set { customMode = value; this.Invalidate(); }
        }

        // Members:
        private VistaStrip.StripBackTypes headerType;
        private Color headerColor;
        private bool rowMustExist;
        private Color colorFixed;
        /// <summary>
        /// Client x-coordinate of the drag line drawn by OnPaint, updated on mouse down and move.
        /// </summary>
        private int splitterX;
        /// <summary>
        /// True between BeginUpdate and EndUpdate; OnRowEnter and all custom cell painting are
        /// skipped while it is set.
        /// </summary>
        private bool updating;
        /// <summary>
        /// True from a left press over a horizontal resize cursor until the button is released.
        /// </summary>
        private bool drawSplitter;
        /// <summary>
        /// The pen and brush are shared by all painting; OnCellPainting sets their color before
        /// each use, and Dispose releases them.
        /// </summary>
        private Pen pen;
        private SolidBrush brush;
        private bool customMode;
        private GridEnterActions enterAction;
        /// <summary>
        /// Last column index reported through AGridColumnChanged, 0 when there is no current cell;
        /// written only in OnSelectionChanged.
        /// </summary>
        private int columnIndex = -1;
        private bool allowRowOps = true;
        private bool allowFileOps = true;
        private int maxRows = 1000;
        private string defFileName = "DataTable";
        private string filterExt = "bdt";
        private string filterName = "Data Tables";

        /// <summary>
        /// Fixes the look and behavior the custom painting expects and, outside the designer, adds
        /// the numbering column as column 0.
        /// </summary>
        public AValueGrid()
        {
            // Basic properties:
            RowHeadersVisible = false;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToOrderColumns = false;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            // Editing starts on typing or F2, not on a click, so a click only selects.
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Values live in the cells themselves; no CellValueNeeded handling is involved.
            VirtualMode = false;

            // Design-time overrides:
            BorderStyle = BorderStyle.None;
            BackgroundColor = System.Drawing.SystemColors.Window;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ShowCellToolTips = false;
            // Tab moves focus to the next control instead of between cells.
            StandardTab = true;
            // The built-in copy is turned off; Ctrl+C is handled by CopyEx in OnKeyDown.
            ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;            

            // Other stuff:
            DoubleBuffered = true;
            headerType = VistaStrip.StripBackTypes.GradVista;
            headerColor = System.Drawing.SystemColors.Window;
            colorFixed = System.Drawing.SystemColors.Control;
            // The initial pen and brush colors are overwritten before every use.
            pen = new Pen(this.ForeColor);
            brush = new SolidBrush(BackgroundColor);
            updating = drawSplitter = false;
            enterAction = GridEnterActions.NextRow;
            customMode = false;

            // Add frozen column at run-time:
            if (LicenseUsageMode.Designtime !=
                System.ComponentModel.LicenseManager.UsageMode)
            {
                {
                    // The numbering column is read-only, not sortable, fixed at 40 pixels and
                    // frozen so it stays at the left when the grid scrolls sideways.
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = "col_#";
                    col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    col.HeaderText = "#";
                    col.ReadOnly = true;
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Width = 40;
                    col.MinimumWidth = 40;
                    col.Frozen = true;
                    Columns.Add(col);
                }
            }
        }

        /// <summary>
        /// Only the pen and brush created in the constructor are released here; the hatch brush in
        /// OnPaint is disposed where it is made.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (brush != null) brush.Dispose();
                if (pen != null) pen.Dispose();
            }
            base.Dispose(disposing);
        }

        // BeginUpdate/EndUpdate:
        public void BeginUpdate()
        {
            // There is no nesting count, so the first EndUpdate ends the update even after two
            // BeginUpdate calls.
            updating = true;
            Tools.EnableControlDrawing(this, false);
        }

        public void EndUpdate()
        {
            // Clearing the flag lets OnRowEnter and OnCellPainting work again.
            updating = false;
            Tools.EnableControlDrawing(this, true);
        }

        // GetRowHeight:
        public static int GetRowHeight(Font aFont)
        {
            // Font height plus 4, raised to at least 20 and then to an even number: a height of 15
            // gives 19, then 20; a height of 21 gives 25, then 26.
            int height = aFont.Height + 4;
            if (height < 20) height = 20;
            if ((height % 2) != 0) ++height;
            return height;
        }

        // UpdateColumnsWidth:
        public void UpdateColumnsWidth(int aStartCol)
        {
            // Sizes each column from aStartCol on to its header text, then widens any narrower
            // than 80 pixels to 80; a start index at or past the column count changes nothing.
            if (Columns.Count > aStartCol)
            {
                for (int i = aStartCol; i < Columns.Count; ++i)
                    AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.ColumnHeader);
                for (int i = aStartCol; i < Columns.Count; ++i)
                {
                    if (Columns[i].Width < 80) Columns[i].Width = 80;
                }
            }
        }

        // UpdateHeaderHeight:
        public void UpdateHeaderHeight()
        {
            // A header cell's tooltip text serves as a second header line (see OnCellPainting), so
            // if any column has one, every header gets two font heights, for example 30 for a font
            // height of 15; otherwise one row height.
            bool header2 = false;
            foreach (DataGridViewColumn col in Columns)
            {
                if (!String.IsNullOrEmpty(col.HeaderCell.ToolTipText))
                {
                    header2 = true;
                    break;
                }
            }
            // The header height is only honored when the sizing mode is not AutoSize, so the mode
            // is set first.
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersHeight = header2 ? Font.Height * 2 : GetRowHeight(Font);
        }

        // AppendRow:
        public bool AppendRow(bool aUseDefaults)
        {
            // Builds a row with one cell per column in column order: a plain text cell for the
            // numbering column, then an ACellBool for each column tagged "checks" and an ACellEdit
            // for each other column. Returns false only when MaxRows is reached.
            string msg;
            if (Rows.Count == maxRows)
            {
                msg = String.Format("Maximum allowed number of rows is {0}.", maxRows);
                DlgMsg.Info("Append Row", msg);
                return false;
            }

            int row;
            using (DataGridViewRow newRow = new DataGridViewRow())
            {
                using (DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell())
                {
                    // The numbering cell's color is derived from FixedColor through the Tools
                    // helpers.
                    cell.Style.BackColor = Tools.ColorForAdjust(Tools.AdjustColor(colorFixed, 16), 12);
                    cell.Value = null;
                    newRow.Cells.Add(cell);
                }

                // Starts at 1 because the numbering cell was added above; the row's cells must
                // line up with the columns.
                for (int i = 1; i < Columns.Count; ++i)
                {
                    // Checkboxes:
                    bool checks = false;
                    // A column is a check box column only when its Tag is the string "checks".
                    if (Columns[i].Tag != null && Columns[i].Tag is String)
                        checks = Convert.ToString(Columns[i].Tag) == "checks";
                    if (checks)
                    {
                        using (ACellBool cb = new ACellBool())
                        {
                            cb.Style.BackColor = System.Drawing.SystemColors.Window;
                            // Rows.Count is the index the row will get, since Add appends at the
                            // end and user-added rows are disabled; the flag tells handlers
                            // whether to apply default values.
                            OnNewCell(new AGridNewCellEventArgs(cb, Rows.Count, i, aUseDefaults));
                            newRow.Cells.Add(cb);
                        }
                        continue;
                    }

                    // Editing cells:
                    using (ACellEdit cell = new ACellEdit())
                    {
                        cell.Style.BackColor = System.Drawing.SystemColors.Window;
                        cell.Style.Padding = new Padding(0, 0, 1, 0);
                        OnNewCell(new AGridNewCellEventArgs(cell, Rows.Count, i, aUseDefaults));
                        newRow.Cells.Add(cell);
                    }
                }

                // Rows.Add returns the index of the new row, used for the tweaks below.
                row = Rows.Add(newRow);
            }

            // Tweaks:
            Rows[row].Height = GetRowHeight(Font);
            Rows[row].Cells[0].ReadOnly = true;

            // Deselects the new row's cell in the current cell's column when that column is
            // visible.
            if (CurrentCell != null)
            {
                int col = CurrentCell.ColumnIndex;
                if (Columns[col].Visible) Rows[Rows.Count - 1].Cells[col].Selected = false;
            }

            for (int j = 1; j < Columns.Count; ++j )
            {
                // Overrides the Window color set on the cells above with the grid background
                // color.
                Rows[row].Cells[j].Style.BackColor = BackgroundColor;
                // A handler that gives a cell GrayText as its fore color in AGridNewCell thereby
                // makes that cell read-only.
                if (Rows[row].Cells[j].Style.ForeColor == System.Drawing.SystemColors.GrayText)
                    Rows[row].Cells[j].ReadOnly = true;                
            }
            return true;
        }

        public bool AppendRow()
        {
            // Appends without asking handlers for default values.
            return AppendRow(false);
        }

        // RemoveRow:
        public bool RemoveRow()
        {
            // Removes the current row; AllowRowOperations is not checked here but by the Delete
            // key in OnKeyDown.
            if (CurrentRow == null) return false;
            if (Rows.Count == 0) return false;
            if (rowMustExist && Rows.Count == 1)
            {
                DlgMsg.Info("At least one row must be defined.");
                return false;
            }

            Rows.Remove(CurrentRow);
            return true;
        }

        /// <summary>
        /// The one-row check comes before the range check, so with a single row and OneRowMustExist
        /// set even an out-of-range index shows the message; an index outside 0 to Rows.Count - 1
        /// returns false.
        /// </summary>
        public bool RemoveRow(int aRowIndex)
        {
            if (Rows.Count == 0) return false;
            if (rowMustExist && Rows.Count == 1)
            {
                DlgMsg.Info("At least one row must be defined.");
                return false;
            }

            if (aRowIndex >= 0 && aRowIndex < Rows.Count)
            {
                Rows.Remove(Rows[aRowIndex]);
                return true;
            }
            return false;
        }

        // ClearRows:
        public void ClearRows(bool aQuest)
        {
            // Has two modes. Without row operations every data cell is sent again through
            // AGridNewCell with the defaults flag set, so handlers reset the values while all rows
            // stay. With row operations all rows are removed and, if one must exist, a default row
            // is appended. AGridDataChanged is raised only when confirmed, and a false aQuest
            // skips the question.
            bool confirmed = true;
            string msg;

            if (!allowRowOps)
            {
                // No row operations, just reset values:
                if (aQuest)
                {
                    msg = "This will clear values in all rows.";
                    msg += Environment.NewLine + "Do you want to continue ?";
                    confirmed = DlgMsg.Quest("Clear Rows", msg);
                }
                if (confirmed)
                {
                    foreach (DataGridViewRow row in Rows)
                    {
                        for (int i = 1; i < Columns.Count; ++i)
                        {
                            DataGridViewCell cell = row.Cells[i];
                            OnNewCell(new AGridNewCellEventArgs(cell, row.Index, i, true));
                        }
                    }
                    OnDataChanged(EventArgs.Empty);
                }
                return;
            }

            if (aQuest)
            {
                msg = "This will remove all rows";
                msg += rowMustExist ? " and insert one with default values." : ".";
                msg += Environment.NewLine + "Do you want to continue ?";
                confirmed = DlgMsg.Quest("Clear Rows", msg);
            }
            if (confirmed)
            {
                Rows.Clear();
                // AppendRow(true) asks handlers for default values in the new row.
                if (rowMustExist) AppendRow(true);
                OnDataChanged(EventArgs.Empty);
            }
        }

        public void ClearRows()
        {
            ClearRows(true);
        }

        // TextToGrid:
        public void TextToGrid(String aText)
        {
            // Fills cells from the current cell onward with tab-separated lines; with no current
            // cell nothing happens. Empty lines are dropped, so a blank line leaves no blank row.
            // Lines are split only on Environment.NewLine, so text with other line breaks reaches
            // validation as one line.
            if (CurrentCell == null) return;
            int srcCol = CurrentCell.ColumnIndex;
            int srcRow = CurrentCell.RowIndex;
            // Split text in lines:
            String[] srcLines = aText.Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Lines past the last row append rows when allowed; otherwise the remaining lines are
            // dropped, and a refused append ends the whole fill.
            for (int iRow = srcRow; iRow < srcRow + srcLines.Length; ++iRow)
            {
                // Grid expansion requested ?
                if (iRow > RowCount - 1)
                {
                    // Grid expansion is not allowed ?
                    if (!allowRowOps) break; // exit loop
                    // Acquire a new line:
                    if (!AppendRow()) return;
                }

                // Split line in columns:
                string srcLine = srcLines[iRow - srcRow];
                // Every line starts again at the current cell's column.
                String[] srcCols = srcLine.Split('\t');
                int iCol = srcCol;
                for (int j = 0; j < srcCols.Length; ++j)
                {
                    // Leave unchanged ?
                    if (srcCols[j] == "~")
                    {
                        do
                        {
                            ++iCol;
                        }
                        while (iCol < Columns.Count && !Columns[iCol].Visible);
                        // When no visible column is left, the rest of the line is ignored.
                        if (iCol == Columns.Count) break;
                        continue;
                    }
                    // Perform validation:
                    DataGridViewCell cell = Rows[iRow].Cells[iCol];
                    // The handler decides validity and supplies DstValue, the value actually
                    // stored.
                    AGridValidatingEventArgs ea = new AGridValidatingEventArgs(cell, srcCols[j]);
                    OnValidating(ea);
                    if (!ea.Cancel) // assign only if valid
                    {
                        cell.Value = ea.DstValue;
                    }
                    else
                    {
                        // Rows filled before the refused value stay changed; the message holds the
                        // column header, up to 13 characters of the text and the handler's reason,
                        // and Paste and Load catch it and show it.
                        string errMsg = String.Format("{0}: \"{1}\"", 
                            Columns[iCol].HeaderText, Tools.TruncateText(srcCols[j], 13)) + 
                            Environment.NewLine + ea.ErrMsg;
                        throw (new Exception(errMsg)); // unexpected stop
                    }
                    // Go for next visible column:
                    do
                    {
                        ++iCol;
                    }
                    while (iCol < Columns.Count && !Columns[iCol].Visible);
                    // Avoid extra columns:
                    if (iCol == Columns.Count) break;
                }
            } // for iRow
        }

        // GridToText:
        private string GridToText()
        {
            // Writes every row as one line of the visible data columns, separated by tabs and
            // ending with Environment.NewLine; the numbering column is left out. null values
            // become empty strings through Convert.ToString.
            string result = string.Empty;
            // firstCol is the first visible data column, and only later columns get a leading tab:
            // with column 1 hidden and columns 2 and 3 visible, a row becomes "a\tb". With no
            // visible data column every line is empty.
            int firstCol = 0;
            foreach (DataGridViewColumn col in Columns)
            {
                if (col.Index > 0 && col.Visible)
                {
                    firstCol = col.Index;
                    break;
                }
            }

            foreach (DataGridViewRow row in Rows)
            {
                string line = string.Empty;
                foreach (DataGridViewColumn col in Columns)
                {
                    if (!col.Visible || col.Index == 0) continue;
                    DataGridViewCell cell = row.Cells[col.Index];
                    if (col.Index > firstCol) line += '\t';
                    line += Convert.ToString(cell.Value);
                }
                result += line + Environment.NewLine;
            }
            return result;
        }

        // Copy:
        public void Copy()
        {
            // Copies the whole grid without headers or row numbers, in the same form Save writes,
            // but in the current culture; errors show a dialog.
            try
            {
                string text = GridToText();
                Clipboard.SetText(text);
                Tools.AddMsg(MsgTypes.Info, "Table content has been copied to clipboard");
            }
            catch (Exception exp)
            {
                DlgMsg.Error(exp.Message);
            }
        }

        // CopyEx:
        public void CopyEx(bool aCopyAll)
        {
            // Copies a rectangle with a header line and row numbers: either all rows and data
            // columns, or the bounding box of the selection, which includes unselected cells
            // inside it. Errors are reported through Tools.AddMsg, not a dialog.
            try
            {
                int minRow;
                int maxRow;
                int minCol;
                int maxCol;

                if (aCopyAll)
                {
                    if (Rows.Count == 0) return;
                    minRow = 0;
                    maxRow = Rows.Count - 1;
                    minCol = 1;
                    maxCol = Columns.Count - 1;
                }
                else
                {
                    if (SelectedCells.Count == 0) return;
                    // The bounds start inverted so the first selected cell sets all four.
                    minRow = Rows.Count; maxRow = -1; minCol = Columns.Count; maxCol = -1;
                    foreach (DataGridViewCell cell in SelectedCells)
                    {
                        if (minRow > cell.RowIndex) minRow = cell.RowIndex;
                        if (maxRow < cell.RowIndex) maxRow = cell.RowIndex;
                        if (minCol > cell.ColumnIndex) minCol = cell.ColumnIndex;
                        if (maxCol < cell.ColumnIndex) maxCol = cell.ColumnIndex;
                    }
                }

                StringBuilder text = new StringBuilder(2048);
                // Starting one row early emits the header line, "#" followed by each visible
                // header: selected rows 3 to 4 in columns A and B give "#\tA\tB", then lines
                // "4\tx\ty" and "5\tz\tw" with 1-based numbers.
                for (int i = minRow - 1; i <= maxRow; ++i)
                {
                    if (i == minRow - 1) text.Append("#");
                    bool addID = true;
                    for (int j = minCol; j <= maxCol; ++j)
                    {
                        if (Columns[j].Visible)
                        {
                            if (i == minRow - 1)
                            {
                                text.Append('\t').Append(Columns[j].HeaderText);
                            }
                            else
                            {
                                // The row number is written once, before the first visible column
                                // in the range; a range with no visible column gives lines with no
                                // number.
                                if (addID) 
                                {
                                    text.AppendFormat("{0}", i + 1);
                                    addID = false;
                                }
                                text.Append('\t').Append(Tools.ValueToText(Rows[i].Cells[j].Value));
                            }
                        }
                    }
                    text.Append(Environment.NewLine);
                }

                Clipboard.SetText(text.ToString());
                string msg = String.Format("{0} values have been copied to clipboard",
                    aCopyAll ? "All" : "Selected");
                Tools.AddMsg(MsgTypes.Info, msg);
            }
            catch (Exception exp)
            {
                Tools.AddMsg(MsgTypes.Error, exp.Message);
            }
        }

        // Paste:
        public void Paste()
        {
            // Handlers see the clipboard text through AGridParseData (flag true here, false from
            // Load) and can cancel; otherwise it is filled in from the current cell.
            Cursor.Current = Cursors.WaitCursor;
            Tools.EnableControlDrawing(this, false);
            try
            {
                if (!Clipboard.ContainsText())
                    DlgMsg.Info("Clipboard does not contain any text");
                else
                {
                    string text = Clipboard.GetText(TextDataFormat.Text);
                    AGridParseDataEventArgs ea = new AGridParseDataEventArgs(text, true);
                    OnParseData(ea); // virtual
                    if (!ea.Cancel) TextToGrid(text);
                }
            }
            catch (Exception exp)
            {
                DlgMsg.Error(exp.Message);
            }
            finally
            {
                Tools.EnableControlDrawing(this, true);
                Cursor.Current = Cursors.Default;
                // Raised even when nothing was pasted or a refused value stopped the fill part
                // way, so handlers also see partial changes.
                OnDataChanged(EventArgs.Empty);
            }
        }

        // Load:
        public bool Load()
        {
            // Reads a whole file, lets AGridParseData handlers cancel, clears the grid without
            // asking and fills it from the first visible data cell. The current thread runs in the
            // invariant culture while parsing and validating, matching Save, and the old culture
            // is restored in the finally block, also on cancel.
            if (!allowFileOps)
            {
                DlgMsg.Info("File operations are disabled");
                return false;
            }

            string fileName = null;
            Form form = Tools.GetActiveForm();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Open Value Table";
                dlg.Filter = String.Format("{0} (*.{1})|*.{1}|All Files (*.*)|*.*", filterName, filterExt);
                dlg.FileName = string.Empty;
                if (dlg.ShowDialog(form) != DialogResult.OK) return false;
                fileName = dlg.FileName;
            }

            bool result = false;
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            TextReader reader = null;
            try
            {
                // StreamReader detects the encoding from a byte order mark and reads UTF-8
                // otherwise.
                reader = new StreamReader(fileName);
                string lines = reader.ReadToEnd();
                AGridParseDataEventArgs ea = new AGridParseDataEventArgs(lines, false);
                OnParseData(ea); // virtual
                // A cancel returns before clearing, and the return skips AGridDataChanged.
                if (ea.Cancel) return false;
                // Without row operations this only resets values, and TextToGrid then overwrites
                // the existing rows without adding any.
                ClearRows(false);
                // TextToGrid fills from the current cell; after clearing, a row is added if none
                // is left and the first visible data cell is made current if there is none.
                if (allowRowOps && Rows.Count == 0) AppendRow();
                if (CurrentCell == null && Rows.Count > 0)
                {
                    foreach (DataGridViewColumn col in Columns)
                    {
                        if (col.Index > 0 && col.Visible)
                        {
                            CurrentCell = Rows[0].Cells[col.Index];
                            break;
                        }
                    }
                }
                TextToGrid(lines);
                result = true;
            }
            catch (Exception exp)
            {
                DlgMsg.Error(exp.Message);
                result = false;
            }
            finally
            {
                if (reader != null) reader.Close();
                Thread.CurrentThread.CurrentCulture = ci;
            }
            // Raised after errors too, since the grid may already be cleared or partly filled.
            OnDataChanged(EventArgs.Empty);
            return result;
        }

        // Save:
        public bool Save()
        {
            // Writes GridToText in the invariant culture, so numbers use the same format as Load
            // expects regardless of the user's locale. No AGridDataChanged is raised.
            if (!allowFileOps)
            {
                DlgMsg.Info("File operations are disabled");
                return false;
            }

            string fileName = defFileName;
            Form form = Tools.GetActiveForm();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "Save Value Table";
                dlg.Filter = String.Format("{0} (*.{1})|*.{1}|All Files (*.*)|*.*", filterName, filterExt);
                dlg.FileName = fileName;
                if (dlg.ShowDialog(form) != DialogResult.OK) return false;
                fileName = dlg.FileName;
            }

            bool result = false;
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            TextWriter writer = null;
            try
            {
                // StreamWriter replaces any existing file and writes UTF-8.
                writer = new StreamWriter(fileName);
                string text = GridToText();
                writer.Write(text);
                result = true;
            }
            catch (Exception exp)
            {
                DlgMsg.Error(exp.Message);
                result = false;
            }
            finally
            {
                if (writer != null) writer.Close();
                Thread.CurrentThread.CurrentCulture = ci;
            }
            return result;
        }

        // InEdit:
        public bool InEdit()
        {
            // Check box cells do not count, because OnCurrentCellDirtyStateChanged toggles them at
            // once instead of keeping an edit open.
            if (CurrentCell != null && CurrentCell.IsInEditMode &&
                !((CurrentCell is ACellBool)))
                return true;
            return false;
        }

        // EndEdit:
        public bool TryEndEdit()
        {
            // Commits the current edit by sending Enter, which runs the normal validation; a
            // refused value keeps the cell in edit mode and returns false. SendKeys goes to the
            // active window, so the grid needs keyboard focus.
            if (CurrentCell == null) return true;
            if (!CurrentCell.IsInEditMode) return true;
            DataGridViewCell aCell = CurrentCell;
            SendKeys.SendWait("{ENTER}");
            if (CurrentCell.IsInEditMode) return false;
            // Enter may have moved to another row or column, so the edited cell is made current
            // again.
            CurrentCell = aCell;
            return true;
        }

        // OnGridColumnChanged:
        protected virtual void OnColumnChanged(AGridColumnChangedEventArgs e)
        {
            if (AGridColumnChanged != null)
                AGridColumnChanged(this, e);
        }

        // OnGridSValidating:
        protected virtual void OnValidating(AGridValidatingEventArgs e)
        {
            // TextToGrid and ValidateEdit raise this; only TextToGrid stores DstValue, while
            // in-place edits use only Cancel and ErrMsg.
            if (AGridValidating != null)
                AGridValidating(this, e);
        }

        // OnGridValidateError:
        protected virtual void OnValidateError(AGridValidateErrorEventArgs e)
        {
            // A null message tells handlers to clear the error display.
            if (AGridValidateError != null)
                AGridValidateError(this, e);
        }

        // OnGridNewCell:
        protected virtual void OnNewCell(AGridNewCellEventArgs e)
        {
            // Raised by AppendRow for new cells and by ClearRows for cells being reset.
            if (AGridNewCell != null)
                AGridNewCell(this, e);
        }

        // OnGridDataChanged:
        protected virtual void OnDataChanged(EventArgs e)
        {
            // Raised by ClearRows, Paste and Load, not by in-place edits.
            if (AGridDataChanged != null)
                AGridDataChanged(this, e);
        }

        // OnParseData:
        protected virtual void OnParseData(AGridParseDataEventArgs e)
        {
            // Raised by Paste and Load before any text reaches TextToGrid.
            if (AGridParseData != null)
                AGridParseData(this, e);
        }

        //
        // Overrides:
        //

        protected override void OnCreateControl()
        {
            // Sizes the headers for the final columns and clears any error display once the
            // control exists.
            if (!DesignMode)
            {
                UpdateHeaderHeight();
                OnValidateError(new AGridValidateErrorEventArgs(null));
            }
            base.OnCreateControl();
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            // Row-enter handling is skipped during BeginUpdate and EndUpdate.
            if (!updating) base.OnRowEnter(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            // A numbering cell cannot stay selected: it is deselected and the first visible data
            // cell of its row is selected instead, and when it was the only selected cell that
            // data cell also becomes current. Every selection change then reports the current
            // column, or 0 without one.
            int selCount = SelectedCells.Count;
            foreach (DataGridViewCell cell in SelectedCells)
            {
                if (cell.ColumnIndex < 1)
                {
                    cell.Selected = false;
                    for (int i = 1; i < Columns.Count; ++i)
                    {
                        if (Columns[i].Visible)
                        {
                            Rows[cell.RowIndex].Cells[i].Selected = true;
                            if (selCount != 1) break;
                            CurrentCell = Rows[cell.RowIndex].Cells[i];
                            break;
                        }
                    }
                }
            }
            base.OnSelectionChanged(e);
            columnIndex = CurrentCell != null ? CurrentCell.ColumnIndex : 0;
            OnColumnChanged(new AGridColumnChangedEventArgs(columnIndex));
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox for many cells, so the handlers are removed
            // first to avoid double subscriptions; the Tag then points at the cell being edited,
            // whose value type and style the handlers need.
            if (e.Control is TextBox)
            {
                // Unhook events anyway:
                e.Control.KeyPress -= new KeyPressEventHandler(CellTextBox_KeyPress);
                e.Control.TextChanged -= new EventHandler(CellTextBox_TextChanged);
                // Cell currently under editing ?
                if (CurrentCell != null)
                {
                    // Attach a link to cell with events:
                    e.Control.Tag = CurrentCell;
                    e.Control.KeyPress += new KeyPressEventHandler(CellTextBox_KeyPress);
                    e.Control.TextChanged += new EventHandler(CellTextBox_TextChanged);
                }
            } // if

            base.OnEditingControlShowing(e);
        }

        private void CellTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewCell cell = (DataGridViewCell)((Control)sender).Tag;
            // Each keystroke is checked by the Tools helper against the edited cell's value type.
            Tools.ValidateTextBoxKey(sender, e, cell.ValueType);
        }

        private void CellTextBox_TextChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = (DataGridViewCell)((Control)sender).Tag;
            // After a refusal ValidateEdit paints the text red; the next change restores the
            // cell's color and clears the message, and the color comparison makes this happen once
            // per refusal.
            if (((Control)sender).ForeColor != cell.Style.ForeColor)
            {
                ((Control)sender).ForeColor = cell.Style.ForeColor;
                OnValidateError(new AGridValidateErrorEventArgs(null));
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Return is handled here. Disabled swallows it, and NextColumn moves right to the
            // next visible column; any other value falls through to the grid's own Enter handling.
            if (keyData == Keys.Return)
            {
                switch (enterAction)
                {
                    case GridEnterActions.Disabled:
                        {
                            return true;
                        }
                    case GridEnterActions.NextColumn:
                        {
                            if (CurrentCell != null)
                            {
                                int row = CurrentCell.RowIndex;
                                int col = CurrentCell.ColumnIndex;
                                // Find next visible column:
                                for (int i = col + 1; i < Columns.Count; ++i)
                                {
                                    if (Columns[i].Visible)
                                    {
                                        col = i;
                                        break;
                                    }
                                }
                                // If not found next will be the first:
                                if (col == CurrentCell.ColumnIndex)
                                {
                                    // Past the last visible column the search restarts at column 0
                                    // one row down, or in the same row when already on the last
                                    // row. When that lands on the numbering cell,
                                    // OnSelectionChanged moves the selection on to the first
                                    // visible data column.
                                    for (int j = 0; j < Columns.Count; ++j)
                                    {
                                        if (Columns[j].Visible)
                                        {
                                            col = j;
                                            if (row < Rows.Count - 1) ++row;
                                            break;
                                        }
                                    }
                                }
                                CurrentCell = Rows[row].Cells[col];
                            }
                            return true;
                        }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Insert appends a row, Ctrl+Insert copies the whole grid and Shift+Insert pastes;
            // Delete removes the current row and Shift+Delete clears rows after asking. Ctrl+C
            // copies the selection with headers, and Ctrl+O and Ctrl+S run only when file
            // operations are allowed, otherwise the key passes on.
            switch (e.KeyCode)
            {
                case Keys.Insert: // Insert/Ctrl+Insert/Ctrl+Shift+Insert
                    {
                        if ((e.Modifiers & Keys.Control) > 0)
                            Copy();
                        else
                            if ((e.Modifiers & Keys.Shift) > 0) Paste();
                            else
                                if (allowRowOps) AppendRow(true);
                        e.Handled = true;
                        break;
                    }
                case Keys.Delete: // Delete/Ctrl+Delete
                    {
                        if ((e.Modifiers & Keys.Shift) > 0)
                            ClearRows();
                        else
                            if (allowRowOps) RemoveRow();
                        e.Handled = true;
                        break;
                    }
                case Keys.C: // Ctrl+C
                    {
                        if ((e.Modifiers & Keys.Control) > 0)
                        {
                            CopyEx(false);
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.V: // Ctrl+V/Ctrl+Shift+V
                    {
                        if ((e.Modifiers & Keys.Control) > 0)
                        {
                            Paste();
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.O: // Ctrl+O
                    {
                        if (allowFileOps && (e.Modifiers & Keys.Control) > 0)
                        {
                            Load();
                            e.Handled = true;
                        }
                        break;
                    }
                case Keys.S: // Ctrl+S
                    {
                        if (allowFileOps && (e.Modifiers & Keys.Control) > 0)
                        {
                            Save();
                            e.Handled = true;
                        }
                        break;
                    }
            }
            base.OnKeyDown(e);
        }
        
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A left press while the cursor shows horizontal resizing starts drawing the drag
            // line.
            if (e.Button == MouseButtons.Left && Cursor.Current == Cursors.SizeWE)
            {
                drawSplitter = true;
                splitterX = e.X;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (drawSplitter)
            {
                // The line is removed by one repaint on release.
                drawSplitter = false;
                this.Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (drawSplitter)
            {
                // Every move repaints the whole control so the line follows the pointer.
                splitterX = e.X;
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }
        
        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            // OnCellContentClick passes its own event data for a check box Mono toggled.
            if ((IsCurrentCellDirty || e is DataGridViewCellEventArgs) && CurrentCell is ACellBool)
            {
                // The toggle happens on the first dirty notice: the edit is canceled, the value is
                // flipped directly, with null read as false and so becoming true, and the current
                // cell is cleared and set again to redraw it.
                CancelEdit(); // exit edit mode
                DataGridViewCell cell = CurrentCell;
                cell.Value = !Convert.ToBoolean(CurrentCell.Value);
                // Refresh cell:
                CurrentCell = null;
                CurrentCell = cell;
            }
            base.OnCurrentCellDirtyStateChanged(e);
        }

        // Mono toggles a check box in an edit that it never marks dirty, so the toggle is taken
        // over here as for a dirty cell.
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (IsCurrentCellInEditMode && CurrentCell is ACellBool)
                OnCurrentCellDirtyStateChanged(e);
        }
        
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Mono hands over the parsed value rather than the typed text, so it is passed as text.
            if (ValidateEdit(Convert.ToString(e.FormattedValue)))
                e.Cancel = true;
            base.OnCellValidating(e);
        }

        // Mono parses the typed text before CellValidating and reports text that does not parse
        // here instead, so it gets the same note.
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Only commit errors with an open editor are checked; the result is not needed,
            // because the base method goes on to handle the error.
            if (e.Context == DataGridViewDataErrorContexts.Commit && EditingControl != null)
                ValidateEdit(EditingControl.Text);
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        // ValidateEdit: validates the edited text of the current cell; true when it is refused.
        private bool ValidateEdit(string aText)
        {
            // Sends the current cell's text to AGridValidating and turns a refusal into a beep,
            // red text and a message. When the cell has no changes no event is raised and false is
            // returned; an accepted value raises AGridValidateError with null to clear the
            // message.
            bool refused = false;
            // Validation runs only for changed cells; on rejection the edit stays open, beeps and
            // shows the text in red with a message. Mono never marks the cell dirty, but its editor
            // notes the typing.
            if (IsCurrentCellDirty || EditingControl != null && ((IDataGridViewEditingControl)EditingControl).EditingControlValueChanged)
            {
                // Virtual validation:
                String errMsg = null;
                AGridValidatingEventArgs ea = new AGridValidatingEventArgs(CurrentCell, aText);
                OnValidating(ea);
                if (ea.Cancel)
                {
                    refused = true;
                    System.Media.SystemSounds.Beep.Play();
                    // The red color stays until the next text change, when CellTextBox_TextChanged
                    // restores it.
                    EditingControl.ForeColor = Color.FromArgb(192, 0, 0);
                    errMsg = ea.ErrMsg + Environment.NewLine + "Please correct the value or press Esc to cancel editing.";
                }
                // Check for error message:
                OnValidateError(new AGridValidateErrorEventArgs(errMsg));
            }
            return refused;
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // Any edit that ends, including one canceled with Esc, clears the error display.
            OnValidateError(new AGridValidateErrorEventArgs(null));
            base.OnCellEndEdit(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Painting has three cases: header cells, the numbering column and data cells. The row
            // header column and update or design time are left alone.
            if (updating || DesignMode || e.ColumnIndex < 0) return;

            Rectangle rect = e.CellBounds;
            Graphics graph = e.Graphics;

            // Draw column headers:
            if (e.RowIndex < 0)
            {
                // The last visible column is found on every header paint, so that header gets a
                // full-height border.
                int maxVisCol = 0;
                for (int i = Columns.Count - 1; i >= 0; --i)
                {
                    if (Columns[i].Visible)
                    {
                        maxVisCol = i;
                        break;
                    }
                }
                e.Handled = true;
                // Each inner border is a dark line on the right of one header and a light line on
                // the left of the next, and the inverted gradient swaps light and dark.
                int sign = (headerType == VistaStrip.StripBackTypes.GradVertInv) ? -1 : 1;
                // Draw back: 
                int p1 = customMode ? 0 : 2;
                int p2 = customMode ? 2 : 4;
                VistaStripRenderer.DrawDockBackground(graph, rect, headerType, headerColor, Orientation.Horizontal, true);
                if (e.ColumnIndex < maxVisCol) // not the last column
                {
                    pen.Color = Tools.AdjustColor(headerColor, -VistaStripManager.Current.SeparatorContrast * sign);
                    graph.DrawLine(pen, rect.Right - 1, rect.Top + p1, rect.Right - 1, rect.Bottom - p2);
                }
                else
                {
                    pen.Color = Tools.AdjustColor(headerColor, -VistaStripManager.Current.SeparatorContrast);
                    graph.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                }
                // The first visible header gets no left line: column 0 when it is visible,
                // otherwise column 1.
                if (e.ColumnIndex > (Columns[0].Visible ? 0 : 1)) // not the first column
                {
                    pen.Color = Tools.AdjustColor(headerColor, VistaStripManager.Current.SeparatorContrast * sign);
                    graph.DrawLine(pen, rect.Left, rect.Top + p1, rect.Left, rect.Bottom - p2);
                }
                // Draw texts, maybe 2 of them:
                rect.Height -= 1;
                // The tooltip text is the second header line, drawn in gray brackets in the lower
                // half: header "Speed" with tooltip "m/s" shows "Speed" above "[m/s]", which is
                // why UpdateHeaderHeight doubles the height.
                String header2 = Convert.ToString(Columns[e.ColumnIndex].HeaderCell.ToolTipText);
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | 
                    TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter |
                    TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;
                if (String.IsNullOrEmpty(header2))
                {
                    TextRenderer.DrawText(graph, Convert.ToString(e.Value),
                        Font, rect, e.CellStyle.ForeColor, flags);
                }
                else
                {
                    rect.Height /= 2;
                    TextRenderer.DrawText(graph, Convert.ToString(e.Value), 
                        Font, rect, e.CellStyle.ForeColor, flags);
                    rect.Offset(0, rect.Height);
                    TextRenderer.DrawText(graph, String.Format("[{0}]", header2), 
                        Font, rect, System.Drawing.SystemColors.GrayText, flags);
                }
                // Called after the cell is marked handled, so the base grid draws nothing more for
                // this header.
                base.OnCellPainting(e);
                return;
            }

            e.Handled = true;
            // This fill stays only for the numbering column; data cells are filled again below.
            brush.Color = customMode ? headerColor : e.CellStyle.BackColor;
            graph.FillRectangle(brush, rect);
            // Vertical grid lines + row numbers:
            if (e.ColumnIndex == 0)
            {
                // The numbering cell gets a light top line, a dark bottom line and a right edge
                // that is dark, or derived from HeaderColor in custom mode.
                Color cLight = Tools.AdjustColor(e.CellStyle.BackColor, VistaStripManager.Current.SeparatorContrast / 2);
                Color cDark = Tools.AdjustColor(e.CellStyle.BackColor, -VistaStripManager.Current.SeparatorContrast / 2);
                pen.Color = cLight;
                graph.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                pen.Color = cDark;
                graph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                if (customMode) pen.Color = Tools.AdjustColor(headerColor, -Tools.Contrast * 3 / 2);
                graph.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                // Row numbers
                TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
                // Shrinks the text area on both sides and moves it one pixel left.
                rect.Inflate(customMode ? -3 : -5, 0);
                rect.X -= 1;
                // Normal numbers are 1-based with a dot and right-aligned; custom mode shows
                // RowIndex - RowCount / 2 with integer division, so 5 rows show -2 to 2 and 4 rows
                // show -2 to 1.
                string num = customMode ? String.Format("{0}", e.RowIndex - RowCount / 2) : String.Format("{0}.", e.RowIndex + 1);
                TextRenderer.DrawText(graph, num, Font, rect, 
                    e.CellStyle.ForeColor, Color.Transparent, flags | (customMode ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Right));
                base.OnCellPainting(e);
                return;
            }

            DataGridViewRow row = Rows[e.RowIndex]; 
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            // Data cells are filled with the grid background, not the cell style color; selected
            // cells turn Highlight only while the grid has focus.
            Color bkgnd = BackgroundColor;
            Color foregnd = e.CellStyle.ForeColor;
            // Cell selected ?
            if ((e.State & DataGridViewElementStates.Selected) > 0)
            {
                bkgnd = Focused ? System.Drawing.SystemColors.Highlight : bkgnd;
                if (Focused) foregnd = System.Drawing.SystemColors.HighlightText;
            }
            brush.Color = bkgnd;
            graph.FillRectangle(brush, rect);
            // Focus rectangle:
            if ((e.State & DataGridViewElementStates.Selected) > 0 && !Focused)
            {
                pen.Color = System.Drawing.SystemColors.Highlight;
                // Without focus a selected cell gets only an outline, sized to stay inside the
                // grid lines drawn next.
                graph.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 2, rect.Height - 2);
            }

            // Bottom and right grid lines are drawn in the cell style color adjusted by -24.
            pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -24);
            graph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            if (e.ColumnIndex < Columns.Count)
            {
                graph.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            }

            if (cell is DataGridViewCheckBoxCell)
            {
                // Resetting Handled lets the grid's own painting draw check box cells.
                e.Handled = false; // use default
            }
            else
            {
                String text = Tools.ValueToText(e.Value, 2);
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
                // Text uses the foreground and background chosen for the selection state, and
                // custom mode centers it without padding.
                flags |= customMode ? (TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding) : 0;
                TextRenderer.DrawText(graph, text, Font, rect, foregnd, bkgnd, flags);
            }
            base.OnCellPainting(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the drag line is drawn on top: a 3-pixel 50% hatch
            // centered on splitterX over the full height.
            base.OnPaint(e);
            if (drawSplitter)
            {
                using (HatchBrush brush = new HatchBrush
                    (HatchStyle.Percent50, Color.Black, Color.Transparent))
                {
                    e.Graphics.FillRectangle(brush, splitterX - 1, 0, 3, Height);
                }
            }
        }
    } // AValueGrid
} // Selsanix
