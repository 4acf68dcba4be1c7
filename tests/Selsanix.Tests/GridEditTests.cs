/*
 * Drives two dialogs opened from the Tools menu. Each dialog's actions are passed to Gui.OnDialog
 * before the menu command that shows the dialog, and they store results in locals that are
 * asserted after the menu call returns. In the image properties dialog, text and zero widths are
 * refused with a note, while valid sizes resize the frame. In the histogram dialog, the counts
 * must match the points inside the limit circle, applying colours paints the second row's points,
 * and editing a limit recounts. Each dialog is closed in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// Values typed into the program's grids, from the main window.
    /// </summary>
    public class GridEditTests
    {
        /// <summary>
        /// Types aText into aCell's editor and ends the edit, as Enter does; false when refused.
        /// </summary>
        private static bool Type(DataGridView aGrid, DataGridViewCell aCell, string aText)
        {
            aGrid.CurrentCell = aCell;
            // The result is EndEdit's return value, which is false when the cell's validation
            // refuses the text.
            aGrid.BeginEdit(true);
            aGrid.EditingControl.Text = aText;
            return aGrid.EndEdit();
        }

        private static int[] Counts(DataGridView aGrid)
        {
            // Column 1 of each row holds that row's count as an int.
            return aGrid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void ImageProperties_TypedSize_ResizesAndWrongValuesGetNote()
        {
            Gui.OpenProject(Gui.RingFrame(320, 240, 100, 0.01), Gui.RingFrame(300, 200, 100, 0.01));
            MainPicture pic = Gui.ChooseFrame(0);
            string[] notes = new string[2];
            bool[] accepted = new bool[4];
            // Tools > Image > Properties: Width and Height typed into the dialog's grid, then OK
            Gui.OnDialog<DlgImageProperties>(dlg =>
            {
                try
                {
                    AParamGrid grid = Gui.Find<AParamGrid>(dlg, "grid");
                    // Finds the row whose Tag is the AParam with the given FieldName; column 1
                    // holds its value.
                    Func<string, DataGridViewCell> cell = name => grid.Rows.Cast<DataGridViewRow>().First(r => r.Tag is AParam && ((AParam)r.Tag).FieldName == name).Cells[1];
                    // The note is read right after each refused entry: "abc" is not an Int32, and
                    // 0 is below the range 1..20000.
                    accepted[0] = Type(grid, cell("Width"), "abc");
                    notes[0] = Gui.Find<Control>(dlg, "textBoxNote").Text;
                    accepted[1] = Type(grid, cell("Width"), "0");
                    notes[1] = Gui.Find<Control>(dlg, "textBoxNote").Text;
                    accepted[2] = Type(grid, cell("Width"), "200");
                    accepted[3] = Type(grid, cell("Height"), "150");
                }
                finally
                {
                    // Clicking OK in finally closes the dialog even if a lookup throws, so the
                    // menu call can return.
                    Gui.Find<Button>(dlg, "buttonOK").PerformClick();
                }
            });
            Gui.Menu("MenuTools_Click", "miToolsImageProperties");
            Assert.Equal(new[] { false, false, true, true }, accepted);
            Assert.StartsWith("Value is not valid as [Int32].", notes[0]);
            Assert.StartsWith("Value must be in range [1 .. 20000].", notes[1]);
            Assert.Equal(new[] { 200, 150 }, new[] { pic.Width, pic.Height });
        }

        [Fact]
        public void Histogram_CountsPointsInsideLimitCircle_AndCountsAgainForEditedLimit()
        {
            Gui.OpenProject(Gui.RingFrame(320, 240, 60, 0.008), Gui.RingFrame(300, 200, 60, 0.008));
            MainPicture pic = Gui.ChooseFrame(0);
            // Counts pixels strictly closer to the mask centre than RadiusLimit; the histogram's
            // counts must add up to this number.
            int inside = 0;
            for (int y = 0; y < pic.Height; y++)
                for (int x = 0; x < pic.Width; x++)
                    if (Math.Sqrt(Math.Pow(x - pic.Mask.Center.X, 2) + Math.Pow(y - pic.Mask.Center.Y, 2)) < pic.Mask.RadiusLimit)
                        inside++;
            int[] counts = null, recounted = null;
            int painted = 0, inColour = 0;
            bool accepted = false;
            // Tools > Thickness > Histogram; the first limit is raised to the third one's
            Gui.OnDialog<DlgHistogram>(dlg =>
            {
                try
                {
                    DataGridView grid = Gui.Find<DataGridView>(dlg, "grid");
                    counts = Counts(grid);
                    // Apply colours: the points the second row counts, between the first and
                    // second limits, take the second row's colour
                    Gui.Field<ToolStripItem>(dlg, "tsbApply").PerformClick();
                    byte[] buf = Gui.Field<byte[]>(dlg, "buf");
                    // The colour is compared packed as R | G<<8 | B<<16, built from BmpData bytes
                    // ptr+2, ptr+1 and ptr.
                    int colour = Gui.Field<int[]>(dlg, "colors")[2], scan = pic.Scan, bpp = pic.Bpp;
                    int low = (int)grid.Rows[0].Cells[0].Value, high = (int)grid.Rows[1].Cells[0].Value;
                    for (int y = 0; y < pic.Height; y++)
                        for (int x = 0; x < pic.Width; x++)
                        {
                            int ptr = y * scan + x * bpp;
                            // Each pixel's value is read from three buffer bytes. For example,
                            // bytes (5, 1, 44) give 1·256 + 44 + 5·0.1 = 300.5.
                            double value = buf[ptr + 1] * 256 + buf[ptr + 2] + buf[ptr] * 0.1;
                            // Only points inside the circle with low < value ≤ high are counted,
                            // matching the second row's count.
                            if (Math.Sqrt(Math.Pow(x - pic.Mask.Center.X, 2) + Math.Pow(y - pic.Mask.Center.Y, 2)) < pic.Mask.RadiusLimit && value > low && value <= high)
                            {
                                painted++;
                                if (colour == (pic.BmpData[ptr + 2] | pic.BmpData[ptr + 1] << 8 | pic.BmpData[ptr] << 16))
                                    inColour++;
                            }
                        }
                    // Row 2's limit is typed into row 0, and the histogram is then counted again.
                    accepted = Type(grid, grid.Rows[0].Cells[0], grid.Rows[2].Cells[0].Value.ToString());
                    recounted = Counts(grid);
                }
                finally
                {
                    // Setting DialogResult to Cancel closes the dialog, so the menu call returns.
                    dlg.DialogResult = DialogResult.Cancel;
                }
            });
            Gui.Menu("MenuTools_Click", "miToolsThickHistogram");
            Assert.True(accepted);
            Assert.Equal(inside, counts.Sum());
            Assert.True(painted > 0);
            Assert.Equal(new[] { counts[1], counts[1] }, new[] { painted, inColour });
            // The raised first limit takes in the first three counts, leaves the second row empty
            // and keeps the third row's count.
            Assert.Equal(new[] { counts[0] + counts[1] + counts[2], 0, counts[2] }, recounted.Take(3));
        }
    }
}
