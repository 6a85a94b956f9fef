/*
 * Checks two geometry helpers directly, without the form: gridding by inverse squared distance,
 * and the cleaning and densifying of polylines.
 */
using Xunit;

namespace EvnoMex.Tests
{
    public class RuleTests
    {
        [Fact]
        public void InverseSquaredDistanceSkipsNoDataZeroFactorsAndFarPointsAndKeepsValuesOnPoints()
        {
            float[] values = { 1, 5, -9, 3 };
            float[] factors = { 1, 0, 1, 3 };
            float[] ys = { 0, 0, 0, 0 };
            float[] xs = { 0, 1, 2, 2 };
            float[,] g = Math2D.InverseSquaredDistance(values, factors, ys, xs, 4, -9, 2.5f, false, 1, 6, 0, 1, 0, 1, -1);
            // At x = 0 the result is point one's 1. At x = 1 weights 1 and 3 give (1 + 9) / 4 =
            // 2.5. At x = 2 it is that point's 3. The -9 point and the zero-factor point add
            // nothing. At x = 5 every point is beyond 2.5, so -1 is written.
            Assert.Equal(new float[] { 1, 2.5f, 3, 3, 3, -1 }, new[] { g[0, 0], g[0, 1], g[0, 2], g[0, 3], g[0, 4], g[0, 5] });
            g = Math2D.InverseSquaredDistance(values, factors, ys, xs, 4, -9, 2.5f, true, 1, 2, 0, 1, 0, 1, -1);
            Assert.Equal(5f, g[0, 1]);
        }

        [Fact]
        public void PolylinesAreDensifiedEvenlyAndCloseVerticesDropped()
        {
            PolylineL pl = new PolylineL(new float[] { 0, 0.5f, 100, 100 }, new float[] { 0, 0, 0, 30 }, 0);
            pl.CleanPoints(1);
            Assert.Equal(3, pl.nP);
            PolylineL dense = pl.ForceMaxDistance(40, 1);
            // 100 m in steps of at most 40 needs three steps of 33.33 m; the 30 m leg needs none,
            // and the original keeps its three vertices.
            Assert.Equal(new double[] { 0, 33.3333, 66.6667, 100, 100 }, System.Array.ConvertAll(dense.P, c => System.Math.Round(c.X, 4)));
            Assert.Equal(new double[] { 0, 0, 0, 0, 30 }, System.Array.ConvertAll(dense.P, c => c.Y));
            Assert.Equal(3, pl.nP);
        }
    }
}
