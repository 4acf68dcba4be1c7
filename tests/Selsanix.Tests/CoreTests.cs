/*
 * Checks that a project and its colour model come back intact from files, that the Tabb weight
 * tables add up, that the model-1 search picks the near hue, and that licensing reports Invalid
 * without a licence file. Each save test writes to a random temp file, loads it into a second
 * MainProject and deletes it before the assertions. The test that changes shared static state,
 * Eval.celd and UserConfig.Data.EvalModel, restores both in a finally block.
 */
using System;
using System.ComponentModel;
using System.IO;
using Xunit;

namespace Selsanix.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Adds the given extension to a random name in the temp directory, so each test writes its
        /// own file.
        /// </summary>
        private static string TempFile(string aExt)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + aExt);
        }

        [Fact]
        public void ProjectSaveLoad_ReadsFramesAndCalibrationBack()
        {
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            MainProject project = new MainProject(worker);
            project.Description = "film";
            project.Axc.WaveLength = 589;
            // Only non-default values are checked, so a field that is never written or read can't
            // pass on its default alone.
            project.Axc.A[3].G = 12.5;
            AxfData frame = new AxfData();
            frame.Mode = 2;
            frame.Data = new byte[200];
            frame.Data[7] = 99;
            // Size is set to match the 200-byte Data array.
            frame.Size = frame.Data.Length;
            frame.Params[5] = 40.0;
            project.Axf.Add(frame);
            string file = TempFile(".axp");
            Assert.True(project.Save(file, worker));

            // A fresh project is used, so every value asserted below must have come from the file.
            MainProject back = new MainProject(worker);
            Assert.True(back.Load(file, worker));
            File.Delete(file);
            Assert.Equal("film", back.Description);
            Assert.Equal(589, back.Axc.WaveLength);
            Assert.Equal(12.5, back.Axc.A[3].G);
            Assert.Single(back.Axf);
            Assert.Equal(99, back.Axf[0].Data[7]);
            Assert.Equal(40.0, back.Axf[0].Params[5]);
        }

        [Fact]
        public void SaveAxcLoadAxc_ReadsColourModelBack()
        {
            BackgroundWorker worker = new BackgroundWorker();
            MainProject project = new MainProject(worker);
            project.Axc.PhaseX100 = 250;
            project.Axc.B[7].R = -3.25;
            string file = TempFile(".axc");
            Assert.True(project.SaveAxc(file));

            MainProject back = new MainProject(worker);
            Assert.True(back.LoadAxc(file));
            File.Delete(file);
            Assert.Equal(250, back.Axc.PhaseX100);
            Assert.Equal(-3.25, back.Axc.B[7].R);
            // A[1].B is never changed, so this shows that untouched coefficients also survive the
            // round trip.
            Assert.Equal(project.Axc.A[1].B, back.Axc.A[1].B);
        }

        [Fact]
        public void Tabb_WeightsSumToNormaliser()
        {
            // Half-widths 1..10 cover Calib (4, 5, 10) and Filter (5, and 2..10 from the UI).
            for (int m = 1; m <= 10; m++)
            {
                // The centre weight plus twice each side weight must equal Tabb(m, -1) to 9
                // decimals. For m = 2 that is Tabb(2,0) + 2·Tabb(2,1) + 2·Tabb(2,2) = Tabb(2,-1).
                double sum = DefCal.Tabb(m, 0);
                for (int i = 1; i <= m; i++)
                    sum += 2 * DefCal.Tabb(m, i);
                Assert.Equal(DefCal.Tabb(m, -1), sum, 9);
            }
        }

        [Fact]
        public void Best_UnderModel1_PrefersTheNearHueToTheOppositeOne()
        {
            // Model 1 on lightness R and chroma plane (G, B): around entry 505 only entry 502,
            // of the pixel's chroma turned by 0.3 rad, and entry 508, turned by pi, are near in
            // lightness; the hue term sin((h - h1) / 2) keeps the opposite hue far.
            ConfigData cfg = UserConfig.Data;
            int model = cfg.EvalModel;
            // Entries 500..510 (11 of them) and the current model are saved first, because
            // Eval.celd and UserConfig.Data are shared by every test.
            SBGR[] table = new SBGR[11];
            Array.Copy(Eval.celd, 500, table, 0, 11);
            try
            {
                cfg.EvalModel = 1;
                for (int i = 500; i <= 510; i++)
                    Eval.celd[i] = new SBGR(40, 0, 250);
                Eval.celd[502] = new SBGR(40 * Math.Cos(0.3), 40 * Math.Sin(0.3), 50);
                Eval.celd[508] = new SBGR(-40, 0, 50);
                // The result is fractional; 501.1..502.9 accepts a value around 502 and rules out
                // 508.
                Assert.InRange(Eval.Best(505, 5, new SBGR(40, 0, 50), 0), 501.1, 502.9);
            }
            finally
            {
                cfg.EvalModel = model;
                Array.Copy(table, 0, Eval.celd, 500, 11);
            }
        }

        [Fact]
        public void CheckFull_WithoutLicenceFile_IsInvalid()
        {
            // Licensing reads license.alc from AppInfo.PathConfig (local app data / company /
            // product of the entry assembly, here the test host); the test only reads.
            Assert.False(File.Exists(Path.Combine(AppInfo.PathConfig, "license.alc")));
            // The assert before this one makes the missing licence file an explicit precondition
            // of the Invalid result.
            Assert.Equal(LicenseStatus.Invalid, Licensing.CheckFull());
        }
    }
}
