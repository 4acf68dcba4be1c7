using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The frames grid of the main window.
    /// </summary>
    public class FrameGridTests
    {
        [Fact]
        public void NewAndDeletedFrames_LeaveTheMeantFrameCurrentAndLoaded()
        {
            Color[] colors = { Color.FromArgb(200, 0, 0), Color.FromArgb(0, 200, 0), Color.FromArgb(0, 0, 200) };
            MainForm form = Gui.OpenProject(colors.Select(Gui.MakeFrame).ToArray());
            AFrameGrid grid = Gui.Field<AFrameGrid>(form, "gridFrames");
            bool autoload = UserConfig.Data.ProjectFrameAutoload;
            if (!autoload) Gui.Menu("MenuEdit_Click", "cmiFrameAutoload");
            try
            {
                // The frame in aRow is current, the only row highlighted, and loaded in the picture.
                Action<int, Color> check = (aRow, aColor) =>
                {
                    Assert.Same(form.Project.Axf[aRow], grid.GetCurrentFrame());
                    Assert.Equal(new[] { aRow }, grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex));
                    TBGR p = Gui.Field<MainPicture>(form, "pic").GetBGR(0, 0);
                    Assert.Equal(new[] { aColor.B, aColor.G, aColor.R }, new[] { p.B, p.G, p.R });
                };
                // Edit > New frame at end stores frame 2's picture as frame 4.
                Gui.ChooseFrame(1);
                Gui.Menu("MenuEdit_Click", "miEditFrameAppend");
                Assert.Equal(4, grid.Rows.Count);
                check(3, colors[1]);
                // New frame at current position puts frame 3's picture before frame 3.
                Gui.ChooseFrame(2);
                Gui.Menu("MenuEdit_Click", "miEditFrameInsert");
                check(2, colors[2]);
                // Deleting the last frame leaves the new last one, frame 3, current.
                Gui.ChooseFrame(4);
                Gui.Menu("MenuEdit_Click", "miEditFrameDeleteCurrent");
                Assert.Equal(4, grid.Rows.Count);
                check(3, colors[2]);
            }
            finally
            {
                if (!autoload) Gui.Menu("MenuEdit_Click", "cmiFrameAutoload");
            }
        }
    }
}
