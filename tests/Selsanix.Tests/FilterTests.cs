/*
 * Drives the Filters panel by calling its private button handlers through reflection, then
 * compares pixels with values the test computes itself. The range test reads the measured
 * red-channel minimum and maximum, applies a new range and checks one pixel against the linear
 * map. The custom test puts a 1 2 1 kernel on the centre row or column, applies it and checks
 * every pixel. It then pastes tab-separated text into the same grid. Changed UI state is put back:
 * the channel selection, the kernel cells, the divisors and the panel's visibility.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The Filters panel (View > Filters) on a project of two Newton-ring frames.
    /// </summary>
    public class FilterTests
    {
        [Fact]
        public void RangePage_SetRange_MapsMeasuredRangeOntoNewRange()
        {
            Gui.OpenProject(Gui.RingFrame(48, 36, 100, 1), Gui.RingFrame(48, 36, 300, 0.5));
            PWFilters pw = Gui.Field<PWFilters>(Gui.Main, "pwFilters");
            ComboBox channel = Gui.Field<ComboBox>(pw, "comboRangeChannel");
            int oldChannel = channel.SelectedIndex;
            // the Red channel to 60..180 on frame 0 and to 0..255 on frame 1
            int[,] cases = { { 60, 180 }, { 0, 255 } };
            // Index 1 selects the Red channel.
            channel.SelectedIndex = 1;
            Gui.WaitIdle();
            for (int f = 0; f < 2; f++)
            {
                MainPicture pic = Gui.ChooseFrame(f);
                Click(pw, "buttonRangeRefresh");
                // Refresh fills the static Filter.rngMin and rngMax. The assert makes sure the
                // measured span differs from the target span, so applying the range really moves
                // values.
                int min = Filter.rngMin, max = Filter.rngMax;
                Assert.True(min > 0 && max - min != cases[f, 1] - cases[f, 0]);
                TBGR before = pic.GetBGR(20, 10);
                Gui.Field<NumericUpDown>(pw, "numRangeMin").Value = cases[f, 0];
                Gui.Field<NumericUpDown>(pw, "numRangeMax").Value = cases[f, 1];
                // A second Refresh after Apply makes the labels show the range just applied.
                Click(pw, "buttonRangeApply");
                Click(pw, "buttonRangeRefresh");
                Assert.Equal("Min from " + cases[f, 0] + " to", Gui.Field<Control>(pw, "labelRangeMin").Text);
                Assert.Equal("Max from " + cases[f, 1] + " to", Gui.Field<Control>(pw, "labelRangeMax").Text);
                // Each value maps linearly from min..max onto the target range. With min 30, max
                // 200 and target 60..180, rm = 120/170 ≈ 0.706, so R = 100 becomes round(0.706·70
                // + 60) = 109.
                double rm = (double)(cases[f, 1] - cases[f, 0]) / (max - min);
                Assert.Equal(Math.Round(rm * (before.R - min) + cases[f, 0]), pic.GetBGR(20, 10).R, 0);
            }
            channel.SelectedIndex = oldChannel;
            Gui.WaitIdle();
        }

        [Fact]
        public void CustomPage_CentreRowOrColumnKernel_SmoothsAlongIt()
        {
            Gui.OpenProject(Gui.RingFrame(48, 36, 100, 1), Gui.RingFrame(48, 36, 300, 0.5));
            ToolStripMenuItem view = Gui.Field<ToolStripMenuItem>(Gui.Main, "miViewFilters");
            bool shown = view.Checked;
            // The panel is opened only if it was hidden, and `shown` decides whether to hide it
            // again at the end.
            if (!shown)
                Gui.Menu("MenuView_Click", "miViewFilters");
            PWFilters pw = Gui.Field<PWFilters>(Gui.Main, "pwFilters");
            DataGridView grid = Gui.Field<DataGridView>(pw, "gridCustom");
            NumericUpDown[] div = { Gui.Field<NumericUpDown>(pw, "numCustomH"), Gui.Field<NumericUpDown>(pw, "numCustomV") };
            decimal[] oldDiv = { div[0].Value, div[1].Value };
            // frame 0: 1 2 1 across the centre row, divisor H 4; frame 1: down the centre column,
            // divisor V 4 (row 10 and column 11 of the grid hold the centre row and column)
            for (int f = 0; f < 2; f++)
            {
                MainPicture pic = Gui.ChooseFrame(f);
                // Frame 0 uses step (1,0) along the row with divisor H; frame 1 uses (0,1) down
                // the column with divisor V.
                int dx = 1 - f, dy = f;
                // Every pixel is copied before Apply, since the expected values come from the
                // unfiltered image.
                TBGR[,] p = new TBGR[pic.Width, pic.Height];
                for (int y = 0; y < pic.Height; y++)
                    for (int x = 0; x < pic.Width; x++)
                        p[x, y] = pic.GetBGR(x, y);
                object[] old = new object[3];
                for (int i = -1; i <= 1; i++)
                {
                    // For frame 0 these are row 10, columns 10..12; for frame 1, rows 9..11 of
                    // column 11. The old values are kept for restoring.
                    DataGridViewCell cell = grid.Rows[10 + i * dy].Cells[11 + i * dx];
                    old[i + 1] = cell.Value;
                    cell.Value = i == 0 ? 2.0 : 1.0;
                }
                div[f].Value = 4;
                Click(pw, "buttonCustomApply");
                // The cells and the divisor are restored straight after Apply, so the next frame
                // starts from the original kernel.
                for (int i = -1; i <= 1; i++)
                    grid.Rows[10 + i * dy].Cells[11 + i * dx].Value = old[i + 1];
                div[f].Value = oldDiv[f];

                for (int y = 0; y < pic.Height; y++)
                    for (int x = 0; x < pic.Width; x++)
                    {
                        double r = p[x, y].R;
                        // A pixel whose neighbour along the step falls outside the image is
                        // expected unchanged. Math.Round rounds halves to even: neighbours 100 and
                        // 110 around 104 give 418/4 = 104.5, which becomes 104.
                        if (x - dx >= 0 && y - dy >= 0 && x + dx < pic.Width && y + dy < pic.Height)
                            r = Math.Round((p[x - dx, y - dy].R + 2 * r + p[x + dx, y + dy].R) / 4);
                        Assert.Equal(r, pic.GetBGR(x, y).R, 0);
                    }
            }

            // Pasted "~\t7" from the first data cell of row 0: "~" leaves that cell and 7 goes
            // into the next column
            DataGridViewCell[] cells = { grid.Rows[0].Cells[1], grid.Rows[0].Cells[2] };
            object[] before = { cells[0].Value, cells[1].Value };
            // TextToGrid pastes starting at the current cell.
            grid.CurrentCell = cells[0];
            ((AValueGrid)grid).TextToGrid("~\t7");
            object[] after = { cells[0].Value, cells[1].Value };
            // Both cells are restored before asserting, so a failure leaves the grid as it was.
            cells[0].Value = before[0];
            cells[1].Value = before[1];
            Assert.Equal(before[0], after[0]);
            Assert.Equal(7.0, Convert.ToDouble(after[1]));

            if (!shown)
                Gui.Menu("MenuView_Click", "miViewFilters");
        }

        /// <summary>
        /// Clicks one of the panel's buttons through its own Click handler and waits for the action.
        /// </summary>
        private static void Click(PWFilters aPanel, string aButton)
        {
            // Finds the private instance handler named after the button plus "_Click" and calls it
            // with the button as sender, then waits for the action to finish.
            aPanel.GetType().GetMethod(aButton + "_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(aPanel, new object[] { Gui.Field<Button>(aPanel, aButton), EventArgs.Empty });
            Gui.WaitIdle();
        }
    }
}
