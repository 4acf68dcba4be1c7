using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// Options > Calibration > Default and Custom switch the colour model the program evaluates with.
    /// </summary>
    public class DefaultCalibrationTests
    {
        // Tools > Thickness > Direct on frame aFrame; the thickness of every pixel.
        private static double[] Direct(int aFrame)
        {
            MainPicture pic = Gui.ChooseFrame(aFrame);
            Gui.Menu("MenuTools_Click", "miToolsThickDirect");
            return Enumerable.Range(0, pic.Width * pic.Height).Select(i => pic.Sing(i % pic.Width, i / pic.Width).V).ToArray();
        }

        [Fact]
        public void DefaultAndCustom_SwitchTheModelDirectEvaluatesWith()
        {
            MainForm form = Gui.OpenProject(Gui.RingFrame(280, 280, 100, 0.02), Gui.RingFrame(240, 240, 150, 0.015));
            using (Gui.CloseMessages(new List<Type>()))
            {
                // The new project's default model reads the ring centres back.
                double[][] fresh = { Direct(0), Direct(1) };
                Assert.InRange(fresh[0][140 * 280 + 140], 99, 101);
                Assert.InRange(fresh[1][120 * 240 + 120], 149, 151);

                // Tools > Calibration > Get monochromatic, Get chromatic, Select best on frame 0
                MainPicture pic = Gui.ChooseFrame(0);
                pic.Mask.Center = new Point(140, 140);
                Gui.WaitIdle();
                Gui.Menu("MenuTools_Click", "miToolsCalibMono");
                Gui.Menu("MenuTools_Click", "miToolsCalibChroma");
                Gui.Menu("MenuTools_Click", "miToolsCalibPolynomic");
                double customA1 = form.Project.Axc.A[1].R;
                double[][] custom = { Direct(0), Direct(1) };

                // Options > Calibration > Default, then Custom
                Gui.Menu("MenuOptions_Click", "miOptionsCalibDefault");
                double defaultA1 = form.Project.Axc.A[1].R;
                double[][] byDefault = { Direct(0), Direct(1) };
                Gui.Menu("MenuOptions_Click", "miOptionsCalibCustom");
                Assert.Equal(customA1, form.Project.Axc.A[1].R);
                Assert.Equal(custom, new[] { Direct(0), Direct(1) });

                Assert.NotEqual(DefCal.R[1], customA1);
                Assert.NotEqual(fresh, custom);
                Assert.Equal(DefCal.R[1], defaultA1);
                Assert.Equal(fresh, byDefault);

                // A project with another model opened under Default: the default model stays in
                // use, and Custom then gives the opened project's model.
                Gui.Menu("MenuOptions_Click", "miOptionsCalibDefault");
                Gui.OpenProject(p => { for (int a = 1; a <= 20; a++) p.Axc.A[a].R *= 1.2; },
                    Gui.RingFrame(280, 280, 100, 0.02), Gui.RingFrame(240, 240, 150, 0.015));
                Assert.Equal(fresh, new[] { Direct(0), Direct(1) });
                Gui.Menu("MenuOptions_Click", "miOptionsCalibCustom");
                Assert.Equal(DefCal.R[1] * 1.2, form.Project.Axc.A[1].R);
                Assert.NotEqual(fresh, new[] { Direct(0), Direct(1) });

                // File > New under Default: Custom then gives the new project's model.
                Gui.Menu("MenuOptions_Click", "miOptionsCalibDefault");
                Gui.Menu("MenuFile_Click", "miFileNew");
                Gui.Menu("MenuOptions_Click", "miOptionsCalibCustom");
                Assert.Equal(DefCal.R[1], form.Project.Axc.A[1].R);

                // The new project, without frames, switched to calibration length 1500: the
                // reference table follows the 1500 model beyond entry 1000 too.
                byte version = form.Project.Version;
                try
                {
                    form.Project.Version |= 2;
                    Eval.celd[1200] = new SBGR();
                    form.UpdateRefData();
                    form.Project.GetFour(Calib.Count, 1500, 1200, out SBGR model);
                    Assert.Equal(1500, Calib.Length);
                    SBGR entry = Eval.celd[1200];
                    Assert.Equal(new[] { model.R, model.G, model.B }, new[] { entry.R, entry.G, entry.B });
                }
                finally
                {
                    form.Project.Version = version;
                    form.UpdateRefData();
                }
                Assert.Equal(900, Calib.Length);
            }
        }
    }
}
