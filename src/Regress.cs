/*
 * Fits a least-squares polynomial of degree up to 10 to the shared point list, reports Pearson
 * correlation and the sample variance and deviation of Y, and finds turning points of quadratic
 * and cubic fits. Callers fill Pairs from index 1 and set Number, then call Correlate or Analyze;
 * Estimated then evaluates the fitted polynomial. All state is static, so every caller shares one
 * data set, and each Analyze overwrites the previous fit. Power sums go into sumxn and sumxy,
 * which Analyze copies into the Gauss matrix before reading back the coefficients.
 */
using System;

namespace Selsanix
{
    public static class Regress
    {
        private static double[] coeff;
        /// <summary>
        /// Points are 1-based: every loop reads pairs[1..number] and index 0 is never read, which
        /// leaves room for 6500 points.
        /// </summary>
        private static PointD[] pairs;
        private static PointD[] extremes;
        private static RgsExtremeTypes[] extrtype;
        private static double[] sumxn;
        private static double[] sumxy;
        private static int number;

        private static double correlation;
        private static double deviation;
        private static double variance;

        public static PointD[] Pairs
        {
            get { return pairs; }
            set { pairs = value; }
        }

        public static int Number
        {
            get { return number; }
            set { number = value; }
        }

        public static double[] Coeff
        {
            get { return coeff; }
        }

        public static double Correlation
        {
            get { return correlation; }
        }

        public static double Deviation
        {
            get { return deviation; }
        }

        public static double Variance
        {
            get { return variance; }
        }

        static Regress()
        {
            coeff = new double[11];
            pairs = new PointD[6501];
            extremes = new PointD[11];
            extrtype = new RgsExtremeTypes[11];
            sumxn = new double[21];
            sumxy = new double[21];
            number = 0;
        }
        /// <summary>
        /// Integer power by repeated multiplication; an aExp of zero or less returns 1, so every
        /// x^0 term counts each point once.
        /// </summary>
        private static double Pwr(double aBase, int aExp)
        {
            double res = 1;
            for (int i = 1; i <= aExp; i++)
            {
                res *= aBase;
            }
            return res;
        }
        private static double GetSumxn(int aPow)
        {
            sumxn[aPow] = 0;
            if (aPow == 0)
            {
                sumxn[aPow] = number;
                return number;
            }
            for (int i = 1; i <= number; i++)
            {
                sumxn[aPow] += Pwr(pairs[i].X, aPow);
            }
            return sumxn[aPow];
        }
        private static double GetSumxy(int aPow)
        {
            sumxy[aPow] = 0;
            for (int i = 1; i <= number; i++)
            {
                sumxy[aPow] += Pwr(pairs[i].X, aPow) * pairs[i].Y;
            }
            return sumxy[aPow];
        }
        /// <summary>
        /// One pass of sums gives Pearson's r and the sample variance of Y, with n - 1 as divisor.
        /// For (1,2),(2,4),(3,6) the spread terms 6 and 24 multiply to 144, r = (84 - 72) / 12 = 1,
        /// variance = (56 - 48) / 2 = 4 and deviation = 2. With fewer than three points all three
        /// results are 0.
        /// </summary>
        public static double Correlate()
        {
            correlation = variance = 0;
            if (number > 2)
            {
                double sumx = 0;
                double sumy = 0;
                double sumxx = 0;
                double sumyy = 0;
                double sumxy = 0;
                for (int i = 1; i <= number; i++)
                {
                    sumx += pairs[i].X;
                    sumy += pairs[i].Y;
                    sumxx += pairs[i].X * pairs[i].X;
                    sumyy += pairs[i].Y * pairs[i].Y;
                    sumxy += pairs[i].X * pairs[i].Y;
                }
                correlation = (number * sumxx - sumx * sumx) * (number * sumyy - sumy * sumy);
                // If either spread term is zero, as when all X are equal, the product is returned
                // as is instead of being divided by its root.
                if (correlation > 0)
                    correlation = (number * sumxy - sumx * sumy) / Math.Sqrt(correlation);
                variance = (sumyy - sumy * sumy / number) / (number - 1);
            }
            deviation = variance > 0 ? Math.Sqrt(variance) : 0;
            return correlation;
        }
        public static void Analyze(byte aPow)
        {
            int i;
            // Clears all eleven slots so that Estimated ignores coefficients above aPow left over
            // from an earlier, higher-degree fit.
            for (i = 0; i <= 10; i++)
            {
                coeff[i] = 0;
                extremes[i] = new PointD(0, 0);
                extrtype[i] = RgsExtremeTypes.None;
            }

            for (i = 0; i <= 2 * aPow; i++)
            {
                GetSumxn(i);
            }
            for (i = 0; i <= aPow; i++)
            {
                GetSumxy(i);
            }

            if (aPow == 0)
            {
                coeff[0] = GetSumxy(0) / number;
                return;
            }
            // Gauss is indexed from 1. Cell (j+1, i+1) holds the sum of x^(i+j), and column aPow +
            // 2 holds the sums of x^i * y, so Res[k + 1] becomes the coefficient of x^k.
            Gauss.Level = aPow + 1;
            int j;
            for (i = 0; i <= aPow; i++)
            {
                Gauss.M[i + 1, aPow + 2] = sumxy[i];
                for (j = 0; j <= aPow; j++)
                {
                    Gauss.M[j + 1, i + 1] = sumxn[i + j];
                }
            }
            Gauss.Recalc();
            for (i = 0; i <= aPow; i++)
            {
                coeff[i] = Gauss.Res[i + 1];
            }
            // find extremes for pow<=3
            switch (aPow)
            {
                case 2:
                    // Vertex of c0 + c1 x + c2 x^2 lies at -c1 / (2 c2). For 1 - 4x + 2x^2 this
                    // gives x = 1, a minimum since c2 > 0. Only X is filled in.
                    if (coeff[2] != 0)
                    {
                        extremes[0].X = -coeff[1] / (2 * coeff[2]);
                        extrtype[0] = coeff[2] > 0 ? RgsExtremeTypes.Min : RgsExtremeTypes.Max;
                    }
                    break;

                case 3:
                    // Turning points of a cubic are the roots of 3 c3 x^2 + 2 c2 x + c1. When the
                    // discriminant is zero or less, both slots stay None.
                    if (Math.Pow(coeff[2], 2) > 3 * coeff[1] * coeff[3])
                    {
                        extremes[1].X = (-coeff[2] + Math.Sqrt(Math.Pow(coeff[2], 2) - 3 * coeff[1] * coeff[3])) / (3 * coeff[3]);
                        // A type is set only when the root lies strictly between pairs[1].X and
                        // pairs[number].X; otherwise X is kept and the type stays None. The
                        // sign of 3 c3 x + c2, half the second derivative, picks Min or Max.
                        if ((extremes[1].X > pairs[1].X) && (extremes[1].X < pairs[number].X))
                        {
                            if (3 * coeff[3] * extremes[1].X + coeff[2] > 0)
                                extrtype[1] = RgsExtremeTypes.Min;
                            if (3 * coeff[3] * extremes[1].X + coeff[2] < 0)
                                extrtype[1] = RgsExtremeTypes.Max;
                        }
                        extremes[2].X = (-coeff[2] - Math.Sqrt(Math.Pow(coeff[2], 2) - 3 * coeff[1] * coeff[3])) / (3 * coeff[3]);
                        if ((extremes[2].X > pairs[1].X) && (extremes[2].X < pairs[number].X))
                        {
                            if (3 * coeff[3] * extremes[2].X + coeff[2] > 0)
                                extrtype[2] = RgsExtremeTypes.Min;
                            if (3 * coeff[3] * extremes[2].X + coeff[2] < 0)
                                extrtype[2] = RgsExtremeTypes.Max;
                        }
                        // Coinciding roots are reported once. If only the second root qualified,
                        // it moves into slot 1, so a single extreme always ends up there.
                        if (extremes[2].X == extremes[1].X)
                            extrtype[2] = RgsExtremeTypes.None;
                        else if (extrtype[1] == RgsExtremeTypes.None)
                        {
                            extremes[1] = extremes[2];
                            extrtype[1] = extrtype[2];
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Sums all eleven coefficients times X^i. Before any Analyze the coefficients are all
        /// zero, so the result is 0.
        /// </summary>
        public static double Estimated(double X)
        {
            double Result = 0;

            for (int i = 0; i <= 10; i++)
            {
                Result += coeff[i] * Pwr(X, i);
            }
            return Result;
        }
    }
}
