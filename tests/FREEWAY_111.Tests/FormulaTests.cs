/*
 * Checks the freeway formulas of the shared Formula instance, singly and chained, from speed limit
 * through free-flow speed, capacity, peak flow, equivalent flow and speed to the level-of-service
 * code. Expected values are fixed numbers, so any change to a formula's constants or rounding
 * shows up here.
 */
using FREEWAY;
using Xunit;

namespace FREEWAY_111.Tests
{
    public class FormulaTests
    {
        readonly Formula f = Formula.Instance;

        [Fact]
        public void ChainFromSpeedLimitToLevelOfService()
        {
            double vfs = f.vfs(100);
            int vf = f.vf(0, 100, 0, vfs, false);
            int qmax = f.qMax(vf);
            double q15 = f.q15(20, 50, 1000, 1, 0.6, false, false);
            double pm2 = f.pm2(20, 50);
            int q15e = f.q15e(q15, pm2, f.em(pm2), 10, 1.5);
            int v = f.v(vf, q15e);
            double vc = f.vc(q15e, qmax);

            Assert.Equal(109, vfs);
            Assert.Equal(109, vf);
            Assert.Equal(1601, qmax);
            Assert.Equal(906, q15e);
            Assert.Equal(101, v);
            // 906 / 1601 is 0.566, rounded to 0.57.
            Assert.Equal(0.57, vc);
            // Letter B because 0.57 lies in the band the theory below places between 0.36 and 0.6;
            // digit 3 is the band that theory shows covering u from -2 to 2.
            Assert.Equal("B3", f.los(vc, f.u(v, 100)));
        }

        [Fact]
        public void SharpSingleCurveLowersFreeSpeedButNeverAboveVfs()
        {
            Assert.Equal(80, f.vf(100, 100, 6, 109, true));
            Assert.Equal(109, f.vf(300, 100, 6, 109, true));   // 1.5 x 86 = 129 is above vfs
            Assert.Equal(109, f.vf(100, 100, 6, 109, false));  // curve not selected
            Assert.Equal(109, f.vf(950, 100, 6, 109, true));   // radius of 900 m or more
        }

        [Fact]
        public void PeakFifteenMinuteFlowByLaneKind()
        {
            // 540 is 0.6 of the 900 the plain case gives.
            Assert.Equal(540, f.q15(20, 50, 1000, 1, 0.6, true, false), 6);    // dual lane: directional split
            Assert.Equal(1000, f.q15(20, 50, 900, 0.9, 0.6, false, true), 6);  // mixed lane: every motorcycle counts
            Assert.Equal(900, f.q15(20, 50, 1000, 1, 0.6, false, false), 6);
        }

        [Fact]
        public void SpeedAtTabulatedFreeSpeedsAndBetweenThem()
        {
            Assert.Equal(58, f.v(90, 2000));   // tabulated curve
            Assert.Equal(51, f.v(80, 2000));
            // The 80 and 90 curves give 51 and 58, which average 54.5, rounded to 55.
            Assert.Equal(55, f.v(85, 2000));   // between the 80 and 90 curves
            Assert.Equal(62, f.v(95, 2000));   // above 90, extended up from the 90 curve
            Assert.True(f.v(15, 500) < f.v(20, 500));   // below 20, extended down
        }

        /// <summary>
        /// Each case sits at a band edge: vc 0.35 is A and 0.36 B, while u of 8 gives digit 1 and 7
        /// gives 2, and -8 gives 5 but -13 gives 6.
        /// </summary>
        [Theory]
        [InlineData(0.35, 8, "A1")]
        [InlineData(0.36, 7, "B2")]
        [InlineData(0.85, 3, "C2")]
        [InlineData(0.86, 2, "D3")]
        [InlineData(0.95, -2, "D3")]
        [InlineData(1.0, -3, "E4")]
        [InlineData(1.01, -7, "F4")]
        [InlineData(0.6, -8, "B5")]
        [InlineData(0.61, -13, "C6")]
        public void LevelOfServiceLetterAndDigitBounds(double vc, double u, string los)
        {
            Assert.Equal(los, f.los(vc, u));
        }
    }
}
