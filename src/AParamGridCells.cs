/*
 * Supplies the DataGridView cell types used by AParamGrid: a text cell whose editor is one pixel
 * shorter, a two-state check box painted in a 20-pixel-wide box, and cells that draw a drop-down
 * or lookup button along their right edge. ACellButton and ACellEditLookup each keep their own
 * button state (Normal, Pushed or Inactive, plus hot and pushed flags), update it from mouse and
 * keyboard events, and repaint just the cell through InvalidateCell when it changes. A press on a
 * button first calls the grid's ResetAllButtons, and a click on the button calls the grid's
 * ProcessContentClick, so the hosting grid must be an AParamGrid. Painting draws a themed button
 * through WinStyles when it accepts the style, otherwise a tool button through Tools, and then
 * centers the button image over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Selsanix
{
	#region Cell types
    /// <summary>
    /// Custom text cell type for ParamGrid.
    /// </summary>
    public class ACellEdit : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Shrinks the bounds given to the base editing control by one pixel in height, so the
        /// editor leaves the bottom pixel row of the cell uncovered.
        /// </summary>
        public override void PositionEditingControl(bool setLocation,
                                                   bool setSize,
                                                   Rectangle cellBounds,
                                                   Rectangle cellClip,
                                                   DataGridViewCellStyle cellStyle,
                                                   bool singleVerticalBorderAdded,
                                                   bool singleHorizontalBorderAdded,
                                                   bool isFirstDisplayedColumn,
                                                   bool isFirstDisplayedRow)
        {
            cellBounds.Height -= 1;
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }
    }

    /// <summary>
    /// Custom bool cell type for ParamGrid.
    /// </summary>
    public class ACellBool : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// ThreeState is turned off so the value toggles only between checked and unchecked.
        /// </summary>
        public ACellBool()
            : base()
        {
            ThreeState = false;
        }

        /// <summary>
        /// Moves the bounds one pixel right and down, trims three pixels of height and fixes the
        /// width at 20 before the base paints. For example, cell bounds (100,40,80,22) become
        /// (101,41,20,19). The focus rectangle is never drawn, and the selection background is
        /// drawn only while the grid has focus.
        /// </summary>
        protected override void Paint(Graphics graphics,
                                      Rectangle clipBounds,
                                      Rectangle cellBounds,
                                      int rowIndex,
                                      DataGridViewElementStates elementState,
                                      object value,
                                      object formattedValue,
                                      string errorText,
                                      DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            cellBounds.Offset(1, 1);
            cellBounds.Height -= 3;
            cellBounds.Width = 20;
            if (!DataGridView.Focused)
                paintParts &= ~(DataGridViewPaintParts.SelectionBackground);
            paintParts &= ~(DataGridViewPaintParts.Focus);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }

    /// <summary>
    /// Custom button cell type for ParamGrid.
    /// </summary>
    public class ACellButton : DataGridViewButtonCell
    {
        /// <summary>
        /// Chooses which image Paint draws; the subclass constructors set it.
        /// </summary>
        public ButtonTypes btnType;
        /// <summary>
        /// Width in pixels of the button strip at the cell's right edge; hit testing, content
        /// bounds and drawing all use it.
        /// </summary>
        public int btnWidth;

        /// <summary>
        /// Normal or Pushed from input, or Inactive, which Paint sets while the cell is ReadOnly.
        /// </summary>
        private ButtonState btnState;
        /// <summary>
        /// True while the pointer is over the button with no mouse button held; it selects the hot
        /// look.
        /// </summary>
        private bool btnHot;
        /// <summary>
        /// Records that a left press began on this button, so dragging out and back in with the
        /// button held shows it pressed again.
        /// </summary>
        public bool btnPushed;
        /// <summary>
        /// Button rectangle in cell-relative coordinates, the same space as e.Location in the mouse
        /// handlers. It is computed in Paint, so it stays empty and matches no point until the cell
        /// has been painted once.
        /// </summary>
        private Rectangle btnBounds;

        public enum ButtonTypes
        {
            Lookup,
            DropDown
        }

        /// <summary>
        /// Returns the button strip in cell coordinates. For example, a cell 120 wide with btnWidth
        /// 18 gives (102,0,18,height).
        /// </summary>
        protected override Rectangle GetContentBounds(Graphics graphics,
                                              DataGridViewCellStyle cellStyle,
                                              int rowIndex)
        {
            Size sz = this.Size;
            return new Rectangle(sz.Width - btnWidth, 0, btnWidth, this.Size.Height);
        }

        /// <summary>
        /// A left press inside the button while it is Normal first asks the grid to reset every
        /// button, then marks this one pushed. The base handler is not called.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && btnBounds.Contains(e.Location) && btnState == ButtonState.Normal)
            {
                ((AParamGrid)DataGridView).ResetAllButtons();
                btnPushed = true;
                btnState = ButtonState.Pushed;
                DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Only releases the pressed look; the action itself is raised from OnMouseClick.
        /// </summary>
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && btnBounds.Contains(e.Location) && btnState == ButtonState.Pushed)
            {
                btnPushed = false;
                btnState = ButtonState.Normal;
                DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Tracks hover and the pressed look while the pointer moves. Inside the button it becomes
        /// hot when no mouse button is held, is pressed again when the left button is still held
        /// after a press that began here, and drops the pressed state once the left button is up.
        /// Outside the button the hot and Pushed states are cleared, but btnPushed is kept so that
        /// coming back in re-presses it.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            bool rpt = false;
            if (btnBounds.Contains(e.Location))
            {
                if (!btnHot && e.Button == MouseButtons.None)
                {
                    btnHot = true;
                    rpt = true;
                }
                if (e.Button == MouseButtons.Left && btnPushed && btnState == ButtonState.Normal)
                {
                    btnState = ButtonState.Pushed;
                    rpt = true;
                }
                if (e.Button != MouseButtons.Left)
                {
                    btnPushed = false;
                    if (btnState == ButtonState.Pushed)
                    {
                        btnState = ButtonState.Normal;
                        rpt = true;
                    }
                }
            }
            else
            {
                if (btnHot)
                {
                    btnHot = false;
                    rpt = true;
                }
                if (btnState == ButtonState.Pushed)
                {
                    btnState = ButtonState.Normal;
                    rpt = true;
                }
            }
            // Repaints only when one of the branches above changed something, which avoids
            // invalidating on every mouse move.
            if (rpt)
            {
                DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Applies the same cleanup as moving outside the button, for when the pointer leaves the
        /// cell entirely.
        /// </summary>
        protected override void OnMouseLeave(int rowIndex)
        {
            bool rpt = false;
            if (btnHot)
            {
                btnHot = false;
                rpt = true;
            }
            if (btnState == ButtonState.Pushed)
            {
                btnState = ButtonState.Normal;
                rpt = true;
            }
            if (rpt)
            {
                DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Space presses the button from the keyboard while it is Normal; every other key goes to
        /// the base handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (e.KeyCode == Keys.Space && btnState == ButtonState.Normal)
            {
                btnState = ButtonState.Pushed;
                DataGridView.InvalidateCell(this);
            }
            else
            {
                base.OnKeyDown(e, rowIndex);
            }
        }

        /// <summary>
        /// Releasing Space while the button is pushed runs ProcessContentClick, the same action as
        /// a mouse click on the button.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (e.KeyCode == Keys.Space && btnState == ButtonState.Pushed)
            {
                btnState = ButtonState.Normal;
                DataGridView.InvalidateCell(this);
                ((AParamGrid)DataGridView).ProcessContentClick();
            }
            else
            {
                base.OnKeyUp(e, rowIndex);
            }
        }

        /// <summary>
        /// Leaving the cell puts the button back to Normal so it does not stay drawn as pressed.
        /// </summary>
        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            btnState = ButtonState.Normal;
            base.OnLeave(rowIndex, throughMouseClick);
        }

        /// <summary>
        /// Only a click inside the button reaches the grid; clicks elsewhere in the cell are
        /// ignored and the base is not called.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (btnBounds.Contains(e.Location))
            {
                ((AParamGrid)DataGridView).ProcessContentClick();
            }
        }

        /// <summary>
        /// A double click outside the button area also runs the grid's content action.
        /// </summary>
        protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (!btnBounds.Contains(e.Location))
            {
                ((AParamGrid)DataGridView).ProcessContentClick();
            }
        }

        /// <summary>
        /// Draws only the button strip; the rest of the cell is not painted by this method.
        /// </summary>
        protected override void Paint(Graphics graphics,
                                      Rectangle clipBounds,
                                      Rectangle cellBounds,
                                      int rowIndex,
                                      DataGridViewElementStates elementState,
                                      object value,
                                      object formattedValue,
                                      string errorText,
                                      DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            // btnBounds is recomputed when its left edge or height no longer matches the cell size.
            if (btnBounds.Left != (this.Size.Width - btnWidth) || btnBounds.Height != this.Size.Height)
                btnBounds = new Rectangle(this.Size.Width - btnWidth, 0, btnWidth, this.Size.Height);

            // Drawing rectangle in grid coordinates, one pixel shorter than the cell. For example,
            // cellBounds (200,60,120,22) with btnWidth 18 give (302,60,18,21).
            Rectangle btnRect = new Rectangle(
                                    cellBounds.Right - btnWidth,
                                    cellBounds.Top,
                                    btnWidth,
                                    cellBounds.Height - 1);

            // ReadOnly sets Inactive; once the cell is editable again the state returns to Normal.
            if (ReadOnly)
                btnState = ButtonState.Inactive;
            else if (btnState == ButtonState.Inactive)
                btnState = ButtonState.Normal;

            // Pixel offset applied to the image, right and down; it becomes 1 only when the manual
            // path draws the button pushed.
            int ao = 0;
            // determine background
            Color bkClr = (Selected && DataGridView.Focused) ? SystemColors.Highlight : DataGridView.BackgroundColor;

            // draw themed or risky..
            bool useWinStyles = false;
            // The theme state is 1 by default, 4 when the button is Inactive or the grid is
            // disabled, otherwise 2 when hot and 3 when pushed; pushed wins over hot because it is
            // assigned later. If Set returns false, the manual drawing below runs instead.
            if (WinStyles.Enabled)
            {
                string theme = WinStyles.BUTTON;
                int part = 1;
                int state = 1;
                if (btnState == ButtonState.Inactive || !DataGridView.Enabled)
                    state = 4;
                else
                {
                    if (btnHot) state = 2;
                    if (btnState == ButtonState.Pushed) state = 3;
                }
                useWinStyles = WinStyles.Set(theme, part, state);
                if (useWinStyles)
                {
                    // The strip is cleared to the selection or grid background before the themed
                    // button is drawn over it; the finally block disposes the brush even if
                    // filling throws.
                    System.Drawing.Brush bkBrush = new SolidBrush(bkClr);
                    try
                    {
                        graphics.FillRectangle(bkBrush, btnRect);
                    }
                    finally
                    {
                        if (bkBrush != null)
                            bkBrush.Dispose();
                    }
                    WinStyles.Draw(graphics, btnRect);
                }
            }
            // no themed borders, straight render
            if (!useWinStyles)
            {
                // The face is drawn raised normally and sunken when pushed, and the image then
                // shifts by one pixel.
                Border3DStyle stl = Border3DStyle.RaisedInner;
                if (btnState == ButtonState.Pushed)
                {
                    stl = Border3DStyle.SunkenOuter;
                    ao = 1;
                }
                // The face is drawn one pixel inside btnRect. rc is then restored and reduced by
                // one in width and height, because DrawRectangle covers one pixel beyond both, so
                // the outline in bkClr lands exactly on btnRect's edge.
                Rectangle rc = btnRect;
                rc.Inflate(-1, -1);
                // The face color is the grid's FixedColor adjusted by 32, and adjusted by a
                // further -16 while hot.
                Color cb = Tools.AdjustColor(((AParamGrid)DataGridView).FixedColor, 32);
                Color clr = btnHot ? Tools.AdjustColor(cb, -16) : cb;
                Tools.DrawXPToolButton(graphics, rc, stl, clr, Orientation.Horizontal);
                rc.Inflate(1, 1); rc.Width -= 1; rc.Height -= 1;
                Pen aPen = new Pen(bkClr);
                try
                {
                    graphics.DrawRectangle(aPen, rc);
                }
                finally
                {
                    if (aPen != null)
                        aPen.Dispose();
                }
            }
            // draw button image
            Image img = null;
            // Any btnType other than the two listed leaves img null, and then no image is drawn.
            switch (btnType)
            {
                case ButtonTypes.DropDown:
                    img = Selsanix.Properties.Resources.img_dropdown;
                    break;
                case ButtonTypes.Lookup:
                    img = Selsanix.Properties.Resources.img_lookup;
                    break;
                default: break;
            }
            if (img != null)
            {
                // Centers the image, one pixel lower. For example, a 16x16 image in an 18x21
                // rectangle lands at Left+1, Top+3.
                int x = btnRect.Left + (btnRect.Width - img.Width) / 2;
                int y = btnRect.Top + (btnRect.Height - img.Height) / 2 + 1;
                // The disabled image is built on each paint and disposed by the using block right
                // after drawing.
                if (btnState == ButtonState.Inactive || !DataGridView.Enabled)
                {
                    using (Image disImg = ToolStripRenderer.CreateDisabledImage(img))
                        Tools.DrawImage(disImg, graphics, x + ao, y + ao);
                }
                else
                    Tools.DrawImage(img, graphics, x + ao, y + ao);
            }
        }
    }

    /// <summary>
    /// Class to use in datagridview cells
    /// </summary>
    public class ACellDropDown : ACellButton
    {
        /// <summary>
        /// The caller gives the button width in pixels; it is stored in btnWidth.
        /// </summary>
        public ACellDropDown(int aBtnWidth)
            : base()
        {
            btnType = ButtonTypes.DropDown;
            btnWidth = aBtnWidth;
        }
    }

    /// <summary>
    /// Class to use in datagridview cells
    /// </summary>
    public class ACellLookup : ACellButton
    {
        /// <summary>
        /// The caller gives the button width in pixels; it is stored in btnWidth.
        /// </summary>
        public ACellLookup(int aBtnWidth)
            : base()
        {
            btnType = ButtonTypes.Lookup;
            btnWidth = aBtnWidth;
        }
    }

    /// <summary>
    /// Custom editable text cell with embedded button.
    /// </summary>
    public class ACellEditLookup : DataGridViewTextBoxCell
    {
        #region fields
        private int btnWidth;
        private ButtonState btnState;
        private bool btnHot;
        /// <summary>
        /// Same role as in ACellButton: it lets a left press that began here re-press the button
        /// when dragged back in.
        /// </summary>
        public bool btnPushed;
        /// <summary>
        /// Cell-relative hit rectangle for the button, set in Paint; it stays empty until the first
        /// paint.
        /// </summary>
        private Rectangle btnBounds;
        #endregion

        #region constructors
        /// <summary>
        /// Keeps the button width used for hit testing, for narrowing the editor and for drawing.
        /// </summary>
        public ACellEditLookup(int aBtnWidth)
            : base()
        {
            btnWidth = aBtnWidth;
        }
        #endregion

        /// <summary>
        /// Returns the text area left of the button, the complement of ACellButton's content
        /// bounds. For example, width 120 with btnWidth 18 gives (0,0,102,height).
        /// </summary>
        protected override Rectangle GetContentBounds(Graphics graphics,
                                                      DataGridViewCellStyle cellStyle,
                                                      int rowIndex)
        {
            return new Rectangle(0, 0, this.Size.Width - btnWidth, this.Size.Height);
        }

        /// <summary>
        /// The editor is narrowed by the button width and shortened by one pixel, so the button
        /// stays visible and can be hit while editing.
        /// </summary>
        public override void PositionEditingControl(bool setLocation,
                                                    bool setSize,
                                                    Rectangle cellBounds,
                                                    Rectangle cellClip,
                                                    DataGridViewCellStyle cellStyle,
                                                    bool singleVerticalBorderAdded,
                                                    bool singleHorizontalBorderAdded,
                                                    bool isFirstDisplayedColumn,
                                                    bool isFirstDisplayedRow)
        {
            cellBounds.Height -= 1;
            cellBounds.Width -= btnWidth;
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Unlike ACellButton, this always passes the event to the base text cell, and a press on
        /// the button also ends any edit in progress.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && btnBounds.Contains(e.Location) && btnState == ButtonState.Normal)
            {
                ((AParamGrid)DataGridView).ResetAllButtons();
                btnPushed = true;
                btnState = ButtonState.Pushed;
                DataGridView.InvalidateCell(this);
                // Ending the edit here means it is finished before the click that follows is
                // handed to the grid.
                if (IsInEditMode)
                    DataGridView.EndEdit();

            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && btnBounds.Contains(e.Location) && btnState == ButtonState.Pushed)
            {
                btnPushed = false;
                btnState = ButtonState.Normal;
                DataGridView.InvalidateCell(this);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Same hover and press tracking as ACellButton.OnMouseMove, followed by the base handler.
        /// </summary>
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            bool rpt = false;
            if (btnBounds.Contains(e.Location))
            {
                if (!btnHot && e.Button == MouseButtons.None)
                {
                    btnHot = true;
                    rpt = true;
                }
                if (e.Button == MouseButtons.Left && btnPushed && btnState == ButtonState.Normal)
                {
                    btnState = ButtonState.Pushed;
                    rpt = true;
                }
                if (e.Button != MouseButtons.Left)
                {
                    btnPushed = false;
                    if (btnState == ButtonState.Pushed)
                    {
                        btnState = ButtonState.Normal;
                        rpt = true;
                    }
                }
            }
            else
            {
                if (btnHot)
                {
                    btnHot = false;
                    rpt = true;
                }
                if (btnState == ButtonState.Pushed)
                {
                    btnState = ButtonState.Normal;
                    rpt = true;
                }
            }
            if (rpt)
            {
                DataGridView.InvalidateCell(this);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Clears the hot and pressed looks when the pointer leaves the cell, then calls the base.
        /// </summary>
        protected override void OnMouseLeave(int rowIndex)
        {
            bool rpt = false;
            if (btnHot)
            {
                btnHot = false;
                rpt = true;
            }
            if (btnState == ButtonState.Pushed)
            {
                btnState = ButtonState.Normal;
                rpt = true;
            }
            if (rpt)
            {
                DataGridView.InvalidateCell(this);
            }
            base.OnMouseLeave(rowIndex);
        }

        /// <summary>
        /// A click on the button goes only to the grid; clicks on the text area get normal text
        /// cell handling.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (btnBounds.Contains(e.Location))
            {
                ((AParamGrid)DataGridView).ProcessContentClick();
            }
            else
            {
                base.OnMouseClick(e);
            }
        }

        /// <summary>
        /// A double click on the text area while not editing runs the grid's action; in edit mode,
        /// or on the button, the base handles it.
        /// </summary>
        protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if (!btnBounds.Contains(e.Location) && !IsInEditMode)
            {
                ((AParamGrid)DataGridView).ProcessContentClick();
            }
            else
            {
                base.OnMouseDoubleClick(e);
            }
        }

        /// <summary>
        /// Follows the same button drawing as ACellButton.Paint, but always uses the lookup image.
        /// </summary>
        protected override void Paint(Graphics graphics,
                                      Rectangle clipBounds,
                                      Rectangle cellBounds,
                                      int rowIndex,
                                      DataGridViewElementStates elementState,
                                      object value,
                                      object formattedValue,
                                      string errorText,
                                      DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            // Recomputes the cell-relative hit rectangle whenever the cell's width or height has
            // changed since it was last built.
            if (btnBounds.Left != (this.Size.Width - btnWidth) || btnBounds.Height != this.Size.Height)
                btnBounds = new Rectangle(this.Size.Width - btnWidth, 0, btnWidth, this.Size.Height);

            Rectangle btnRect = new Rectangle(
                                    cellBounds.Right - btnWidth,
                                    cellBounds.Top,
                                    btnWidth,
                                    cellBounds.Height - 1);

            // ReadOnly forces Inactive; once the cell is editable again the button returns to
            // Normal.
            if (ReadOnly)
                btnState = ButtonState.Inactive;
            else if (btnState == ButtonState.Inactive)
                btnState = ButtonState.Normal;

            // determine background
            Color bkClr = (Selected && DataGridView.Focused) ? SystemColors.Highlight : DataGridView.BackgroundColor;

            // Image offset for the pressed look; it stays 0 on the themed path.
            int ao = 0;

            // draw themed or risky..
            bool useWinStyles = false;
            // Uses the same theme state numbers as ACellButton: 4 for inactive or a disabled grid,
            // 3 for pushed, 2 for hot, otherwise 1.
            if (WinStyles.Enabled)
            {
                string theme = WinStyles.BUTTON;
                int part = 1;
                int state = 1;
                if (btnState == ButtonState.Inactive || !DataGridView.Enabled)
                    state = 4;
                else
                {
                    if (btnHot) state = 2;
                    if (btnState == ButtonState.Pushed) state = 3;
                }
                useWinStyles = WinStyles.Set(theme, part, state);
                if (useWinStyles)
                {
                    System.Drawing.Brush bkBrush = new SolidBrush(bkClr);
                    try
                    {
                        graphics.FillRectangle(bkBrush, btnRect);
                    }
                    finally
                    {
                        if (bkBrush != null)
                            bkBrush.Dispose();
                    }
                    WinStyles.Draw(graphics, btnRect);
                }
            }
            // no themed borders, straight render
            if (!useWinStyles)
            {
                Border3DStyle stl = Border3DStyle.RaisedInner;
                if (btnState == ButtonState.Pushed)
                {
                    stl = Border3DStyle.SunkenOuter;
                    ao = 1;
                }
                // Draws the face one pixel inside btnRect, then outlines btnRect with bkClr using
                // the shrunk rectangle, because DrawRectangle extends one pixel.
                Rectangle rc = btnRect;
                rc.Inflate(-1, -1);
                Color cb = Tools.AdjustColor(((AParamGrid)DataGridView).FixedColor, 32);
                Color clr = btnHot ? Tools.AdjustColor(cb, -16) : cb;
                Tools.DrawXPToolButton(graphics, rc, stl, clr, Orientation.Horizontal);
                rc.Inflate(1, 1); rc.Width -= 1; rc.Height -= 1;
                Pen aPen = new Pen(bkClr);
                try
                {
                    graphics.DrawRectangle(aPen, rc);
                }
                finally
                {
                    if (aPen != null)
                        aPen.Dispose();
                }
            }
            // draw lookup image
            Image img = Selsanix.Properties.Resources.img_lookup;
                // Centers the lookup image in the strip, one pixel lower, and adds ao when
                // pressed.
                int x = btnRect.Left + (btnRect.Width - img.Width) / 2;
                int y = btnRect.Top + (btnRect.Height - img.Height) / 2 + 1;
                if (btnState == ButtonState.Inactive || !DataGridView.Enabled)
                {
                    using (Image disImg = ToolStripRenderer.CreateDisabledImage(img))
                        Tools.DrawImage(disImg, graphics, x + ao, y + ao);
                }
                else
                    Tools.DrawImage(img, graphics, x + ao, y + ao);
        }
	}

	#endregion
}
