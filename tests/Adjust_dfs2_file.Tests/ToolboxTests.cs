/*
 * Drives the Adjust_dfs2_file window through its event handlers inside Ui.Run and checks what the
 * user is shown and what the tool leaves on disk. Handlers are invoked by name through Ui.Call and
 * controls are read by name through Ui.Get. After each run the tests assert on the texts gathered
 * in Ui.Closed. Data builds the fixtures, writing points shapefiles and dfs2 grids into fresh
 * folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class ToolboxTests
    {
        [Fact]
        public void AboutShowsTheToolItsDescriptionTheTrialStateAndTheMachineAddress()
        {
            // The address comes from a separate Registration instance made before the window
            // opens, so the about text must report the same value.
            string mac = new Registration("x").MacAddress;
            Ui.Run(() =>
            {
                using (var form = new FormAdjust_dfs2_file(new string[0]))
                    Ui.Call(form, "licenseToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            // Assert.Single fails unless clicking the license item left exactly one entry in
            // Ui.Closed.
            string about = Assert.Single(Ui.Closed);
            Assert.Contains("Adjust_dfs2_file", about);
            Assert.Contains("Tool to adjust a dfs2 file based on MIKE SHE statistics", about);
            Assert.Contains("Trial version", about);
            Assert.Contains("Machine address: " + mac, about);
        }

        [Fact]
        public void FolderBoxesListRecentFoldersLatestFirstAndPickingOneOpensTheDialogThere()
        {
            string d1 = Data.NewFolder();
            string d2 = Data.NewFolder();
            string p1 = Data.Points(d1, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 });
            string g1 = Data.Grid(d2, "run1.dfs2", 5, 4, 1f);
            Ui.Run(() =>
            {
                using (var form = new FormAdjust_dfs2_file(new string[0]))
                {
                    // Picking p1, then g1, then p1 again selects d1 twice. It must still appear
                    // only once, ahead of d2, with the toolbox folder last, giving d1, d2, toolbox
                    // path.
                    Ui.Call(form, "button_ShpFileIn1_Click", p1);
                    Ui.Call(form, "button_Dfs2FileIn1_Click", g1);
                    Ui.Call(form, "button_ShpFileIn1_Click", p1);
                    // The second points box is checked although only the first points box and the
                    // dfs2 box were used, so every folder box must carry the same recent list.
                    ComboBox box = Ui.Get<ComboBox>(form, "comboBox_ShpPathIn2");
                    Assert.Equal(new[] { d1, d2, Registration.GetGartenixToolboxPath() }, box.Items.Cast<string>());
                    Assert.Equal(d1, Ui.Get<ComboBox>(form, "comboBox_ShpPathIn1").Text);
                    Assert.Equal(d2, Ui.Get<ComboBox>(form, "comboBox_Dfs2PathIn1").Text);

                    // Index 1 is d2, the dfs2 folder, and selecting it must move the points
                    // dialog's starting folder there.
                    box.SelectedIndex = 1;
                    Assert.Equal(d2, Ui.Get<OpenFileDialog>(form, "openFileDialog_ShpFileIn").InitialDirectory);
                }
            });
            Assert.Single(Ui.Closed);
        }

        [Fact]
        public void ARunWritesItsLogBesideTheOutputAndShowsIt()
        {
            string d = Data.NewFolder();
            string p1 = Data.Points(d, "run1.shp", Data.Utm32, new object[] { "A", 1, 1, 2.0, "head", 1 });
            string p2 = Data.Points(d, "run2.shp", Data.Utm32, new object[] { "A", 1, 1, 1.0, "head", 1 });
            Ui.Run(() =>
            {
                // The run one grid is filled with 1f and the run two grid with 2f, and the outputs
                // land in d beside them.
                using (var form = Data.Window(p1, Data.Grid(d, "run1.dfs2", 5, 4, 1f), p2, Data.Grid(d, "run2.dfs2", 5, 4, 2f)))
                    Ui.Call(form, "button_createDfs2_Click", null, null);
            });
            // The log is named after the first grid with _adjusted added.
            string log = File.ReadAllText(Path.Combine(d, "run1_adjusted.log"));
            Assert.Contains("File Name: run1.shp", log);
            Assert.Contains("File Name: run2.dfs2", log);
            Assert.Contains("Adjustment of parameters tries the Stats to be Minimum", log);
            // This pins the exact formatted row for point A, down to two decimals.
            Assert.Contains("A, 500150.00, 6200150.00, 150.00, 150.00, 1.00, 1.00, 2, 1", log);
            Assert.Contains("Successful attempt to create file run1_adjusted.dfs2", log);
            // The same success text must also appear among the closed texts, not only in the log.
            Assert.Contains(Ui.Closed, t => t.Contains("Successful attempt to create file run1_adjusted.dfs2"));
        }

        [Fact]
        public void ClosingTheWindowAppendsAUsageLine()
        {
            string usage = Path.Combine(Registration.GetGartenixToolboxPath(), "Usage.txt");
            // The usage file sits in the shared toolbox folder and may already hold lines, so the
            // count is taken first.
            int before = File.Exists(usage) ? File.ReadAllLines(usage).Length : 0;
            Ui.Run(() =>
            {
                var form = new FormAdjust_dfs2_file(new string[0]);
                form.Show();
                form.Close();
            });
            string[] lines = File.ReadAllLines(usage);
            Assert.Equal(before + 1, lines.Length);
            // The appended line must end with the tool name, the machine address and 0.
            Assert.EndsWith(", Adjust_dfs2_file, " + new Registration("x").MacAddress + ", 0", lines.Last());
        }
    }
}
