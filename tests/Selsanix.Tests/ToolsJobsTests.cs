using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// The Tools menu's jobs on the picture, clicked through their menu items.
    /// </summary>
    public class ToolsJobsTests
    {
        private static TBGR Bgr(Color aColor)
        {
            return new TBGR(aColor.B, aColor.G, aColor.R);
        }

        [Fact]
        public void ToolsImage_ExtractsRedAndConvertsToGrey()
        {
            Func<int, int, Color> colour = (x, y) => Color.FromArgb(10 + x * 6, 20 + y * 7, 250 - x * 5);
            Gui.OpenProject(Gui.MakeFrame(40, 30, colour));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);

                // Tools > Image > Extract R: every channel takes the former red
                Gui.Menu("MenuTools_Click", "miToolsExtractR");
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        byte r = colour(x, y).R;
                        Assert.Equal(new TBGR(r, r, r), pic.GetBGR(x, y));
                    }

                // Edit > Undo, then Tools > Image > Convert to grey: every channel takes the luminance
                Gui.Menu("MenuEdit_Click", "miEditUndo");
                Gui.Menu("MenuTools_Click", "miToolsExtractGreyscale");
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        Color c = colour(x, y);
                        byte grey = (byte)Math.Round(0.299 * c.R + 0.587 * c.G + 0.114 * c.B);
                        Assert.Equal(new TBGR(grey, grey, grey), pic.GetBGR(x, y));
                    }
            }
        }

        [Fact]
        public void ToolsMask_BlacksOutsideAndFillsInsideTheCircle()
        {
            // wider than the mask's limit circle, so the circle cuts the picture
            Func<int, int, Color> colour = (x, y) => Color.FromArgb(50 + x % 200, 100, 10 + y);
            Gui.OpenProject(Gui.MakeFrame(600, 40, colour));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);
                pic.Mask.Center = new Point(300, 20);
                Gui.WaitIdle(); // for the integration the move starts
                int r = pic.Mask.RadiusLimit;
                Assert.InRange(r, 21, 299);
                Func<int, int, bool> inside = (x, y) => (x - 300) * (x - 300) + (y - 20) * (y - 20) <= r * r;

                // Tools > Mask > Circular black: outside the circle black, inside unchanged
                Gui.Menu("MenuTools_Click", "miToolsMaskCircular");
                for (int y = 0; y < 40; y++)
                    for (int x = 0; x < 600; x++)
                        Assert.Equal(inside(x, y) ? Bgr(colour(x, y)) : new TBGR(), pic.GetBGR(x, y));

                // Edit > Undo, then Tools > Mask > Fill inside: inside black, outside unchanged
                Gui.Menu("MenuEdit_Click", "miEditUndo");
                Gui.Menu("MenuTools_Click", "miToolsMaskFill");
                for (int y = 0; y < 40; y++)
                    for (int x = 0; x < 600; x++)
                        Assert.Equal(inside(x, y) ? new TBGR() : Bgr(colour(x, y)), pic.GetBGR(x, y));
            }
        }

        [Fact]
        public void ToolsTransform_MirrorsAndResizesThroughTheDialog()
        {
            // linear in x and y, so resampling between pixels gives the value at the sample point
            Func<int, int, Color> colour = (x, y) => Color.FromArgb(10 + x * 6, 20 + y * 7, 99);
            Gui.OpenProject(Gui.MakeFrame(40, 30, colour));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);

                // Tools > Transform > Flip horizontal: left and right swap
                Gui.Menu("MenuTools_Click", "miToolsTrnFlipHoriz");
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                        Assert.Equal(Bgr(colour(39 - x, y)), pic.GetBGR(x, y));

                // Edit > Undo, then Tools > Transform > Custom resize: both to twice the size
                Gui.Menu("MenuEdit_Click", "miEditUndo");
                Gui.OnDialog<DlgResize>(dlg =>
                {
                    Gui.Find<RadioButton>(dlg, "radioBoth").Checked = true;
                    Gui.Find<ANumericUpDown>(dlg, "numRatio").Value = 2;
                    Gui.Find<Button>(dlg, "buttonOK").PerformClick();
                });
                Gui.Menu("MenuTools_Click", "miToolsTrnResizeCustom");
                Assert.Equal(new Size(80, 60), new Size(pic.Width, pic.Height));
                for (int y = 1; y < 59; y++)
                    for (int x = 1; x < 79; x++)
                    {
                        // the point of the former picture that the pixel samples
                        double sx = (x + 0.5) / 2 - 0.5, sy = (y + 0.5) / 2 - 0.5;
                        TBGR c = pic.GetBGR(x, y);
                        Assert.InRange(c.R - (10 + 6 * sx), -1, 1);
                        Assert.InRange(c.G - (20 + 7 * sy), -1, 1);
                        Assert.Equal(99, c.B);
                    }
            }
        }

        [Fact]
        public void ToolsCalibration_ModelTakesTheRingFrameColours()
        {
            Gui.OpenProject(Gui.RingFrame(500, 500, 100, 0.01));
            using (Gui.CloseMessages(new List<Type>()))
            {
                // the mask on the rings' centre; moving it starts an integration on the worker
                MainPicture pic = Gui.ChooseFrame(0);
                pic.Mask.Center = new Point(250, 250);
                Gui.WaitIdle();

                // Tools > Calibration > Get monochromatic reads the lightness along the rays
                Gui.Menu("MenuTools_Click", "miToolsCalibMono");
                for (int r = 130; r <= 230; r += 20)
                    Assert.InRange(Calib.kalibr[r, 0].V - pic.Slab(250 + r, 250).R, -1, 1);

                // Get chromatic, then Select best: the colour model gives, at the thickness each
                // radius was assigned, the frame's colour at that radius
                Gui.Menu("MenuTools_Click", "miToolsCalibChroma");
                Gui.Menu("MenuTools_Click", "miToolsCalibPolynomic");
                for (int r = 130; r <= 230; r += 20)
                {
                    SBGR frame = pic.Slab(250 + r, 250), model = Eval.celd[(int)Calib.kalibr[r, 0].V];
                    Assert.InRange(model.R, frame.R - 4, frame.R + 4);
                    Assert.InRange(model.G, frame.G - 4, frame.G + 4);
                    Assert.InRange(model.B, frame.B - 4, frame.B + 4);
                }

                // Select best once more on the same colours gives the same model
                Func<double[]> table = () => Eval.celd.Take(2001).SelectMany(c => new[] { c.R, c.G, c.B }).ToArray();
                double[] first = table();
                Gui.Menu("MenuTools_Click", "miToolsCalibPolynomic");
                Assert.Equal(first, table());
            }
        }

        [Fact]
        public void ToolsThicknessDirect_FollowsTheRingFrameThickness()
        {
            Gui.OpenProject(Gui.RingFrame(61, 61, 100, 0.2));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);

                // Tools > Thickness > Direct: every pixel gets the film thickness it was made with
                Gui.Menu("MenuTools_Click", "miToolsThickDirect");
                Assert.Equal(1, pic.Mode & 1);
                for (int y = 0; y < 61; y++)
                    for (int x = 0; x < 61; x++)
                    {
                        double h = 100 + 0.2 * ((x - 30) * (x - 30) + (y - 30) * (y - 30));
                        Assert.InRange(pic.Sing(x, y).V, h - 2, h + 2);
                    }
            }
        }
    }
}
