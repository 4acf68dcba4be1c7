using System.Windows.Forms;
using System.Drawing;

namespace Selsanix
{
  /// <summary>
  /// 
  /// Custom panel for dialog buttons, automatic adjustment of buttons and paint shadow in over client area
  /// 
  /// </summary>
  [ToolboxBitmapAttribute(typeof(System.Windows.Forms.Panel))]
  public class ABtnPanel: Panel
  {
    protected override Size DefaultSize
    {
        get { return new Size(200, 44); }
    }
    
    private bool firstShow = true;
    

    /// <summary>
    /// 
    /// create instance of this class
    /// 
    /// </summary>
    public ABtnPanel():
      base()
    {
      DoubleBuffered = true;
      ResizeRedraw = true;
    }

    /// <summary>
    /// 
    /// for example usage look at <see cref="AxlCrl.InitBtnPanel"/>
    ///   only right button placed directlry on "ButtonPanel" (like on 0%) will be correctly detected
    ///   if "ButtonPanel" contains subpanel with buttons then "DialogResult" must be set outside
    ///   of "ButtonPanel" by additional "Tools.BtnSetDialogResult(BtnPanel);"
    /// 
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // Buttons are arranged only once, on the first paint, when the panel and its buttons already
      // have their final size.
      if(firstShow)
      {
        firstShow = false;
        // Skipped in the designer so that opening the form does not move the buttons saved in the
        // layout.
        if(!DesignMode)
        {
          Tools.AdjustDlgButtons(this);
        }
      }

      // The shadow is painted before base.OnPaint, so the Paint handlers run by the base class
      // draw over it.
      Tools.DrawBtnPanelShadow(e.Graphics, ClientRectangle, BackColor);
      base.OnPaint(e);
    }
  }
}
