/*
 * Fits a degree-two polynomial to eight exact points through Regress's static Pairs, Number and
 * Analyze, then checks the coefficients and Estimated(10) = 2 - 30 + 50 = 22 to six places.
 */
using Xunit;

namespace Selsanix.Tests
{
    public class RegressTests
    {
        [Fact]
        public void Analyze_FitsQuadraticToMadeData()
        {
            // y = 2 - 3x + 0.5x^2 at x = 1..8; the pairs are 1-based.
            for (int i = 1; i <= 8; i++)
                Regress.Pairs[i] = new PointD(i, 2 - 3 * i + 0.5 * i * i);
            Regress.Number = 8;
            Regress.Analyze(2);
            Assert.Equal(2.0, Regress.Coeff[0], 6);
            Assert.Equal(-3.0, Regress.Coeff[1], 6);
            Assert.Equal(0.5, Regress.Coeff[2], 6);
            Assert.Equal(22.0, Regress.Estimated(10), 6);
        }
    }
}
