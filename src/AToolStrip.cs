/*
 * Extends the tool strip with click-through, its own lazily created tooltip that follows the
 * hovered item, and a helper that lays a separate control over an item. The mouse handlers create
 * the shared ToolTip on entry and retarget its text on movement, and Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
  [ToolboxBitmap(typeof (ToolStrip))]
  public class AToolStrip : ToolStrip
  {
    private bool clickThrough;
    private ToolStripKinds kind;
    private ToolTip toolTip;
    /// <summary>
    /// Last item under the pointer; null over empty space, so moving within a gap does not reset
    /// the text.
    /// </summary>
    private ToolStripItem hoveredItem;
    private ToolTipsTypes toolTipsType;

    [Description("Show item tooltips even for inactive control.")]
    [DefaultValue(ToolTipsTypes.ActiveForm)]
    public ToolTipsTypes ItemToolTips
    {
      get
      {
        return this.toolTipsType;
      }
      set
      {
        this.toolTipsType = value;
      }
    }

    [Browsable(false)]
    public new bool ShowItemToolTips
    {
      get
      {
        return base.ShowItemToolTips;
      }
      set
      {
        // Ignores the assigned value so the built-in item tooltips stay off and cannot clash with
        // the own ToolTip.
        base.ShowItemToolTips = false;
      }
    }

    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        base.Text = value;
        this.Invalidate();
      }
    }

    [Description("Click will work even without activating the control first.")]
    [DefaultValue(true)]
    public bool ClickThrough
    {
      get
      {
        return this.clickThrough;
      }
      set
      {
        this.clickThrough = value;
      }
    }

    [Description("Type of the ToolStrip based on its desired location and function.")]
    [DefaultValue(ToolStripKinds.Normal)]
    public ToolStripKinds Kind
    {
      get
      {
        return this.kind;
      }
      set
      {
        this.kind = value;
        this.Invalidate();
      }
    }

    public AToolStrip()
    {
      this.DoubleBuffered = true;
      this.ShowItemToolTips = false;
      this.clickThrough = true;
      this.kind = ToolStripKinds.Normal;
      this.toolTipsType = ToolTipsTypes.ActiveForm;
      this.hoveredItem = null;
      this.toolTip = null;
    }

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      // Message 33 is WM_MOUSEACTIVATE; replacing the reply 2 (activate and eat the click) with 1
      // (activate) lets the first click on an inactive window reach the item.
      if (!this.clickThrough || m.Msg != 33 || (m.Result != (IntPtr) 2))
        return;
      m.Result = (IntPtr) 1;
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if (!disposing || this.toolTip == null)
        return;
      this.toolTip.Dispose();
    }

    protected override void OnMouseEnter(EventArgs e)
    {
      base.OnMouseEnter(e);
      if (this.toolTipsType == ToolTipsTypes.Disabled)
        return;
      // Created once; ShowAlways is read only here, so changing ItemToolTips later does not change
      // it.
      if (this.toolTip == null)
      {
        this.toolTip = new ToolTip();
        this.toolTip.ShowAlways = this.toolTipsType == ToolTipsTypes.Always;
        this.toolTip.SetToolTip(this, string.Empty);
      }
    }

    protected override void OnMouseMove(MouseEventArgs mea)
    {
      base.OnMouseMove(mea);
      if (this.toolTipsType == ToolTipsTypes.Disabled)
        return;
      ToolStripItem itemAt = this.GetItemAt(mea.Location);
      // Text is reset only when the hovered item changes, which keeps the tooltip from restarting
      // on every move.
      if (this.hoveredItem == itemAt)
        return;
      this.hoveredItem = itemAt;
      if (this.toolTip == null)
        return;
      // Only these item kinds show their ToolTipText; any other item, or empty space, clears it.
      if (this.hoveredItem is ToolStripButton || this.hoveredItem is ToolStripDropDownButton || (this.hoveredItem is ToolStripSplitButton || this.hoveredItem is ToolStripLabel))
      {
        this.toolTip.SetToolTip(this, this.hoveredItem.ToolTipText);
      }
      else
      {
        this.toolTip.SetToolTip(this, string.Empty);
      }
    }

    public void PlaceControl(Control aControl, ToolStripItem aTargetItem)
    {
      if (aControl is ComboBox)
        (aControl as ComboBox).ItemHeight = this.Font.Height + 1;
      int width = aTargetItem.Bounds.Width;
      int height = aControl.Height;
      // Coordinates are in the strip's parent space, since the strip's own Left and Top are added.
      int x = this.Left + aTargetItem.Bounds.Left;
      // Centers the control in the strip's inner height plus one pixel; e.g. Height 25,
      // Padding.Vertical 2, control height 21 gives Top + 2.
      int y = this.Top + (this.Height - this.Padding.Vertical - height) / 2 + 1;
      aControl.SetBounds(x, y, width, height);
      aControl.Anchor = AnchorStyles.Top | (aTargetItem.Alignment == ToolStripItemAlignment.Left ? AnchorStyles.Left : AnchorStyles.Right);
      aControl.BringToFront();
    }
  }
}
