using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// Drives the program's windows from a timer, as a user would, while a modal loop runs.
    /// </summary>
    internal static class Gui
    {
        /// <summary>
        /// Closes every message box and licensing dialog that opens while the timer runs, and
        /// notes its type.
        /// </summary>
        public static Timer CloseMessages(List<Type> aClosed)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is DlgMsg || f is DlgLicensing)
                    {
                        aClosed.Add(f.GetType());
                        f.Close();
                    }
            };
            timer.Start();
            return timer;
        }

        private static MainForm mainForm;

        /// <summary>
        /// The one main window, as Program.Main creates it, shown behind the licence check; the
        /// framework check's message box is closed. Like the program, the tests keep a single
        /// instance.
        /// </summary>
        public static MainForm Main
        {
            get
            {
                if (mainForm == null)
                {
                    using (CloseMessages(new List<Type>()))
                        mainForm = new MainForm();
                    mainForm.Show();
                }
                return mainForm;
            }
        }

        /// <summary>
        /// Runs aAction once on the first visible form of type T, from a timer tick.
        /// </summary>
        public static void OnDialog<T>(Action<T> aAction) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Dispose();
                aAction(dlg);
            };
            timer.Start();
        }

        public static T Find<T>(Control aParent, string aName) where T : Control
        {
            return (T)aParent.Controls.Find(aName, true).Single();
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// A private field of the object, such as one of the main window's controls.
        /// </summary>
        public static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, Private).GetValue(aObject);
        }

        /// <summary>
        /// Calls a private method of the main window, such as OpenFile or a menu handler.
        /// </summary>
        public static object Call(string aMethod, params object[] aArgs)
        {
            return typeof(MainForm).GetMethod(aMethod, Private).Invoke(Main, aArgs);
        }

        /// <summary>
        /// Clicks one of the main window's menu items through the handler it is wired to, as the
        /// menu does, then waits for the action it starts.
        /// </summary>
        public static void Menu(string aHandler, string aItem)
        {
            Call(aHandler, Field<ToolStripItem>(Main, aItem), EventArgs.Empty);
            WaitIdle();
        }

        /// <summary>
        /// Pumps messages until the main window's worker has finished its action.
        /// </summary>
        public static void WaitIdle()
        {
            BackgroundWorker worker = Field<BackgroundWorker>(Main, "worker");
            DateTime end = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            while (worker.IsBusy && DateTime.Now < end);
            Application.DoEvents();
        }

        /// <summary>
        /// A frame made from a w x h 24-bit BMP whose pixel (x, y) has the colour aPixel(x, y).
        /// </summary>
        public static AxfData MakeFrame(int aWidth, int aHeight, Func<int, int, Color> aPixel)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".bmp");
            using (Bitmap bmp = new Bitmap(aWidth, aHeight, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < aHeight; y++)
                    for (int x = 0; x < aWidth; x++)
                        bmp.SetPixel(x, y, aPixel(x, y));
                bmp.Save(file, ImageFormat.Bmp);
            }
            MainPicture pic = new MainPicture();
            Assert.True(pic.LoadFromFile(file));
            File.Delete(file);
            pic.Mode = (byte)((int)FrameFormats.Bmp_24bit << 1);
            AxfData frame = new AxfData();
            pic.SaveToAxf(ref frame);
            return frame;
        }

        /// <summary>
        /// A frame of Newton rings: film thickness grows from aCentre nm at the image centre by
        /// aGrowth nm per squared pixel of radius, and each channel shows two-beam interference
        /// at 675, 540 and 450 nm in a film of index 1.5, the model the default calibration
        /// describes.
        /// </summary>
        public static AxfData RingFrame(int aWidth, int aHeight, double aCentre, double aGrowth)
        {
            double[] waveLengths = { 675, 540, 450 };
            return MakeFrame(aWidth, aHeight, (x, y) =>
            {
                double h = aCentre + aGrowth * ((x - aWidth / 2) * (x - aWidth / 2) + (y - aHeight / 2) * (y - aHeight / 2));
                int[] c = waveLengths.Select(l => (int)Math.Round(128 + 100 * Math.Cos(4 * Math.PI * 1.5 * h / l + 1.72))).ToArray();
                return Color.FromArgb(c[0], c[1], c[2]);
            });
        }

        public static AxfData MakeFrame(Color aColor)
        {
            return MakeFrame(40, 30, (x, y) => aColor);
        }

        /// <summary>
        /// Saves a project of the frames through MainProject.Save and opens it in the main
        /// window through OpenFile, as File > Open does; message boxes are closed.
        /// </summary>
        public static MainForm OpenProject(params AxfData[] aFrames)
        {
            return OpenProject(null, aFrames);
        }

        /// <summary>
        /// As OpenProject, with aMake changing the project before it is saved.
        /// </summary>
        public static MainForm OpenProject(Action<MainProject> aMake, params AxfData[] aFrames)
        {
            BackgroundWorker saver = new BackgroundWorker { WorkerReportsProgress = true };
            MainProject made = new MainProject(saver);
            made.Axf.AddRange(aFrames);
            aMake?.Invoke(made);
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".axp");
            Assert.True(made.Save(file, saver));
            using (CloseMessages(new List<Type>()))
            {
                Assert.True((bool)Call("OpenFile", file));
                WaitIdle();
            }
            File.Delete(file);
            return Main;
        }

        /// <summary>
        /// Makes frame aIndex current in the frames grid, as a click on its row does, and waits
        /// for it to load.
        /// </summary>
        public static MainPicture ChooseFrame(int aIndex)
        {
            AFrameGrid grid = Field<AFrameGrid>(Main, "gridFrames");
            grid.CurrentCell = grid.Rows[aIndex].Cells[1];
            WaitIdle();
            return Field<MainPicture>(Main, "pic");
        }
    }
}
