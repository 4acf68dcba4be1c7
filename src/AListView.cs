/*
 * A ListView that paints with double buffering and applies the Explorer theme to its native handle
 * outside the designer. When checkboxes are shown, a double click raises item activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix {

  [ToolboxBitmap(typeof(ListView))]
  public class AListView : ListView {
    public AListView() {
      SetStyle(ControlStyles.AllPaintingInWmPaint | 
                 ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected override void OnHandleCreated(EventArgs e) {
      if (!DesignMode) {
        WinStyles.SetExplorerTheme(Handle);
      }
      base.OnHandleCreated(e);
    }

    protected override void WndProc(ref Message m) {
      // With checkboxes on, the double-click message is consumed here and never reaches the base
      // handler.
      if (CheckBoxes && m.Msg == (int)WinMessages.WM_LBUTTONDBLCLK)
        OnItemActivate(EventArgs.Empty);
      else
        base.WndProc(ref m);
    }
  }

}
