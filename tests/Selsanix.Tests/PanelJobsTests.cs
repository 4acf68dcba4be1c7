using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Selsanix.Tests
{
    /// <summary>
    /// Jobs of the Options menu, the picture's context menu, the Filters and Results panels and
    /// the Escape key, run on the shared main window.
    /// </summary>
    public class PanelJobsTests
    {
        private static readonly ConfigData cfg = UserConfig.Data;

        /// <summary>
        /// Clicks a panel's control through its own Click event, then waits for the worker.
        /// </summary>
        private static void Click(Control aControl)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aControl, new object[] { EventArgs.Empty });
            Gui.WaitIdle();
        }

        /// <summary>
        /// Clicks the Results panel's toolbar or menu item with the tag (101 the 2D page, 203 the
        /// thickness series, ...).
        /// </summary>
        private static void ResultsItem(int aTag)
        {
            PWResults results = Gui.Field<PWResults>(Gui.Main, "pwResults");
            results.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(results))
                .OfType<ToolStripItem>().First(i => Convert.ToString(i.Tag) == aTag.ToString()).PerformClick();
            Gui.WaitIdle();
        }

        /// <summary>
        /// An entry of the Status panel, with its shown value and units.
        /// </summary>
        private static AParam Status(string aName)
        {
            return Gui.Field<AParamGrid>(Gui.Field<PWStatus>(Gui.Main, "pwStatus"), "grid").ParamList[aName];
        }

        [Fact]
        public void Options_PressureCorrection_ChangesShownCentreThickness()
        {
            Gui.OpenProject(Gui.RingFrame(120, 100, 200, 0.01));
            using (Gui.CloseMessages(new List<Type>()))
            {
                Gui.ChooseFrame(0).Mask.Center = new Point(60, 50);
                Gui.WaitIdle();
                double plain = Convert.ToDouble(Status("ThickCnt").Cell.Value);
                Gui.Menu("MenuOptions_Click", "miOptionsEvalPressCorr");
                double corrected = Convert.ToDouble(Status("ThickCnt").Cell.Value);
                Gui.Menu("MenuOptions_Click", "miOptionsEvalPressCorr");

                // The centre of the rings is 200 nm thick; corrected, the pressure at the centre
                // thins it, and the option off shows the plain value again.
                Assert.InRange(plain, 198, 202);
                Assert.Equal(Eval.Correct(plain, 0, 0), corrected, 6);
                Assert.True(corrected < plain - 1);
                Assert.Equal(plain, Convert.ToDouble(Status("ThickCnt").Cell.Value));
            }
        }

        [Fact]
        public void Options_ColourCoordinates_SwitchStatusUnitsAndValues()
        {
            MainForm form = Gui.OpenProject(Gui.RingFrame(40, 30, 200, 0));
            using (Gui.CloseMessages(new List<Type>()))
            {
                // A frame of one colour, the cursor on the mask centre.
                MainPicture pic = Gui.ChooseFrame(0);
                pic.Mask.Center = new Point(20, 15);
                form.SetCursor(0, 0, 0, 0, true);
                Gui.WaitIdle();
                TBGR p = pic.GetBGR(20, 15);
                double l, a, b;
                Tools.RGBToLab(p.R, p.G, p.B, out l, out a, out b);

                // Indexed by ColorCoords (Lab 0, RGB 1); the one in use is clicked last.
                string[] items = { "miOptionsColorLab", "miOptionsColorRGB" };
                string[][] units = { new[] { "L*", "a*", "b*" }, new[] { "R", "G", "B" } };
                double[][] values = { new[] { l, a, b }, new double[] { p.R, p.G, p.B } };
                int was = cfg.ColorCoords;
                foreach (int i in new[] { 1 - was, was })
                {
                    Gui.Menu("MenuOptions_Click", items[i]);
                    for (int k = 0; k < 3; k++)
                    {
                        Assert.Equal(units[i][k], Status("Color" + (k + 1)).Units);
                        Assert.InRange(Convert.ToDouble(Status("Color" + (k + 1)).Cell.Value), values[i][k] - 2, values[i][k] + 2);
                    }
                }
            }
        }

        [Fact]
        public void PictureMenu_CentreHere_MovesMaskUnderCursor()
        {
            MainForm form = Gui.OpenProject(Gui.MakeFrame(120, 100, (x, y) => Color.Gray));
            MainPicture pic = Gui.ChooseFrame(0);
            Point was = pic.Mask.Center;
            int zoom = Gui.Field<int>(form, "zoom");
            Panel back = Gui.Field<Panel>(form, "panelBack");

            // At 200% the cursor at (150, 60) of the picture area is over pixel (75, 30).
            Gui.Menu("tmiZoom_Click", "tmiZoom200");
            MouseEventArgs move = new MouseEventArgs(MouseButtons.None, 0, 150, 60, 0);
            Gui.Call("panelBack_MouseMove", back, move);
            Gui.Menu("cmiPicItem_Click", "cmiPicCenter");
            Point moved = pic.Mask.Center;

            // The cursor back on the mask centre, the zoom and centre as they were.
            Gui.Call("panelBack_MouseMove", back, move);
            Gui.Menu("tmiZoom_Click", "tmiZoom" + zoom);
            pic.Mask.Center = was;
            Gui.WaitIdle();
            Assert.Equal(new Point(75, 30), moved);
        }

        [Fact]
        public void PictureMenu_Overburns_MarksSaturatedPixels()
        {
            Func<int, int, Color> input = (x, y) => x == 10 && y == 5 ? Color.FromArgb(255, 90, 90) : x == 20 && y == 12 ? Color.FromArgb(90, 90, 255) : Color.FromArgb(90, 90, 90);
            Gui.OpenProject(Gui.MakeFrame(40, 30, input));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);
                Gui.Menu("cmiPicItem_Click", "cmiPicOverburns");
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        Color c = input(x, y);
                        Assert.Equal(Math.Max(c.R, Math.Max(c.G, c.B)) == 255 ? Color.Red.ToArgb() : 0, pic.Mask.Overburns.GetPixel(x, y).ToArgb());
                    }
            }
        }

        [Fact]
        public void FiltersPanel_LowHighPassAndGetRange()
        {
            // Two frames of grey 20 with a 3 x 3 block of 230 in the middle.
            Func<int, int, Color> block = (x, y) => Math.Abs(x - 30) <= 1 && Math.Abs(y - 25) <= 1 ? Color.FromArgb(230, 230, 230) : Color.FromArgb(20, 20, 20);
            MainForm form = Gui.OpenProject(Gui.MakeFrame(60, 50, block), Gui.MakeFrame(60, 50, block));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);
                bool shown = cfg.FiltersVisible;
                if (!shown) Gui.Menu("MenuView_Click", "miViewFilters");
                PWFilters filters = Gui.Field<PWFilters>(form, "pwFilters");
                ComboBox channel = Gui.Find<ComboBox>(filters, "comboRangeChannel");
                int was = channel.SelectedIndex;
                channel.SelectedIndex = 0;  // Gamma, the mean of R, G and B
                Gui.WaitIdle();
                Control refresh = Gui.Find<Control>(filters, "buttonRangeRefresh");
                Click(refresh);
                string[] range = { Gui.Find<Control>(filters, "labelRangeMin").Text, Gui.Find<Control>(filters, "labelRangeMax").Text };

                // Low/High pass at its defaults averages 21 x 21 pixels: the block spreads to
                // 20 + 210 * 9 / 441 in the middle, and that is the new maximum.
                Click(Gui.Find<Control>(filters, "aLink2"));
                TBGR middle = pic.GetBGR(30, 25);
                Click(refresh);
                string max = Gui.Find<Control>(filters, "labelRangeMax").Text;

                // Low pass radius 5 under high pass radius 10 on the second frame: 11 taps each
                // way, so pixels 10 left or right of the block stay grey.
                NumericUpDown lowRes = Gui.Field<NumericUpDown>(filters, "numLowPassRes");
                decimal wasLow = lowRes.Value;
                lowRes.Value = 5;
                pic = Gui.ChooseFrame(1);
                Click(Gui.Find<Control>(filters, "aLink2"));
                lowRes.Value = wasLow;
                int[] across = { pic.GetBGR(30, 25).R, pic.GetBGR(20, 25).R, pic.GetBGR(40, 25).R };

                channel.SelectedIndex = was;
                Gui.WaitIdle();
                if (!shown) Gui.Menu("MenuView_Click", "miViewFilters");
                Assert.Equal(new[] { "Min from 20 to", "Max from 230 to" }, range);
                int low = (int)Math.Round(20 + 210 * 9 / 441.0);
                Assert.Equal(new[] { low, low, low }, new int[] { middle.R, middle.G, middle.B });
                Assert.Equal(string.Format("Max from {0} to", low), max);
                double row = Math.Round(20 + 210 * 3 / 11.0);
                Assert.Equal(new[] { (int)Math.Round((3 * row + 8 * 20) / 11), 20, 20 }, across);
            }
        }

        [Fact]
        public void FiltersPanel_Median_TakesTheMedianOfTheUnfilteredWindow()
        {
            MainForm form = Gui.OpenProject(Gui.RingFrame(40, 30, 200, 0.5));
            using (Gui.CloseMessages(new List<Type>()))
            {
                // Tools > Thickness > Direct gives the thickness map that the median works on.
                MainPicture pic = Gui.ChooseFrame(0);
                Gui.Menu("MenuTools_Click", "miToolsThickDirect");
                double[,] h = new double[40, 30];
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                        h[x, y] = pic.Sing(x, y).R;
                bool shown = cfg.FiltersVisible;
                if (!shown) Gui.Menu("MenuView_Click", "miViewFilters");
                PWFilters filters = Gui.Field<PWFilters>(form, "pwFilters");
                NumericUpDown res = Gui.Field<NumericUpDown>(filters, "numMedianRes");
                decimal was = res.Value;
                res.Value = 2;
                Click(Gui.Find<Control>(filters, "aLink4"));
                res.Value = was;
                if (!shown) Gui.Menu("MenuView_Click", "miViewFilters");

                // Pixels within 2 of the edge keep their value; the others take the median of the
                // 5 x 5 values around them as they were before the filter.
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        double median = h[x, y];
                        if (x >= 2 && y >= 2 && x < 38 && y < 28)
                            median = Enumerable.Range(0, 25).Select(i => h[x - 2 + i % 5, y - 2 + i / 5]).OrderBy(v => v).ElementAt(12);
                        Assert.Equal(median, pic.Sing(x, y).R, 1);
                    }
            }
        }

        [Fact]
        public void PictureMenu_IntegralCentreValue_AveragesTheCentreCross()
        {
            // One film thickness everywhere, so the mean over the centre cross is the centre's own.
            Gui.OpenProject(Gui.RingFrame(120, 100, 200, 0));
            using (Gui.CloseMessages(new List<Type>()))
            {
                MainPicture pic = Gui.ChooseFrame(0);
                pic.Mask.Center = new Point(60, 50);
                pic.Mask.RadiusCenter = 5;
                Gui.WaitIdle();
                double plain = Convert.ToDouble(Status("ThickCnt").Cell.Value);
                ToolStripMenuItem item = Gui.Field<ToolStripMenuItem>(Gui.Main, "cmiPicIntegrateCenter");
                item.Checked = true;
                Gui.Menu("cmiPicItem_Click", "cmiPicIntegrateCenter");
                double integrated = Convert.ToDouble(Status("ThickCnt").Cell.Value);
                item.Checked = false;
                Gui.Menu("cmiPicItem_Click", "cmiPicIntegrateCenter");

                Assert.InRange(plain, 198, 202);
                Assert.Equal(plain, integrated, 1);
            }
        }

        [Fact]
        public void Escape_AnsweredYes_RestoresPicture()
        {
            MainForm form = Gui.OpenProject(Gui.RingFrame(400, 300, 100, 0.01));
            MainPicture pic = Gui.ChooseFrame(0);
            byte[] before = (byte[])pic.BmpData.Clone();
            byte mode = pic.Mode;

            // Tools > Thickness > Direct runs for seconds on this frame; Escape asks, and the
            // question is answered Yes once the action has changed some pixels.
            bool changed = false;
            Gui.OnDialog<DlgMsg>(d => { changed = !pic.BmpData.SequenceEqual(before); d.AcceptButton.PerformClick(); });
            Gui.Call("MenuTools_Click", Gui.Field<ToolStripItem>(form, "miToolsThickDirect"), EventArgs.Empty);
            form.MainForm_KeyDown(form, new KeyEventArgs(Keys.Escape));
            Gui.WaitIdle();
            Assert.True(changed);
            Assert.Equal(before, pic.BmpData);
            Assert.Equal(mode, pic.Mode);
        }

        [Fact]
        public void ResultsPanel_ThicknessSeriesAtMaskCentre_FollowsFrame()
        {
            MainForm form = Gui.OpenProject(Gui.RingFrame(120, 100, 150, 0.01), Gui.RingFrame(120, 100, 300, 0.01));
            using (Gui.CloseMessages(new List<Type>()))
            {
                bool shown = cfg.ResultsVisible;
                if (!shown) Gui.Menu("MenuView_Click", "miViewResults");
                int page = cfg.ResultsPage, serie = cfg.Results2DSerie;
                ResultsItem(101);
                ResultsItem(203);
                ChartFrame chart = Gui.Field<ChartFrame>(Gui.Field<PWResults>(form, "pwResults"), "chF");

                // The rings are centred on (60, 50), 150 nm there in the first frame and 300 nm
                // in the second, and 9 nm thicker 30 pixels out.
                Gui.ChooseFrame(0).Mask.Center = new Point(60, 50);
                Gui.WaitIdle();
                double[] first = { chart.GetVal2D(0).V, chart.GetVal2D(30).V };
                Gui.ChooseFrame(1);
                double second = chart.GetVal2D(0).V;

                ResultsItem(101 + page);
                ResultsItem(201 + serie);
                if (!shown) Gui.Menu("MenuView_Click", "miViewResults");
                Assert.InRange(first[0], 148, 152);
                Assert.InRange(first[1], 157, 161);
                Assert.InRange(second, 298, 302);
            }
        }
    }
}
