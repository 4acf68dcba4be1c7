/*
 * Shows a list of frame objects as a two-column grid: a thumbnail cell carrying a validity
 * checkbox, and a text cell listing values that the host supplies through an event. UpdateRows
 * rebuilds every row from the frames list and tags each row with its frame. It then places the
 * current cell according to a SelectionTypes choice and raises RowsChanged and FrameChanged.
 * OnCellPainting sends header, thumbnail and value cells to their own drawing methods, and draws
 * nothing while BeginUpdate has set disablePaint. Toggling a checkbox by Space, mouse or edit
 * writes Valid back onto the frame (0 when checked) and raises FrameDataChanged, while the two
 * headers act as buttons or menu openers using per-column state in hdr.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;

namespace Selsanix
{
  [ToolboxBitmap(typeof(DataGridView))]
  public class AFrameGrid : DataGridView
  {
    #region Declarations

    /// <summary>
    /// Chooses where the current cell lands after UpdateRows rebuilds the rows. AppendedFrame and
    /// InsertedFrame use the row index taken from frameToSelect or from the previous current row as
    /// is.
    /// </summary>
    public enum SelectionTypes
    {
      None,
      First,
      Last,
      Preserve,
      AppendedFrame,
      InsertedFrame
    };
    /// <summary>
    /// Raised after a checkbox toggle has written the new Valid byte onto the frame.
    /// </summary>
    public event AFrameEventHandler FrameDataChanged;
    /// <summary>
    /// Raised through OnFrameChanged, which drops repeats of the frame last reported.
    /// </summary>
    public event AFrameEventHandler FrameChanged;
    /// <summary>
    /// Raised once for each checked values-menu item each time a values cell is painted; the
    /// handler fills the event's Value, which is printed with up to two decimals.
    /// </summary>
    public event AFrameValueEventHandler FrameValueNeeded;
    public event AHeaderClickEventHandler HeaderClick;
    public event EventHandler RowsChanged;
    /// <summary>
    /// Also used as the width of the images column, so each thumbnail cell is square.
    /// </summary>
    private const int rowHeight = 129;		// nice row height for thumbnails of size 128x128

    private char decimalSep = OSInfo.DecimalSeparator[0];
    private List<AxfData> frames;
    /// <summary>
    /// Index 0 belongs to the images column header and index 1 to the values header; the index
    /// doubles as the column index in the mouse handlers and as the menu Tag set in
    /// OnCreateControl.
    /// </summary>
    private ContextMenuStrip[] cms = new ContextMenuStrip[2];
    /// <summary>
    /// Per-header hover, push and menu state, indexed by column like cms.
    /// </summary>
    private HdrInfo[] hdr = new HdrInfo[2];
    private Color colorLabel, colorFixed, colorHeader;
    private VistaStrip.StripBackTypes typeHeader;
    /// <summary>
    /// True between BeginUpdate and EndUpdate; OnCellPainting then marks cells handled without
    /// drawing, and OnCurrentCellChanged stops raising FrameChanged.
    /// </summary>
    private bool disablePaint;
    private SolidBrush brush;
    private HatchBrush brushInactive;
    private Pen pen;
    private Font fontBold;
    /// <summary>
    /// Width of the label column in values cells, set by UpdateValues; stays 0 until UpdateValues
    /// runs.
    /// </summary>
    private int valuesWidth;
    /// <summary>
    /// Labels are right-aligned so their colons line up against the value column.
    /// </summary>
    TextFormatFlags tfv_label, tfv_value;
    private char[] sepComma = new char[] { ',' };

    private bool selectedOnly, showInfo, showTime;
    /// <summary>
    /// Only non-null inside the Init overload that takes a frame.
    /// </summary>
    private object frameToSelect;		// for during init
    private bool debug;
    /// <summary>
    /// Last frame reported by FrameChanged; UpdateRows resets it to null so its own report always
    /// gets through.
    /// </summary>
    private AxfData currentFrame;

    #endregion

    #region Constructors, Dispose

    /// <summary>
    /// The two columns are created only outside design time, so the designer shows a grid without
    /// columns.
    /// </summary>
    public AFrameGrid()
    {
      // Double buffering
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      this.DoubleBuffered = true;

      // Default grid properties
      RowHeadersVisible = false;
      AllowUserToResizeRows = false;
      AllowUserToAddRows = false;
      ColumnHeadersVisible = true;
      AllowUserToResizeColumns = false;
      AllowUserToOrderColumns = false;
      ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
      ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
      ScrollBars = ScrollBars.Vertical;

      MultiSelect = false;
      EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
      VirtualMode = false;

      this.BorderStyle = BorderStyle.None;
      BackgroundColor = SystemColors.Window;

      CellBorderStyle = DataGridViewCellBorderStyle.None;
      ShowCellToolTips = false;
      StandardTab = true;

      // Predefined colors
      typeHeader = VistaStrip.StripBackTypes.GradVista;
      colorHeader = Tools.ColorForAdjust(SystemColors.Control, 32);
      colorFixed = SystemColors.Control;
      colorLabel = Tools.ColorForAdjust(Tools.AdjustColor(colorFixed, 16), 12);

      brush = new SolidBrush(Color.Blue);
      UpdateInactiveBrush();
      pen = new Pen(Color.Blue);

      cms[0] = cms[1] = null;
      // One HdrInfo for each of the two header columns.
      for (int i = 0; i < hdr.Length; i++)
        hdr[i] = new HdrInfo();

      TextFormatFlags tff = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
        TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;
      tfv_label = tff | TextFormatFlags.Right;
      tfv_value = tff;

      debug = selectedOnly = showInfo = showTime = false;
      frameToSelect = null;
      currentFrame = null;

      // Column 0 is declared as a checkbox column, but UpdateRows fills it with AFrameCheckBoxCell
      // instances.
      if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
      {
        // Cell Templates
        {
          DataGridViewCheckBoxColumn col0 = new DataGridViewCheckBoxColumn();
          DataGridViewColumn col = col0;
          col.Name = "colImages";
          col.HeaderText = "Frames";
          col.ReadOnly = false;
          // Fixed to rowHeight while the values column fills the rest of the width.
          col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
          col.SortMode = DataGridViewColumnSortMode.NotSortable;
          col.Resizable = DataGridViewTriState.False;
          col.Width = rowHeight;
          Columns.Add(col);
        }
        {
          DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
          DataGridViewColumn col = col0;
          col.Name = "colValues";
          col.HeaderText = "Values";
          // Read-only, so only the checkbox column can enter edit mode.
          col.ReadOnly = true;
          col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
          col.SortMode = DataGridViewColumnSortMode.NotSortable;
          col.Resizable = DataGridViewTriState.False;
          Columns.Add(col);
        }
      }

    }

    /// <summary>
    /// Releases the drawing objects made by the constructor, UpdateInactiveBrush and OnFontChanged
    /// before the base grid is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (brush != null)
          brush.Dispose();
        if (pen != null)
          pen.Dispose();
        if (brushInactive != null)
          brushInactive.Dispose();
        if (fontBold != null)
          fontBold.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Menus must be assigned before the control is created, because OnCreateControl is where they
    /// get their Tag and open/close handlers.
    /// </summary>
    public ContextMenuStrip HeaderFramesContextMenu { get { return cms[0]; } set { cms[0] = value; } }
    public ContextMenuStrip HeaderValuesContextMenu { get { return cms[1]; } set { cms[1] = value; } }
    public Pen GridPen { get { return pen; } }

    [Browsable(false)]
    public VistaStrip.StripBackTypes HeaderType
    {
      get { return typeHeader; }
      set
      {
        if (typeHeader != value)
        {
          typeHeader = value;
          Invalidate();
        }
      }
    }

    [Browsable(false)]
    public System.Drawing.Color HeaderColor
    {
      get { return colorHeader; }
      set
      {
        if (colorHeader != value)
        {
          colorHeader = value;
          Invalidate();
        }
      }
    }

    [Browsable(false)]
    public System.Drawing.Color FixedColor
    {
      get { return colorFixed; }
      set
      {
        if (colorFixed != value)
        {
          colorFixed = value;
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Setting this does not rebuild rows; call Init or UpdateRows afterwards.
    /// </summary>
    [Browsable(false)]
    public List<AxfData> Frames { get { return frames; } set { frames = value; } }

    /// <summary>
    /// When true, UpdateRows adds rows only for frames whose Valid is 0. Changing it while frames
    /// is set rebuilds the rows and keeps the current row position.
    /// </summary>
    [Browsable(false)]
    public bool SelectedOnly
    {
      get { return selectedOnly; }
      set
      {
        if (selectedOnly != value)
        {
          selectedOnly = value;
          if (frames != null)
            UpdateRows(SelectionTypes.Preserve);
        }
      }
    }

    [Browsable(false)]
    public bool ShowInfo
    {
      get { return showInfo; }
      set
      {
        if (showInfo != value)
        {
          showInfo = value;
          Invalidate();
        }
      }
    }

    [Browsable(false)]
    public bool ShowTime
    {
      get { return showTime; }
      set
      {
        if (showTime != value)
        {
          showTime = value;
          Invalidate();
        }
      }
    }

    [Browsable(false)]
    public bool Debug
    {
      get { return debug; }
      set
      {
        if (debug != value)
        {
          debug = value;
        }
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Rebuilds from the frames list already assigned and leaves no current cell.
    /// </summary>
    public void Init()
    {
      UpdateRows(SelectionTypes.None);
    }

    public void Init(List<AxfData> aFrames)
    {
      frames = aFrames;
      UpdateRows(SelectionTypes.None);
    }

    public void Init(List<AxfData> aFrames, SelectionTypes aSelection)
    {
      frames = aFrames;
      UpdateRows(aSelection);
    }

    /// <summary>
    /// The finally clears frameToSelect even if UpdateRows throws, so later rebuilds never pick up
    /// a stale target.
    /// </summary>
    public void Init(List<AxfData> aFrames, SelectionTypes aSelection, AxfData aFrame)
    {
      frames = aFrames;
      frameToSelect = aFrame;
      try { UpdateRows(aSelection); }
      finally { frameToSelect = null; }
    }

    /// <summary>
    /// Example for Preserve: with 10 rows, current row 7 and first visible row 6, switching
    /// SelectedOnly so that 5 rows remain clamps both values to 4.
    /// </summary>
    public void UpdateRows(SelectionTypes aSelection)
    {
      // Captured before Rows.Clear, which loses both the current row and the scroll position.
      int selRow = CurrentRow != null ? CurrentRow.Index : -1;
      int firstRow = FirstDisplayedScrollingRowIndex;
      // Suppresses drawing and the FrameChanged calls from OnCurrentCellChanged during the
      // rebuild; FrameChanged is raised once at the end instead.
      BeginUpdate();
      try
      {
        Rows.Clear();
        // Cleared so the FrameChanged raised at the end is not suppressed as a repeat.
        currentFrame = null;

        foreach (AxfData af in frames)
        {
          // Valid 0 marks a frame as checked, so with SelectedOnly only checked frames get rows.
          if (!selectedOnly || af.Valid == 0)
          {
            DataGridViewRow row;
            int i;
            using (row = new DataGridViewRow())
            {
              row.Cells.Add(new AFrameCheckBoxCell());
              i = Rows.Add(row);
            }
            // The cell is configured after adding, through the grid's own row at index i.
            AFrameCheckBoxCell cell = (AFrameCheckBoxCell)Rows[i].Cells[0];
            cell.ReadOnly = false;
            cell.Style.BackColor = this.BackgroundColor;
            cell.ValueType = typeof(bool);
            cell.Value = af.Valid == 0;
            // DrawFramesCell loads the thumbnail from the frame the first time the cell is
            // painted.
            cell.Thumbnail = null; // lazy
            Rows[i].Height = rowHeight;
            Rows[i].Tag = af;

            // A matching frame overrides the remembered current row, so Preserve, AppendedFrame
            // and InsertedFrame land on it.
            if (frameToSelect != null && Object.Equals(af, frameToSelect))
              selRow = i;
          }
        }

        UpdateHeaderHeight();

        OnRowsChanged(EventArgs.Empty);
        // Keeps the remembered scroll position inside the new row range; with no rows it becomes
        // -1, and Preserve then skips it because selRow is also below 0.
        if (firstRow > Rows.Count - 1) firstRow = Rows.Count - 1;
        switch (aSelection)
        {
          case SelectionTypes.None:
            CurrentCell = null;
            break;
          case SelectionTypes.First:
            if (Rows.Count > 0) CurrentCell = Rows[0].Cells[1];		// make sure the values cell is active
            break;
          case SelectionTypes.Last:
            if (Rows.Count > 0) CurrentCell = Rows[Rows.Count - 1].Cells[1];
            break;
          case SelectionTypes.Preserve:
            if (selRow > Rows.Count - 1) selRow = Rows.Count - 1;
            if (selRow >= 0)
            {
              CurrentCell = Rows[selRow].Cells[1];
              FirstDisplayedScrollingRowIndex = firstRow;
            }
            break;
          case SelectionTypes.AppendedFrame:
            // AppendedFrame and InsertedFrame take selRow unchecked, so the caller's frame or the
            // previous current row must map to an existing row.
            CurrentCell = Rows[selRow].Cells[1];
            break;
          case SelectionTypes.InsertedFrame:
            CurrentCell = Rows[selRow].Cells[1];
            FirstDisplayedScrollingRowIndex = firstRow;
            break;
        }
        // Because currentFrame was reset above, this reaches FrameChanged handlers even when the
        // same frame is current again.
        OnFrameChanged(new AFrameEventArgs(GetCurrentFrame()));
      }
      finally
      {
        EndUpdate();
      }
    }

    /// <summary>
    /// Height is the font height plus 3, at least 17: font height 13 gives 16, raised to 17, while
    /// 20 gives 23. Switching to DisableResizing replaces the constructor's AutoSize mode so the
    /// fixed height sticks. When an update is already running, drawing stays disabled so the outer
    /// EndUpdate re-enables it.
    /// </summary>
    private void UpdateHeaderHeight()
    {
      bool wasDisabled = disablePaint;
      if (!wasDisabled) BeginUpdate();
      try
      {
        int height = this.Font.Height + 3;
        if (height < 17) height = 17;
        ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        ColumnHeadersHeight = height;
      }
      finally
      {
        if (!wasDisabled) EndUpdate();
      }
    }

    /// <summary>
    /// Returns null for a null row or a row whose Tag is not a frame.
    /// </summary>
    private AxfData GetRowFrame(DataGridViewRow aRow)
    {
      AxfData af = null;
      if (aRow != null && aRow.Tag is AxfData)
        af = (AxfData)aRow.Tag;
      return af;
    }

    /// <summary>
    /// Returns null when the index is at or past the row count or the row has no frame tag.
    /// </summary>
    public AxfData GetRowFrame(int aRowIndex)
    {
      AxfData af = null;
      if (aRowIndex < Rows.Count)
      {
        DataGridViewRow row = Rows[aRowIndex];
        if (row.Tag is AxfData)
          af = (AxfData)row.Tag;
      }
      return af;
    }

    public AxfData GetCurrentFrame()
    {
      return GetRowFrame(CurrentRow);
    }

    /// <summary>
    /// Calls are not counted: one EndUpdate re-enables drawing however many BeginUpdate calls came
    /// before, which is why UpdateHeaderHeight checks disablePaint first.
    /// </summary>
    public void BeginUpdate()
    {
      Tools.EnableControlDrawing(this, false);
      disablePaint = true;
    }

    public void EndUpdate()
    {
      disablePaint = false;
      Tools.EnableControlDrawing(this, true);
    }

    /// <summary>
    /// Commits an edit by sending an Enter keystroke and waiting for it to be processed. It returns
    /// false if the cell is still editing afterwards. Because Enter in a grid normally moves to the
    /// next row, the original cell is made current again.
    /// </summary>
    public bool TryEndEdit()
    {
      if (CurrentCell == null)
        return true;

      if (!CurrentCell.IsInEditMode)
        return true;

      DataGridViewCell dgvc = CurrentCell;

      SendKeys.SendWait("{ENTER}");

      if (CurrentCell.IsInEditMode)
        return false;

      CurrentCell = dgvc;
      return true;
    }

    /// <summary>
    /// Marks the values cell of the first row whose Tag equals the frame as selected, without
    /// setting CurrentCell; returns false when no row matches.
    /// </summary>
    public bool SelectFrame(AxfData aFrame)
    {
      foreach (DataGridViewRow row in Rows)
        if (Object.Equals(row.Tag, aFrame))
        {
          row.Cells[1].Selected = true;
          return true;
        }
      return false;
    }

    public bool InEdit()
    {
      if (CurrentCell != null && CurrentCell.IsInEditMode)
        return true;
      return false;
    }

    /// <summary>
    /// Measures "Text:" for each checked menu item with the label flags and keeps the widest plus 2
    /// pixels. For example, labels measuring 34 and 110 pixels give 112. Nothing changes when there
    /// is no values menu.
    /// </summary>
    public void UpdateValues()
    {
      if (cms[1] != null)
      {
        valuesWidth = 0;
        using (Graphics g = Graphics.FromHwnd(this.Handle))
          foreach (ToolStripItem item in cms[1].Items)
            if (item is ToolStripMenuItem)
            {
              ToolStripMenuItem tsmi = (ToolStripMenuItem)item;
              if (tsmi.Checked)
              {
                string txt = tsmi.Text + ":";
                int w = TextRenderer.MeasureText(g, txt, this.Font, Size.Empty, tfv_label).Width + 2;
                if (valuesWidth < w)
                  valuesWidth = w;
              }
            }

        Invalidate();     // simplest way
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Rebuilt on every background change because its second color is the half-transparent
    /// background; DrawFramesCell lays it over thumbnails of invalid frames.
    /// </summary>
    private void UpdateInactiveBrush()
    {
      if (brushInactive != null)
        brushInactive.Dispose();
      brushInactive = new HatchBrush(HatchStyle.Percent50, Color.FromArgb(128, 64, 64, 64), Color.FromArgb(128, BackgroundColor));
    }

    /// <summary>
    /// Row index -1 addresses the column header, so the menu opens at the header's bottom-left
    /// corner in screen coordinates.
    /// </summary>
    private Point GetCMSLocation(int aColumnIndex)
    {
      Rectangle rc = GetCellDisplayRectangle(aColumnIndex, -1, true);
      return PointToScreen(new Point(rc.Left, rc.Bottom));
    }

    /// <summary>
    /// Regenerates the current row's thumbnail from the given frame, disposing the old image first;
    /// does nothing without a current row.
    /// </summary>
    public void UpdateCurrentFrame(AxfData aFrame)
    {
      if (CurrentRow != null)
      {
        AFrameCheckBoxCell aCell = (AFrameCheckBoxCell)Rows[CurrentRow.Index].Cells[0];
        if (aCell.Thumbnail != null)
          aCell.Thumbnail.Dispose();
        aCell.Thumbnail = aFrame.GetThumbnail();
        Invalidate();				// more drawing than simple updates, so full invalidation is justified
      }
    }

    #endregion

    #region Event handlers

    protected virtual void OnRowsChanged(EventArgs e)
    {
      EventHandler handler = RowsChanged;
      if (handler != null) handler(this, e);
    }

    protected virtual void OnFrameDataChanged(AFrameEventArgs e)
    {
      AFrameEventHandler handler = FrameDataChanged;
      if (handler != null) handler(this, e);
    }

    /// <summary>
    /// A null frame always passes, and a frame equal to the last one reported is dropped.
    /// currentFrame is only updated when a handler is attached.
    /// </summary>
    protected virtual void OnFrameChanged(AFrameEventArgs e)
    {
      AFrameEventHandler handler = FrameChanged;
      if (handler != null)
        if (e.Frame == null || e.Frame != currentFrame)
        {
          currentFrame = e.Frame;
          handler(this, e);
        }
    }

    protected virtual void OnFrameValueNeeded(AFrameValueEventArgs e)
    {
      AFrameValueEventHandler handler = FrameValueNeeded;
      if (handler != null)
        handler(this, e);
    }

    protected virtual void OnHeaderClick(AHeaderClickEventArgs e)
    {
      AHeaderClickEventHandler handler = HeaderClick;
      if (handler != null)
        handler(this, e);
    }

    /// <summary>
    /// Each menu's index in cms is stored in its Tag, which the ContextMenu_ handlers cast back to
    /// find the matching hdr entry.
    /// </summary>
    protected override void OnCreateControl()
    {
      if (!DesignMode)
      {
        for (int i = 0; i < cms.Length; i++)
          if (cms[i] != null)
          {
            VistaStripManager.Current.RegisterDropDown(cms[i]);
            cms[i].Tag = i;
            cms[i].Opened += new EventHandler(ContextMenu_Opened);
            cms[i].Closing += new ToolStripDropDownClosingEventHandler(ContextMenu_Closing);
            cms[i].Closed += new ToolStripDropDownClosedEventHandler(ContextMenu_Closed);
          }
      }
      base.OnCreateControl();
    }

    /// <summary>
    /// The header height follows the new font, and the bold copy is rebuilt after the base handler,
    /// with the previous one disposed.
    /// </summary>
    protected override void OnFontChanged(EventArgs e)
    {
      if (!DesignMode)
        UpdateHeaderHeight();
      base.OnFontChanged(e);
      if (!DesignMode)
      {
        if (fontBold != null)
          fontBold.Dispose();
        fontBold = new Font(this.Font, FontStyle.Bold);
      }
    }

    /// <summary>
    /// Values cells and the inactive overlay both depend on the background color, so both are
    /// refreshed.
    /// </summary>
    protected override void OnBackgroundColorChanged(EventArgs e)
    {
      base.OnBackgroundColorChanged(e);
      if (!DesignMode)
      {
        foreach (DataGridViewRow row in Rows)
          if (row.Tag is AxfData)
            row.Cells[1].Style.BackColor = this.BackgroundColor;
        UpdateInactiveBrush();
      }
    }

    protected override void OnSelectionChanged(EventArgs e)
    {
      if (!DesignMode)
      {
        // Don't allow the checkbox cell to be selected
        foreach (DataGridViewCell dgvc in SelectedCells)
          if (dgvc.ColumnIndex == 0)
          {
            dgvc.Selected = false;
            // Moves the selection to the values cell of the same row.
            Rows[dgvc.RowIndex].Cells[1].Selected = true;
          }
      }
      base.OnSelectionChanged(e);
    }

    protected override void OnCurrentCellChanged(EventArgs e)
    {
      // Skipped while disablePaint is set, so a rebuild does not report the intermediate current
      // cells it passes through.
      if (!DesignMode && !disablePaint)
        OnFrameChanged(new AFrameEventArgs(GetCurrentFrame()));
      base.OnCurrentCellChanged(e);
    }

    protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
    {
      // Row index below 0 means a column header cell.
      if (!DesignMode && e.RowIndex < 0)
      {
        for (int i = 0; i < 2; i++)       // allow hovering only 1 header at time
          if (i != e.ColumnIndex && hdr[i].MouseDown)
            return;

        hdr[e.ColumnIndex].Hovered = true;
        // Re-entering a header while the button is still held from a press on it shows it pushed
        // again.
        hdr[e.ColumnIndex].Pushed = hdr[e.ColumnIndex].MouseDown;
        InvalidateCell(e.ColumnIndex, e.RowIndex);
      }
      base.OnCellMouseEnter(e);
    }

    protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
    {
      if (!DesignMode && e.RowIndex < 0)
      {
        // MouseDown is kept, so coming back before release restores the pushed look.
        hdr[e.ColumnIndex].Hovered = hdr[e.ColumnIndex].Pushed = false;
        InvalidateCell(e.ColumnIndex, e.RowIndex);
      }
      base.OnCellMouseLeave(e);
    }

    protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
    {
      if (!DesignMode)
      {
        // Only a left press on a header with no open menu counts: a header with a menu opens it,
        // and one without is marked pushed so OnMouseUp can raise HeaderClick.
        if (e.Button == MouseButtons.Left && e.RowIndex < 0 && !hdr[e.ColumnIndex].MenuVisible)
        {
          if (cms[e.ColumnIndex] != null)
          {
            // No mouse capturing ...
            Capture = false;
            cms[e.ColumnIndex].Show(GetCMSLocation(e.ColumnIndex));
          }
          else
          {
            hdr[e.ColumnIndex].Pushed = hdr[e.ColumnIndex].MouseDown = true;
            InvalidateCell(e.ColumnIndex, e.RowIndex);
          }
        }

        // Current cell will not change if it is not clicked directly,
        // but we can change it manually for the purpose
        if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
          Rows[e.RowIndex].Cells[0].Selected = true;
      }
      base.OnCellMouseDown(e);
    }

    /// <summary>
    /// Runs for a release anywhere over the grid. Pushed is still set only if the pointer stayed on
    /// the header, since leaving clears it, so releasing elsewhere cancels the header click.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (!DesignMode && e.Button == MouseButtons.Left)
      {
        for (int i = 0; i < Columns.Count; i++)
        {
          hdr[i].MouseDown = false;
          if (hdr[i].MenuVisible && !cms[i].Visible)			// functionality due to disabled mouse capturing
          {
            hdr[i].MenuVisible = false;
            InvalidateCell(i, -1);
          }

          if (hdr[i].Pushed)
          {
            hdr[i].Pushed = false;
            InvalidateCell(i, -1);
            Rectangle rc = this.GetCellDisplayRectangle(i, -1, true);
            AHeaderClickEventArgs ae = new AHeaderClickEventArgs(i, rc);
            OnHeaderClick(ae);
          }
        }
      }
      base.OnMouseUp(e);
    }

    // context menu events

    private void ContextMenu_Opened(object sender, EventArgs e)
    {
      // The Tag holds the column index set in OnCreateControl; marking the menu visible makes the
      // header draw pushed.
      int i = (int)((ContextMenuStrip)sender).Tag;
      hdr[i].MenuVisible = true;
      InvalidateCell(i, -1);
    }

    private void ContextMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
    {
      int i = (int)((ContextMenuStrip)sender).Tag;
      hdr[i].MenuClosedByKey = e.CloseReason == ToolStripDropDownCloseReason.Keyboard || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange;   // hover depends on this very weird flag
    }

    private void ContextMenu_Closed(object sender, EventArgs e)
    {
      // Processes pending messages so mouse enter and leave can update Hovered before the test
      // below.
      Application.DoEvents();
      // condition valid only if hasn't been hovered (or hover can't be determined, which is the same thing)
      int i = (int)((ContextMenuStrip)sender).Tag;
      // When a mouse click closed the menu over its header, MenuVisible stays set here and
      // OnMouseUp clears it instead.
      if (!hdr[i].Hovered || hdr[i].MenuClosedByKey)			// necessary to return from hover
      {
        hdr[i].MenuVisible = hdr[i].MenuClosedByKey = false;
        InvalidateCell(i, -1);
      }
    }

    /// <summary>
    /// Space flips the current row's checkbox and sets Valid to 0 when checked and 1 when
    /// unchecked.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (!DesignMode && !e.Handled && CurrentRow != null)
      {
        switch (e.KeyCode)
        {
          case Keys.Space:
            {
              DataGridViewCell dgvc = Rows[CurrentRow.Index].Cells[0];
              dgvc.Value = !Convert.ToBoolean(dgvc.Value);

              AxfData af = GetCurrentFrame();
              af.Valid = (byte)(Convert.ToBoolean(dgvc.Value) ? 0 : 1);
              OnFrameDataChanged(new AFrameEventArgs(af));
            }
            break;
        }
      }
      base.OnKeyDown(e);
    }

    /// <summary>
    /// Same toggle as the Space key, for a cell chosen by the caller; the cell's row must carry a
    /// frame.
    /// </summary>
    public void ProcessContentClick(DataGridViewCell aCell)
    {
      aCell.Value = !Convert.ToBoolean(aCell.Value);
      AxfData af = GetRowFrame(aCell.RowIndex);
      af.Valid = (byte)(Convert.ToBoolean(aCell.Value) ? 0 : 1);
      OnFrameDataChanged(new AFrameEventArgs(af));
    }

    protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
    {
      // OnCellContentClick passes its own event data for a checkbox Mono toggled.
      if ((IsCurrentCellDirty || e is DataGridViewCellEventArgs) && CurrentCell is AFrameCheckBoxCell)
      {
        // The edit is cancelled and the value flipped directly, so the grid's own commit does not
        // apply the toggle a second time. For example, Valid 0 shows true, becomes false, and
        // Valid is set to 1.
        CancelEdit();
        DataGridViewCell dgvc = CurrentCell;
        dgvc.Value = !Convert.ToBoolean(dgvc.Value);
        CurrentCell = null; CurrentCell = dgvc;		// simple script to force redraw and raise OnCellValueChanged
        AxfData af = GetRowFrame(dgvc.RowIndex);
        af.Valid = (byte)(Convert.ToBoolean(dgvc.Value) ? 0 : 1);
        OnFrameDataChanged(new AFrameEventArgs(af));
      }
      base.OnCurrentCellDirtyStateChanged(e);
    }

    protected override void OnCellContentClick(DataGridViewCellEventArgs e)
    {
      // The base handler runs first so subscribers see the click before the toggle is taken over.
      base.OnCellContentClick(e);
      // Mono toggles the checkbox in an edit that it never marks dirty, so the toggle is taken over
      // here as for a dirty cell.
      if (IsCurrentCellInEditMode && CurrentCell is AFrameCheckBoxCell)
        OnCurrentCellDirtyStateChanged(e);
    }

    #endregion

    #region Painting methods

    private void DrawHeaderCell(DataGridViewCellPaintingEventArgs e)
    {
      Rectangle rc = e.CellBounds;
      Graphics g = e.Graphics;
      // The inverted gradient swaps the light and dark sides of the separator lines.
      int dir = typeHeader == VistaStrip.StripBackTypes.GradVertInv ? -1 : 1;

      bool pushed = hdr[e.ColumnIndex].Pushed || hdr[e.ColumnIndex].MenuVisible;
      VistaStripRenderer.DrawDockBackground(g, rc, typeHeader, colorHeader, Orientation.Horizontal, !pushed);
      if (hdr[e.ColumnIndex].Hovered || hdr[e.ColumnIndex].MenuVisible)
      {
        // The highlight overlay uses alpha Contrast/2 while hovered and the full Contrast while
        // pushed or while its menu is open.
        brush.Color = Color.FromArgb(Tools.Contrast / 2 + (pushed ? Tools.Contrast / 2 : 0), SystemColors.Highlight);
        g.FillRectangle(brush, rc);

        if (pushed)
        {
          pen.Color = Color.FromArgb(Tools.Contrast * 3, SystemColors.Highlight);
          g.DrawLine(pen, rc.Left, rc.Top, rc.Left, rc.Bottom - 1);
          g.DrawLine(pen, rc.Left, rc.Top, rc.Right - 1, rc.Top);
        }
      }

      int sepcont = VistaStripManager.Current.SeparatorContrast;
      if (e.ColumnIndex < Columns.Count - 1)
      {
        pen.Color = Tools.AdjustColor(colorHeader, -sepcont * dir);
        g.DrawLine(pen, rc.Right - 1, rc.Top + 2, rc.Right - 1, rc.Bottom - 4);
      }

      if (e.ColumnIndex > 0 && !hdr[e.ColumnIndex].Pushed && !hdr[e.ColumnIndex].MenuVisible)
      {
        pen.Color = Tools.AdjustColor(colorHeader, sepcont * dir);
        g.DrawLine(pen, rc.Left, rc.Top + 2, rc.Left, rc.Bottom - 4);
      }

      TextFormatFlags tff = TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
        TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;

      rc.Height -= 1;
      // Shifting the text one pixel down and right gives the pressed look.
      if ((hdr[e.ColumnIndex].Pushed && hdr[e.ColumnIndex].Hovered) || hdr[e.ColumnIndex].MenuVisible)
        rc.Offset(1, 1);

      g.SetClip(rc);

      if (cms[e.ColumnIndex] != null)
      {
        Image img = Properties.Resources.img_dropdown;
        g.DrawImageUnscaled(img, rc.Right - img.Width - 8, rc.Top + (rc.Height - img.Height) / 2);
        // The text area is narrowed by the drop-down image width plus 10, so centered text does
        // not run under the arrow.
        rc.Width -= img.Width + 10;
        img.Dispose();
      }
      TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), this.Font, rc, e.CellStyle.ForeColor, Color.Transparent, tff);
      g.ResetClip();
      e.Handled = true;
    }

    /// <summary>
    /// Paints black, then centers the thumbnail in a ThumbSize square. If ThumbSize were 128, a
    /// 128x96 image would be drawn 16 pixels below the top. Invalid frames get the hatched overlay,
    /// and right and bottom lines stand in for the cell borders that CellBorderStyle None turns
    /// off.
    /// </summary>
    private void DrawFramesCell(DataGridViewCellPaintingEventArgs e)
    {
      Rectangle rc = e.CellBounds;
      Graphics g = e.Graphics;
      DataGridViewRow row = Rows[e.RowIndex];
      AxfData frdata = row.Tag is AxfData ? (AxfData)row.Tag : null;
      AFrameCheckBoxCell cell = ((AFrameCheckBoxCell)row.Cells[e.ColumnIndex]);

      brush.Color = Color.Black;
      g.FillRectangle(brush, rc);

      if (cell.Thumbnail == null)
        cell.Thumbnail = frdata.GetThumbnail();

      Image img = cell.Thumbnail;

      int x = rc.Left + (AxfData.ThumbSize - img.Width) / 2;
      int y = rc.Top + (AxfData.ThumbSize - img.Height) / 2;
      g.DrawImage(img, x, y);
      if (frdata.Valid != 0)
        g.FillRectangle(brushInactive, rc);

      pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -Tools.Contrast);
      g.DrawLine(pen, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
      g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);

      e.Handled = false;	// additional painting, see CellBorderStyle == None
    }

    private void DrawValuesCell(DataGridViewCellPaintingEventArgs e)
    {
      Rectangle rc = e.CellBounds;
      Graphics g = e.Graphics;
      DataGridViewRow row = Rows[e.RowIndex];
      AxfData frdata = row.Tag is AxfData ? (AxfData)row.Tag : null;
      Color back = e.CellStyle.BackColor;
      // Color priority is gray text when disabled, then faded text for invalid frames, then
      // highlight colors when selected.
      Color fore = this.Enabled ? e.CellStyle.ForeColor : SystemColors.GrayText;

      if (frdata.Valid != 0)
        fore = Tools.AdjustColor(back, -Tools.Contrast * 2);

      if ((e.State & DataGridViewElementStates.Selected) > 0)
      {
        back = SystemColors.Highlight;
        fore = SystemColors.HighlightText;
      }

      brush.Color = back;
      g.FillRectangle(brush, rc);

      if (cms[1] != null)
      {
        int h = this.Font.Height;
        Rectangle rcLabel = new Rectangle(rc.Left + 1, rc.Top, valuesWidth, h);
        // Values start 4 pixels right of the label column, and both rectangles move down one font
        // height per checked item.
        Rectangle rcValue = new Rectangle(rcLabel.Right + 4, rc.Top, rc.Width - rcLabel.Width - 4, h);

        foreach (ToolStripItem item in cms[1].Items)
          if (item is ToolStripMenuItem)
          {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)item;
            if (tsmi.Checked)
            {
              int vcode = Convert.ToInt32(tsmi.Tag);
              AFrameValueEventArgs ae = new AFrameValueEventArgs(frdata, vcode, 0);
              OnFrameValueNeeded(ae);

              TextRenderer.DrawText(g, tsmi.Text + ":", this.Font, rcLabel, fore, Color.Transparent, tfv_label);
              rcLabel.Offset(0, h);
              // "0.##" keeps up to two decimals, so 3.14159 prints as "3.14" and 2.0 as "2".
              TextRenderer.DrawText(g, string.Format("{0:0.##}", ae.Value), this.Font, rcValue, fore, Color.Transparent, tfv_value);
              rcValue.Offset(0, h);
            }
          }
      }

      pen.Color = Tools.AdjustColor(e.CellStyle.BackColor, -Tools.Contrast);
      g.DrawLine(pen, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);

      e.Handled = true;
    }

    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
      // Column index -1 is the row header area, which is left to the grid.
      if (DesignMode || e.ColumnIndex == -1) return;
      if (disablePaint)
      {
        e.Handled = true;
        return;
      }

      if (e.RowIndex < 0)
        DrawHeaderCell(e);


      else if (e.ColumnIndex == 0)
        DrawFramesCell(e);


      else
        DrawValuesCell(e);

      // Raises CellPainting to subscribers after the custom drawing; cells left unhandled are
      // still drawn by the grid.
      base.OnCellPainting(e);
    }

    #endregion

    #region Utility types

    /// <summary>
    /// Hovered means the pointer is over the header; Pushed means it is drawn pressed; MouseDown
    /// means the left button is held since a press there; MenuVisible means its drop-down is open;
    /// MenuClosedByKey means the last close came from the keyboard or a focus change.
    /// </summary>
    internal class HdrInfo
    {
      public bool Hovered;
      public bool Pushed;
      public bool MouseDown;
      public bool MenuVisible;
      public bool MenuClosedByKey;

      public HdrInfo()
      {
        Hovered = Pushed = MouseDown = MenuVisible = MenuClosedByKey = false;
      }
    }

    #endregion
  }

}
