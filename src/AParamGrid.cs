/*
 * Displays a two-column property grid for a list of AParam objects, with labels and category
 * headers in column 0 and editable values in column 1. UpdateCategories collects the visible
 * categories, UpdateRows rebuilds the rows grouped under them and links each AParam to its value
 * cell, and UpdateParamCell refreshes a cell from its param. Edits reach the param through
 * ValidateEdit, the arrow-key handlers, the check box toggle and a temporary drop-down ComboBox,
 * and each raises ParamChanged afterwards. Painting is fully custom in OnCellPainting, and
 * UpdateColumnsMetric keeps the column divider proportional using colsDivider and the scrollbar
 * width. BeginUpdate and EndUpdate bracket rebuilds, so painting and description updates are
 * suppressed in between.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Selsanix.Properties;

namespace Selsanix
{
    /// <summary>
    /// The AParamGrid class.
    /// Implements a custom and enhanced DataGridView to display information about objects
    /// that are extended by the AParam class. It works best when its Width is greater than
    /// its Height.
    /// </summary>
    [ToolboxBitmap(typeof(DataGridView))]
    public class AParamGrid : DataGridView
    {
        /// <summary>
        /// Mouse and menu state of one column header cell. DrawHeaderCell reads it to choose the
        /// plain, hovered or pressed look, and the mouse and context menu handlers update it. One
        /// instance per column lives in hdr, indexed by column.
        /// </summary>
        internal class HdrInfo
        {
            public bool Hovered;
            public bool Pushed;
            /// <summary>
            /// Set while the left button, pressed on this header, has not been released.
            /// OnCellMouseEnter uses it to restore Pushed when the pointer comes back, and to
            /// ignore hovering over the other header during that press.
            /// </summary>
            public bool MouseDown;
            /// <summary>
            /// True while this header's context menu is shown. It stays true after a close by mouse
            /// over the header, so the same click does not reopen the menu; OnMouseUp clears it
            /// once the menu is gone.
            /// </summary>
            public bool MenuVisible;
            /// <summary>
            /// Recorded in ContextMenu_Closing and read in ContextMenu_Closed to decide whether the
            /// open look is cleared at once.
            /// </summary>
            public bool MenuClosedByKey;

            public HdrInfo()
            {
                Hovered = Pushed = MouseDown = MenuVisible = MenuClosedByKey = false;
            }
        }

        /// <summary>
        /// Value type stored both in categories and in the Tag of each category row. Because it is
        /// a struct, ArrayList.IndexOf and Contains compare it field by field, so a row's Tag
        /// matches its list entry only while Name and Expanded agree. Changing Expanded means
        /// writing a modified copy back to both places, as ExpandCategory does.
        /// </summary>
        public struct CategoryInfo
        {
            public string Name;
            public bool Expanded;

            public CategoryInfo(string aName, bool aExpanded)
            {
                Name = aName;
                Expanded = aExpanded;
            }
        }

        /// <summary>
        /// Tells UpdateRows what to select after rebuilding: None sets no selection, First selects
        /// the value cell of row 1, and Preserve reselects the previous row index and scroll
        /// position.
        /// </summary>
        public enum SelectionTypes {None, First, Preserve};
        private const int gutterWidth = 14;         //!< Width of the expand/collapse gutter
        private const int btnWidth = 22;            //!< Width of cell buttons
        private const int maxDropDownCount = 15;    //!< Maximum visible items in the drop down
        /// <summary>
        /// Two entries, one per grid column. The handlers index it by ColumnIndex, and OnMouseUp
        /// loops over Columns.Count, so its length has to match the column count.
        /// </summary>
        private HdrInfo[] hdr = new HdrInfo[2];	//!< Header info line for all columns
        private bool colsAutoSize = true;   //!< Whether to force manual column sizing
        private int widthVScroll = 0;       //!< Width of scrollbar
        private double colsDivider = 0.5d;  //!< Proportional width of ColParam
        private AParamList paramList;       //!< Internal params list object
        /// <summary>
        /// Holds CategoryInfo values in display order; UpdateCategories rebuilds it and UpdateRows
        /// reads it.
        /// </summary>
        private ArrayList categories = new ArrayList();         //!< List of categories
        /// <summary>
        /// Read and written only through Tools.CollapsedListContains and Tools.CollapsedListUpdate,
        /// keyed with paramList.Parent, so a category keeps its collapsed state across calls to
        /// UpdateCategories.
        /// </summary>
        private ArrayList collapsedList = new ArrayList();      //!< List of collapsed categories
        private Color colorCategory;        //!< Background color for categories
        private Color colorLabel;           //!< Background color for label cells
        private Color colorFixed;           //!< Background color for all non-editable cells
        private Color colorUnits;           //!< Foreground color for units
        /// <summary>
        /// While true, OnCellPainting draws nothing and OnCurrentCellChanged skips
        /// UpdateDescription.
        /// </summary>
        private bool disablePaint = false;  //!< Prevents painting while repopulating list
        /// <summary>
        /// Non-null only while a drop-down list is open. ShowDropDown refuses to open a second one,
        /// and InEdit reports editing while it is visible.
        /// </summary>
        private ComboBox dropDown = null;   //!< Combo box for enumerated types
        private ToolTip toolTip = null;     //!< Cell tooltip
        private VistaStrip.StripBackTypes headerType;   //!< Type of background paint
        private Color headerColor = SystemColors.Control;   //!< Color to paint background
        private ContextMenuStrip[] cms = { null, null };    //!< Context menus associated with header
        private SolidBrush brush;     //!< Brush used to paint item background
        private Pen pen;              //!< Pen used to draw item lines
        private Font fontBold;      //!< Bold font for category name
        private bool debug = false;      //!< If true, show FieldName in description box
        /// <summary>
        /// Guards against reentry. While UpdateColumnsMetric sets widths, OnColumnWidthChanged must
        /// not recompute colsDivider, and VScroll_VisibleChanged must not start another resize.
        /// </summary>
        private bool colResizing = false;  //!< Only while resizing column
        private bool drawSplitter = false; //!< Set when dragging in column divider
        /// <summary>
        /// Client x of the pointer during a divider drag. OnPaint draws a 3-pixel hatched bar
        /// centred on it.
        /// </summary>
        private int splitterX;          //!< Horizontal position to draw splitter
        private char decimalSep = OSInfo.DecimalSeparator[0];   //!< Current decimal separator for user
        private char[] sepComma = { ',' };    //!< Defalt decimal separator

        /// <summary>
        /// Indicates whether to force manual column sizing or not.
        /// If true, AParamGrid forces the column divider to be at the proportion of the client width given by ColumnsDividerPercent.
        /// If false, the column divider is based in the DataGridView automatic size method.
        /// </summary>
        public bool AutoSizeColumns
        {
            get { return colsAutoSize; }
            set
            {
                // Only a real change invalidates. OnResize and OnColumnWidthChanged check the
                // flag, so the new mode takes effect on the next resize or column change.
                if (colsAutoSize != value)
                {
                    colsAutoSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Cell context menu of the header "Select" column.
        /// </summary>
        public ContextMenuStrip HeaderParamsContextMenu
        {
            get { return cms[0]; }
            set { cms[0] = value; }
        }

        /// <summary>
        /// Cell context menu of the header "Values" column.
        /// </summary>
        public ContextMenuStrip HeaderValuesContextMenu
        {
            get { return cms[1]; }
            set { cms[1] = value; }
        }

        /// <summary>
        /// Percentage of column divider.
        /// </summary>
        public int ColumnsDividerPercent
        {
            // Truncates toward zero, so a divider of 0.337 reads back as 33.
            get { return (int)(colsDivider * 100); }
            set
            {
                // Division by 100d keeps the fraction, so 35 gives 0.35; the value is not clamped
                // to 0..100. Only a repaint is requested here. The new proportion is applied the
                // next time UpdateColumnsMetric runs on a resize, a scrollbar change or a column
                // width change.
                colsDivider = value / 100d;
                Invalidate();
            }
        }

        /// <summary>
        /// Type of background of drawing column headers.
        /// </summary>
        [Browsable(false)]
        public VistaStrip.StripBackTypes HeaderType
        {
            get { return headerType; }
            set
            {
                if (headerType != value)
                {
                    headerType = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Background color of drawing column headers.
        /// </summary>
        [Browsable(false)]
        public Color HeaderColor
        {
            get { return headerColor; }
            set
            {
                if (headerColor != value)
                {
                    headerColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Fixed (non editable) background color of some cells.
        /// </summary>
        [Browsable(false)]
        public Color FixedColor
        {
            get { return colorFixed; }
            set
            {
                if (colorFixed != value)
                {
                    colorFixed = value;
                    // The label and category colors are derived from the fixed color exactly as in
                    // the constructor, so the three stay in step.
                    colorLabel = Tools.ColorForAdjust(Tools.AdjustColor(colorFixed, 16), 12);
                    colorCategory = Tools.AdjustColor(colorLabel, -16);
                    Invalidate();
                    // Existing rows carry per-cell style colors that UpdateRows assigned, so they
                    // are recoloured explicitly. Category rows take the category color in both
                    // cells, and param rows take the label color in the label cell only.
                    foreach (DataGridViewRow row in Rows)
                        if (row.Tag is CategoryInfo)
                            row.Cells[0].Style.BackColor = row.Cells[1].Style.BackColor = colorCategory;
                        else
                            row.Cells[0].Style.BackColor = colorLabel;
                }
            }
        }

        /// <summary>
        /// AParamList object asociated with the grid.
        /// </summary>
        [Browsable(false)]
        public AParamList ParamList
        {
            get { return paramList; }
            // Assigning the list does not rebuild the rows; call Init afterwards.
            set { paramList = value; }
        }

        /// <summary>
        /// List of params category names.
        /// </summary>
        [Browsable(false)]
        public ArrayList Categories
        {
            get { return categories; }
            // Entries must be CategoryInfo values, because UpdateRows casts each one.
            // UpdateCategories, which Init runs, clears and refills whatever list is assigned
            // here.
            set { categories = value; }
        }

        /// <summary>
        /// List of collapsed categories.
        /// </summary>
        [Browsable(false)]
        public ArrayList CollapsedList
        {
            get { return collapsedList; }
        }

        /// <summary>
        /// Utility DropDown control for enumerated types.
        /// </summary>
        [Browsable(false)]
        public ComboBox DropDown
        {
            get { return dropDown; }
        }

        /// <summary>
        /// Indicates whether to show the parameter name in the description bar.
        /// </summary>
        [Browsable(false)]
        public bool Debug
        {
            get { return debug; }
            set
            {
                if (debug != value)
                {
                    debug = value;
                    // Refreshes the description at once, so the bracketed field name prefix
                    // appears or disappears without moving the current cell.
                    UpdateDescription();
                }
            }
        }

        /// <summary>
        /// Paramater cell content is validated.
        /// </summary>
        public event AParamValidateErrorEventHandler ParamValidateError;

        /// <summary>
        /// Parameter description changed.
        /// </summary>
        public event AParamDescEventHandler ParamDescriptionChanged;

        /// <summary>
        /// Parameter value changed.
        /// </summary>
        public event AParamEventHandler ParamChanged;

        /// <summary>
        /// Parameter ellipsis button clicked.
        /// </summary>
        public event AParamEventHandler ParamLookupClick;

        /// <summary>
        /// Parameter cell is selected.
        /// </summary>
        public event AParamEventHandler ParamCellChanged;

        /// <summary>
        /// Lookup item is about to be added to the drop down.
        /// </summary>
        public event AParamFilterLookupEventHandler ParamFilterLookup;

        /// <summary>
        /// Category expand/collpase toggled.
        /// </summary>
        public event EventHandler CategoryToggle;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AParamGrid() : base()
        {
            // All painting happens in WM_PAINT into a back buffer, which avoids flicker while the
            // custom cell painting runs.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            RowHeadersVisible = false;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToOrderColumns = false;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Only a vertical scrollbar is used, because UpdateColumnsMetric sizes the columns to
            // the client width.
            ScrollBars = ScrollBars.Vertical;
            MultiSelect = false;
            // A keystroke or F2 starts editing. OnKeyDown intercepts F2 for drop-down params
            // before it reaches the base grid.
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            VirtualMode = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            // The grid's own cell tooltips are off. OnCellMouseEnter shows toolTip itself from
            // each cell's ToolTipText.
            ShowCellToolTips = false;
            // Tab moves focus to the next control instead of the next cell.
            StandardTab = true;
            // Tracks when the scrollbar appears or disappears, so the column widths can exclude
            // its width.
            VerticalScrollBar.VisibleChanged += VScroll_VisibleChanged;
            headerType = VistaStrip.StripBackTypes.Solid;
            headerColor = SystemColors.Control;
            colorFixed = SystemColors.Control;
            colorLabel = Tools.ColorForAdjust(Tools.AdjustColor(colorFixed, 16), 12);
            colorUnits = SystemColors.GrayText;
            colorCategory = Tools.AdjustColor(colorLabel, -16);
            // One brush and one pen are shared by all paint methods, which only change their
            // Color. Dispose releases them.
            brush = new SolidBrush(Color.Blue);
            pen = new Pen(Color.Blue);
            toolTip = new ToolTip();
            toolTip.AutomaticDelay = 10;
            cms[0] = cms[1] = null;
            // One HdrInfo per header; OnHandleCreated creates the two columns they describe.
            for (int i = 0; i < hdr.Length; i++)
                hdr[i] = new HdrInfo();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the control and optionally releases
        /// the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases only the drawing objects, the tooltip and the ComboBox created by this
            // class. The context menus in cms are assigned through properties and are not disposed
            // here.
            if (disposing)
            {
                if (dropDown != null)
                    dropDown.Dispose();
                if (brush != null)
                    brush.Dispose();
                if (pen != null)
                    pen.Dispose();
                if (fontBold != null)
                    fontBold.Dispose();
                if (toolTip != null)
                    toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        public void Init()
        {
            // Categories must be collected before the rows are built, because UpdateRows only
            // walks the categories list.
            UpdateCategories();
            UpdateRows(SelectionTypes.First);
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        /// <param name="aParamList">The parameter list to display.</param>
        /// <param name="aSelection">Select first visible cell, preserve current selection or don't select.</param>
        public void Init(AParamList aParamList, SelectionTypes aSelection)
        {
            paramList = aParamList;
            UpdateCategories();
            UpdateRows(aSelection);
        }

        /// <summary>
        /// Returns preferable row height based in the given font size.
        /// </summary>
        /// <param name="aFont">The font of the DataGridView.</param>
        /// <returns>Preferable row height.</returns>
        /// <remarks>The height of each row is as small as possible, but it can't go under
        /// 20 pixels due to graphical reasons.</remarks>
        public static int GetRowHeight(Font aFont)
        {
            // Font height plus 4, at least 20, then rounded up to an even number. A font 13 high
            // gives 17, which is raised to 20. A font 19 high gives 23, which becomes 24.
            int result = aFont.Height + 4;
            if (result < 20)
                result = 20;
            if ((result % 2) != 0)
                result++;
            return result;
        }

        /// <summary>
        /// Returns the AParam stored in a row's Tag, or null for a null row or a category row.
        /// </summary>
        private AParam GetRowParam(DataGridViewRow aRow)
        {
            AParam result = null;
            if (aRow != null && aRow.Tag is AParam)
                result = (AParam)aRow.Tag;
            return result;
        }

        /// <summary>
        /// Converts a param's value into what its value cell stores. The checks run in order, so a
        /// drop-down param shows its lookup label even when its type is numeric or a date. Arrays
        /// show a fixed placeholder. Button params show their lookup label, or a placeholder when
        /// FieldName starts with Dlg. Anything else is stored as GetValue returns it.
        /// </summary>
        private object ParamToCell(AParam aParam)
        {
            AParam.DisplayTypes displayType = aParam.DisplayType;
            if (displayType == AParam.DisplayTypes.DropDown)
                return aParam.GetLookupValueLabel();
            if (aParam.Type == typeof(double) || aParam.Type == typeof(float))
                return Convert.ToDouble(aParam.GetValue());
            if (aParam.Type == typeof(decimal))
                return Convert.ToDecimal(aParam.GetValue());
            if (aParam.Type == typeof(DateTime))
            {
                DateTime value = Convert.ToDateTime(aParam.GetValue());
                // DateTime.MinValue is treated as no value and shown as empty text.
                if (value == DateTime.MinValue)
                    return string.Empty;
                // TimeType chooses date-only or time-only text; any other value uses the combined
                // text from Tools.TimeToText.
                switch (aParam.TimeType) {
                    case AParam.TimeTypes.Date: return value.ToShortDateString();
                    case AParam.TimeTypes.Time: return value.ToShortTimeString();
                    default: return Tools.TimeToText(value);
                }
            }
            if (aParam.Type.IsArray)
                return "[Array]";
            if (aParam.DisplayType == AParam.DisplayTypes.LabelAndButton && aParam.Lookup != null)
                return aParam.GetLookupValueLabel();
            if (aParam.DisplayType == AParam.DisplayTypes.LabelAndButton && aParam.FieldName.StartsWith("Dlg"))
                return "[Dialog]";
            return aParam.GetValue();
        }

        /// <summary>
        /// Updates the label on a parameter cell and optionally raises the ParamChanged event.
        /// </summary>
        /// <param name="aParam">The parameter info object.</param>
        /// <param name="aRaiseEvent">Raise the ParamChanged event.</param>
        public void UpdateParamCell(AParam aParam, bool aRaiseEvent)
        {
            // Does nothing for a param that UpdateRows has never given a cell.
            if (aParam.Cell != null)
            {
                aParam.Cell.Value = ParamToCell(aParam);
                // Setting CurrentCell to null and back makes the grid leave and re-enter the cell.
                // That ends any edit, redraws the new value and raises CurrentCellChanged, so the
                // description and ParamCellChanged are refreshed.
                if (aParam.Cell.Equals(CurrentCell))
                {
                    CurrentCell = null;
                    CurrentCell = aParam.Cell;
                }
                // UpdateRows and UpdateParamCells pass false, so only user-driven changes notify
                // listeners.
                if (aRaiseEvent)
                    OnParamChanged(new AParamEventArgs(aParam));
            }
        }

        /// <summary>
        /// Updates the label of each parameter cell associated with the ParamList (if set).
        /// </summary>
        public void UpdateParamCells()
        {
            // Refreshes only the rows currently built, so params of collapsed categories are
            // skipped, and no ParamChanged is raised.
            AParam param;
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Tag is AParam)
                {
                    param = (AParam)row.Tag;
                    UpdateParamCell(param, false);
                }
            }
        }

        /// <summary>
        /// Rebuilds categories from the visible params in order of first appearance, with one
        /// CategoryInfo per distinct non-empty Category name. Each entry is expanded unless
        /// collapsedList records it for paramList.Parent. Params with an empty category are
        /// gathered under a trailing No Category entry, which is added only if at least one such
        /// visible param exists. With no paramList the list stays empty.
        /// </summary>
        private void UpdateCategories()
        {
            categories.Clear();
            if (paramList != null)
            {
                bool exists = false;
                foreach (AParam param in paramList)
                    if (param.Visible)
                        if (string.IsNullOrEmpty(param.Category))
                            exists = true;
                        else
                        {
                            bool expanded = !Tools.CollapsedListContains(collapsedList, paramList.Parent, param.Category);
                            CategoryInfo info = new CategoryInfo(param.Category, expanded);
                            // Contains compares both fields of the struct. Expanded follows from
                            // the name here, so a repeated category name matches and is not added
                            // twice.
                            if (!categories.Contains(info))
                                categories.Add(info);
                        }
                if (exists)
                    categories.Add(new CategoryInfo("No Category", true));
            }
        }

        /// <summary>
        /// Updates all rows on the grid.
        ///  </summary>
        /// <param name="aSelection">Select first visible cell, preserve current selection or don't select.</param>
        /// <remarks>
        /// Refrains to update <see cref="Categories"/> property.
        /// </remarks>
        public void UpdateRows(SelectionTypes aSelection)
        {
            // The old row index and scroll offset are captured before Rows.Clear so Preserve can
            // restore them. They are plain indices, so after a category above the old row expands
            // or collapses, Preserve lands on a different row.
            int oldRow = (CurrentRow != null) ? CurrentRow.Index : -1;
            int oldFirstDisplayed = FirstDisplayedScrollingRowIndex;
            // Painting is suspended for the rebuild, and the finally block re-enables it even if
            // building a row throws.
            BeginUpdate();
            try
            {
                Rows.Clear();
                foreach (CategoryInfo categ in categories)
                {
                    // Each category gets a header row with both cells read-only and an empty value
                    // cell.
                    int row = Rows.Add(categ.Name, "");
                    Rows[row].Tag = categ;
                    Rows[row].Cells[0].ReadOnly = Rows[row].Cells[1].ReadOnly = true;
                    Rows[row].Cells[0].ValueType = typeof(string);
                    Rows[row].Cells[0].Style.BackColor = Rows[row].Cells[1].Style.BackColor = colorCategory;
                    // A collapsed category contributes only its header row. Params are matched by
                    // category name, and params with an empty category go under the No Category
                    // row.
                    if (categ.Expanded)
                        foreach (AParam param in paramList)
                            if (param.Visible)
                                if (param.Category == categ.Name || (string.IsNullOrEmpty(param.Category) && (categ.Name == "No Category")))
                                {
                                    using (DataGridViewRow newRow = new DataGridViewRow())
                                    {
                                        using (DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell())
                                        {
                                            DataGridViewCell result = cell;
                                            string content = param.DisplayLabel;
                                            // The units width is measured once here and cached on
                                            // the param. DrawLabelCell reserves that much space at
                                            // the right of the label, and
                                            // OnColumnDividerDoubleClick adds it to the label
                                            // width.
                                            if (!string.IsNullOrEmpty(param.Units))
                                            {
                                                TextFormatFlags flags = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
                                                param.UnitsWidth = TextRenderer.MeasureText(string.Format("[{0}]", param.Units), Font, Size.Empty, flags).Width;
                                            }
                                            result.Value = content;
                                            newRow.Cells.Add(result);
                                        }
                                        // The value cell's class follows DisplayType. The
                                        // button-carrying types get btnWidth, so their buttons fit
                                        // the space that OnCellPainting reserves.
                                        if (param.DisplayType == AParam.DisplayTypes.CheckBox)
                                            using (ACellBool cell = new ACellBool())
                                                newRow.Cells.Add(cell);
                                        else if (param.DisplayType == AParam.DisplayTypes.DropDown)
                                            using (ACellDropDown cell = new ACellDropDown(btnWidth))
                                                newRow.Cells.Add(cell);
                                        else if (param.DisplayType == AParam.DisplayTypes.LabelAndButton)
                                            using (ACellLookup cell = new ACellLookup(btnWidth))
                                                newRow.Cells.Add(cell);
                                        else if (param.DisplayType == AParam.DisplayTypes.TextBoxAndButton)
                                            using (ACellEditLookup cell = new ACellEditLookup(btnWidth))
                                                newRow.Cells.Add(cell);
                                        else
                                            using (ACellEdit cell = new ACellEdit())
                                                newRow.Cells.Add(cell);
                                        row = Rows.Add(newRow);
                                    }
                                    // This height is provisional. UpdateRowsHeight later sets
                                    // every row from the font, or from the param's RowHeight.
                                    Rows[row].Height = 18;
                                    Rows[row].Tag = param;
                                    Rows[row].Cells[0].ReadOnly = true;
                                    Rows[row].Cells[0].Style.BackColor = colorLabel;
                                    Rows[row].Cells[0].ValueType = typeof(string);
                                    Rows[row].Cells[0].ToolTipText = param.Description;
                                    Rows[row].Cells[1].ReadOnly = param.ReadOnly;
                                    Rows[row].Cells[1].Style.BackColor = BackgroundColor;
                                    // Enum and array params are shown as text (a lookup label or a
                                    // placeholder), so the cell's value type is string rather than
                                    // the param type.
                                    if (param.Type.IsEnum || param.Type.IsArray)
                                        Rows[row].Cells[1].ValueType = typeof(string);
                                    else
                                        Rows[row].Cells[1].ValueType = param.Type;
                                    // Linking the param to its value cell lets UpdateParamCell,
                                    // OnParamChanged and the error handling find the cell from the
                                    // param.
                                    param.Cell = Rows[row].Cells[1];
                                    // Fills the cell from the param without raising ParamChanged,
                                    // since nothing was edited.
                                    UpdateParamCell(param, false);
                                }
                }
                UpdateRowsHeight();
                switch (aSelection)
                {
                    // Row 0 is the first category header whenever any rows exist. Row 1 is
                    // therefore the first param of that category if it is expanded, and otherwise
                    // the next category header.
                    case SelectionTypes.First:
                        if (Rows.Count > 1)
                            Rows[1].Cells[1].Selected = true;
                        break;
                    // Restores only if the old index still exists. The scroll offset is set after
                    // selecting, so the selection does not leave the view scrolled somewhere else.
                    case SelectionTypes.Preserve:
                        if (oldRow >= 0 && oldRow < Rows.Count)
                        {
                            Rows[oldRow].Selected = true;
                            FirstDisplayedScrollingRowIndex = oldFirstDisplayed;
                        }
                        break;
                }
            }
            finally
            {
                // CurrentCellChanged is raised even if the grid's current cell did not change, so
                // the description is refreshed. An empty validation message clears any error text
                // left from the old rows.
                EndUpdate();
                OnCurrentCellChanged(EventArgs.Empty);
                OnParamValidateError(new AParamValidateErrorEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Sets the column header to the height from GetRowHeight, and each row to that height or
        /// to its param's RowHeight when that is not -1. It can run inside UpdateRows, and
        /// wasDisabled keeps it from ending an update it did not begin.
        /// </summary>
        private void UpdateRowsHeight()
        {
            bool wasDisabled = disablePaint;
            if (!wasDisabled)
                BeginUpdate();
            try
            {
                int defHeight = GetRowHeight(Font);
                // ColumnHeadersHeight cannot be assigned while the size mode is AutoSize. The mode
                // is switched to allow the assignment, then set so the user cannot resize the
                // header.
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                ColumnHeadersHeight = defHeight;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                foreach (DataGridViewRow row in Rows)
                {
                    int height = defHeight;
                    if (row.Tag is AParam)
                    {
                        AParam param = (AParam)row.Tag;
                        if (param.RowHeight != -1)
                            height = param.RowHeight;
                    }
                    row.Height = height;
                }
            }
            finally { 
                if (!wasDisabled)
                    EndUpdate();
            }
        }

        /// <summary>
        /// Disables drawing and user response until calling to <see cref="EndUpdate"/>.
        /// </summary>
        public void BeginUpdate()
        {
            // Calls do not nest. The first EndUpdate re-enables drawing no matter how many
            // BeginUpdate calls came before it.
            Tools.EnableControlDrawing(this, false);
            disablePaint = true;
        }

        /// <summary>
        /// Enables control drawing. Must call it after calling <see cref="BeginUpdate"/> to 
        /// repaint changes on cells. Has no effect otherwise.
        /// </summary>
        public void EndUpdate() {
            disablePaint = false;
            Tools.EnableControlDrawing(this, true);
        }

        /// <summary>
        /// Splits the client width, minus any visible scrollbar, between the two columns by
        /// colsDivider. With a width of 400, a 17-pixel scrollbar and a divider of 0.5, newWidth is
        /// 383, column 0 gets Math.Round(191.5) = 192 and column 1 gets the remaining 191. The
        /// columns fill newWidth unless their minimum width of 70 takes over.
        /// </summary>
        private void UpdateColumnsMetric()
        {
            // colResizing stays set while the widths change, so OnColumnWidthChanged does not
            // treat these changes as a user drag and recompute colsDivider.
            colResizing = true;
            try
            {
                // The columns exist only after OnHandleCreated; before that the call does nothing.
                if (Columns.Count > 0)
                {
                    int newWidth = ClientSize.Width - widthVScroll;
                    Columns[0].Width = (int)Math.Round(newWidth * colsDivider);
                    Columns[1].Width = newWidth - Columns[0].Width;
                }
            }
            finally
            {
                colResizing = false;
            }
        }

        /// <summary>
        /// Finds the category by comparing the row's Tag with the list entries, records the new
        /// state, writes the changed copy back to both the list and the Tag, and rebuilds the rows
        /// keeping the selected row index. CategoryToggle is raised before the rebuild when
        /// expanding and after it when collapsing.
        /// </summary>
        private void ExpandCategory(DataGridViewRow aRow, bool aExpand)
        {
            int index = categories.IndexOf(aRow.Tag);
            if (index != -1)
            {
                CategoryInfo info = (CategoryInfo)categories[index];
                if (info.Expanded != aExpand)
                {
                    info.Expanded = aExpand;
                    // Recording the state in collapsedList keeps it when UpdateCategories later
                    // rebuilds the category list.
                    Tools.CollapsedListUpdate(collapsedList, paramList.Parent, info.Name, info.Expanded);
                    // Both places must be replaced, because the struct copy changed here is not
                    // the one stored in either of them.
                    categories[index] = aRow.Tag = info;
                    if (info.Expanded) OnCategoryToggle(EventArgs.Empty);
                    UpdateRows(SelectionTypes.Preserve);
                    if (!info.Expanded) OnCategoryToggle(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Publishes the label and description of the current row. A param row gives its
        /// DisplayLabel and Description, prefixed by the bracketed FieldName when debug is set. A
        /// category row gives the bracketed category name and a hint, and no current row gives
        /// nulls. ParamCellChanged then receives the param, or null for category rows and read-only
        /// params.
        /// </summary>
        private void UpdateDescription()
        {
            if (DesignMode) return;
            string paramLabel = null;
            string description = null;
            AParam param = null;
            if (CurrentRow != null)
            {
                if (CurrentRow.Tag is AParam)
                {
                    param = (AParam)CurrentRow.Tag;
                    paramLabel = param.DisplayLabel;
                    description = param.Description;
                    if (debug)
                        description = description.Insert(0, string.Format("[{0}] ", param.FieldName));
                }
                if (CurrentRow.Tag is CategoryInfo)
                {
                    CategoryInfo info = (CategoryInfo)CurrentRow.Tag;
                    paramLabel = string.Format("[{0}]", info.Name);
                    description = "Use cursor keys to expand or collapse this category";
                }
            }
            OnParamDescriptionChanged(new AParamDescEventArgs(paramLabel, description));
            if (param != null && param.ReadOnly)
                param = null;
            OnParamCellChanged(new AParamEventArgs(param));
        }

        /// <summary>
        /// Moves a drop-down param to the previous or next lookup value without wrapping. With
        /// lookup values A, B, C and current value B, forward gives index 2 and sets C. From C,
        /// forward gives index 3, which is clamped to 2, and nothing is set. A value not in the
        /// lookup gives index -1, so forward sets A and backward changes nothing.
        /// </summary>
        private void CycleEnumTypes(AParam aParam, bool aForward)
        {
            if (aParam.Lookup == null)
                return;
            if ((aParam.Lookup.Count == 0) || (aParam.ReadOnly))
                return;
            object value = aParam.GetValue();
            int index = -1;
            // Items are compared through Equals on the current value, so GetValue has to return a
            // non-null value here.
            for (int i = 0; i < aParam.Lookup.Count; i++)
                if (value.Equals(aParam.Lookup[i].Value))
                {
                    index = i;
                    break;
                }
            index += (aForward ? 1 : -1);
            if (index > aParam.Lookup.Count - 1)
            {
                index = aParam.Lookup.Count - 1;
            }
            else if (index < 0)
            {
                index = 0;
            }
            else
            {
                value = aParam.Lookup[index].Value;
                aParam.SetValue(value);
                UpdateParamCell(aParam, true);
            }
        }

        /// <summary>
        /// Only editable bool params are toggled. The new value is written to the param first, then
        /// the cell is refreshed and ParamChanged raised.
        /// </summary>
        private void ToggleCheckBox(AParam aParam)
        {
            if ((aParam.Type != typeof(bool)) || (aParam.ReadOnly))
                return;
            aParam.SetValue(!Convert.ToBoolean(aParam.GetValue()));
            UpdateParamCell(aParam, true);
        }

        /// <summary>
        /// Releases visually pressed buttons in all cells in the parameters grid.
        /// </summary>
        public void ResetAllButtons()
        {
            // Only value cells are checked. The two button-bearing cell classes each have their
            // own btnPushed flag.
            foreach (DataGridViewRow row in Rows)
            {
                if (row.Cells[1] is ACellButton)
                    ((ACellButton)row.Cells[1]).btnPushed = false;
                if (row.Cells[1] is ACellEditLookup)
                    ((ACellEditLookup)row.Cells[1]).btnPushed = false;
            }
        }

        /// <summary>
        /// Finishes current editing of any cell if it is edited.
        /// </summary>
        /// <returns>True if no cell is edited, false otherwise.</returns>
        public bool TryEndEdit()
        {
            // Returns true at once when nothing is being edited.
            if (CurrentCell == null) return true;
            if (!CurrentCell.IsInEditMode) return true;
            DataGridViewCell cell = CurrentCell;
            // Sends a real Enter keystroke and waits for it, so the normal commit path, including
            // CellValidating, runs. If validation refused the text, the cell is still editing and
            // false is returned. Otherwise the cell that was current before Enter is made current
            // again.
            SendKeys.SendWait("{ENTER}");
            if (CurrentCell.IsInEditMode)
                return false;
            CurrentCell = cell;
            return true;
        }

        /// <summary>
        /// Returns the parameter associated with the current row.
        /// </summary>
        /// <returns>The param object or null if no row is selected, is a category item.</returns>
        public AParam GetCurrentParam()
        {
            return GetRowParam(CurrentRow);
        }

        /// <summary>
        /// Returns the name of the parameter on the current row.
        /// </summary>
        /// <returns>The name of the param object.</returns>
        public string GetCurrentParamName()
        {
            AParam param = GetRowParam(CurrentRow);
            if (param == null) return null;
            return param.FieldName;
        }

        /// <summary>
        /// Select a param by its id.
        /// </summary>
        /// <param name="aId">The param to be selected.</param>
        /// <returns>Whether the specified param was found.</returns>
        public bool SelectParam(ParamId aId)
        {
            // Searches the built rows only, so a param in a collapsed category is not found. A
            // match needs equal Parent and Field in its id, compared with object.Equals so null
            // matches null. The first match has its value cell selected.
            AParam param;
            foreach (DataGridViewRow row in Rows)
                if (row.Tag is AParam)
                {
                    param = (AParam)row.Tag;
                    if (object.Equals(param.Id.Parent, aId.Parent) && object.Equals(param.Id.Field, aId.Field))
                    {
                        row.Cells[1].Selected = true;
                        return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Select a param by its name.
        /// </summary>
        /// <param name="aName">The param name to be selected.</param>
        /// <returns>Whether the specified param was found.</returns>
        public bool SelectParam(string aName)
        {
            // Looks the name up in paramList and delegates to the id overload. A null list, an
            // empty name, or a name the list resolves to null returns false.
            bool result = false;
            if (paramList != null && !string.IsNullOrEmpty(aName))
            {
                AParam param = paramList[aName];
                if (param != null)
                    result = SelectParam(param.Id);
            }
            return result;
        }

        /// <summary>
        /// Checks whether some cell is in edit mode or not.
        /// </summary>
        /// <returns>Whether some cell is in edit mode or not.</returns>
        public bool InEdit()
        {
            // An open drop-down list counts as editing, but only while a current cell exists.
            if (CurrentCell != null)
            {
                if (CurrentCell.IsInEditMode)
                    return true;
                if (dropDown != null && dropDown.Visible)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Screen point under the left edge of a header cell, where that column's context menu
        /// opens; row index -1 addresses the header row.
        /// </summary>
        private Point GetCMSLocation(int aColumnIndex)
        {
            Rectangle rect = GetCellDisplayRectangle(aColumnIndex, -1, true);
            return PointToScreen(new Point(rect.Left, rect.Bottom));
        }

        /// <summary>
        /// Opens a drop-down list for a param by placing a ComboBox on the grid's parent over the
        /// current value cell. It does nothing if the param has no lookup items or a list is
        /// already open. Items rejected by ParamFilterLookup are left out, the current value is
        /// preselected and the list opens at once. Choosing an item saves it, and closing the list
        /// disposes the ComboBox.
        /// </summary>
        private void ShowDropDown(AParam aParam)
        {
            if (aParam.Lookup == null) return;
            if (aParam.Lookup.Count == 0) return;
            if (dropDown != null) return;
            // Create the DropDown
            dropDown = new ComboBox();
            // Tag carries the param to SaveDropDownValue.
            dropDown.Tag = aParam;
            dropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            dropDown.BackColor = BackgroundColor;
            dropDown.DrawMode = DrawMode.OwnerDrawFixed;
            // With IntegralHeight off, MaxDropDownItems caps the list at 15 rows before it
            // scrolls.
            dropDown.IntegralHeight = false;
            dropDown.MaxDropDownItems = maxDropDownCount;
            dropDown.ItemHeight = Font.Height + 1;
            for (int i = 0; i < aParam.Lookup.Count; i++)
                if (!OnParamFilterLookup(new AParamFilterLookupEventArgs(aParam, i)))
                    dropDown.Items.Add(aParam.Lookup[i]);
            PresetDropDownValue(aParam.GetValue());
            // Cell bounds are in grid client coordinates. Offsetting them by the grid's Left and
            // Top moves them into the parent's coordinates, where the ComboBox is added.
            Rectangle rect = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
            rect.Offset(Left, Top);
            // The box is bottom-aligned with the cell and one pixel wider than it, so its list
            // opens right below the cell.
            dropDown.SetBounds(rect.Left + 1, rect.Top + rect.Height - dropDown.Height + 1, rect.Width + 1, dropDown.Height);
            // An empty Region hides the ComboBox itself, so only its dropped list shows over the
            // grid.
            dropDown.Region = new Region(Rectangle.Empty);
            // Set events
            dropDown.DrawItem += DropDown_DrawItem;
            dropDown.SelectionChangeCommitted += DropDown_SelectionChangeCommitted;
            dropDown.DropDownClosed += DropDown_Closed;
            // Add to the window
            Parent.Controls.Add(dropDown);
            // The box was added to the parent rather than to the grid, so focusing it makes the
            // grid fire Leave. OnLeave then keeps the description because dropDown is set.
            dropDown.BringToFront();
            dropDown.Focus();
            // Pending messages are processed so the new control is created and focused before its
            // list is dropped.
            Application.DoEvents();
            dropDown.DroppedDown = true;
        }

        /// <summary>
        /// Releases the ComboBox and returns focus to the grid. Clearing dropDown allows
        /// ShowDropDown to open a new list later.
        /// </summary>
        private void DisposeDropDown()
        {
            if (dropDown != null)
            {
                dropDown.Dispose();
                dropDown = null;
            }
            if (CanFocus) Focus();
        }

        /// <summary>
        /// Selects the item whose value equals aValue. With no match SelectedIndex stays -1, and
        /// nothing appears selected.
        /// </summary>
        private void PresetDropDownValue(object aValue)
        {
            for (int i = 0; i < dropDown.Items.Count; i++)
                if (((AParam.LookupItem)dropDown.Items[i]).Value.Equals(aValue))
                {
                    dropDown.SelectedIndex = i;
                    return;
                }
        }

        private void SaveDropDownValue()
        {
            if (dropDown.SelectedItem != null)
            {
                AParam param = (AParam)dropDown.Tag;
                AParam.LookupItem item = (AParam.LookupItem)dropDown.SelectedItem;
                // Choosing the value that is already set raises no ParamChanged.
                if (param.GetValue().Equals(item.Value)) return;
                param.SetValue(item.Value);
                UpdateParamCell(param, true);
            }
        }

        /// <summary>
        /// Draws each item's label, followed by its value in brackets when debug is set. Index -1
        /// draws only the background.
        /// </summary>
        private void DropDown_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                AParam.LookupItem item = (AParam.LookupItem)dropDown.Items[e.Index];
                TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
                string text = item.Label;
                if (debug)
                    text += string.Format(" [{0}]", Convert.ToString(item.Value));
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, e.ForeColor, e.BackColor, flags);
            }
        }

        private void DropDown_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires on a user choice, not on the preselection made by
            // PresetDropDownValue, so the preset value is not written back.
            SaveDropDownValue();
        }

        private void DropDown_Closed(object sender, EventArgs e)
        {
            DisposeDropDown();
        }

        /// <summary>
        /// Raises the CategoryToggle event.
        /// </summary>
        /// <param name="e">A EventArgs that contains the event data.</param>
        protected virtual void OnCategoryToggle(EventArgs e)
        {
            if (CategoryToggle != null)
                CategoryToggle(this, e);
        }

        /// <summary>
        /// Raises the ParamValidateError event.
        /// </summary>
        /// <param name="e">A AParamValidateErrorEventArgs that contains the event data.</param>
        protected virtual bool OnParamValidateError(AParamValidateErrorEventArgs e)
        {
            if (ParamValidateError != null)
                ParamValidateError(this, e);
            // Handlers may set Cancel; ValidateEdit then abandons the edit.
            return e.Cancel;
        }

        /// <summary>
        /// Raises the ParamDescriptionChanged event.
        /// </summary>
        /// <param name="e">A AParamDescEventArgs that contains the event data.</param>
        protected virtual void OnParamDescriptionChanged(AParamDescEventArgs e)
        {
            if (ParamDescriptionChanged != null)
                ParamDescriptionChanged(this, e);
        }

        /// <summary>
        /// Raises the ParamChanged event.
        /// </summary>
        /// <param name="e">A AParamEventArgs that contains the event data.</param>
        protected virtual void OnParamChanged(AParamEventArgs e)
        {
            // When a param changes, any info, warning or error state is cleared. Its label cell is
            // repainted without the state icon, and the error message is emptied before listeners
            // hear of the change.
            if (e.Param.State != AParam.ParamStates.Normal)
            {
                e.Param.State = AParam.ParamStates.Normal;
                if (e.Param.Cell != null)
                    this.InvalidateCell(Rows[e.Param.Cell.RowIndex].Cells[0]);
                OnParamValidateError(new AParamValidateErrorEventArgs(string.Empty));
            }
            if (ParamChanged != null)
                ParamChanged(this, e);
        }

        /// <summary>
        /// Raises the ParamLookupClick event.
        /// </summary>
        protected virtual void OnParamLookupClick(AParamEventArgs e)
        {
            if (ParamLookupClick != null)
                ParamLookupClick(this, e);
        }

        /// <summary>
        /// Raises the ParamCellChanged event.
        /// </summary>
        protected virtual void OnParamCellChanged(AParamEventArgs e)
        {
            if (ParamCellChanged != null)
                ParamCellChanged(this, e);
        }

        /// <summary>
        /// Raises the ParamFilterLookup event.
        /// </summary>
        protected virtual bool OnParamFilterLookup(AParamFilterLookupEventArgs e)
        {
            if (ParamFilterLookup != null)
                ParamFilterLookup(this, e);
            // Returning true leaves the item out of the drop-down list in ShowDropDown.
            return e.Cancel;
        }

        /// <summary>
        /// Raises the HandleCreated event. Initializes the columns on the DataGridView.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The columns are built when the handle is created, and not at design time.
            if (!DesignMode)
            {
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    DataGridViewColumn result = col;
                    // Column 0 holds labels and category names and is read-only. Its width of 80
                    // is replaced by UpdateColumnsMetric at the end.
                    result.Name = "ColParam";
                    result.HeaderText = "Select";
                    result.ReadOnly = true;
                    result.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    result.SortMode = DataGridViewColumnSortMode.NotSortable;
                    result.Resizable = DataGridViewTriState.True;
                    result.Width = 80;
                    result.MinimumWidth = 70;
                    Columns.Add(result);
                }

                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    DataGridViewColumn result = col;
                    // Column 1 holds the values. It is not user-resizable, because its width is
                    // whatever column 0 leaves.
                    result.Name = "ColValue";
                    result.HeaderText = "Copy Values";
                    result.ReadOnly = false;
                    result.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    result.SortMode = DataGridViewColumnSortMode.NotSortable;
                    result.Resizable = DataGridViewTriState.False;
                    result.MinimumWidth = 70;
                    Columns.Add(result);
                }

                UpdateColumnsMetric();
            }
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Raises the CreateControl event. Prepares the association between header cells
        /// and the context menu in each header cell.
        /// </summary>
        protected override void OnCreateControl()
        {
            // Menus must be assigned before the control is created to be wired here. Each menu's
            // Tag is set to its column index, so the open and close handlers can find the matching
            // hdr entry.
            if (!DesignMode)
            {
                for (int i = 0; i < cms.Length; i++)
                    if (cms[i] != null)
                    {
                        VistaStripManager.Current.RegisterDropDown(cms[i]);
                        cms[i].Tag = i;
                        cms[i].Opened += ContextMenu_Opened;
                        cms[i].Closing += ContextMenu_Closing;
                        cms[i].Closed += ContextMenu_Closed;
                    }
            }
            base.OnCreateControl();
        }

        /// <summary>
        /// Raises the FontChanged event. Updates cell height based on the new font size.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnFontChanged(EventArgs e)
        {
            // Row heights follow the new font. The bold category font is recreated after the base
            // call, and the old one is disposed.
            if (!DesignMode)
                UpdateRowsHeight();
            base.OnFontChanged(e);
            if (!DesignMode)
            {
                if (fontBold != null)
                    fontBold.Dispose();
                fontBold = new System.Drawing.Font(Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Raises the Leave event. Clears the cell description bar.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // While the drop-down list has focus, the grid has only lost focus to it, so the
            // description and the current param are kept.
            if (dropDown == null)
            {
                OnParamDescriptionChanged(new AParamDescEventArgs(null,null));
                OnParamCellChanged(new AParamEventArgs(null));
            }
        }

        /// <summary>
        /// Raises the Enter event. Updates cell description bar.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!DesignMode)
                UpdateDescription();
        }

        /// <summary>
        /// Raises the CellMouseEnter event. Shows the cell tooltip.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            if (!DesignMode)
            {
                if (e.RowIndex >= 0)
                {
                    DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Label cells carry the param description. Value cells carry their text only
                    // when DrawValueCell found it truncated.
                    if (!string.IsNullOrEmpty(cell.ToolTipText))
                    {
                        Rectangle rect = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        // In the label column the tooltip starts after the gutter so it lines up
                        // with the text. It stays for 10 seconds.
                        int x = (e.ColumnIndex == 0) ? rect.Left + gutterWidth : rect.Left;
                        toolTip.Show(cell.ToolTipText, this, x, rect.Bottom, 10000);
                    }
                }
                else
                {
                    // Header row: while the button is held on the other header, hovering here is
                    // ignored so only the pressed header reacts. Returning to the header that was
                    // pressed shows it pressed again.
                    for (int i = 0; i < 2; i++)
                        if (i != e.ColumnIndex && hdr[i].MouseDown) return;
                    hdr[e.ColumnIndex].Hovered = true;
                    hdr[e.ColumnIndex].Pushed = hdr[e.ColumnIndex].MouseDown;
                    InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
            base.OnCellMouseEnter(e);
        }

        /// <summary>
        /// Raises the CellMouseLeave event. Hides the cell tooltip, if any.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            if (!DesignMode)
            {
                if (toolTip.Active)
                    toolTip.Hide(this);
                // Leaving a header clears its hovered and pressed look. MouseDown stays set, so
                // re-entering restores Pushed.
                if (e.RowIndex < 0)
                {
                    hdr[e.ColumnIndex].Hovered = hdr[e.ColumnIndex].Pushed = false;
                    InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
            base.OnCellMouseLeave(e);
        }

        /// <summary>
        /// Raises the CellMouseDown event. Handles expand/collapse category.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (!DesignMode)
            {
                // A left click on a header opens its context menu, unless the SizeWE cursor shows
                // the pointer is on a divider or the menu is still marked visible. That mark, left
                // set after a menu closed by a click on the same header, keeps the click from
                // reopening it. Headers without a menu only show a pressed look until mouse up.
                if (e.Button == MouseButtons.Left && Cursor.Current == Cursors.Default && e.RowIndex < 0 && !hdr[e.ColumnIndex].MenuVisible)
                {
                    if (cms[e.ColumnIndex] != null)
                    {
                        // Mouse capture is released so the menu receives the following mouse input
                        // instead of the grid.
                        Capture = false;
                        cms[e.ColumnIndex].Show(GetCMSLocation(e.ColumnIndex));
                    }
                    else
                    {
                        hdr[e.ColumnIndex].Pushed = hdr[e.ColumnIndex].MouseDown = true;
                        InvalidateCell(e.ColumnIndex, e.RowIndex);
                    }
                }
                // Clicks on rows are ignored while a cell or the drop-down list is editing.
                if (!InEdit() && (e.RowIndex >= 0) && (e.ColumnIndex >= 0))
                {
                    DataGridViewRow row = Rows[e.RowIndex];
                    if (row.Tag is CategoryInfo)
                    {
                        CategoryInfo info = (CategoryInfo)row.Tag;
                        // On a category row, a single click inside the gutter or a double click
                        // anywhere else toggles it. On a param row, a right click selects its
                        // value cell.
                        if ((e.ColumnIndex == 0) && (e.X < gutterWidth))
                            ExpandCategory(row, !info.Expanded);
                        else
                            if (e.Clicks > 1)
                                ExpandCategory(row, !info.Expanded);
                    }
                    else
                        if (e.Button == MouseButtons.Right)
                            Rows[e.RowIndex].Cells[1].Selected = true;
                }
            }
            base.OnCellMouseDown(e);
        }

        /// <summary>
        /// Raises the BackgroundColorChanged event. Updates cells backcolor.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnBackgroundColorChanged(EventArgs e)
        {
            base.OnBackgroundColorChanged(e);
            // Value cells carry an explicit back color set in UpdateRows, so they are updated here
            // to follow the grid.
            if (!DesignMode)
                foreach (DataGridViewRow row in Rows)
                    if (row.Tag is AParam)
                        row.Cells[1].Style.BackColor = BackgroundColor;
        }

        /// <summary>
        /// Raises the SelectionChanged event, substitutes col 0 selection for col 1 selection.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnSelectionChanged(EventArgs e)
        {
            // Label cells are not left selected. Selection moves to the value cell of the same
            // row, so a selected cell is always in column 1.
            if (!DesignMode)
                foreach (DataGridViewCell cell in SelectedCells)
                    if (cell.ColumnIndex == 0)
                    {
                        // Clearing the label cell's selection and selecting the value cell can
                        // raise this event again; that call finds nothing in column 0.
                        cell.Selected = false;
                        Rows[cell.RowIndex].Cells[1].Selected = true;
                    }
            base.OnSelectionChanged(e);
        }

        protected override void OnCurrentCellChanged(System.EventArgs e)
        {
            // Description events fire only for a focused grid outside updates, so rebuilds and
            // programmatic moves while unfocused stay silent.
            if (!DesignMode && !disablePaint && this.Focused)
                UpdateDescription();
            base.OnCurrentCellChanged(e);
        }

        private void VScroll_VisibleChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // widthVScroll is the scrollbar width while it shows and 0 otherwise. The columns
                // are resized unless a resize that is already running caused this change.
                widthVScroll = (VerticalScrollBar.Visible) ? VerticalScrollBar.Width : 0;
                if (! colResizing)
                    UpdateColumnsMetric();
            }
        }

        /// <summary>
        /// Raises the Resize event. Updates the proportion between the two columns.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // With AutoSizeColumns off, the columns keep their widths when the grid resizes.
            if (!DesignMode && colsAutoSize)
                UpdateColumnsMetric();
        }

        /// <summary>
        /// Raises the ColumnWidthChanged event. Updates the proportion between the two columns.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            // A change to column 0 that UpdateColumnsMetric did not make is a user drag, and its
            // width becomes the new proportion. For example, 120 pixels in a 400-pixel client area
            // without a scrollbar gives 0.3, and a zero-width area gives 0 rather than dividing by
            // zero. In auto-size mode column 1 is then resized to fill the rest.
            if (!DesignMode && !colResizing && e.Column.Index == 0)
            {
                int newWidth = ClientSize.Width - widthVScroll;
                colsDivider = (newWidth != 0) ? (double)Columns[0].Width / newWidth : 0;
                if (colsAutoSize)
                    UpdateColumnsMetric();
            }
            base.OnColumnWidthChanged(e);
        }

        /// <summary>
        /// Raises the ColumnDividerDoubleClick event. Resize the column to fit the longest
        /// string in the list.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnColumnDividerDoubleClick(DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            // Fits column 0 to its widest label. Each width is the text width, plus 12 for params
            // that are read-only or have a state, plus the param's cached units width; gutterWidth
            // and 12 are then added. A 100-pixel read-only label with 20-pixel units gives 100 +
            // 12 + 20 + 14 + 12 = 158. The result becomes the new proportion, and Handled stops
            // the grid's own autosizing.
            if (!DesignMode)
            {
                const TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
                int width = 0;
                foreach (DataGridViewRow row in Rows)
                {
                    Size size = TextRenderer.MeasureText(Convert.ToString(row.Cells[0].Value), Font, Size.Empty, flags);
                    if (row.Tag is AParam)
                    {
                        AParam prm = (AParam)row.Tag;
                        if (prm.ReadOnly || (prm.State != AParam.ParamStates.Normal))
                            size.Width += 12;  // place for icon
                        size.Width += prm.UnitsWidth;   // units string
                    }
                    if (width < size.Width)
                        width = size.Width;
                }
                Columns[0].Width = width + gutterWidth + 12;    // plus small indent to make it look better
                width = ClientSize.Width - widthVScroll;
                colsDivider = (width != 0) ? (double)Columns[0].Width / width : 0;
                UpdateColumnsMetric();
                e.Handled = true;
            }
            base.OnColumnDividerDoubleClick(e);
        }

        /// <summary>
        /// Raises the MouseDown event. Darws the splitter line if the mouse is over
        /// the column header divider.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!DesignMode)
            {
                if (e.Button == MouseButtons.Right && CanFocus)
                    Focus();     // Context menu would deselect otherwise
                // The SizeWE cursor means the press is on a column divider. The splitter line then
                // follows the mouse until the button is released.
                if (e.Button == MouseButtons.Left && Cursor.Current == Cursors.SizeWE)
                {
                    drawSplitter = true;
                    splitterX = e.X;
                    Invalidate();
                }
            }
            base.OnMouseDown(e);
        }
        
        /// <summary>
        /// Raises the MouseUp event. Whether drawing the splitter line, removes it.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!DesignMode)
            {
                if (drawSplitter)
                {
                    drawSplitter = false;
                    Invalidate();
                }
                // A left release ends every header press. A header whose menu has since closed
                // loses its open look, and a header still shown pressed is released and repainted.
                if (e.Button == MouseButtons.Left)
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        hdr[i].MouseDown = false;
                        if (hdr[i].MenuVisible && !cms[i].Visible)
                        {
                            hdr[i].MenuVisible = false;
                            InvalidateCell(i, -1);
                        }
                        if (hdr[i].Pushed)
                        {
                            hdr[i].Pushed = false;
                            InvalidateCell(i, -1);
                            Rectangle rect = GetCellDisplayRectangle(i, -1, true);
                            new AHeaderClickEventArgs(i, rect);
                        }
                    }
                }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Raises the MouseMove event. Redraws the splitter line.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!DesignMode && drawSplitter)
            {
                splitterX = e.X;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        private void ContextMenu_Opened(object sender, EventArgs e)
        {
            // Tag holds the column index set in OnCreateControl.
            int index = (int)((ContextMenuStrip)sender).Tag;
            hdr[index].MenuVisible = true;
            InvalidateCell(index, -1);
        }

        private void ContextMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            int index = (int)((ContextMenuStrip)sender).Tag;
            // Remembers whether the menu closed from the keyboard or because the application lost
            // focus, rather than by a click.
            hdr[index].MenuClosedByKey = (e.CloseReason == ToolStripDropDownCloseReason.Keyboard || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange);
        }

        private void ContextMenu_Closed(object sender, EventArgs e)
        {
            // Pending messages are handled first, so Hovered reflects where the pointer is now.
            // The open look is cleared only if the pointer left the header or the menu closed by
            // key. Otherwise it stays until OnMouseUp, so the click that closed the menu does not
            // reopen it in OnCellMouseDown.
            Application.DoEvents();
            int index = (int)((ContextMenuStrip)sender).Tag;
            if (!hdr[index].Hovered || hdr[index].MenuClosedByKey) {
                hdr[index].MenuVisible = hdr[index].MenuClosedByKey = false;
                InvalidateCell(index, -1);
            }
        }

        /// <summary>
        /// Simulates a mouse click on the content button of the current selected cell.
        /// </summary>
        public void ProcessContentClick()
        {
            // Category rows and read-only params do nothing, and display types without a button or
            // list have no content action.
            AParam param = GetRowParam(CurrentRow);
            if (param != null && !param.ReadOnly)
            {
                switch (param.DisplayType)
                {
                    case AParam.DisplayTypes.DropDown:
                        ShowDropDown(param);
                        break;
                    case AParam.DisplayTypes.LabelAndButton:
                    case AParam.DisplayTypes.TextBoxAndButton:
                        OnParamLookupClick(new AParamEventArgs(param));
                        break;
                }
            }
        }

        /// <summary>
        /// Raises the KeyDown event. Handles the "F2" key for the drop down,
        /// the left/right keys for the enumerated types, the "F9" key to reload.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!DesignMode)
            {
                // F9 rebuilds the rows from the existing categories and keeps the selection; it
                // does not recollect categories.
                if (e.KeyCode == Keys.F9)
                {
                    UpdateRows(SelectionTypes.Preserve);
                    e.Handled = true;
                }
                // Expand/collapse
                if (!e.Handled && CurrentRow != null)
                {
                    // On a category row, Left collapses and Right expands.
                    if (CurrentRow.Tag is CategoryInfo)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Left:
                                ExpandCategory(CurrentRow, false);
                                e.Handled = true;
                                break;
                            case Keys.Right:
                                ExpandCategory(CurrentRow, true);
                                e.Handled = true;
                                break;
                        }
                    }
                    // Change value
                    if (CurrentRow.Tag is AParam)
                    {
                        AParam param = (AParam)CurrentRow.Tag;
                        if (!param.ReadOnly)
                        {
                            // On an editable param, Left and Right change the value in place.
                            // Drop-downs step through their lookup, check boxes toggle in either
                            // direction, and incrementable params call Inc with -1 or 1. When Inc
                            // returns false no event is raised. Setting Handled tells the base
                            // grid the key was consumed.
                            switch (e.KeyCode)
                            {
                                case Keys.Left:
                                    if (param.DisplayType == AParam.DisplayTypes.DropDown)
                                    {
                                        CycleEnumTypes(param, false);
                                        e.Handled = true;
                                    }
                                    else if (param.DisplayType == AParam.DisplayTypes.CheckBox)
                                    {
                                        ToggleCheckBox(param);
                                        e.Handled = true;
                                    }
                                    else if (param.IsIncrementable)
                                    {
                                        if (param.Inc(-1))
                                            UpdateParamCell(param, true);
                                        e.Handled = true;
                                    }
                                    break;
                                case Keys.Right:
                                    if (param.DisplayType == AParam.DisplayTypes.DropDown)
                                    {
                                        CycleEnumTypes(param, true);
                                        e.Handled = true;
                                    }
                                    else if (param.DisplayType == AParam.DisplayTypes.CheckBox)
                                    {
                                        ToggleCheckBox(param);
                                        e.Handled = true;
                                    }
                                    else if (param.IsIncrementable)
                                    {
                                        if (param.Inc(1))
                                            UpdateParamCell(param, true);
                                        e.Handled = true;
                                    }
                                    break;
                                // F2 on a drop-down param opens its list instead of a text editor.
                                // For other params F2 reaches the base grid, which starts editing
                                // because EditMode is EditOnKeystrokeOrF2.
                                case Keys.F2:
                                    if (param.DisplayType == AParam.DisplayTypes.DropDown)
                                    {
                                        ProcessContentClick();
                                        e.Handled = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Raises the EditingControlShowing event. Sets KeyPress and TextChanged events in
        /// edit user controls.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox across cells, so the handlers are removed before
            // they are added, which avoids duplicates, and they are attached only for param rows.
            // Tag gives the handlers the param being edited.
            if (e.Control is System.Windows.Forms.TextBox)
            {
                e.Control.KeyPress -= CellTextBox_KeyPress;
                e.Control.TextChanged -= CellTextBox_TextChanged;
                AParam param = GetRowParam(CurrentRow);
                if (param != null)
                {
                    e.Control.Tag = param;
                    e.Control.KeyPress += CellTextBox_KeyPress;
                    e.Control.TextChanged += CellTextBox_TextChanged;
                }
            }
            base.OnEditingControlShowing(e);
        }

        private void CellTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            AParam param = (AParam)((Control)sender).Tag;
            // Keys are filtered by the param's type before they reach the text.
            Tools.ValidateTextBoxKey(sender, e, param.Type);
        }

        private void CellTextBox_TextChanged(object sender, EventArgs e)
        {
            AParam param = (AParam)((Control)sender).Tag;
            // As soon as the text changes after an error, the red color and the error state are
            // cleared, the label is repainted without its icon and the message is emptied.
            if (param.State != AParam.ParamStates.Normal)
            {
                ((Control)sender).ForeColor = param.Cell.Style.ForeColor;
                param.State = AParam.ParamStates.Normal;
                this.InvalidateCell(CurrentRow.Cells[0]);
                OnParamValidateError(new AParamValidateErrorEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Raises the CellValidating event.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Mono hands over the parsed value rather than the typed text, so it is passed as text.
            if (ValidateEdit(Convert.ToString(e.FormattedValue)))
                e.Cancel = true;
            // A refused value has already set Cancel, so the editor stays open with the typed
            // text.
            base.OnCellValidating(e);
        }

        /// <summary>
        /// Raises the DataError event. Mono parses the typed text before CellValidating and reports
        /// text that does not parse here instead, so it gets the same note.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Only commit-time data errors with an open editor are routed to ValidateEdit.
            // Unparsable text therefore gets the same message and error state, and the base
            // handler still runs.
            if (e.Context == DataGridViewDataErrorContexts.Commit && EditingControl != null)
                ValidateEdit(EditingControl.Text);
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        /// <summary>
        /// Validates the edited text of the current cell and stores it; true when it is refused.
        /// </summary>
        private bool ValidateEdit(string aText)
        {
            bool refused = false;
            // Only edited cells are validated. Moving through a cell without typing never calls
            // SetValue. Mono never marks the cell dirty, but its editor notes the typing.
            if (IsCurrentCellDirty || EditingControl != null && ((IDataGridViewEditingControl)EditingControl).EditingControlValueChanged) {
                // Parses aText against the param's type and range with Tools.ValidateValue. On
                // success the value is stored and ParamChanged raised. On failure the edit is
                // refused, and the user gets a beep, red text, an error icon on the label and a
                // message with a hint.
                AParam param = GetRowParam(CurrentRow);
                if (param != null)
                {
                    string error = null;
                    object result = null;
                    ValidateResults valid = Tools.ValidateValue(aText, param.Type, param.Id.Range, ref result);
                    if (valid == ValidateResults.Success)
                    {
                        param.SetValue(result);
                        OnParamChanged(new AParamEventArgs(param));
                    }
                    else
                    {
                        switch (valid)
                        {
                            // Other failure results leave error null, so only the hint line is
                            // shown.
                            case ValidateResults.InvalidFormat: error = string.Format("Value is not valid as [{0}].", param.Type.Name); break;
                            case ValidateResults.OutOfRange: error = string.Format("Value must be in range [{0}].", Tools.RangeToText(param.Id.Range)); break;
                        }
                        refused = true;
                        System.Media.SystemSounds.Beep.Play();
                        EditingControl.ForeColor = Color.FromArgb(192, 0, 0);
                        param.State = AParam.ParamStates.Error;
                        this.InvalidateCell(CurrentRow.Cells[0]);
                        error = error + Environment.NewLine + "Please correct the value or press Esc to cancel editing.";
                        // If a handler sets Cancel, the edit is abandoned and the old value kept.
                        // The method still returns true, so OnCellValidating also cancels.
                        bool cancel = OnParamValidateError(new AParamValidateErrorEventArgs(error));
                        if (cancel)
                        {
                            CancelEdit();
                            EndEdit();
                        }
                    }
                }
            }
            return refused;
        }

        /// <summary>
        /// Raises the CellEndEdit event.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // When an edit ends, for instance after Esc, any error state left on the param is
            // cleared along with its icon and message.
            AParam param = GetRowParam(CurrentRow);
            if (param != null && param.State != AParam.ParamStates.Normal)
            {
                param.State = AParam.ParamStates.Normal;
                this.InvalidateCell(CurrentRow.Cells[0]);
                OnParamValidateError(new AParamValidateErrorEventArgs(string.Empty));
            }
            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// Raises the CurrentCellDirtyStateChanged event. 
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            // OnCellContentClick passes its own event data for a check box Mono toggled.
            if ((IsCurrentCellDirty || e is DataGridViewCellEventArgs) && CurrentCell is ACellBool)
            {
                // For check box cells the grid's own edit is cancelled and the value is flipped
                // here instead. Re-setting CurrentCell commits the new display, and the value is
                // then written to the param with ParamChanged raised.
                CancelEdit();
                DataGridViewCell cell = CurrentCell;
                cell.Value = !Convert.ToBoolean(CurrentCell.Value);
                CurrentCell = null;
                CurrentCell = cell;
                AParam param = GetRowParam(CurrentRow);
                if (param != null)
                {
                    param.SetValue(cell.Value);
                    OnParamChanged(new AParamEventArgs(param));
                }
            }
            base.OnCurrentCellDirtyStateChanged(e);
        }

        /// <summary>
        /// Raises the CellContentClick event. Mono toggles a check box in an edit that it never
        /// marks dirty, so the toggle is taken over here as for a dirty cell.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (IsCurrentCellInEditMode && CurrentCell is ACellBool)
                OnCurrentCellDirtyStateChanged(e);
        }

        /// <summary>
        /// Paints a header cell: the strip background, a pressed look while pressed or while its
        /// menu is open, a hover tint, separators, an optional drop-down glyph and centred text.
        /// Handled stops the default header painting.
        /// </summary>
        private void DrawHeaderCell(Graphics aGrph, Rectangle aRect, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle rect = e.CellBounds;
            Graphics grph = e.Graphics;
            // An inverted vertical gradient swaps the light and dark separator colors.
            int vertFactor = (headerType == VistaStrip.StripBackTypes.GradVertInv) ? -1 : 1;
            bool deflate = hdr[e.ColumnIndex].Pushed || hdr[e.ColumnIndex].MenuVisible;
            VistaStripRenderer.DrawDockBackground(grph, rect, headerType, headerColor, Orientation.Horizontal, !deflate);
            if (hdr[e.ColumnIndex].Hovered || hdr[e.ColumnIndex].MenuVisible)
            {
                // The hover tint uses alpha Tools.Contrast / 2, doubled in the pressed look, which
                // also gets highlight-colored top and left edges.
                brush.Color = Color.FromArgb(Tools.Contrast / 2 + (deflate ? Tools.Contrast / 2 : 0), SystemColors.Highlight);
                grph.FillRectangle(brush, rect);
                if (deflate)
                {
                    pen.Color = Color.FromArgb(Tools.Contrast * 3, SystemColors.Highlight);
                    grph.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                    grph.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                }
            }

            int contrast = VistaStripManager.Current.SeparatorContrast;
            // Each column except the last gets a dark line at its right edge. Each column except
            // the first gets a light line at its left edge unless it is pressed, which gives a
            // two-tone separator between headers.
            if (e.ColumnIndex < Columns.Count - 1)
            {
                pen.Color = Tools.AdjustColor(headerColor, - contrast * vertFactor);
                grph.DrawLine(pen, rect.Right - 1, rect.Top + 2, rect.Right - 1, rect.Bottom - 4);
            }
            if (e.ColumnIndex > 0 && !hdr[e.ColumnIndex].Pushed && !hdr[e.ColumnIndex].MenuVisible)
            {
                pen.Color = Tools.AdjustColor(headerColor, contrast * vertFactor);
                grph.DrawLine(pen, rect.Left, rect.Top + 2, rect.Left, rect.Bottom - 4);
            }

            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                                    TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;
            rect.Height -= 1;
            // The text shifts one pixel down and right while the header looks pressed.
            if (hdr[e.ColumnIndex].Pushed && hdr[e.ColumnIndex].Hovered || hdr[e.ColumnIndex].MenuVisible)
                rect.Offset(1, 1);
            grph.SetClip(rect);
            // With a menu attached, a drop-down glyph is drawn 8 pixels from the right edge. The
            // text area shrinks by the glyph's width plus 10, so the centred text does not overlap
            // it.
            if (cms[e.ColumnIndex] != null)
            {
                Image img = Resources.img_dropdown;
                grph.DrawImageUnscaled(img, rect.Right - img.Width - 8, rect.Top + (rect.Height - img.Height) / 2);
                rect.Width -= img.Width + 10;
                img.Dispose();
            }
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), Font, rect, e.CellStyle.ForeColor, Color.Transparent, flags);
            grph.ResetClip();
            e.Handled = true;
        }

        /// <summary>
        /// Paints column 0. Category rows get the expand or collapse glyph centred in the gutter, a
        /// light top line, a darker bottom line and bold text after the gutter. Param rows get
        /// bevel lines and, when editable, a state icon at the right that narrows the text area.
        /// The label text ends with an ellipsis before the cached units width, and the units are
        /// drawn right-aligned in gray in the space left.
        /// </summary>
        private void DrawLabelCell(Graphics aGrph, Rectangle aRect, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle rect = aRect;
            Graphics grph = aGrph;
            DataGridViewRow row = Rows[e.RowIndex];
            bool isCategory = (row.Tag is CategoryInfo);
            AParam param = (row.Tag is AParam) ? (AParam)row.Tag : null;
            brush.Color = e.CellStyle.BackColor;
            grph.FillRectangle(brush, rect);
            if (isCategory)
            {
                Color colorLight = Tools.AdjustColor(e.CellStyle.BackColor, 16);
                Color colorDark = Tools.AdjustColor(e.CellStyle.BackColor, -24);
                CategoryInfo cat = (CategoryInfo)row.Tag;
                // An expanded category shows the collapse glyph and a collapsed one shows the
                // expand glyph, indicating what a click in the gutter will do.
                Image img = (cat.Expanded) ? Resources.img_collapse : Resources.img_expand;
                int x = rect.Left + (gutterWidth - img.Width) / 2;
                int y = rect.Top + (rect.Height - img.Height) / 2;
                Tools.DrawImage(img, grph, x, y);
                img.Dispose();
                pen.Color = colorLight;
                grph.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                pen.Color = colorDark;
                grph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
            else
            {
                Color colorLight = Tools.AdjustColor(e.CellStyle.BackColor, 16);
                Color colorDark = Tools.AdjustColor(e.CellStyle.BackColor, -16);
                pen.Color = colorLight;
                grph.DrawLine(pen, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                pen.Color = colorDark;
                grph.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                grph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                Bitmap img = null;
                // Read-only params never show a state icon.
                if (!param.ReadOnly)
                    switch( param.State)
                    {
                        case AParam.ParamStates.Info: img = Resources.img_small_info; break;
                        case AParam.ParamStates.Warning: img = Resources.img_small_warning; break;
                        case AParam.ParamStates.Error: img = Resources.img_small_error; break;
                    }
                if (img != null)
                {
                    int x = rect.Right - img.Width - 4;
                    int y = rect.Top + (rect.Height - img.Height) / 2;
                    Tools.DrawImage(img, grph, x, y);
                    rect.Width -= (img.Width + 2);
                    img.Dispose();
                }
            }
            // Text starts after the gutter on category rows and 2 pixels in on param rows.
            int width = isCategory ? gutterWidth : 2;
            Rectangle recti = new Rectangle(rect.Left + width, rect.Top, rect.Width - width, rect.Height);
            if (param != null) recti.Width -= param.UnitsWidth;
            string s = Convert.ToString(e.Value);
            Font font = isCategory ? fontBold : Font;
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | 
                                    TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
            TextRenderer.DrawText(grph, s, font, recti, e.CellStyle.ForeColor, e.CellStyle.BackColor, flags);
            if (param != null && !string.IsNullOrEmpty(param.Units))
            {
                // Widening by UnitsWidth - 2 makes the units end 2 pixels before the right edge of
                // the text area.
                recti.Width += (param.UnitsWidth - 2);
                flags |= TextFormatFlags.Right;
                TextRenderer.DrawText(grph, string.Format("[{0}]", param.Units), font, recti, colorUnits, e.CellStyle.BackColor, flags);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Paints column 1. Selected param cells use highlight colors when the grid is focused and
        /// the plain background otherwise. Calculated params and a disabled grid use gray text.
        /// Category value cells show double arrows when selected and focused. Param cells draw
        /// their text through Tools.ValueToText with the param's Decimals, except check boxes,
        /// which are left to the cell's own painting.
        /// </summary>
        private void DrawValueCell(Graphics aGrph, Rectangle aRect, DataGridViewCellPaintingEventArgs e, bool aButton)
        {
            Rectangle rect = aRect;
            Graphics grph = aGrph;
            DataGridViewRow row = Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            bool isCategory = (row.Tag is CategoryInfo);
            AParam param = (row.Tag is AParam) ? (AParam)row.Tag : null;
            // This color is used only for the arrows on a category row.
            Color colorBrush = ((e.State & DataGridViewElementStates.Selected) > 0 && Focused) ? SystemColors.Highlight : SystemColors.GrayText;
            Color colorBack = e.CellStyle.BackColor;
            Color colorFore = e.CellStyle.ForeColor;
            if (!Enabled)
            {
                colorFore = SystemColors.GrayText;
            }
            if (param != null && !string.IsNullOrEmpty(param.Calculated))
            {
                colorFore = SystemColors.GrayText;
            }
            if ((e.State & DataGridViewElementStates.Selected) > 0 && !isCategory)
            {
                // An unfocused grid shows a selected cell on the normal background, so only the
                // focused grid highlights it.
                colorBack = (Focused) ? SystemColors.Highlight : BackgroundColor;
                if (Focused) colorFore = SystemColors.HighlightText;
            }
            brush.Color = colorBack;
            grph.FillRectangle(brush, rect);
            if (isCategory)
            {
                Color colorLight = Tools.AdjustColor(e.CellStyle.BackColor, 16);
                Color colorDark = Tools.AdjustColor(e.CellStyle.BackColor, -24);
                pen.Color = colorLight;
                grph.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Top);
                pen.Color = colorDark;
                grph.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                grph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);

                if ((e.State & DataGridViewElementStates.Selected) > 0 && Focused)
                {
                    Rectangle recti = new Rectangle(rect.Left + 3, rect.Top + 1, 0, rect.Height);
                    Tools.DrawDoubleArrows(grph, recti, colorBrush, Orientation.Horizontal);
                }
                e.Handled = true;
            }
            else
            {
                pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -24);
                grph.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);
                if (((e.State & DataGridViewElementStates.Selected) > 0) && (Focused))
                {
                    // When the cell is selected and the grid focused, editable params that Left
                    // and Right can change get double arrows at the right and lose 19 pixels of
                    // text space. Read-only params get a disabled mark instead.
                    if (!param.ReadOnly)
                        if (param.DisplayType == AParam.DisplayTypes.DropDown || param.DisplayType == AParam.DisplayTypes.CheckBox || param.IsIncrementable)
                        {
                            Rectangle recti = new Rectangle(rect.Right - 21 + 2, rect.Top + 1, 0, rect.Height - 1);
                            Tools.DrawDoubleArrows(grph, recti, SystemColors.HighlightText, Orientation.Horizontal);
                            rect.Width -= 19;
                        }
                    if (param.ReadOnly)
                    {
                        Rectangle recti = new Rectangle(rect.Right - 17, rect.Top, 12, rect.Height - 3);
                        Tools.DrawDisabledCircle(grph, recti, SystemColors.HighlightText);
                    }
                }
                if (param.DisplayType != AParam.DisplayTypes.CheckBox)
                {
                    string stext = Tools.ValueToText(e.Value, param.Decimals);
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix |
                                            TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping;
                    TextRenderer.DrawText(grph, stext, Font, rect, colorFore, colorBack, flags);
                    // When the full text is wider than the space, it becomes the cell's tooltip,
                    // which OnCellMouseEnter shows. Otherwise any earlier tooltip is removed.
                    if (TextRenderer.MeasureText(stext, Font, Size.Empty, (flags & ~TextFormatFlags.EndEllipsis)).Width > rect.Width)
                        cell.ToolTipText = stext;
                    else
                        cell.ToolTipText = null;
                    e.Handled = true;
                }
                // Cells with a button are handed back to their own painting, which draws the
                // button in the reserved btnWidth. The bottom line is extended under that area.
                if (aButton)
                {
                    rect = e.CellBounds;
                    pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -24);
                    grph.DrawLine(pen, rect.Right - btnWidth, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                    e.Handled = false;
                }
            }
        }

        /// <summary>
        /// Raises the CellPainting event. Draws header, label and value cells.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Cells in the row header column (index -1) are left to the base grid.
            if (DesignMode || e.ColumnIndex < 0)
                return;
            // During an update, cells are marked as painted without drawing anything.
            if (disablePaint)
            {
                e.Handled = true;
                return;
            }
            Rectangle rect = e.CellBounds;
            Graphics grph = e.Graphics;
            AParam param = null;
            if ((e.RowIndex >= 0) && (Rows[e.RowIndex].Tag is AParam))
                param = (AParam)Rows[e.RowIndex].Tag;
            bool btn = false;
            // Drop-down params and the two button display types reserve btnWidth at the right of
            // the value cell for their button.
            if (param != null && e.ColumnIndex == 1)
                if (param.DisplayType == AParam.DisplayTypes.DropDown || param.DisplayType == AParam.DisplayTypes.LabelAndButton || param.DisplayType == AParam.DisplayTypes.TextBoxAndButton)
                    btn = true;
            if (btn)
                rect.Width -= btnWidth;
            if (e.RowIndex < 0)
                DrawHeaderCell(grph, rect, e);
            else
                if (e.ColumnIndex == 0)
                    DrawLabelCell(grph, rect, e);
                else
                    DrawValueCell(grph, rect, e, btn);
            base.OnCellPainting(e);
        }

        /// <summary>
        /// Raises the Paint event and draws the splitter line while dragging a column divider.
        /// </summary>
        /// <param name="e">Painter event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DesignMode)
                if (drawSplitter)
                {
                    // The splitter is a 3-pixel hatched bar centred on the pointer, drawn after
                    // the grid so it shows on top.
                    using (System.Drawing.Drawing2D.HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.Black, Color.Transparent))
                        e.Graphics.FillRectangle(brush, splitterX - 1, 0, 3, Height);
                }
        }
    }
}
