using System;

namespace Selsanix
{
    /// <summary>
    /// Default calibration data: least-squares smoothing weights and the default colour model.
    /// </summary>
    public static class DefCal
    {
        /// <summary>
        /// Default colour model as Fourier coefficients of colour against film thickness over one
        /// period of Calib.Length nm: R holds L*, G holds a*, B holds b*. Entry 0 is twice the
        /// mean, entries 2a-1 and 2a are the cosine and sine terms of harmonic a (1..20), the
        /// layout MainProject.SetDefaults copies and MainProject.GetFour sums.
        /// </summary>
        public static readonly double[] R = new double[41];
        public static readonly double[] G = new double[41];
        public static readonly double[] B = new double[41];

        // Film refraction index and reflection phase shift (rad), the defaults of
        // MainProject.SetDefaults (IndexX1000 1500, PhaseX100 172), and the wavelengths (nm) taken
        // for the red, green and blue channels. With n = 1.5, 2 * n * 900 nm = 2700 nm holds
        // exactly 4, 5 and 6 of them, so every channel repeats after 900 nm and the model is
        // periodic over Calib.Length, as its Fourier series is.
        private const double Index = 1.5;
        private const double Phase = 1.72;
        private static readonly double[] waveLengths = { 675, 540, 450 };

        /// <summary>
        /// Builds the default colour model from plain two-beam interference in a thin film: the
        /// beams reflected at the two film faces differ in path by 2·n·h, so each channel's
        /// intensity is mean + amplitude·cos(4π·n·h/λ + phase), here 128 ± 100 of 255, with maxima
        /// where Calib.Process puts them (4π·n·h/λ + phase = 2πi). The RGB colour at each nm of
        /// thickness goes to Lab with Tools.RGBToLab, and the Lab curve goes to Fourier sums as
        /// Calib.Cell2Four computes them.
        /// </summary>
        static DefCal()
        {
            // Calib.Length and Calib.Count, the default period (nm) and number of harmonics
            int length = 900;
            int count = 20;
            double[,] lab = new double[length + 1, 3];
            double[] rgb = new double[3];
            for (int j = 0; j <= length; j++)
            {
                for (int c = 0; c < 3; c++)
                    rgb[c] = 128 + 100 * Math.Cos(4 * Math.PI * Index * j / waveLengths[c] + Phase);
                Tools.RGBToLab(rgb[0], rgb[1], rgb[2], out lab[j, 0], out lab[j, 1], out lab[j, 2]);
            }

            double[][] four = { R, G, B };
            for (int c = 0; c < 3; c++)
            {
                double[] x = four[c];
                for (int j = 0; j <= length; j++)
                    x[0] += 2.0 / length * lab[j, c];
                for (int i = 1; i <= count; i++)
                    for (int j = 0; j <= length; j++)
                    {
                        double k = i * 2 * Math.PI * j / length;
                        x[2 * i - 1] += 2.0 / length * lab[j, c] * Math.Cos(k);
                        x[2 * i] += 2.0 / length * lab[j, c] * Math.Sin(k);
                    }
            }
        }

        /// <summary>
        /// Quadratic least-squares (Savitzky-Golay) smoothing weight of offset aI for half-width
        /// aM; aI = -1 gives the normaliser, which equals the weight at 0 plus twice the weights
        /// at 1..aM. Half-width 1 gives the identity.
        /// </summary>
        public static double Tabb(int aM, int aI)
        {
            if (aI < 0)
                return (2.0 * aM + 1) * (4.0 * aM * aM + 4 * aM - 3) / 3;
            return 3.0 * aM * aM + 3 * aM - 1 - 5.0 * aI * aI;
        }
    }
}
