/*
 * A DataGridView check box cell that paints a themed or classic check box in the cell's top-left
 * corner, the row's one-based frame number, a cross that marks a mask centre and angle scaled onto
 * the thumbnail, and optional format, size and time text. The mouse and key handlers keep the
 * hover, pushed and mousedown flags and invalidate the cell so that Paint shows the current state.
 * A finished mouse click or Space release is passed to the owning AFrameGrid's
 * ProcessContentClick. The mouse release is caught on the grid's MouseUp, so a release outside the
 * cell still clears the pending press. Paint computes cbRect in cell-relative coordinates and
 * OnMouseMove hit-tests against it, so hover only works once the cell has been painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;

namespace Selsanix
 {
 /// <summary>
 /// CheckBox cell that would include a thumbnail preview as a background.
 /// </summary>
 public class AFrameCheckBoxCell : DataGridViewCheckBoxCell
  {
  /// <summary>
  /// Gap in pixels between the cell's top-left corner and the check box.
  /// </summary>
  private const int margin = 3;
  private Size cbSize = Size.Empty;
  /// <summary>
  /// Check box bounds relative to the cell's top-left corner, set by Paint and compared with
  /// cell-relative mouse locations in OnMouseMove.
  /// </summary>
  private Rectangle cbRect;
  /// <summary>
  /// Text flags: tfl for the frame number, tfr for the right-aligned info lines, tfc for the
  /// centred time.
  /// </summary>
  private TextFormatFlags tf, tfl, tfr, tfc;
  /// <summary>
  /// hover means the pointer is inside cbRect, pushed means the box is drawn pressed, and mousedown
  /// means a left press on the box has not yet been released anywhere on the grid.
  /// </summary>
  private bool hover, pushed, mousedown;
  /// <summary>
  /// Owned by the cell: Dispose disposes this bitmap and clears the field.
  /// </summary>
  private Bitmap thumbnail;
  /// <summary>
  /// Grid whose MouseUp is subscribed, kept so the handler can be removed from that grid when the
  /// cell moves to another grid or is detached.
  /// </summary>
  private DataGridView ownerGrid;

  /// <summary>
  /// Thumbnail preview bitmap to use as a background.
  /// </summary>
  public Bitmap Thumbnail
   {
   get {
     return thumbnail;
     }
   set {
     thumbnail = value;
     }
   }

  /// <summary>
  /// Mouse is over a checkbox.
  /// </summary>
  public bool CheckBoxHover {
    get {
      return hover;
      }
    }

  /// <summary>
  /// Constructor.
  /// </summary>
  public AFrameCheckBoxCell()
   : base()
    {
    ThreeState = false;
    hover = pushed = mousedown = false;
    cbSize = Size.Empty;
    tf  = TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;
    tfl = tf;
    tfr = tf | TextFormatFlags.Right;
    tfc = tf | TextFormatFlags.HorizontalCenter;
    thumbnail = null;
    }

  /// <summary>
  /// Dispose resources.
  /// </summary>
  protected override void Dispose(
    bool disposing
    )
    {
    if (thumbnail != null) {
      thumbnail.Dispose();
      thumbnail = null;
      }
    base.Dispose(disposing);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnDataGridViewChanged()
    {
    // Unsubscribe from the old grid before subscribing to the new one, so only the current grid
    // delivers releases to this cell.
    if (ownerGrid != null) {
      ownerGrid.MouseUp -= new MouseEventHandler(GridMouseUp);
      }
    ownerGrid = this.DataGridView;
    if (this.DataGridView != null) {
      this.DataGridView.MouseUp += new MouseEventHandler(GridMouseUp);
      }
    base.OnDataGridViewChanged();
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnMouseMove(
    DataGridViewCellMouseEventArgs e
    )
    {
    if (cbRect.Contains(e.Location)) {
      if (!hover) {
        hover = true;
        // Re-entering the box while the left button is still held shows it pressed again.
        pushed = mousedown ? true : false;
        DataGridView.InvalidateCell(this);
        }
      }
    else if (hover) {
      // Leaving clears pushed but keeps mousedown, so returning before release restores the
      // pressed look.
      hover = pushed = false;
      this.DataGridView.InvalidateCell(this);
      }
    base.OnMouseMove(e);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnMouseLeave(
    int rowIndex
    )
    {
    if (hover) {
      hover = pushed = false;
      this.DataGridView.InvalidateCell(this);
      }
    base.OnMouseLeave(rowIndex);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnMouseDown(
    DataGridViewCellMouseEventArgs e
    )
    {
    // A press counts only when the last mouse move placed the pointer over the box.
    if (e.Button == MouseButtons.Left && hover && !pushed) {
      pushed = mousedown = true;
      this.DataGridView.InvalidateCell(this);
      }
    base.OnMouseDown(e);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  private void GridMouseUp(
    object sender,
    MouseEventArgs e
    )
    {
    if (e.Button == MouseButtons.Left) {
      mousedown = false;
      // The click is raised only if the box is still pressed and the pointer is over it, so a
      // release after moving off the box cancels the click.
      if (pushed) {
        pushed = false;
        if (hover) {
          this.DataGridView.InvalidateCell(this);

          // Assumes the owning grid is an AFrameGrid.
          AFrameGrid g = (AFrameGrid)this.DataGridView;
          g.ProcessContentClick(this);
          }
        }
      }
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnKeyDown(
    KeyEventArgs e,
    int rowIndex
    )
    {
    // Space shows the box pressed and returns without calling base, so the base Space handling is
    // skipped; the click is raised on key up.
    if (Keys.Space == e.KeyCode && !pushed) {
      pushed = true;
      this.DataGridView.InvalidateCell(this);
      return;
      }

    base.OnKeyDown(e, rowIndex);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void OnKeyUp(
    KeyEventArgs e,
    int rowIndex
    )
    {
    if (Keys.Space == e.KeyCode && pushed) {
      pushed = false;
      this.DataGridView.InvalidateCell(this);

      AFrameGrid g = (AFrameGrid)this.DataGridView;
      g.ProcessContentClick(this);
      return;
      }

    base.OnKeyUp(e, rowIndex);
    }

  /// <summary>
  /// Helper draw function.
  /// </summary>
  private void DrawMaskCross(
    Graphics aGrph,
    Point cnt,
    float dc,
    float ds
    )
    {
    // Reuses the grid's pen and changes its colour.
    Pen p = ((AFrameGrid)DataGridView).GridPen;
    // The shadow pass is drawn 1 px down-right in translucent black, then the white pass at the
    // original point. At angle 0 (dc=10, ds=0) the arms reach (-10,0), (0,+10), (0,-10) and
    // (+20,0), so the long arm shows the angle.
    cnt.Offset(1, 1);
    p.Color = Color.FromArgb(96, Color.Black);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X - dc, cnt.Y + ds);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X + ds, cnt.Y + dc);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X - ds, cnt.Y - dc);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X + dc * 2f, cnt.Y - ds * 2f);
    cnt.Offset(-1, -1);
    p.Color = Color.White;
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X - dc, cnt.Y + ds);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X + ds, cnt.Y + dc);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X - ds, cnt.Y - dc);
    aGrph.DrawLine(p, cnt.X, cnt.Y, cnt.X + dc * 2f, cnt.Y - ds * 2f);
    }

  /// <summary>
  /// Process event.
  /// </summary>
  protected override void Paint(
    Graphics graphics,
    Rectangle clipBounds,
    Rectangle cellBounds,
    int rowIndex,
    DataGridViewElementStates elementState,
    object value,
    object formattedValue,
    string errorText,
    DataGridViewCellStyle cellStyle,
    DataGridViewAdvancedBorderStyle advancedBorderStyle,
    DataGridViewPaintParts paintParts
    )
    {
    Rectangle rt = Rectangle.Empty;
    bool check = Convert.ToBoolean(Value);
    bool draw = false;

    if (WinStyles.Enabled) {
      // Theme state numbers: unchecked 1/2/3 and checked 5/6/7 for normal, hover and pushed;
      // pushed overrides hover.
      int f = check ? 5 : 1;
      if (hover  ) f = check ? 6 : 2;
      if (pushed ) f = check ? 7 : 3;
      if (WinStyles.Set(WinStyles.BUTTON, 3, f)) {
        cbSize = WinStyles.Renderer.GetPartSize(graphics, ThemeSizeType.Draw);
        cbRect = new Rectangle(margin, margin, cbSize.Width, cbSize.Height);
        rt = cbRect;
        rt.Offset(cellBounds.Left, cellBounds.Top);
        WinStyles.Draw(graphics, rt);
        draw = true;
        }
      }
    
    // Used when styles are disabled or the themed part can't be set: a classic 13x13 box.
    if (!draw) {
      ButtonState state = pushed ? ButtonState.Pushed : 0x00;
      if (check) state |= ButtonState.Checked;

      cbSize = new Size(13, 13);
      cbRect = new Rectangle(margin, margin, cbSize.Width, cbSize.Height);
      rt = cbRect;
      rt.Offset(cellBounds.Left, cellBounds.Top);
      ControlPaint.DrawCheckBox(graphics, rt, state);
      }

    int tH = DataGridView.Font.Height;

    AFrameGrid grid = (AFrameGrid)DataGridView;
    DataGridViewRow row = grid.Rows[rowIndex];
    AxfData axf = (AxfData)row.Tag;

    // IndexOf returns -1 for a frame not in the list, which shows as 0.
    int c = grid.Frames.IndexOf(axf) + 1;
    // The text starts 4 px right of the box and is vertically centred on it; with the classic box
    // (cbRect.Right 16) its width is the cell width minus 24.
    Rectangle rtt = new Rectangle(rt.Right + 4, rt.Top + (rt.Height - tH) / 2, cellBounds.Width - (cbRect.Right + 8), tH);
    Tools.DrawShadowText(graphics, rtt, c.ToString(), grid.Font, Color.White, tfl);

    graphics.SmoothingMode = UserConfig.Data.Antialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;

    // Params[2] is taken in degrees; dc and ds are the 10-pixel arm components.
    double angl = axf.Params[2] * Math.PI / 180.0;
    double dc = Math.Cos(angl) * 10.0;
    double ds = Math.Sin(angl) * 10.0;

    int mx = cellBounds.Left + (cellBounds.Width  - 2) / 2;
    int my = cellBounds.Top  + (cellBounds.Height - 2) / 2;

    // Scales frame pixels to thumbnail pixels and moves the cross from the cell centre by the mask
    // centre's offset from the frame centre; a mask centred on the frame puts the cross at the
    // cell centre.
    float zx = (float)thumbnail.Width  / (float)axf.Width;
    float zy = (float)thumbnail.Height / (float)axf.Height;
    mx += (int)Math.Round((axf.prmMaskCntX - (axf.Width  - 1) / 2) * zx);
    my += (int)Math.Round((axf.prmMaskCntY - (axf.Height - 1) / 2) * zy);

    DrawMaskCross(graphics, new Point(mx, my), (float)dc, (float)ds);

    graphics.SmoothingMode = SmoothingMode.Default;

    if (grid.ShowInfo) {
      string sign = string.Empty;
      // Modes are paired, and the low bit chooses " RGB" or " 16bit"; for example Mode 5 gives
      // "PNG 16bit" and Mode 8 gives "32bit RGB".
      switch (axf.Mode) {
        case 0:
        case 1: sign += "512"; break;
        case 2:
        case 3: sign += "BMP"; break;
        case 4:
        case 5: sign += "PNG"; break;
        case 6:
        case 7: sign += "JPG"; break;
        default: sign += "32bit"; break;
        }
      sign += ((axf.Mode & 0x01) == 0) ? " RGB" : " 16bit";
      Tools.DrawShadowText(graphics, rtt, sign, grid.Font, Color.White, tfr);

      // Second line, one font height lower: the size with group separators.
      rtt.Offset(0, tH);
      Tools.DrawShadowText(graphics, rtt, $"{axf.Size:#,#}", grid.Font, Color.White, tfr);
      }

    // The time is drawn centred 2 px above the cell bottom, and is skipped for DateTime.MinValue
    // or any year-1899 value.
    if (grid.ShowTime && axf.Modified != DateTime.MinValue && axf.Modified.Year != 1899) {
      rtt = new Rectangle(cellBounds.Left, cellBounds.Bottom - tH - 2, cellBounds.Width, tH);
      string time = $"{axf.Modified.ToShortDateString()} {axf.Modified.ToShortTimeString()}";
      Tools.DrawShadowText(graphics, rtt, time, grid.Font, Color.White, tfc);
      }
    }
  }
 }
