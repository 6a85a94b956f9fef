/*
 * Runs the tool unattended by passing the window constructor five paths in this order: run one
 * points, run one grid, run two points, run two grid, then a lines shapefile. The constructor must
 * finish the whole job and dispose the form with nothing left in Ui.Closed. The tests then read
 * back the adjusted grid, its weights grid and the log from the data folder.
 */
using System.IO;
using Xunit;

namespace EvnoMex.Tests
{
    public class UnattendedRunTests
    {
        [Fact]
        public void FiveArgumentsWriteTheAdjustedGridItsWeightsAndTheLog()
        {
            string d = Data.NewFolder();
            Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "B", 3, 2, 1.0, "head", 1 });
            Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 }, new object[] { "B", 3, 2, 3.0, "head", 1 });
            Data.Grid(d, "run1.dfs2", 5, 4, 1f, 100f);
            Data.Grid(d, "run2.dfs2", 5, 4, 2f, 200f);
            Data.Lines(d, "lines.shp", "none", 0, 0, 1, 0);
            // The arguments are relative names, so the current directory is switched to d and
            // restored in finally, leaving other tests unaffected.
            string cd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(d);
            try
            {
                Ui.Run(() =>
                {
                    var form = new FormAdjust_dfs2_file(new[] { "run1.shp", "run1.dfs2", "run2.shp", "run2.dfs2", "lines.shp" });
                    // A form that is already disposed right after construction shows the run never
                    // waited for input.
                    Assert.True(form.IsDisposed);
                });
            }
            finally { Directory.SetCurrentDirectory(cd); }
            Assert.Empty(Ui.Closed);
            // The cells checked are [1,1] and [2,3], the coordinates 1,1 and 3,2 given for A and B
            // in reverse order.
            float[,] w = Data.Read(Path.Combine(d, "run1_adjusted_Weights.dfs2"), 0);
            float[,] v = Data.Read(Path.Combine(d, "run1_adjusted.dfs2"), 0);
            // At weight 1 the output holds 2f, the run two fill. At weight 0 it keeps 1f, the run
            // one fill.
            Assert.Equal(1f, w[1, 1]);
            Assert.Equal(0f, w[2, 3]);
            Assert.Equal(2f, v[1, 1]);
            Assert.Equal(1f, v[2, 3]);
            Assert.True(File.Exists(Path.Combine(d, "run1_adjusted.log")));
        }
    
        [Fact]
        public void RunOneGridWithoutExtensionGivesOutputsWithoutOne()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 });
            // The grid name has no extension. The adjusted grid and log keep that bare stem, while
            // the weights file still gets .dfs2.
            string g1 = Data.Grid(d, "run1grid", 5, 4, 1f);
            string g2 = Data.Grid(d, "run2.dfs2", 5, 4, 2f);
            string pl = Data.Lines(d, "lines.shp", "none", 0, 0, 1, 0);
            Ui.Run(() => new FormAdjust_dfs2_file(new[] { p1, g1, p2, g2, pl }));
            Assert.Equal(2f, Data.Read(Path.Combine(d, "run1grid_adjusted"), 0)[1, 1]);
            Assert.True(File.Exists(Path.Combine(d, "run1grid_adjusted_Weights.dfs2")));
            Assert.True(File.Exists(Path.Combine(d, "run1grid_adjusted.log")));
        }

        [Fact]
        public void RunOnePointsInAnotherProjectionAreReprojectedOntoTheGrid()
        {
            string d = Data.NewFolder();
            // Only run one's points use Wgs84. The log must report the reprojection, and the
            // weights must match the case where every file shares one projection.
            string p1 = Data.Points(d, "run1.shp", Data.Wgs84, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "B", 3, 2, 1.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 }, new object[] { "B", 3, 2, 3.0, "head", 1 });
            string g1 = Data.Grid(d, "run1.dfs2", 5, 4, 1f);
            string g2 = Data.Grid(d, "run2.dfs2", 5, 4, 2f);
            string pl = Data.Lines(d, "lines.shp", "none", 0, 0, 1, 0);
            Ui.Run(() => new FormAdjust_dfs2_file(new[] { p1, g1, p2, g2, pl }));
            Assert.Empty(Ui.Closed);
            Assert.Contains("Points reprojected to dfs projection", File.ReadAllText(Path.Combine(d, "run1_adjusted.log")));
            float[] w = Data.Weights(d, 1, 1, 3, 2);
            // The weights are compared to three decimal places rather than exactly.
            Assert.Equal(1f, w[0], 3);
            Assert.Equal(0f, w[1], 3);
        }
    }
}
