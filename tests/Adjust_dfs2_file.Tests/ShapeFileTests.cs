/*
 * Loads point and line shape files into the form's runs through its private handlers, then checks
 * field choices, refusals, and the weights and blended grids that creation writes. Data.Points
 * places each station by grid cell, so Data.Weights reads a station back at that same (kx, ky)
 * pair. In every creation test run 1's grid holds 10, run 2's 20 and run 3's 40, so a blended
 * value shows the weight that was used.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class ShapeFileTests
    {
        [Fact]
        public void LoadingPointFilesFillsEachRunRefusesLinesAndRepeatsAndKeepsTheFieldChoicesTogether()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "B", 3, 2, 1.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 });
            string p3 = Data.Points(d, "run3.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 });
            string pl = Data.Lines(d, "lines.shp", "A", 0, 0, 1, 0);
            Ui.Run(() =>
            {
                using (var form = new FormAdjust_dfs2_file(new string[0]))
                {
                    Ui.Call(form, "button_ShpFileIn1_Click", p1);
                    Assert.Equal("run1.shp", Ui.Get<TextBox>(form, "textBox_ShpNameIn1").Text);
                    // The box shows the name ProjNET reads from the .prj, whereas a grid's
                    // projection box shows the whole WKT text.
                    Assert.Equal("WGS_1984_UTM_Zone_32N", Ui.Get<TextBox>(form, "textBox_ShpProjIn1").Text);
                    Assert.Equal("2", Ui.Get<TextBox>(form, "textBox_ShpRowsIn1").Text);
                    // Name, MAE, Data_type and Layer, the four fields Data.Points writes, fill the
                    // ID, statistic and two exclusion lists.
                    Assert.Equal("Name", Ui.Get<ComboBox>(form, "comboBox_IDs1").Text);
                    Assert.Equal("MAE", Ui.Get<ComboBox>(form, "comboBox_Stats1").Text);
                    Assert.Equal("Data_type", Ui.Get<ComboBox>(form, "comboBox_Exclude1").Text);
                    Assert.Equal("Layer", Ui.Get<ComboBox>(form, "comboBox_Exclude2").Text);

                    // A line file in a point run is refused with a message and leaves the run's
                    // name empty; run 1's own file in run 2 is refused the same way.
                    Ui.Call(form, "button_ShpFileIn2_Click", pl);
                    Assert.Equal("", Ui.Get<TextBox>(form, "textBox_ShpNameIn2").Text);
                    Ui.Call(form, "button_ShpFileIn2_Click", p1);
                    Assert.Equal("", Ui.Get<TextBox>(form, "textBox_ShpNameIn2").Text);

                    // Runs 2 and 3 take the statistic field set in run 1 before they load, and a
                    // later change in run 2 carries over to runs 1 and 3.
                    Ui.Get<ComboBox>(form, "comboBox_Stats1").Text = "Layer";
                    Ui.Call(form, "button_ShpFileIn2_Click", p2);
                    Ui.Call(form, "button_ShpFileIn3_Click", p3);
                    Assert.Equal("Layer", Ui.Get<ComboBox>(form, "comboBox_Stats2").Text);
                    Assert.Equal("Layer", Ui.Get<ComboBox>(form, "comboBox_Stats3").Text);
                    Ui.Get<ComboBox>(form, "comboBox_Stats2").Text = "MAE";
                    Assert.Equal("MAE", Ui.Get<ComboBox>(form, "comboBox_Stats1").Text);
                    Assert.Equal("MAE", Ui.Get<ComboBox>(form, "comboBox_Stats3").Text);
                }
            });
            Assert.Contains(Ui.Closed, t => t.Contains("Please select a POINT shape file."));
            Assert.Contains(Ui.Closed, t => t.Contains("Shape files need to be different for each run"));
        }

        /// <summary>
        /// Stations A (cell 1,1), B (3,2) and C (0,3) with run 1 and run 2 statistics -2/3, 1/3
        /// and 2/2; the weight at A and B for each adjustment choice.
        /// </summary>
        [Theory]
        [InlineData(0, false, 0.4f, 0f)]
        [InlineData(0, true, 0.4f, -0.2f)]
        [InlineData(1, false, 0f, 0f)]
        [InlineData(2, false, 1f, 1f)]
        public void CreatingWithTwoRunsWeighsEachStationAndBlendsTheRuns(int adjustment, bool extrapolation, float wA, float wB)
        {
            string d = Data.NewFolder();
            // A's statistics, -2 and 3, change sign between the runs, while B's, 1 and 3, do not.
            // With choice 0 A gets 0.4 either way, and B gets 0 unless extrapolation is on, when
            // it gets -0.2.
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, -2.0, "head", 1 }, new object[] { "B", 3, 2, 1.0, "head", 1 }, new object[] { "C", 0, 3, 2.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 3.0, "head", 1 }, new object[] { "B", 3, 2, 3.0, "head", 1 }, new object[] { "C", 0, 3, 2.0, "head", 1 });
            Ui.Run(() =>
            {
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 4, 10f), p2, Data.Grid(d, "run2.dfs2", 5, 4, 20f)))
                {
                    Ui.Get<ComboBox>(form, "comboBox_Adjustment").SelectedIndex = adjustment;
                    Ui.Get<CheckBox>(form, "checkBox_Extrapolation").Checked = extrapolation;
                    Ui.Get<NumericUpDown>(form, "numericUpDown_Extrapolation").Value = 20;
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                }
            });
            // Pairs (1,1) and (3,2) are the cells of A and B.
            float[] w = Data.Weights(d, 1, 1, 3, 2);
            Assert.Equal(wA, w[0], 4);
            Assert.Equal(wB, w[1], 4);
            float[,] v = Data.Read(Path.Combine(d, "run1_adjusted.dfs2"), 0);
            // [2, 3] is B's cell (3, 2), so it holds run 1's 10 moved toward run 2's 20 by B's
            // weight; with -0.2 that is 10 * 1.2 + 20 * (-0.2) = 8.
            Assert.Equal(10f * (1 - wB) + 20f * wB, v[2, 3], 3);
            Assert.Contains("2, 0.00, 3.00, 2, 2, 0.00, 0.00000", File.ReadAllText(Path.Combine(d, "run1_adjusted.log")));
        }

        /// <summary>
        /// Stations S1..S4 (cells (1,1), (3,1), (1,3), (3,3)) with run 1, 2 and 3 statistics
        /// (1, 2, 4), (2, -1, 3), (-3, -1, -2) and (3, 1, 8); the weight of each for each choice.
        /// </summary>
        [Theory]
        [InlineData(0, false, 0f, 0.6667f, 1f, 1f)]
        [InlineData(1, false, 0.25f, 1f, -0.1667f, 1f)]
        [InlineData(1, true, 0.25f, 1f, -0.1667f, 1.1667f)]
        [InlineData(2, false, -1f, -1f, 1f, -1f)]
        public void CreatingWithThreeRunsWeighsEachStationAndBlendsTheRuns(int adjustment, bool extrapolation, float w1, float w2, float w3, float w4)
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "S1", 1, 1, 1.0, "head", 1 }, new object[] { "S2", 3, 1, 2.0, "head", 1 }, new object[] { "S3", 1, 3, -3.0, "head", 1 }, new object[] { "S4", 3, 3, 3.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "S1", 1, 1, 2.0, "head", 1 }, new object[] { "S2", 3, 1, -1.0, "head", 1 }, new object[] { "S3", 1, 3, -1.0, "head", 1 }, new object[] { "S4", 3, 3, 1.0, "head", 1 });
            string p3 = Data.Points(d, "run3.shp", Data.Utm32, new object[] { "S1", 1, 1, 4.0, "head", 1 }, new object[] { "S2", 3, 1, 3.0, "head", 1 }, new object[] { "S3", 1, 3, -2.0, "head", 1 }, new object[] { "S4", 3, 3, 8.0, "head", 1 });
            Ui.Run(() =>
            {
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 5, 10f), p2, Data.Grid(d, "run2.dfs2", 5, 5, 20f), p3, Data.Grid(d, "run3.dfs2", 5, 5, 40f)))
                {
                    // Index 1 of the run-count list is chosen so that run 3, loaded by Window from
                    // the last two paths, takes part.
                    Ui.Get<ComboBox>(form, "comboBox_NumberOfRuns").SelectedIndex = 1;
                    Ui.Get<ComboBox>(form, "comboBox_Adjustment").SelectedIndex = adjustment;
                    Ui.Get<CheckBox>(form, "checkBox_Extrapolation").Checked = extrapolation;
                    Ui.Get<NumericUpDown>(form, "numericUpDown_Extrapolation").Value = 50;
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                }
            });
            // The pairs are the cells of S1..S4, and FloatClose lets 0.6667 and -0.1667 match the
            // stored floats.
            Assert.Equal(new[] { w1, w2, w3, w4 }, Data.Weights(d, 1, 1, 3, 1, 1, 3, 3, 3), new FloatClose());
            float[,] v = Data.Read(Path.Combine(d, "run1_adjusted.dfs2"), 0);
            // v[3, 1] is S3's cell (1, 3). A weight of 0 or more mixes run 1's 10 with run 2's 20,
            // and a negative one mixes it with run 3's 40 by its size; -0.1667 gives 10 * 0.8333 +
            // 40 * 0.1667, about 15.
            Assert.Equal(w3 >= 0 ? 10f * (1 - w3) + 20f * w3 : 10f * (1 + w3) - 40f * w3, v[3, 1], 2);
        }

        [Fact]
        public void ExcludedStationsAreDroppedAndLoggedAndABadRangeTurnsItsExclusionOff()
        {
            string d = Data.NewFolder();
            // A and A2 are ordinary stations, Q carries Data_type Discharge, and L carries Layer
            // 2.5, inside the range 2 to 3 set below.
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "A2", 4, 0, 2.0, "head", 1 },
                new object[] { "Q", 3, 2, 1.0, "Discharge", 1 }, new object[] { "L", 0, 3, 1.0, "head", 2.5 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 }, new object[] { "A2", 4, 0, 1.0, "head", 1 },
                new object[] { "Q", 3, 2, 3.0, "Discharge", 1 }, new object[] { "L", 0, 3, 3.0, "head", 2.5 });
            string log = Path.Combine(d, "run1_adjusted.log");
            Ui.Run(() =>
            {
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 4, 10f), p2, Data.Grid(d, "run2.dfs2", 5, 4, 20f)))
                {
                    Ui.Get<CheckBox>(form, "checkBox_Exclude1").Checked = true;
                    Ui.Get<CheckBox>(form, "checkBox_Exclude2").Checked = true;
                    Ui.Get<TextBox>(form, "textBox_Exclude2a").Text = "2";
                    Ui.Get<TextBox>(form, "textBox_Exclude2b").Text = "3";
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                    // With L excluded, its cell (0,3) gets weight 1.
                    Assert.Equal(1f, Data.Weights(d, 0, 3)[0]);
                    string text = File.ReadAllText(log);
                    Assert.Contains("Point with Run 1 ID = 'Q' excluded by user, since field Data_type = Discharge", text);
                    Assert.Contains("Point with Run 1 ID = 'L' excluded by user, since field Layer = 2.5", text);

                    // A range that does not parse switches the Layer exclusion off and is logged,
                    // and the second create rewrites the same log and weights file.
                    Ui.Get<TextBox>(form, "textBox_Exclude2b").Text = "x";
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                    Assert.False(Ui.Get<CheckBox>(form, "checkBox_Exclude2").Checked);
                    Assert.Contains("Error while parsing range = 2,x. Option dissabled.", File.ReadAllText(log));
                    // With that exclusion off L counts again, and its cell's weight drops from 1
                    // to 0.
                    Assert.Equal(0f, Data.Weights(d, 0, 3)[0]);
                }
            });
        }

        [Fact]
        public void APolylineWithAStationsIdSpreadsItsWeightAlongTheLine()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "B", 4, 1, 1.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 }, new object[] { "B", 4, 1, 3.0, "head", 1 });
            Ui.Run(() =>
            {
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 4, 10f), p2, Data.Grid(d, "run2.dfs2", 5, 4, 20f)))
                {
                    // The line file's Name field is A, the same ID as station A.
                    Ui.Get<CheckBox>(form, "checkBox_Polyline").Checked = true;
                    Ui.Call(form, "button_ShpFileInP_Click", Data.Lines(d, "lines.shp", "A", 0, 3, 4, 3));
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                }
            });
            // Cells (0,3) to (4,3) along the line take A's weight 1, while B's cell (4,1) stays at
            // 0.
            Assert.Equal(new[] { 1f, 1f, 1f, 1f, 1f, 0f }, Data.Weights(d, 0, 3, 1, 3, 2, 3, 3, 3, 4, 3, 4, 1), new FloatClose());
            // 500250 and 6200350 are Cell(2, 3), the origin plus 250 and 350. That is the middle
            // of the 400 m line between the centres of (0,3) and (4,3), where the fifth of nine
            // points 50 m apart falls.
            Assert.Contains("A, 500250.00, 6200350.00, 250.00, 350.00, 2.00, 3.00, 2, 1, Polyline point 5 out of 9", File.ReadAllText(Path.Combine(d, "run1_adjusted.log")));
        }
    }

    /// <summary>
    /// Weights equal to four decimals.
    /// </summary>
    public class FloatClose : System.Collections.Generic.IEqualityComparer<float>
    {
        /// <summary>
        /// Within 1e-4, so 0.6667 matches 2/3 stored as a float.
        /// </summary>
        public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 1e-4; }
        /// <summary>
        /// Every value gets the same hash, so the hash never disagrees with Equals for two values
        /// that are only close.
        /// </summary>
        public int GetHashCode(float a) { return 0; }
    }
}
