/*
 * Drives the adjust form through its private browse and create handlers to check how dfs2 grids
 * are loaded, compared and written. Each test writes its inputs into a new temp folder with Data
 * and runs the form on Ui's STA thread. The message-box texts in Ui.Closed are checked only after
 * Ui.Run returns, because Run clears that list when it starts. Written grids are read back with
 * DFS2_2016r and Data.Read, indexed [y, x].
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class DfsGridTests
    {
        [Fact]
        public void LoadingAGridForEachRunFillsItsProjectionAndItemsAndAnotherFileIsNotRead()
        {
            string d = Data.NewFolder();
            // Values 1 and 2 give two dynamic items, Item 1 and Item 2, and Data.Grid adds the
            // static Topography after them, hence three names in each run's list.
            string g = Data.Grid(d, "grid.dfs2", 5, 4, 1f, 2f);
            string bad = Path.Combine(d, "bad.dfs2");
            File.WriteAllText(bad, "not a grid");
            Ui.Run(() =>
            {
                using (var form = new FormAdjust_dfs2_file(new string[0]))
                {
                    for (int run = 1; run <= 3; run++)
                    {
                        // Ui.Call picks the handler overload that takes one argument a string
                        // fits, so the path is handed over directly.
                        Ui.Call(form, "button_Dfs2FileIn" + run + "_Click", g);
                        Assert.Equal(Data.Utm32, Ui.Get<TextBox>(form, "textBox_Dfs2ProjIn" + run).Text);
                        Assert.Equal(new[] { "Item 1", "Item 2", "Topography" }, Ui.Get<ComboBox>(form, "comboBox_Items" + run).Items.Cast<string>());
                    }
                    // Run 1 is loaded again from a file that is not a grid, and the items left
                    // from the good load must be gone.
                    Ui.Call(form, "button_Dfs2FileIn1_Click", bad);
                    Assert.Equal("Input dfs2 file not read", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
                    Assert.Empty(Ui.Get<ComboBox>(form, "comboBox_Items1").Items);
                }
            });
        }

        [Fact]
        public void GridsOfAnotherSizeAreRefusedAndTheCreateButtonStaysOff()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 });
            Ui.Run(() =>
            {
                // The grids differ only in width, 5 against 6 columns, and that alone keeps
                // creation switched off.
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 4, 1f), p2, Data.Grid(d, "run2.dfs2", 6, 4, 2f)))
                    Assert.False(Ui.Get<Button>(form, "button_createDfs2").Enabled);
            });
            Assert.Contains(Ui.Closed, t => t.Contains("Grid of the dfs2 files have to be same"));
        }

        [Fact]
        public void CreatingCopiesRunOneAdjustsTheChosenItemAndKeepsTheTrialLimit()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 }, new object[] { "B", 55, 52, 1.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 }, new object[] { "B", 55, 52, 3.0, "head", 1 });
            Ui.Run(() =>
            {
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 60, 55, 1f, 100f), p2, Data.Grid(d, "run2.dfs2", 60, 55, 2f, 200f)))
                {
                    // Choosing the second item in run 1 moves run 2's list to the same index.
                    Ui.Get<ComboBox>(form, "comboBox_Items1").SelectedIndex = 1;
                    Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_Items2").SelectedIndex);
                    Ui.Call(form, "button_createDfs2_Click", null, null);
                }
            });
            Assert.Contains(Ui.Closed, t => t.Contains("Only the first 50x50 values were saved."));
            string o = Path.Combine(d, "run1_adjusted.dfs2");
            var header = new DFS2_2016r { FilePath = d, FileName = "run1_adjusted.dfs2" };
            header.ReadHeader(true, false);
            Assert.Equal(1, header.nT);
            Assert.Equal(new[] { "Item 1", "Item 2" }, header.ListI);
            Assert.Equal(new[] { "Topography" }, header.ListIs);
            // Item 0 was not chosen and keeps run 1's 1, item 1 holds run 2's 200 at station A's
            // cell, and index 2 is the static Topography with 10.
            Assert.Equal(1f, Data.Read(o, 0)[1, 1]);
            Assert.Equal(200f, Data.Read(o, 1)[1, 1]);
            Assert.Equal(10f, Data.Read(o, 2)[1, 1]);
            // Read gives [y, x], so x = 50 and y = 50 are the first column and row past the 50 x
            // 50 limit; both hold the file's delete value.
            Assert.Equal(header.NoDataValue, Data.Read(o, 1)[1, 50]);
            Assert.Equal(header.NoDataValue, Data.Read(o, 1)[50, 1]);
            var weights = new DFS2_2016r { FilePath = d, FileName = "run1_adjusted_Weights.dfs2" };
            weights.ReadHeader(true, false);
            Assert.Equal(new[] { "Run Choice; Run1=>0, Run2=>1" }, weights.ListI);
            Assert.Equal("Fraction", weights.QuantityI[0].ItemDescription);
        }
    }
}
