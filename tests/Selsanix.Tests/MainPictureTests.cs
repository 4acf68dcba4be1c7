/*
 * Tests MainPicture's resizing and its AXF save and load, and the Least Squares filter as run from
 * the Filters panel. Another test builds a picture from grabber data sent through a named pipe.
 * Most frames come from Gui.MakeFrame with the Px pattern, so every pixel differs from its
 * neighbours and a misplaced pixel changes the result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    public class MainPictureTests
    {
        /// <summary>
        /// A picture of a made w x h frame whose pixel (x, y) has the colour Px(x, y).
        /// </summary>
        private static MainPicture Made(int w, int h)
        {
            MainPicture pic = new MainPicture();
            pic.LoadFromAxf(Gui.MakeFrame(w, h, Px));
            return pic;
        }

        private static Color Px(int x, int y)
        {
            // Each channel is a linear function of x and y wrapped to a byte. For example, Px(1,
            // 0) is (42, 7, 12).
            return Color.FromArgb((37 * x + 5) & 255, (53 * y + 7) & 255, (11 * x + 3 * y + 1) & 255);
        }

        [Fact]
        public void CustomResizeAndResizeToMask_GiveExpectedSizes()
        {
            MainPicture pic = Made(40, 30);
            // The steps act on the previous size in turn: 20 x 12, then times 2.5 gives 50 x 30,
            // then times 0.5 gives 25 x 15. The ImagePixels step leaves the size unchanged.
            pic.CustomResize(new ResizeInfo(ResizeTypes.Dimensions, 20, 12));
            Assert.Equal(new Size(20, 12), new Size(pic.Width, pic.Height));
            pic.CustomResize(new ResizeInfo(ResizeTypes.Both, 2.5));
            Assert.Equal(new Size(50, 30), new Size(pic.Width, pic.Height));
            pic.CustomResize(new ResizeInfo(ResizeTypes.WorkArea, 0.5));
            Assert.Equal(new Size(25, 15), new Size(pic.Width, pic.Height));
            pic.CustomResize(new ResizeInfo(ResizeTypes.ImagePixels, 2.0));
            Assert.Equal(new Size(25, 15), new Size(pic.Width, pic.Height));

            pic = Made(40, 30);
            pic.Mask.Center = new Point(20, 15);
            pic.Mask.RadiusLimit = 10;
            // A radius limit of 10 around the centre gives 2 * 10 + 1 = 21 pixels on each side.
            pic.ResizeToMask();
            Assert.Equal(new Size(21, 21), new Size(pic.Width, pic.Height));
        }

        [Fact]
        public void SaveToAxfThenLoadFromAxf_KeepsPixels()
        {
            MainPicture pic = Made(5, 3);
            byte[] before = (byte[])pic.BmpData.Clone();
            foreach (byte mode in new byte[] { 2, 4, 8 })   // BMP 24bit, PNG, BMP 32bit
            {
                pic.Mode = mode;
                AxfData frame = new AxfData();
                pic.SaveToAxf(ref frame);
                MainPicture back = new MainPicture();
                back.LoadFromAxf(frame);
                Assert.Equal(mode, back.Mode);
                // The loaded picture keeps the same AxfData object it was given.
                Assert.Same(frame, back.Frame);
                // Every mode must give back the original pixel bytes exactly.
                Assert.Equal(before, back.BmpData);
            }
        }

        [Fact]
        public void LeastSquaresFilter_SmoothsWithItsKernel()
        {
            Gui.OpenProject(Gui.MakeFrame(13, 13, Px));
            MainPicture pic = Gui.ChooseFrame(0);
            // A bright spot at the centre makes the smoothing show in the result.
            pic.SetBGR(6, 6, new TBGR(250, 250, 250));
            double[,] r = new double[13, 13];
            for (int y = 0; y < 13; y++)
                for (int x = 0; x < 13; x++)
                    r[x, y] = pic.GetBGR(x, y).R;
            // Filters panel: half-width 5, then the Least Squares link
            PWFilters filters = Gui.Field<PWFilters>(Gui.Main, "pwFilters");
            Gui.Field<NumericUpDown>(filters, "numLeastSquaresRes").Value = 5;
            // The handler is given the panel's link as sender, the same way the panel calls it.
            Gui.Main.MenuTools_Click(Gui.Field<Control>(filters, "aLink1"), EventArgs.Empty);
            Gui.WaitIdle();

            // row pass then column pass, each rounded to a byte, as the filter stores them
            Func<int, double> k = i => DefCal.Tabb(5, Math.Abs(i)) / DefCal.Tabb(5, -1);
            // The column pass at (6, 6) needs the row pass results of rows 1 to 11, each taken at
            // column 6.
            double[] row = new double[13];
            for (int y = 1; y < 12; y++)
            {
                double s = 0;
                for (int i = -5; i <= 5; i++) s += k(i) * r[6 + i, y];
                // The result is clamped to 0..255 and rounded, as a stored byte would be, before
                // the column pass uses it.
                row[y] = Math.Round(Math.Max(0, Math.Min(255, s)));
            }
            double v = 0;
            for (int j = -5; j <= 5; j++) v += k(j) * row[6 + j];
            Assert.Equal(Math.Round(Math.Max(0, Math.Min(255, v))), pic.GetBGR(6, 6).R);
            // The check fails if the filter left the spot unchanged.
            Assert.NotEqual(250, pic.GetBGR(6, 6).R);
        }

        [Fact]
        public void GrabberHeaderAndData_ThroughPipeComm_BuildPicture()
        {
            const int w = 4, h = 2;
            // 4 x 2 pixels at 3 bytes each is 24 bytes; i * 7 wraps when cast to a byte.
            byte[] pixels = new byte[w * h * 3];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = (byte)(i * 7);
            PipeComm.DataInfo info = new PipeComm.DataInfo(w, h, PixelFormat.Format24bppRgb, pixels.Length);
            // The DataInfo struct is marshalled into a pinned byte array, which becomes the header
            // message.
            byte[] header = new byte[Marshal.SizeOf(info)];
            GCHandle hd = GCHandle.Alloc(header, GCHandleType.Pinned);
            Marshal.StructureToPtr(info, hd.AddrOfPinnedObject(), false);
            hd.Free();

            // A unique pipe name keeps separate runs from colliding.
            string name = "SelsanixTest" + Guid.NewGuid().ToString("N");
            MainPicture pic = new MainPicture();
            using (Form form = new Form())
            {
                // Reading Handle creates the form's window before PipeComm is given the form.
                IntPtr handle = form.Handle;
                PipeComm comm = new PipeComm(name, form);
                bool loaded = false;
                comm.DataReceived += delegate
                {
                    // The header arrives first. The picture loads only after the pixel data has
                    // also arrived.
                    if (pic.ProcessGrabberData(comm) == PipeComm.DataTypes.BitmapData)
                        loaded = pic.LoadFromGrabber();
                };
                comm.StartReceiving();
                Task<bool> send = Task.Run(() =>
                {
                    // The sender uses its own PipeComm with no form on a pool thread and gives up
                    // after a 5000 ms timeout.
                    PipeComm c = new PipeComm(name, null) { Timeout = 5000 };
                    return c.SendData(header) && c.SendData(pixels);
                });
                DateTime end = DateTime.Now.AddSeconds(10);
                // Messages are pumped for up to 10 seconds, until the picture has loaded.
                while (!loaded && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                comm.EndReceiving();
                Assert.True(send.Result);
            }
            Assert.Equal(new Size(w, h), new Size(pic.Width, pic.Height));
            // In row-major order, pixel (1, 1) of a 4-wide 24-bit image starts at byte (1 * 4 + 1)
            // * 3 = 15. TBGR takes those bytes as B, G, R.
            Assert.Equal(new TBGR(pixels[15], pixels[16], pixels[17]), pic.GetBGR(1, 1));
        }
    }
}
