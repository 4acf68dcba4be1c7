/*
 * Handles painting and mouse input for the main form's panels: a vertical thickness-to-colour
 * scale with two draggable range marks, the picture panel where the mouse moves, rotates and
 * resizes a circular mask, and the calibration chart. It also holds the handlers that copy edited
 * numbers into the project and refresh results. The handlers share form-level state: the pen and
 * brush reused by every paint, the reference thickness, the range marks in er, the picture in pic,
 * and the cursor's polar offset (mx, my, mr, ma, sp) that each picture MouseMove stores for the
 * next MouseDown. PicMask_Changed and Status_ParamChanged sync the mask and the status grid in
 * opposite directions, and both compare values before writing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO.Compression;

namespace Selsanix
{
    #region MainForm

    public partial class MainForm : Form, IMsgLogForm
    {

        /// <summary>
        /// Each pixel row rY maps to thickness index k = rY * step, with step = Calib.Length /
        /// (Height - 1), so the bottom row is k 0 and the top row is k Calib.Length. For example,
        /// Length 1000 and Height 501 give step 2, so row 250 shows k 500. Eval.cell must therefore
        /// have an entry at index Calib.Length.
        /// </summary>
        private void panelColors_Paint(object sender, PaintEventArgs e)
        {
            // Antialiasing and pixel offset are off so that the one-pixel rows and ticks land on
            // whole pixels.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

            double step = (double)Calib.Length / (double)(panelColors.Height - 1);
            int scrY;
            int k;
            // Starting at -1 means the first row always counts as a new k, so k 0 gets its 5 px
            // tick.
            int i = -1;
            // The colour rows stop short of the panel's frame width.
            int w = panelColors.Width - panelColors.SizeFramesWidth;
            for (int rY = 0; rY < panelColors.Height; rY++)
            {
                k = (int)(rY * step);
                brush.Color = ColorTranslator.FromWin32(Eval.cell[1, k]);
                // Row 0 of the scale is drawn at the bottom, so larger thicknesses appear higher.
                scrY = (panelColors.Height - 1) - rY;
                e.Graphics.FillRectangle(brush, 0, scrY, w, 1);
                // When step is below 1, several rows share one k, and only the first of them gets
                // a tick. When step is above 1, some k values fall between rows and get no tick.
                // For example, with step 3 the rows give k 9 and 12, so the tick for 10 is
                // skipped.
                if ((k != i))
                {
                    brush.Color = Color.White;
                    i = k;
                    // Ticks come in three lengths: 5 px at multiples of 100, 3
                    // px at multiples of 50 and 1 px at multiples of 10. The first match wins, so
                    // the order of these tests matters.
                    if ((k % 100) == 0)
                    {
                        e.Graphics.FillRectangle(brush, 0, scrY, 5, 1);
                    }
                    else if ((k % 50) == 0)
                    {
                        e.Graphics.FillRectangle(brush, 0, scrY, 3, 1);
                    }
                    else if ((k % 10) == 0)
                    {
                        e.Graphics.FillRectangle(brush, 0, scrY, 1, 1);
                    }
                }
            }

            brush.Color = colorMarkerRef;
            // This applies the row mapping in reverse to turn each mark's thickness into a screen
            // row, so the marks line up with the colour rows.
            er.Rect1.Y = (int)((panelColors.Height - 1) - er.Value1 / step);
            er.Rect2.Y = (int)((panelColors.Height - 1) - er.Value2 / step);
            // The alpha of 0x70 makes the bar translucent. It takes the hover colour while either
            // mark is active, so the whole range lights up together.
            brush.Color = Color.FromArgb(0x70, er.Active1 || er.Active2 ? colorMarkerEvalHover : colorMarkerEval);
            // The bar is 3 px wide and runs between the two marks' rows.
            e.Graphics.FillRectangle(brush, 0, er.Rect1.Y, 3, er.Rect2.Y - er.Rect1.Y);
            er.DrawTriangleMark(e.Graphics, er.Rect1, brush,
                er.Active1 ? colorMarkerEvalHover : colorMarkerEval,
                Color.FromArgb(0x70, 0x20, 0x20, 0x20), true);
            er.DrawTriangleMark(e.Graphics, er.Rect2, brush,
                er.Active2 ? colorMarkerEvalHover : colorMarkerEval,
                Color.FromArgb(0x70, 0x20, 0x20, 0x20), false);

            // Places the reference line at the row for refThickness. A dark translucent band 3 px
            // tall is drawn under the line so it stays visible on any colour.
            scrY = (int)((panelColors.Height - 1) - refThickness / step);
            brush.Color = Color.FromArgb(0x70, 0x20, 0x20, 0x20);
            e.Graphics.FillRectangle(brush, 5, scrY - 1, panelColors.Width - 6, 3);
            pen.Color = colorMarkerRef;
            e.Graphics.DrawLine(pen, 6, scrY, panelColors.Width - 3, scrY);

            // AwayFromZero rounds 12.5 to 13, where the default banker's rounding would give 12.
            string txt = Math.Round(refThickness, MidpointRounding.AwayFromZero).ToString();

            // After a -90° rotation, world point (x, y) lands at screen (y, -x). So (-Height + 2,
            // 2) is near the bottom-left corner, and the label reads from bottom to top. The
            // transform is not reset because nothing is drawn after it.
            e.Graphics.RotateTransform(-90.0F);
            e.Graphics.DrawString(txt, fontColors, Brushes.Yellow,
                (float)(-panelColors.Height + 2), 2f);
        }

        private void panelColors_MouseDown(object sender, MouseEventArgs e)
        {
            // Only marks that er already flags as hovered are armed, and those flags come from
            // CheckMouseMove in the MouseMove handler. If both marks are hovered, both are armed
            // and move together.
            if (e.Button == MouseButtons.Left)
            {
                if (er.Hover1)
                {
                    er.Drag1 = true;
                }
                if (er.Hover2)
                {
                    er.Drag2 = true;
                }
            }
        }

        private void panelColors_MouseMove(object sender, MouseEventArgs e)
        {
            // Converts the cursor row into a thickness. For example, Height 500 and Length 1000
            // give step 2, so e.Y 100 gives (500 - 100) * 2 = 800.
            double step = (double)Calib.Length / (double)panelColors.Height;
            int newval = (int)((panelColors.Height - e.Y) * step);
            // While a button is held the panel keeps getting moves outside its bounds, so e.Y can
            // be negative or past the bottom. The result is clamped to 0..Calib.Length.
            if (newval < 0) newval = 0;
            if (newval > Calib.Length) newval = Calib.Length;
            // Skips SetRefThickness when the cursor has not changed the value.
            if (refThickness != newval)
            {
                SetRefThickness(newval);
            }

            // The panel is repainted at once only when CheckMouseMove reports true. Refresh paints
            // synchronously, so the marks follow the cursor during a drag.
            if (er.CheckMouseMove(e, newval))
            {
                panelColors.Refresh();
                if (er.Drag1 || er.Drag2)
                {
                    // Range is half the distance between the marks and Center is their midpoint.
                    // For example, Value1 600 and Value2 400 give Range 100 and Center 500.
                    Eval.Range = (er.Value1 - er.Value2) / 2;
                    Eval.Center = er.Value2 + Eval.Range;
                    UpdateResults(true, false);
                }
            }
        }

        private void panelColors_MouseUp(object sender, MouseEventArgs e)
        {
            // A release of any button ends both drags. The repaint drops the drag look.
            if (er.Drag1 || er.Drag2)
            {
                er.Drag1 = er.Drag2 = false;
                panelColors.Invalidate();
            }
        }

        private void panelColors_MouseLeave(object sender, EventArgs e)
        {
            // Hover flags are cleared on leave so the marks are not left highlighted. Drag flags
            // are left for MouseUp to clear.
            if (er.Hover1 || er.Hover2)
            {
                er.Hover1 = er.Hover2 = false;
                panelColors.Invalidate();
            }
        }

        private void panelBack_Resize(object sender, EventArgs e)
        {
            // The Resize event can fire before pwResults exists. When it does exist, panelBack's
            // location is converted to screen coordinates through the form, and the results
            // window's maximum bounds follow the panel.
            if (pwResults != null)
            {
                Rectangle r = new Rectangle(this.PointToScreen(panelBack.Location), panelBack.Size);
                pwResults.MaxBounds = r;
            }
        }

        private void panelBack_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover is only tracked when a picture is loaded; otherwise pic.Hovered keeps its last
            // value.
            if (!pic.IsEmpty)  // Si tenemos imagen
            {
                pic.Hovered = pic.ZoomRect.Contains(e.X, e.Y);
            }

            // mx and my are the cursor's offset in screen pixels from the zoomed mask centre.
            // AutoScrollPosition is negative when scrolled, so subtracting it adds the scroll
            // distance back. The values stay in fields because MouseDown reads them.
            sp = panelBack.AutoScrollPosition;
            mx = e.X - (int)(pic.Mask.Center.X * pic.Zoom) - sp.X;
            my = e.Y - (int)(pic.Mask.Center.Y * pic.Zoom) - sp.Y;
            mr = Tools.Hypot(mx, my);
            // ma is in degrees with y flipped, so counter-clockwise is positive, within -180..180.
            // For example, a cursor 10 px right of and 10 px above the centre gives 45°. At the
            // exact centre the angle is set to 0.
            ma = mr > 0 ? Math.Atan2(-my, mx) * 180.0 / Math.PI : 0.0;

            // Hover zones are only tested when no drag, rotate or resize is under way. During an
            // operation all three hover flags stay cleared.
            if (pic.Hovered && !pic.Mask.Dragging && !pic.Mask.Rotating && !pic.Mask.Resizing)
            {
                // The rotate handle is hot within 2° of the mask angle on either side, with the
                // difference taken modulo one turn, so 359° and -1° are treated alike.
                double dRot = Math.Abs(ma - pic.Mask.Angle) % 360;
                pic.Mask.HoverRot = dRot < 2 || dRot > 358;
                // Rotate takes priority over resize, and resize over move. The resize zone is
                // within 2 screen pixels of the zoomed limit circle. The move zone is anywhere
                // inside the zoomed RadiusCenter.
                pic.Mask.HoverRsz = !pic.Mask.HoverRot && Math.Abs(mr - (pic.Mask.RadiusLimit * pic.Zoom)) < 2;
                pic.Mask.HoverDrg = !pic.Mask.HoverRsz && !pic.Mask.HoverRot && (mr <= pic.Mask.RadiusCenter * pic.Zoom);
            }
            else
            {
                pic.Mask.HoverDrg = pic.Mask.HoverRot = pic.Mask.HoverRsz = false;
            }

            if (pic.Mask.Dragging)
            {
                // DragStart holds the grab offset from the centre, so the new centre is the old
                // one plus the cursor's travel divided by Zoom. For example, at zoom 2, a 20 px
                // cursor move shifts the centre by 10 image pixels without any jump at the start.
                pic.Mask.Center = new Point((int)((e.X - pic.Mask.DragStart.X) / pic.Zoom),
                    (int)((e.Y - pic.Mask.DragStart.Y) / pic.Zoom));
                // The polar offset is recomputed against the moved centre so that the cursor
                // readout below uses it.
                mx = e.X - (int)(pic.Mask.Center.X * pic.Zoom) - sp.X;
                my = e.Y - (int)(pic.Mask.Center.Y * pic.Zoom) - sp.Y;
                mr = Tools.Hypot(mx, my);
                ma = mr > 0 ? Math.Atan2(-my, mx) * 180.0 / Math.PI : 0.0;
            }

            if (pic.Mask.Rotating)
            {
                // The cast truncates toward zero: 45.9 becomes 45 and -45.9 becomes -45.
                pic.Mask.Angle = (int)ma;
            }

            int v;
            if (pic.Mask.Resizing)
            {
                // The radius is converted to image pixels. Anything under 10 becomes 0 and
                // anything over the picture width is capped there. For example, at zoom 2 a 15 px
                // distance gives 7, which is then set to 0.
                v = (int)(mr / pic.Zoom);
                if (v < 10) v = 0;
                if (v > pic.Width) v = pic.Width;
                pic.Mask.RadiusLimit = v;
            }

            if (pic.Hovered)
            {
                bool f = !(pic.Mask.Dragging || pic.Mask.Rotating || pic.Mask.Resizing);
                // Coordinates are passed in image pixels with y negated so that up is positive.
                // Here the angle is rounded, not truncated. The flag is true only when no mask
                // operation is in progress.
                SetCursor((int)(mx / pic.Zoom), -(int)(my / pic.Zoom), (int)(mr / pic.Zoom), (int)Math.Round(ma), f);
            }
        }

        private void panelBack_MouseLeave(object sender, EventArgs e)
        {
            // Only the picture area is repainted, and only if a hover highlight was showing.
            if (pic.Mask.HoverDrg || pic.Mask.HoverRot || pic.Mask.HoverRsz)
            {
                pic.Mask.HoverDrg = pic.Mask.HoverRot = pic.Mask.HoverRsz = false;
                panelBack.Invalidate(pic.ZoomRect, false);
            }
        }

        private void panelBack_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (pic.Mask.HoverDrg)
                {
                    // This uses the mx, my and sp stored by the most recent MouseMove. DragStart
                    // is the cursor's offset from the zoomed centre in client coordinates, with
                    // scroll removed, and the drag step in MouseMove divides by Zoom against it.
                    pic.Mask.DragStart = new Point(mx + sp.X, my + sp.Y);
                    pic.Mask.Dragging = true;
                }
                if (pic.Mask.HoverRot)
                {
                    pic.Mask.Rotating = true;
                }
                if (pic.Mask.HoverRsz)
                {
                    pic.Mask.Resizing = true;
                }
            }
        }

        private void panelBack_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends every mask operation and clears all hover flags.
                // The next MouseMove works out hover again.
                pic.Mask.HoverDrg = pic.Mask.HoverRot = pic.Mask.HoverRsz = false;
                pic.Mask.Dragging = pic.Mask.Rotating = pic.Mask.Resizing = false;
                panelBack.Invalidate(pic.ZoomRect, false);
            }
        }

        private void panelBack_Paint(object sender, PaintEventArgs e)
        {
            // The version text is drawn before the scroll transform, so it stays at the top-left
            // whatever the scroll position.
            TextRenderer.DrawText(e.Graphics, AppInfo.VersionText(VersionFormats.Default),
                this.Font, new Point(6, 4), Color.White, Color.Transparent,
                TextFormatFlags.NoClipping | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
            // Picture painting is skipped while pic.Changing is set. PicMask_Changed sets it
            // around size changes to other controls that can trigger a repaint.
            if (!pic.IsEmpty && !pic.Changing)
            {
                e.Graphics.TranslateTransform(panelBack.AutoScrollPosition.X, panelBack.AutoScrollPosition.Y);
                pic.Paint(e.Graphics);
            }
        }

        private void cmPicture_Opening(object sender, CancelEventArgs e)
        {
            // The picture context menu is cancelled unless the cursor is over the picture.
            if (!pic.Hovered)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each of these three tick handlers just hides its timed overlay.
        /// </summary>
        private void timerContact_Tick(object sender, EventArgs e)
        {
            HideContactArea();
        }

        private void timerOverburns_Tick(object sender, EventArgs e)
        {
            HideOverburns();
        }

        private void timerUsrThickMark_Tick(object sender, EventArgs e)
        {
            HideUsrThickMark();
        }

        private void PicMask_Changed(object sender, MaskEventArgs e)
        {
            if (!pic.IsEmpty)
            {
                // A null sender repaints the whole client area; any other sender repaints only the
                // picture rectangle. When UpdatePicture is set, Update forces that paint to happen
                // now rather than later.
                panelBack.Invalidate(sender != null ? pic.ZoomRect : panelBack.ClientRectangle, false);
                if (e.UpdatePicture)
                {
                    panelBack.Update();
                }
            }

            // Each status field is written, and its grid row refreshed, only when it differs from
            // the mask. This keeps Status_ParamChanged from bouncing the same value back.
            if (status.CenterX != pic.Mask.Center.X)
            {
                status.CenterX = pic.Mask.Center.X;
                pwStatus.UpdateParams("CenterX");
            }

            if (status.CenterY != pic.Mask.Center.Y)
            {
                status.CenterY = pic.Mask.Center.Y;
                pwStatus.UpdateParams("CenterY");
            }

            if (status.CenterAng != pic.Mask.Angle)
            {
                status.CenterAng = pic.Mask.Angle;
                pwStatus.UpdateParams("CenterAng");
            }

            if (status.CenterRad != pic.Mask.RadiusLimit)
            {
                status.CenterRad = pic.Mask.RadiusLimit;
                pwStatus.UpdateParams("CenterRad");
            }

            // panelCalibrationModel's Resize handler writes its ClientWidth back into RadiusLimit,
            // which at that point is the same value. pic.Changing suppresses picture painting
            // while the panel resizes.
            if (panelCalibrationModel.ClientWidth != pic.Mask.RadiusLimit)
            {
                pic.Changing = true;
                panelCalibrationModel.ClientWidth = pic.Mask.RadiusLimit;
                pic.Changing = false;
            }

            if (pwResults.RangeXMax != pic.Mask.RadiusLimit)
            {
                pic.Changing = true;
                pwResults.RangeXMax = pic.Mask.RadiusLimit;
                pic.Changing = false;
            }

            // Results are updated before Integrate runs.
            if (e.ProfileChanged)
            {
                UpdateResults(true, true);
                Integrate();
            }
        }

        /// <summary>
        /// Copies an edited status field into the picture values or mask, the reverse of
        /// PicMask_Changed. Field names not listed are ignored.
        /// </summary>
        public void Status_ParamChanged(object sender, AParamEventArgs e)
        {
            switch (e.Param.FieldName)
            {
                case "Resolution":
                    pic.Values.DefaultDPMM = status.Resolution;
                    break;
                // CenterX and CenterY both rebuild the centre from both status fields, so editing
                // one keeps the other.
                case "CenterX":
                case "CenterY":
                    pic.Mask.Center = new Point(status.CenterX, status.CenterY);
                    break;
                case "CenterAng":
                    pic.Mask.Angle = status.CenterAng;
                    break;
                case "CenterRad":
                    pic.Mask.RadiusLimit = status.CenterRad;
                    break;
                case "Load":
                    pic.Values.Load.Actual = status.Load;
                    break;
                case "Ball":
                    pic.Values.Ball.Actual = status.Ball;
                    break;
                case "Disc":
                    pic.Values.Disc.Actual = status.Disc;
                    break;
                case "Traction":
                    pic.Values.Traction = status.Traction;
                    break;
                case "Spacer":
                    // Spacer is stored as a whole magnitude, so -3.7 becomes 3.
                    pic.Values.Spacer = (int)Math.Abs(status.Spacer);
                    break;
                case "Temperature":
                    pic.Values.Temperature = status.Temperature;
                    break;
                // U1 to U7 map to the zero-based User slots 0 to 6.
                case "U1":
                    pic.Values.User[0] = status.U1;
                    break;
                case "U2":
                    pic.Values.User[1] = status.U2;
                    break;
                case "U3":
                    pic.Values.User[2] = status.U3;
                    break;
                case "U4":
                    pic.Values.User[3] = status.U4;
                    break;
                case "U5":
                    pic.Values.User[4] = status.U5;
                    break;
                case "U6":
                    pic.Values.User[5] = status.U6;
                    break;
                case "U7":
                    pic.Values.User[6] = status.U7;
                    break;
            }
        }

        /// <summary>
        /// These three handlers each write one optical setting into project.Axc and mark the
        /// project changed.
        /// </summary>
        private void numWavelength_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.WaveLength = (int)numWaveLength.Value;
            ProjectChanged(true);
        }

        /// <summary>
        /// numIndexX1000 and numRefract both write IndexX1000, so whichever changed last sets the
        /// value.
        /// </summary>
        private void numIndex1000_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.IndexX1000 = (int)numIndexX1000.Value;
            ProjectChanged(true);
        }

        private void numPhaseX100_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.PhaseX100 = (int)numPhaseX100.Value;
            ProjectChanged(true);
        }

        private void panelCalibrationInfo_Paint(object sender, PaintEventArgs e)
        {
            // The separator colour is panelProjectInfo's background shifted by -Tools.Contrast,
            // the same as the other panel separators.
            pen.Color = Tools.AdjustColor(panelProjectInfo.BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, 0, 0, panelCalibrationInfo.Height - 1);
        }

        private void panelCalibrationModel_Resize(object sender, EventArgs e)
        {
            // The toolbar is repainted during the resize. The mask's limit radius then follows the
            // panel's width, which is the reverse of the width sync in PicMask_Changed.
            toolStripCalibration2.Update();

            pic.Mask.RadiusLimit = panelCalibrationModel.ClientWidth;
        }
        private void panelCalibrationModel_Click(object sender, EventArgs e)
        {
            // The Profiles panel is requested with the opposite of the button's current checked
            // state.
            ShowPanel(PanelTypes.Profiles, !tsbCalibSelectProfiles.Checked);
        }
        private void panelCalibrationMain_Resize(object sender, EventArgs e)
        {
            int w = panelCalibrationMain.ClientRectangle.Width;
            // ar is the same horizontal scale the chart uses. The number box is placed just right
            // of the chart's y axis at thickness 40. For example, w 600, marginCal 20 and Length
            // 540 give ar ≈ 1.036, so x = 41 + 20 + 2 = 63.
            float ar = (float)(w - marginCal) / (float)(Calib.Length + marginCal);
            numCalibProfile.Location = new Point((int)(40f * ar) + marginCal + 2, 1);
        }

        private void numCalibProf_ValueChanged(object sender, EventArgs e)
        {
            // Invalidate followed by Update makes the chart redraw at once for the newly chosen
            // profile.
            panelCalibrationMain.Invalidate(false);
            panelCalibrationMain.Update();
        }

        private void panelCalibrationModel_Paint(object sender, PaintEventArgs e)
        {
            // The black box is one row shorter than the panel, which leaves the bottom row for the
            // separator line.
            Rectangle r = new Rectangle(0, 0, panelCalibrationModel.ClientWidth, panelCalibrationModel.ClientHeight - 1);

            pen.Color = Tools.AdjustColor(panelProjectInfo.BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, r.Height, r.Width - 1, r.Height);
            e.Graphics.FillRectangle(Brushes.Black, r);

            // When a data source name is set, it is shown, cut with an ellipsis if too long.
            // Otherwise the extremes image is drawn centred vertically and clipped to the box.
            if (!string.IsNullOrEmpty(Calib.DataSource))
            {
                #region Print extra data

                Rectangle rt = new Rectangle(r.Left + 3, r.Top, r.Width - 5, r.Height - 1);
                TextFormatFlags fmt = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

                TextRenderer.DrawText(e.Graphics, string.Format("model: {0}", Calib.DataSource),
                    this.Font, rt,
                    Color.Yellow, Color.Transparent, fmt);

                #endregion
            }
            else /* Print extremes */
            {
                e.Graphics.SetClip(r);
                e.Graphics.DrawImage(Calib.ImgExtremes, 0,
                    (r.Height - Calib.ImgExtremes.Height) / 2);
            }
        }

        private void panelCalibrationColor_Paint(object sender, PaintEventArgs e)
        {
            Rectangle r = new Rectangle(2, 0, panelCalibrationColor.Width - 4, panelCalibrationColor.Height - 2);
            // The swatch uses the scale colour at refThickness, truncated to a whole index.
            brush.Color = ColorTranslator.FromWin32(Eval.cell[1, (int)refThickness]);
            e.Graphics.FillRectangle(brush, r);

            TextFormatFlags fmt = TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;

            // The text is drawn twice, first in black offset by 1 px and then in white, which
            // gives it a shadow that reads on any swatch colour.
            r.Offset(1, 1);
            TextRenderer.DrawText(e.Graphics, string.Format("{0:0.0} nm", refThickness),
                this.Font, r, Color.Black, Color.Transparent, fmt);
            r.Offset(-1, -1);
            TextRenderer.DrawText(e.Graphics, string.Format("{0:0.0} nm", refThickness),
                this.Font, r, Color.White, Color.Transparent, fmt);
        }

        private void panelCalibrationMain_Paint(object sender, PaintEventArgs e)
        {
            #region Init

            Rectangle r = panelCalibrationMain.ClientRectangle;
            Rectangle tr;
            int h = r.Height, w = r.Width;
            int scrX, scrY, ext;
            int fh = fontChart.Height;
            // A value v maps to row h - ar_v * (v + 70), so the panel shows -70 at the bottom to
            // 110 at the top. Thickness t maps to column t * ar_h + marginCal.
            float ar_v = h / 180f;
            float ky = -70f * ar_v;
            float ar_h = (float)(w - marginCal) / (float)(Calib.Length + marginCal);

            #endregion

            #region Mesh

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            pen.Color = colorAxes;
            TextFormatFlags fmt = TextFormatFlags.NoClipping | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;

            // The x axis sits on the row for value 0 and starts 4 px left of the y axis at
            // thickness 40.
            scrY = h + (int)ky;
            e.Graphics.DrawLine(pen, (int)(40f * ar_h) - 4 + marginCal, scrY, w - 1 - marginCal, scrY);
            // Ticks fall every 10 thickness units from 50 to 1500: 4 px every 100, 2 px every 50,
            // and 1 px otherwise.
            for (ext = 5; ext <= 150; ext++)
            {
                scrX = (int)(ext * 10 * ar_h) + marginCal;
                int tickLength = ((ext % 10) == 0) ? 4 : (((ext % 5) == 0) ? 2 : 1);
                e.Graphics.DrawLine(pen, scrX, scrY - tickLength, scrX, scrY + tickLength);
            }

            e.Graphics.DrawLine(pen, (int)(40 * ar_h) + marginCal, 0, (int)(40f * ar_h) + marginCal, h - 1);
            // The y ticks run from -100 to 300, with a label every 50. Ticks beyond the visible
            // -70..110 band fall outside the panel.
            for (ext = -10; ext <= 30; ext++)
            {
                scrY = h - (int)(ar_v * 10f * ext - ky);
                int tickLength = (ext % 5) == 0 ? 4 : 2;
                e.Graphics.DrawLine(pen, (int)(40f * ar_h) - tickLength + marginCal, scrY, (int)(40f * ar_h) + marginCal, scrY);
                if ((ext % 5) == 0)
                {
                    tr = new Rectangle(0, scrY - fh / 2, (int)(40f * ar_h) - 6 + marginCal, scrY + fh / 2);
                    TextRenderer.DrawText(e.Graphics, (ext * 10).ToString(), fontChart, tr, SystemColors.WindowText, Color.Transparent, fmt | TextFormatFlags.Right);
                }
            }

            #endregion

            #region Calibration Profiles

            int x = (int)numCalibProfile.Value;

            if (tsbCalibShowProfile.Checked)
            {
                // Each of the 13 max and min positions is doubled into thickness units. A line is
                // drawn only when the doubled position is strictly between 0 and Calib.Length.
                for (ext = 0; ext <= 12; ext++)
                {
                    if (((2 * Calib.maxpos[x, ext]) > 0) &&
                       ((2 * Calib.maxpos[x, ext]) < Calib.Length))
                    {
                        pen.Color = colorSerieMax;
                        scrX = (int)((2 * Calib.maxpos[x, ext]) * ar_h);
                        e.Graphics.DrawLine(pen, scrX, 0, scrX, h + (int)ky);
                    }

                    if (((2 * Calib.minpos[x, ext]) > 0) &&
                       ((2 * Calib.minpos[x, ext]) < Calib.Length))
                    {
                        pen.Color = colorSerieMin;
                        scrX = (int)((2 * Calib.minpos[x, ext]) * ar_h);
                        e.Graphics.DrawLine(pen, scrX, 0, scrX, h + (int)ky);
                    }

                    e.Graphics.DrawLine(Pens.Red, (int)(ext * ar_h), h - (int)(ar_v * Eval.ctab[ext].R - ky), (int)(ext * ar_h), h - (int)(ar_v * Eval.ctab[ext].R - ky));
                }
            }

            // This paint rewrites the shared Eval.ctab for 1..Calib.Length, so anything reading
            // ctab later sees the data last plotted. With a profile shown, ext / 2 makes each pair
            // of steps share one sample; for example, steps 2 and 3 both read index 1.
            for (ext = 1; ext <= Calib.Length; ext++)
            {
                if (!tsbCalibShowProfile.Checked)
                {
                    Eval.ctab[ext] = Eval.celd[ext];
                }
                else
                {
                    Eval.ctab[ext].R = Calib.kalibr[ext / 2, x].R;
                    Eval.ctab[ext].G = Calib.stab[ext / 2, x] / 10d;
                    Eval.ctab[ext].B = Calib.kalibr[ext / 2, x].V / 10d;
                }

                // The point arrays are zero-based, so step ext goes in slot ext - 1, and they need
                // Calib.Length entries.
                ptCalR[ext - 1].X = ptCalG[ext - 1].X = ptCalB[ext - 1].X = (int)((ext - 1) * ar_h + marginCal);

                ptCalR[ext - 1].Y = h - (ar_v * (float)Eval.ctab[ext].R - ky);
                ptCalG[ext - 1].Y = h - (ar_v * (float)Eval.ctab[ext].G - ky);
                ptCalB[ext - 1].Y = h - (ar_v * (float)Eval.ctab[ext].B - ky);
            }

            // Dibujo

            pen.Width = cfg.ChartLineWidth;
            e.Graphics.SmoothingMode = cfg.Antialiasing ? System.Drawing.Drawing2D.SmoothingMode.AntiAlias : System.Drawing.Drawing2D.SmoothingMode.None;
            pen.Color = Tools.SerieColorR;
            // The pen is shared by every paint handler, so its width and smoothing are reset after
            // the three series are drawn.
            e.Graphics.DrawLines(pen, ptCalR);
            pen.Color = Tools.SerieColorG;
            e.Graphics.DrawLines(pen, ptCalG);
            pen.Color = Tools.SerieColorB;
            e.Graphics.DrawLines(pen, ptCalB);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            pen.Width = 1;

            fmt = TextFormatFlags.NoPrefix | TextFormatFlags.Right | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
            // The legend is a box 200 px wide, 6 px from the right edge, with one line per font
            // height.
            tr = new Rectangle(r.Width - 206, r.Top + 3, 200, fh);

            if (!tsbCalibShowProfile.Checked)
            {
                TextRenderer.DrawText(e.Graphics, "L*",
                    fontChart, tr, Tools.SerieColorR, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "a*",
                    fontChart, tr, Tools.SerieColorG, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "b*",
                    fontChart, tr, Tools.SerieColorB, Color.Transparent, fmt);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, "L*",
                    fontChart, tr, Tools.SerieColorR, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "Spline",
                    fontChart, tr, Tools.SerieColorG, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "Surface",
                    fontChart, tr, Tools.SerieColorB, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "Min",
                    fontChart, tr, colorSerieMin, Color.Transparent, fmt);
                tr.Offset(0, fh);
                TextRenderer.DrawText(e.Graphics, "Max",
                    fontChart, tr, colorSerieMax, Color.Transparent, fmt);
            }

            #endregion

            #region Markers

            // The dash style is set back to solid afterwards so other users of the shared pen draw
            // solid lines.
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            pen.Color = colorMarkerCal;
            scrX = (int)(refThickness * ar_h) + marginCal;
            e.Graphics.DrawLine(pen, scrX, 0, scrX, r.Height - 1);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            #endregion
        }

        private void panelCalibrationMain_MouseMove(object sender, MouseEventArgs e)
        {
            // step is the inverse of the chart's horizontal scale. For example, Width 600,
            // marginCal 20 and Length 540 give step 560 / 580 ≈ 0.966, so e.X 300 gives 289. The
            // clamp keeps the result within 0..Calib.Length.
            double step = (double)(Calib.Length + marginCal) / (double)(panelCalibrationMain.Width - marginCal);
            int newval = (int)(e.X * step);
            if (newval < 0) newval = 0;
            if (newval > Calib.Length) newval = Calib.Length;
            if (refThickness != newval)
            {
                SetRefThickness(newval);
            }
        }

        private void toolStripPanelButton_Click(object sender, EventArgs e)
        {
            SenderInfo info = GetSenderInfo(sender);
            // The menu item's Tag chooses the panel. Tag 102 toggles project info against the
            // saved setting, and unknown tags do nothing.
            switch (Convert.ToInt32(info.Tag))
            {
                case 101: ShowPanel(PanelTypes.Project, false); break;
                case 102: ShowPanel(PanelTypes.ProjectInfo, !cfg.ProjectInfo); break;
                case 201: ShowPanel(PanelTypes.Calibration, false); break;
            }
        }

        private void panelProjectInfo_Paint(object sender, PaintEventArgs e)
        {
            pen.Color = Tools.AdjustColor(panelProjectInfo.BackColor, -Tools.Contrast);
            e.Graphics.DrawLine(pen, 0, panelProjectInfo.Height - 1, panelProjectInfo.Width - 1, panelProjectInfo.Height - 1);
        }

        private void textBoxInfo_TextChanged(object sender, EventArgs e)
        {
            project.Description = textBoxInfo.Text;
            ProjectChanged(true);
        }

        private void numElasticity_ValueChanged(object sender, EventArgs e)
        {
            // Changes to the contact parameters refresh the contact overlay and mark the project
            // changed. Results are updated only when results page 2 is showing.
            project.Axc.Elasticity = (int)numElasticity.Value;
            ShowContactArea();
            ProjectChanged(true);
            if (cfg.ResultsPage == 2)
            {
                UpdateResults(true, false);
            }
        }

        private void numRefract_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.IndexX1000 = (int)numRefract.Value;
            ProjectChanged(true);
            if (cfg.ResultsPage == 2)
            {
                UpdateResults(true, false);
            }
        }

        private void numRadius_ValueChanged(object sender, EventArgs e)
        {
            // The radius is stored as the input times 1000 and the ellipticity as the input times
            // 100, both truncated. For example, 12.3456 gives 12345. Both are read together, so
            // the ellipticity handler reuses this method.
            pic.Values.Ball.Radius = (int)(numRadius.Value * 1000);
            pic.Values.Ball.Ellipticity = (int)(numEllipticity.Value * 100);
            ShowContactArea();
            ProjectChanged(true);
            if (cfg.ResultsPage == 2)
            {
                UpdateResults(true, false);
            }
        }

        private void numViscosity_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.EtaX1000 = (int)(numViscosity.Value * 1000);
            ShowContactArea();
            ProjectChanged(true);
            if (cfg.ResultsPage == 2)
            {
                UpdateResults(true, false);
            }
        }

        private void numViscPressCoef_ValueChanged(object sender, EventArgs e)
        {
            project.Axc.AlphaX100 = (int)(numViscPressCoef.Value * 100);
            ShowContactArea();
            ProjectChanged(true);
            if (cfg.ResultsPage == 2)
            {
                UpdateResults(true, false);
            }
        }

        private void numEllipticity_ValueChanged(object sender, EventArgs e)
        {
            // A null EventArgs is enough because numRadius_ValueChanged does not read it.
            numRadius_ValueChanged(sender, null);
        }

        private void cmiGridFrames_Click(object sender, EventArgs e)
        {
            SenderInfo info = GetSenderInfo(sender);

            int t = Convert.ToInt32(info.Tag);
            switch (t)
            {
                // Tags 101 and 102 act as a radio pair between all frames and selected frames
                // only.
                case 101:
                    cmiFramesListAll.Checked = true;
                    cmiFramesListSelected.Checked = false;
                    gridFrames.SelectedOnly = false;
                    break;
                case 102:
                    cmiFramesListAll.Checked = false;
                    cmiFramesListSelected.Checked = true;
                    gridFrames.SelectedOnly = true;
                    break;
                case 103: SelectFrames(true); break;
                case 104: SelectFrames(false); break;
                case 105:
                    if (DlgFrameSelect.Execute(this))
                    {
                        ApplyCustomFrameSelection();
                    }
                    break;
                case 106:
                    InternalConvertFrames(FrameFormats.Raw512);
                    break;
                case 107:
                    InternalConvertFrames(FrameFormats.Bmp_24bit);
                    break;
                case 108:
                    InternalConvertFrames(FrameFormats.Png_24bit);
                    break;
                case 109:
                    InternalConvertFrames(FrameFormats.Jpg_24bit);
                    break;
                case 110:
                    InternalConvertFrames(FrameFormats.Bmp_32bit);
                    break;
                case 111: Tools.NA(); break;
                // Tags 112 and 113 flip a saved setting and copy it to both the menu check and the
                // grid.
                case 112:
                    cfg.ProjectFrameInfo = !cfg.ProjectFrameInfo;
                    cmiFramesShowInfo.Checked = gridFrames.ShowInfo = cfg.ProjectFrameInfo;
                    break;
                case 113:
                    cfg.ProjectFrameTime = !cfg.ProjectFrameTime;
                    cmiFramesShowTime.Checked = gridFrames.ShowTime = cfg.ProjectFrameTime;
                    break;
            }
        }
        private void cmGridValues_Click(object sender, EventArgs e)
        {
            ToolStripItem tsmi = (ToolStripItem)sender;
            // Tag -1 restores the default value columns before the current menu choices are synced
            // to the results window.
            if (Convert.ToInt32(tsmi.Tag) == -1)
            {
                SetDefaultValues();
            }

            ValuesSelectionChanged(cmGridValues.Items, pwResults.ValuesMenuItems);
            pwResults.UpdateValuesGridColumns();
        }
        private void gridFrames_RowsChanged(object sender, EventArgs e)
        {
            UpdateFramesInfo();
            // Rows can change before pwResults exists, so the results grid is only touched once it
            // does.
            if (pwResults != null)
            {
                pwResults.UpdateValuesGridRows();
                if (cfg.ResultsPage == 2)
                {
                    UpdateResults(true, false);
                }
            }
        }
        private void gridFrames_KeyDown(object sender, KeyEventArgs e)
        {
            AxfData af;
            switch (e.KeyCode)
            {
                // Enter alone reloads the current frame and Ctrl+Enter replaces it, each only when
                // its toolbar button is enabled. The key is marked handled even when no frame is
                // current, so the grid's own Enter handling never runs.
                case Keys.Enter:
                    af = gridFrames.GetCurrentFrame();
                    if (af != null)
                    {
                        if (!e.Control && tsbFrameReload.Enabled)
                        {
                            ReloadFrame(af);
                        }
                        if (e.Control && tsbFrameReplace.Enabled)
                        {
                            ReplaceFrame(af, true);
                        }
                    }
                    e.Handled = true;
                    break;
            }
        }
    }
    #endregion

}
