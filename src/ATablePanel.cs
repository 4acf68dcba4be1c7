/*
 * A table layout panel that turns on double buffering and full painting in WM_PAINT to reduce
 * flicker.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
  [ToolboxBitmap(typeof (TableLayoutPanel))]
  public class ATablePanel : TableLayoutPanel
  {
    public ATablePanel()
    {
      this.DoubleBuffered = true;
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
  }
}
