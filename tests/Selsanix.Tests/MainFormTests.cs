using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The main window as Program.Main creates it.
    /// </summary>
    public class MainFormTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(MainForm aForm, string aName)
        {
            return (T)typeof(MainForm).GetField(aName, Private).GetValue(aForm);
        }

        private static void WaitIdle(MainForm aForm)
        {
            BackgroundWorker worker = Field<BackgroundWorker>(aForm, "worker");
            DateTime end = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            while (worker.IsBusy && DateTime.Now < end);
            Application.DoEvents();
        }

        private static AxfData MakeFrame(MainPicture aPic, Color aColor)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmp");
            using (Bitmap bmp = new Bitmap(40, 30, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(aColor);
                bmp.Save(file, ImageFormat.Bmp);
            }
            Assert.True(aPic.LoadFromFile(file));
            File.Delete(file);
            aPic.Mode = (byte)((int)FrameFormats.Bmp_24bit << 1);
            AxfData frame = new AxfData();
            aPic.SaveToAxf(ref frame);
            return frame;
        }

        [Fact]
        public void Startup_WithoutLicence_ShowsLicensingAndIsFatal()
        {
            List<Type> closed = new List<Type>();
            using (Gui.CloseMessages(closed))
                Assert.Equal(StartupResults.FatalError, Gui.Main.Startup());
            Assert.Contains(typeof(DlgLicensing), closed);
        }

        [Fact]
        public void MainWindow_OpensProject_RotatesAndUndoes()
        {
            BackgroundWorker saver = new BackgroundWorker { WorkerReportsProgress = true };
            MainProject made = new MainProject(saver);
            MainPicture maker = new MainPicture();
            made.Axf.Add(MakeFrame(maker, Color.FromArgb(200, 100, 50)));
            made.Axf.Add(MakeFrame(maker, Color.FromArgb(10, 20, 30)));
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".axp");
            Assert.True(made.Save(file, saver));

            MainForm form = Gui.Main;
            using (Gui.CloseMessages(new List<Type>()))
            {
                Assert.True((bool)typeof(MainForm).GetMethod("OpenFile", Private).Invoke(form, new object[] { file }));
                WaitIdle(form);
                File.Delete(file);

                // The frames are listed; choosing the first one loads it into the picture.
                AFrameGrid grid = Field<AFrameGrid>(form, "gridFrames");
                Assert.Equal(2, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells[1];
                WaitIdle(form);
                MainPicture pic = Field<MainPicture>(form, "pic");
                Assert.Equal(new Size(40, 30), new Size(pic.Width, pic.Height));
                TBGR first = pic.GetBGR(0, 0);
                Assert.Equal(new byte[] { 50, 100, 200 }, new[] { first.B, first.G, first.R });

                // Tools > Transform > Rotate +90° (ccw), then Edit > Undo
                pic.SetBGR(39, 0, new TBGR(1, 2, 3));
                form.MenuTools_Click(Field<ToolStripMenuItem>(form, "miToolsTrnRot90ccw"), EventArgs.Empty);
                WaitIdle(form);
                Assert.Equal(new Size(30, 40), new Size(pic.Width, pic.Height));
                Assert.Equal(3, pic.GetBGR(0, 0).R);
                typeof(MainForm).GetMethod("MenuEdit_Click", Private).Invoke(form, new object[] { Field<ToolStripMenuItem>(form, "miEditUndo"), EventArgs.Empty });
                Assert.Equal(new Size(40, 30), new Size(pic.Width, pic.Height));
                Assert.Equal(3, pic.GetBGR(39, 0).R);
                WaitIdle(form);
            }
        }
    }
}
