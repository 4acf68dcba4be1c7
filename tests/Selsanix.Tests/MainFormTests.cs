/*
 * Tests run on the one shared main window that Gui.Main creates, so each test changes state the
 * other tests will also see. One test checks that startup without a licence fails and shows the
 * licensing dialog. The other opens a two-frame project, picks a frame, rotates it and undoes the
 * rotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The main window as Program.Main creates it.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void Startup_WithoutLicence_ShowsLicensingAndIsFatal()
        {
            List<Type> closed = new List<Type>();
            // Every dialog the timer closes is recorded by type, so the test can check that the
            // licensing dialog appeared.
            using (Gui.CloseMessages(closed))
                Assert.Equal(StartupResults.FatalError, Gui.Main.Startup());
            Assert.Contains(typeof(DlgLicensing), closed);
        }

        [Fact]
        public void MainWindow_OpensProject_RotatesAndUndoes()
        {
            MainForm form = Gui.OpenProject(Gui.MakeFrame(Color.FromArgb(200, 100, 50)), Gui.MakeFrame(Color.FromArgb(10, 20, 30)));
            using (Gui.CloseMessages(new List<Type>()))
            {
                // The frames are listed; choosing the first one loads it into the picture.
                Assert.Equal(2, Gui.Field<AFrameGrid>(form, "gridFrames").Rows.Count);
                MainPicture pic = Gui.ChooseFrame(0);
                Assert.Equal(new Size(40, 30), new Size(pic.Width, pic.Height));
                TBGR first = pic.GetBGR(0, 0);
                // FromArgb(200, 100, 50) stores R 200, G 100 and B 50, which TBGR reads back as B
                // 50, G 100, R 200.
                Assert.Equal(new byte[] { 50, 100, 200 }, new[] { first.B, first.G, first.R });

                // Tools > Transform > Rotate +90° (ccw), then Edit > Undo
                pic.SetBGR(39, 0, new TBGR(1, 2, 3));
                // Rotating 40 x 30 counterclockwise moves the top-right pixel (39, 0), marked
                // above with R 3, to (0, 0), and swaps the size to 30 x 40.
                Gui.Menu("MenuTools_Click", "miToolsTrnRot90ccw");
                Assert.Equal(new Size(30, 40), new Size(pic.Width, pic.Height));
                Assert.Equal(3, pic.GetBGR(0, 0).R);
                // Undo must restore both the size and the marked pixel's place.
                Gui.Menu("MenuEdit_Click", "miEditUndo");
                Assert.Equal(new Size(40, 30), new Size(pic.Width, pic.Height));
                Assert.Equal(3, pic.GetBGR(39, 0).R);
            }
        }
    }
}
