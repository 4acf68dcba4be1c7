/*
 * Shows the application's shared message list in a one-column grid whose cells are painted by
 * hand, with each row's GlobalMsg kept in its Tag. SetMessages rebuilds the grid from mf.Messages
 * using the three type filters in the context menu, while UpdateMessages appends only the entries
 * after the last one shown. Both wrap row changes in BeginUpdate/EndUpdate so the paint handler
 * skips drawing, then select the last row and enable or disable the copy, save and clear items.
 * Menu clicks are dispatched on numeric Tags to filtering, clipboard copy, text or CSV export, and
 * clearing the shared list.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace Selsanix
{
    public partial class PWMessages : PanelWindow
    {
        /// <summary>
        /// Pixel spacing for cell painting: margin is the gap on each side of a column divider
        /// line, widthMarker reserves the left strip for the selection arrow, widthIcon is the icon
        /// size and widthModule the fixed width of the module column.
        /// </summary>
        private const int margin = 3;
        private const int widthMarker = 13;
        private const int widthIcon = 16;
        private const int widthModule = 200;

        /// <summary>
        /// Written in place of a Divider message in text output, and as the quoted last field of a
        /// Divider row in CSV.
        /// </summary>
        private const string divider = "-------------------------------------------------------------";

        /// <summary>
        /// While true, grid_CellPainting still marks cells as handled but draws nothing, so rows
        /// can be rebuilt without partial repaints.
        /// </summary>
        private bool disablePaint;
        private Pen pen;
        private SolidBrush brush;
        /// <summary>
        /// The same flags are used to measure widthTime and to draw the time, so the measured width
        /// matches the drawn text.
        /// </summary>
        private TextFormatFlags tf;
        /// <summary>
        /// Stays 0 until PWMessages_Load measures it; the time column is laid out leftward from the
        /// cell's right edge using this width.
        /// </summary>
        private int widthTime;
        /// <summary>
        /// Field separator for CSV export and its header line.
        /// </summary>
        private string listSepar;

        #region Init

        public PWMessages(MainForm aMainForm)
        {
            InitializeComponent();
            InitPanel(aMainForm, PanelTypes.Messages, "Messages");

            disablePaint = false;
            Tools.ActivateDoubleBuffer(grid);

            // Created once and only recolored on each cell paint; both are released in Dispose.
            pen = new Pen(this.ForeColor);
            brush = new SolidBrush(this.BackColor);

            tf =    TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine |
                    TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.NoPadding;

            // If the culture's list separator cannot be read, a comma is used.
            try { listSepar =  Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator; }
            catch { listSepar = ","; }

        }

        public override void UpdateAppearance()
        {
            base.UpdateAppearance();
            
            // Row painting fills unselected rows with grid.BackgroundColor, so this also sets the
            // row color.
            grid.BackgroundColor = ColorTranslator.FromHtml(cfg.WindowColor);
        }

        /// <summary>
        /// Measures the pixel width of a sample time string once; every time is padded to two-digit
        /// fields, so one sample sets the width of the time column.
        /// </summary>
        private void PWMessages_Load(object sender, EventArgs e)
        {
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                DateTime dt = new DateTime(2000, 12, 31, 0, 0, 0);
                widthTime = TextRenderer.MeasureText(g, TimeToText(dt), this.Font, Size.Empty, tf).Width;                
            }
        }
        #endregion

        #region GUI evts
        /// <summary>
        /// Tags are strings, converted to int here. Items 101 to 103 are CheckOnClick, so their
        /// Checked state has already toggled when Click fires and SetMessages rebuilds with the new
        /// filter.
        /// </summary>
        private void cmItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;

            switch (Convert.ToInt32(mi.Tag))
            {
                case 101:       //msgs
                case 102:       //warnings
                case 103:       //errors
                    SetMessages();
                    break;
                case 104:       //copy current
                    CopyCurrent();
                    break;
                case 105:       //copy all
                    CopyAll();
                    break;
                case 106:       //save text
                    // The single dialog is shared by both exports, so title, filter and default
                    // file name are set on every use.
                    saveFileDialog.Title= "Save Message Log";
                    saveFileDialog.Filter = "Text files|*.txt";
                    saveFileDialog.FileName = string.Format("{0}_log.txt", AppInfo.Name);
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        SaveToFile(saveFileDialog.FileName, false);
                    break;
                case 107:       //save csv
                    saveFileDialog.Title = "Save Message Log";
                    saveFileDialog.Filter = "CSV files|*.csv";
                    saveFileDialog.FileName = string.Format("{0}_log.csv", AppInfo.Name);
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        SaveToFile(saveFileDialog.FileName, true);
                    break;
                case 108:       //clear
                    // Empties the shared list held by the main form, not only the grid; the
                    // rebuild that follows then leaves the grid empty.
                    mf.Messages.Clear();
                    SetMessages();
                    break;
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides this panel through the main form; Handled stops the grid from
            // processing the key further.
            if (e.KeyCode == Keys.Escape && this.Visible)
            {
                e.Handled = true;
                mf.ShowPanel(PanelTypes.Messages, false);
            }
        }

        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // On a right-click, the clicked row's cell is marked selected before the context menu
            // opens; header clicks have index -1 and are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Right &&
                e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                grid.Rows[e.RowIndex].Cells[0].Selected = true;
            }
        }

        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells keep default painting.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            Rectangle cr = e.CellBounds;

            // Handled is set before the disablePaint check, so default painting is suppressed even
            // while updates are in progress.
            e.Handled = true;

            if (disablePaint)
                return;
 
            //general info

            GlobalMsg m = (GlobalMsg)grid.Rows[e.RowIndex].Tag;
            bool divider = m.Type == MsgTypes.Divider;
            
            // The highlight colors apply only while the grid has focus; the marker arrow below
            // checks selection alone, so it still shows when the grid is unfocused.
            bool selected = ((e.State & DataGridViewElementStates.Selected) > 0) && grid.Focused;

            Color colorBack = grid.BackgroundColor;
            Color colorFore = e.CellStyle.ForeColor;
            Color colorLine = e.CellStyle.BackColor;

            // Divider rows never take the highlight colors.
            if (selected && !divider)
            {
                colorBack = SystemColors.Highlight;
                colorFore = SystemColors.HighlightText;
                colorLine = Tools.AdjustColor(e.CellStyle.BackColor, -Tools.Contrast);
            }
            else
            {
                // Column divider lines are the row background darkened by Tools.Contrast.
                colorLine = Tools.AdjustColor(colorBack, -Tools.Contrast);
            }

            //clear back
            brush.Color = colorBack;
            e.Graphics.FillRectangle(brush, cr);

            pen.Color = colorLine;
            Rectangle rt;

            //draw marker
            Rectangle rm = new Rectangle(cr.Left, cr.Top, widthMarker - 3, cr.Height);
            if ((e.State & DataGridViewElementStates.Selected) > 0)
            {
                Tools.DrawXPArrow(e.Graphics, rm, colorFore, ArrowDirection.Right);
            }

            // A divider row is a one-pixel line at mid-height, starting at widthMarker and fading
            // horizontally from the highlight color to transparent; nothing else is drawn for it.
            if (divider)
            {
                //draw divider
                rt = new Rectangle(widthMarker, cr.Top + cr.Height / 2,
                                   cr.Width - widthMarker - 2 * margin, 1);
                Color col = SystemColors.Highlight;

                Tools.DrawGrad(e.Graphics, rt, col, Color.FromArgb(0, col), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                return;
            }

            //draw time
            rt = new Rectangle(cr.Right - widthTime - margin, cr.Top, widthTime, cr.Height);
            TextRenderer.DrawText(e.Graphics, TimeToText(m.Time), this.Font, rt, colorFore, Color.Transparent, tf);
            e.Graphics.DrawLine(pen, rt.Left - margin, rt.Top, rt.Left - margin, rt.Bottom - 1);
            
            //draw module
            rt = new Rectangle(rt.Left - margin - widthModule - margin, cr.Top, widthModule, cr.Height);
            TextRenderer.DrawText(e.Graphics, m.Module, this.Font, rt, colorFore, Color.Transparent, tf | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(pen, rt.Left - margin, rt.Top, rt.Left - margin, rt.Bottom - 1);

            //draw icon
            Rectangle ri = new Rectangle(rm.Left + widthMarker, cr.Top, widthIcon + 4, cr.Height);
            Image img = null;
            switch (m.Type)
            {
                case MsgTypes.Info:
                    img = Properties.Resources.img_small_info;
                    break;
                case MsgTypes.Warning:
                    img = Properties.Resources.img_small_warning;
                    break;
                case MsgTypes.Error:
                    img = Properties.Resources.img_small_error;
                    break;
                case MsgTypes.Success:
                    img = Properties.Resources.img_small_success;
                    break;
            }
            if (img != null)
            {
                e.Graphics.DrawImageUnscaled(img, ri.Left, ri.Top + (ri.Height - img.Height) / 2);
                img.Dispose();
            }
            e.Graphics.DrawLine(pen, ri.Right - margin, cr.Top, ri.Right - margin, cr.Bottom - 1);

            //draw msg
            rt = new Rectangle(ri.Right, cr.Top, rt.Left - ri.Right - 2 * margin, cr.Height);
            TextRenderer.DrawText(e.Graphics, m.Text, this.Font, rt, colorFore, Color.Transparent, tf | TextFormatFlags.EndEllipsis);

        }
        #endregion

        #region Functions

        /// <summary>
        /// Stops grid drawing and painting work; every call is paired with EndUpdate in a finally
        /// block.
        /// </summary>
        private void BeginUpdate()
        {
            Tools.EnableControlDrawing(grid, false);
            disablePaint = true;
        }

        private void EndUpdate()
        {
            disablePaint = false;
            Tools.EnableControlDrawing(grid, true);
        }

        private void UpdateControls()
        {
            // Based on the rows currently shown, so when every message is filtered out these items
            // are disabled even if the list holds entries.
            cmiSave.Enabled = cmiCopy.Enabled = cmiClearAll.Enabled = grid.Rows.Count > 0;
        }

        private string TimeToText(DateTime aDateTime)
        {
            // For example 9:05:07 becomes "09:05:07".
            return string.Format("{0:00}:{1:00}:{2:00}", aDateTime.Hour, aDateTime.Minute, aDateTime.Second);
        }

        /// <summary>
        /// The row's Tag holds the message that painting, copying and saving read. A divider row is
        /// 9 px high; other rows take the larger of the font height and 14, rounded up to even, so
        /// a 13 px font gives 14 and a 15 px font gives 16.
        /// </summary>
        private void Append(GlobalMsg aMsg)
        {
            using (DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell())
            {
                cell.Value = aMsg;
                int index = grid.Rows.Add(cell);

                int h = 9;       //divider
                if (aMsg.Type != MsgTypes.Divider)
                {
                    h = Math.Max(this.Font.Height, 14);
                    if (h % 2 != 0) h++;
                }

                grid.Rows[index].Tag = aMsg;
                grid.Rows[index].Height = h;
            }
        }

        private void SelectLast()
        {
            if (grid.Rows.Count > 0)
            {
                grid.Rows[grid.Rows.Count - 1].Cells[0].Selected = true;
            }
        }

        private GlobalMsg GetMsg(int aIndex)
        {
            // An empty grid yields a placeholder of type None with DateTime.MinValue as its time.
            if (grid.Rows.Count > 0)
                return (GlobalMsg)grid.Rows[grid.Rows.Count - 1].Tag;
            else
                return new GlobalMsg(MsgTypes.None, null, null, DateTime.MinValue);
        }

        /// <summary>
        /// Full rebuild from the shared list; only Info, Warning and Error messages are filtered,
        /// so Success and Divider entries always appear. The finally block re-enables painting even
        /// if a step throws.
        /// </summary>
        public void SetMessages()
        {
            BeginUpdate();
            try
            {
                grid.Rows.Clear();

                foreach (GlobalMsg m in mf.Messages)
                {
                    if (m.Type == MsgTypes.Info && !cmiMessages.Checked) continue;
                    if (m.Type == MsgTypes.Warning && !cmiWarnings.Checked) continue;
                    if (m.Type == MsgTypes.Error && !cmiErrors.Checked) continue;
                    
                    Append(m);
                }
            }
            finally
            {
                SelectLast();
                
                EndUpdate();
                UpdateControls();
            }
        }

        /// <summary>
        /// Incremental update. The last shown message is located in mf.Messages with LastIndexOf
        /// and only entries after it are appended: with 10 messages and the last shown at index 7,
        /// indexes 8 and 9 are added. An empty grid, or a message not found, leaves j at -1 so
        /// appending starts from index 0.
        /// </summary>
        public void UpdateMessages()
        {
            int j = -1;
            if (grid.Rows.Count > 0)        //get last index
            {
                j = mf.Messages.LastIndexOf(GetMsg(grid.Rows.Count - 1));
            }

            BeginUpdate();
            try
            {
                for (int i = j + 1; i < mf.Messages.Count; i++)
                {
                    GlobalMsg m = mf.Messages[i];
                    if (m.Type == MsgTypes.Info && !cmiMessages.Checked) continue;
                    if (m.Type == MsgTypes.Warning && !cmiWarnings.Checked) continue;
                    if (m.Type == MsgTypes.Error && !cmiErrors.Checked) continue;

                    Append(m);
                }
            }
            finally
            {
                SelectLast();

                EndUpdate();
                UpdateControls();
            }
        }

        /// <summary>
        /// In CSV, the title is quoted and followed by a blank line and the column names joined by
        /// listSepar; in text, the title ends with a line break and the callers add the blank lines
        /// before each entry.
        /// </summary>
        private string GetHeader(bool aCSV)
        {
            string s = string.Format("Message log from {0} application, version: {1}",
                            AppInfo.Name, AppInfo.Version);
            if (aCSV)
            {
                s = "\"" + s + "\"" + Environment.NewLine + Environment.NewLine;
                s += string.Format("Date{0}Time{0}Type{0}Module{0}Message",
                                    listSepar);
            }
            else
            {
                s += Environment.NewLine;
            }

            return s;
        }


        /// <summary>
        /// Text form is "date hh:mm:ss - Type [Module]" on one line and the message text on the
        /// next; the date follows the current culture's short date format.
        /// </summary>
        private string MsgToTXT(GlobalMsg aMsg)
        {
            if (aMsg.Type == MsgTypes.Divider)
                return divider;

            string sd = string.Format("{0} {1:00}:{2:00}:{3:00}",
                                aMsg.Time.ToShortDateString(), aMsg.Time.Hour, aMsg.Time.Minute, aMsg.Time.Second);

            string st = aMsg.Type == MsgTypes.Divider ? string.Empty : aMsg.Type.ToString();

            string sm = string.Format("{0} [{1}]", st, aMsg.Module);
            
            return string.Format("{0} - {1}", sd, sm) + Environment.NewLine + aMsg.Text;
        }

        /// <summary>
        /// CSV row of five fields: date, time, type, module and the message text in quotes with
        /// inner quotes doubled, so the text He said "hi" becomes "He said ""hi""". A divider gives
        /// four empty fields and the quoted divider line.
        /// </summary>
        private string MsgToCSV(GlobalMsg aMsg)
        {
            if (aMsg.Type == MsgTypes.Divider)
                return string.Format("{0}{0}{0}{0}\"{1}\"", listSepar ,divider);

            string sd = string.Format("{1}{0}{2:00}:{3:00}:{4:00}{0}",
                                listSepar, aMsg.Time.ToShortDateString(), aMsg.Time.Hour, aMsg.Time.Minute, aMsg.Time.Second);

            string sm = aMsg.Text.Replace("\"", "\"\"");

            string st2 = string.Format("{1}{0}{2}{0}", listSepar, aMsg.Type.ToString(), aMsg.Module);

            return string.Format("{0}{1}\"{2}\"", sd, st2,  sm);
        }

        private void CopyCurrent()
        {
            // Acts on the grid's current row, or does nothing when there is none.
            if (grid.CurrentRow != null)
            {
                GlobalMsg m = (GlobalMsg)grid.CurrentRow.Tag;
                string s = MsgToTXT(m);

                try { Clipboard.SetText(s); }
                catch (Exception ex)
                {
                    DlgMsg.Error("Cannot copy message to clipboard." + Environment.NewLine + ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies only the rows currently shown, so filtered-out messages are left out; entries are
        /// separated by a blank line after the header.
        /// </summary>
        private void CopyAll()
        {
            if (grid.Rows.Count > 0)
            {
                string s = GetHeader(false);

                foreach (DataGridViewRow r in grid.Rows)
                {
                    GlobalMsg m = (GlobalMsg)r.Tag;
                    s = s + Environment.NewLine + Environment.NewLine + MsgToTXT(m);
                }

                try { Clipboard.SetText(s); }
                catch (Exception ex)
                {
                    DlgMsg.Error("Cannot copy messages to clipboard." + Environment.NewLine + ex.Message);
                }
            }
        }

        /// <summary>
        /// Does nothing when the grid has no rows. The whole output is built in memory and then
        /// written in one call; StreamWriter(path) replaces an existing file and writes UTF-8. On
        /// success an Info message naming the file is added to the log.
        /// </summary>
        private void SaveToFile(string aFileName, bool aCSV)
        {
            if (grid.Rows.Count > 0)
            {
                // Pending window messages are processed first, so the area behind the closed save
                // dialog repaints before the wait cursor is shown.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    try
                    {
                        string s = GetHeader(aCSV);

                        foreach (DataGridViewRow r in grid.Rows)
                        {
                            GlobalMsg m = (GlobalMsg)r.Tag;

                            s = s + Environment.NewLine +
                                (aCSV ? MsgToCSV(m) : Environment.NewLine + MsgToTXT(m));

                        }

                        using (StreamWriter tw = new StreamWriter(aFileName))
                        {
                            tw.Write(s);
                        }
                        Tools.AddMsg(MsgTypes.Info, string.Format("Messages saved to file \"{0}\"", aFileName), "Main");
                    }
                    catch (Exception ex)
                    {
                        // The cursor is reset before the error dialog so the wait cursor does not
                        // stay over it; the outer finally resets it again on every path.
                        Cursor.Current = Cursors.Default;
                        DlgMsg.Error(string.Format("Cannot save messages to file \"{0}\"", aFileName)
                                        + Environment.NewLine + ex.Message);
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion

    }
}
