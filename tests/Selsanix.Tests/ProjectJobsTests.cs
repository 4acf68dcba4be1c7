/*
 * Drives the main form's File, Edit and View menu handlers and the frames grid menu by name
 * through Gui helpers. It then checks the project's frame list, the grid rows and the current
 * picture. Each test opens a project built from frames it makes, and most tests wrap their menu
 * work in Gui.CloseMessages with an empty type list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The project's jobs in the File, Edit and View menus and the frames grid menu.
    /// </summary>
    public class ProjectJobsTests
    {
        /// <summary>
        /// Valid 0 marks a checked frame and 1 an unchecked one, matching the grid tests below,
        /// which expect cell 0 to be true and false.
        /// </summary>
        private static AxfData Frame(Color aColor, byte aValid)
        {
            AxfData frame = Gui.MakeFrame(aColor);
            frame.Valid = aValid;
            return frame;
        }

        /// <summary>
        /// The frames' raw data in project order, so comparisons check both content and order.
        /// </summary>
        private static byte[][] Data(MainForm aForm)
        {
            return aForm.Project.Axf.Select(f => f.Data).ToArray();
        }

        [Fact]
        public void File_NewProjectClearsFrames_RecentFileReopensIt()
        {
            BackgroundWorker saver = new BackgroundWorker { WorkerReportsProgress = true };
            MainProject made = new MainProject(saver);
            made.Axf.AddRange(new[] { Gui.MakeFrame(Color.Red), Gui.MakeFrame(Color.Blue) });
            // A random .axp name in the temp folder; the finally block deletes it even when an
            // assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".axp");
            Assert.True(made.Save(file, saver));
            try
            {
                MainForm form = Gui.Main;
                AFrameGrid grid = Gui.Field<AFrameGrid>(form, "gridFrames");
                using (Gui.CloseMessages(new List<Type>()))
                {
                    Assert.True((bool)Gui.Call("OpenFile", file));
                    // Each opening, here and after the recent-file click, is followed by WaitIdle
                    // before the grid or project is checked.
                    Gui.WaitIdle();
                    Assert.Equal(2, grid.Rows.Count);

                    // File > New project
                    Gui.Menu("MenuFile_Click", "miFileNew");
                    Assert.Empty(form.Project.Axf);
                    Assert.Equal(0, grid.Rows.Count);

                    // File > the project's entry in the recent files
                    ToolStripItem recent = Gui.Field<ToolStripMenuItem>(form, "miFile").DropDownItems
                        .OfType<ToolStripMenuItem>().Single(i => i.ToolTipText == file);
                    // Single above throws unless exactly one File menu item has this path as its
                    // tooltip; that item is clicked through the same handler as the other File
                    // items.
                    Gui.Call("MenuFile_Click", recent, EventArgs.Empty);
                    Gui.WaitIdle();
                }
                Assert.Equal(file, form.Project.FileName);
                Assert.Equal(2, grid.Rows.Count);
                // The reopened frames equal, in order, the two saved by the separately made
                // project.
                Assert.Equal(made.Axf.Select(f => f.Data), Data(form));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void File_OpenColourModel_ChangesCalibration()
        {
            MainForm form = Gui.OpenProject(Gui.MakeFrame(Color.Gray));
            // Index 300 of the table is kept so the test can show that loading the model changes
            // red but not green.
            SBGR before = Eval.celd[300];
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".axc");
            try
            {
                using (Gui.CloseMessages(new List<Type>()))
                {
                    // A model with another wave length and red coefficient, written by SaveModel
                    form.Project.Axc.WaveLength = 650;
                    // Only the red part of A[1] is raised, which is why red at 300 must differ
                    // afterwards while green stays equal.
                    form.Project.Axc.A[1].R += 20;
                    // A copy of the coefficients as written, kept apart from later changes to the
                    // live array.
                    SBGR[] model = (SBGR[])form.Project.Axc.A.Clone();
                    Assert.True((bool)Gui.Call("SaveModel", file));
                    // A fresh project brings the wave length back to 633, so the later 650 can
                    // only come from the opened file.
                    Gui.OpenProject(Gui.MakeFrame(Color.Gray));
                    Assert.Equal(633, form.Project.Axc.WaveLength);

                    // File > Open of the .axc file
                    Assert.True((bool)Gui.Call("OpenFile", file));
                    Gui.WaitIdle();
                    Assert.Equal(model, form.Project.Axc.A);
                }
                // Opening the model also sets the wave length control and names the file as the
                // calibration's data source.
                Assert.Equal(650m, Gui.Field<NumericUpDown>(form, "numWaveLength").Value);
                Assert.Equal(Path.GetFileName(file), Calib.DataSource);
                Assert.NotEqual(before.R, Eval.celd[300].R);
                Assert.Equal(before.G, Eval.celd[300].G);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Edit_ReloadAndReplaceCurrentFrame()
        {
            MainForm form = Gui.OpenProject(Gui.MakeFrame(Color.FromArgb(200, 100, 50)), Gui.MakeFrame(Color.FromArgb(10, 20, 30)));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);

                // Edit > Reload puts back the frame's pixels
                pic.SetBGR(5, 5, new TBGR(1, 2, 3));
                // Reload brings back red 200 over the pixel set to red 3.
                Gui.Menu("MenuEdit_Click", "miEditReloadImage");
                Assert.Equal(200, pic.GetBGR(5, 5).R);

                // Edit > Replace current frame stores the changed pixels; Reload then brings them
                pic.SetBGR(5, 5, new TBGR(1, 2, 3));
                // Replace stores red 3 at (5, 5); the later 9, 9, 9 is dropped by Reload, leaving
                // 3.
                Gui.Menu("MenuEdit_Click", "miEditFrameReplace");
                pic.SetBGR(5, 5, new TBGR(9, 9, 9));
                Gui.Menu("MenuEdit_Click", "miEditReloadImage");
                Assert.Equal(3, pic.GetBGR(5, 5).R);
                // Replacing keeps two frames and leaves the second frame's red of 10 untouched.
                Assert.Equal(2, form.Project.Axf.Count);
                Assert.Equal(10, Gui.ChooseFrame(1).GetBGR(5, 5).R);
            }
        }

        [Fact]
        public void Edit_DeleteSelectedAndUnselectedFrames()
        {
            // Valid 0 is a checked (selected) frame.
            AxfData[] frames = { Frame(Color.Red, 0), Frame(Color.Lime, 1), Frame(Color.Blue, 0), Frame(Color.White, 1) };
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainForm form = Gui.OpenProject(frames);
                // Red and Blue (Valid 0) go; Lime and White stay in their order.
                Gui.Menu("MenuEdit_Click", "miEditFrameDeleteSelected");
                Assert.Equal(new[] { frames[1].Data, frames[3].Data }, Data(form));
                Assert.Equal(2, Gui.Field<AFrameGrid>(form, "gridFrames").Rows.Count);

                // The same four frames are opened again so that the second delete starts from all
                // of them.
                Gui.OpenProject(frames);
                Gui.Menu("MenuEdit_Click", "miEditFrameDeleteUnselected");
                Assert.Equal(new[] { frames[0].Data, frames[2].Data }, Data(form));
                Assert.Equal(2, Gui.Field<AFrameGrid>(form, "gridFrames").Rows.Count);
            }
        }

        [Fact]
        public void FramesGrid_SelectAllUnselectAll_ConvertToPng()
        {
            // A 40 by 30 frame with Valid 1, and a 20 by 10 gradient with red 10x, green 20y and
            // blue 7.
            MainForm form = Gui.OpenProject(Frame(Color.FromArgb(200, 100, 50), 1), Gui.MakeFrame(20, 10, (x, y) => Color.FromArgb(x * 10, y * 20, 7)));
            AFrameGrid grid = Gui.Field<AFrameGrid>(form, "gridFrames");
            using (Gui.CloseMessages(new List<Type>()))
            {
                // Frames grid menu > Select all, Unselect all
                Gui.Menu("cmiGridFrames_Click", "cmiFramesSelectAll");
                // Select all sets Valid to 0 on every frame and ticks cell 0 on every row;
                // Unselect all reverses both.
                Assert.All(form.Project.Axf, f => Assert.Equal(0, f.Valid));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.True((bool)r.Cells[0].Value));
                Gui.Menu("cmiGridFrames_Click", "cmiFramesUnselectAll");
                Assert.All(form.Project.Axf, f => Assert.Equal(1, f.Valid));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.False((bool)r.Cells[0].Value));

                // Frames grid menu > Convert frames > PNG: the frames load as before
                Gui.Menu("cmiGridFrames_Click", "cmiFramesConvPNG");
                // Each frame's Mode holds Png_24bit shifted left one bit.
                Assert.All(form.Project.Axf, f => Assert.Equal((int)FrameFormats.Png_24bit << 1, f.Mode));
                MainPicture pic = Gui.ChooseFrame(0);
                Assert.Equal(new Size(40, 30), new Size(pic.Width, pic.Height));
                Assert.Equal(200, pic.GetBGR(3, 3).R);
                pic = Gui.ChooseFrame(1);
                Assert.Equal(new Size(20, 10), new Size(pic.Width, pic.Height));
                TBGR c = pic.GetBGR(13, 4);
                // At (13, 4) the gradient gives red 130, green 80 and blue 7, so the converted
                // frame keeps the exact pixels.
                Assert.Equal(new byte[] { 7, 80, 130 }, new[] { c.B, c.G, c.R });
            }
        }

        [Fact]
        public void View_FiltersPanelShownAndHidden_ZoomMenu()
        {
            MainForm form = Gui.OpenProject(Gui.MakeFrame(Color.Gray));
            MainPicture pic = Gui.ChooseFrame(0);
            Form filters = Gui.Field<Form>(form, "pwFilters");
            // The starting visibility is read so that the test works from whichever state it
            // begins in.
            bool shown = filters.Visible;

            // View > Filters, twice
            Gui.Menu("MenuView_Click", "miViewFilters");
            Assert.Equal(!shown, filters.Visible);
            Assert.Equal(!shown, Gui.Field<ToolStripMenuItem>(form, "miViewFilters").Checked);
            Gui.Menu("MenuView_Click", "miViewFilters");
            Assert.Equal(shown, filters.Visible);

            // Zoom menu > 200 %, then back to 100 %
            Panel back = Gui.Field<Panel>(form, "panelBack");
            Gui.Menu("tmiZoom_Click", "tmiZoom200");
            // At 200 % the 40 by 30 picture's zoom rectangle and the panel's scroll area both
            // become 80 by 60.
            Assert.Equal(new Size(80, 60), pic.ZoomRect.Size);
            Assert.Equal(new Size(80, 60), back.AutoScrollMinSize);
            Gui.Menu("tmiZoom_Click", "tmiZoom100");
            Assert.Equal(new Size(40, 30), back.AutoScrollMinSize);
        }
    }
}
