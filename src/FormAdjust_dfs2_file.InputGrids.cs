/*
 * Loads the second and third input dfs2 files for the adjustment form, either from a given path or
 * through the shared open-file dialog, and decides when the create button may be enabled. Each
 * loader stores the file's name and folder on its _dfs2File object and in
 * _currentRegistration.FilePath, reads the header, then fills that slot's item combo box from
 * ListI followed by ListIs. After a good read it replays the selection handler of another loaded
 * slot. Every loader ends with button_createDfs2_Enabled(false), which checks that the grids
 * match. CopyOutFromIn builds the output file from the first input under an "_adjusted" name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using EvnoMex;

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        /// <summary>
        /// Loads input slot 2 from a known path without showing the dialog; _okChanging is held
        /// true for the whole load and reset to false at the end.
        /// </summary>
        private void button_Dfs2FileIn2_Click(string filename)
        {
            _okChanging = true;

            // A folder selected in the path combo box wins; registration entry 8 is used only when
            // the dialog has no initial directory yet.
            if (comboBox_Dfs2PathIn2.SelectedIndex >= 0 && comboBox_Dfs2PathIn2.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
            }
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            // The dialog is not shown here, but its FileName and DefaultExt are still set, so a
            // later browse starts on this file.
            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            // A path that does not exist is handled like a cancelled dialog in the else branch.
            if (File.Exists(filename))
            {
                textBox_Dfs2NameIn2.Text = Path.GetFileName(filename);
                string path = Path.GetDirectoryName(filename);

                _dfs2FileIn2.FileName = textBox_Dfs2NameIn2.Text;
                _dfs2FileIn2.FilePath = path;
                // Slot 2 is kept in registration entry 6 and path combo index 4; slot 3 uses entry
                // 7 and index 5.
                _currentRegistration.FilePath[6] = _dfs2FileIn2.FilePath;
                UpdateInitialDir(_dfs2FileIn2.FilePath);
                updateComboBox_Path(path, 4);
                // ReadHeader sets OkHeader, which picks the branch below.
                _dfs2FileIn2.ReadHeader(true, false);

                if (_dfs2FileIn2.OkHeader)
                {
                    textBox_Dfs2ProjIn2.Text = _dfs2FileIn2.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    comboBox_Items2.Items.Clear();
                    comboBox_Items2.MaxDropDownItems = 10;
                    // The drop-down shows at most 10 rows; for example nI = 3 and nIs = 2 gives 5
                    // rows, while 12 items stay at 10.
                    if (_dfs2FileIn2.nI + _dfs2FileIn2.nIs < 10) comboBox_Items2.MaxDropDownItems = _dfs2FileIn2.nI + _dfs2FileIn2.nIs;
                    // ListI entries go first and ListIs entries after them, so combo index i below
                    // nI maps to ListI[i] and higher indexes map to ListIs[i - nI].
                    for (int i = 0; i < _dfs2FileIn2.nI; i++) comboBox_Items2.Items.Add(_dfs2FileIn2.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn2.nIs; i++) comboBox_Items2.Items.Add(_dfs2FileIn2.ListIs[i]);
                    comboBox_Items2.SelectedIndex = _dfs2FileIn2.kI;
                    // The item list can be changed only when there is more than one item to choose
                    // from.
                    comboBox_Items2.Enabled = _dfs2FileIn2.nI + _dfs2FileIn2.nIs > 1;

                    // This overrides the kI selection just made, so the first item is always the
                    // one selected after a load.
                    comboBox_Items2.SelectedIndex = 0;
                    // Replays the handler of another slot that already has items, preferring slot
                    // 1 and using slot 3 only when slot 1 is empty; the flag is lowered just for
                    // that call and raised again afterwards.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else if (comboBox_Items3.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items3_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    // The time index restarts at 0 for the newly read file.
                    _dfs2FileIn2.kT = 0;
                }
                else
                {
                    textBox_Dfs2ProjIn2.Text = "";
                    comboBox_Items2.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                // With no new file, OkHeader stays true only if the stored name matches the name
                // box and the stored folder matches the selected path, ignoring case; with no path
                // selected the folder is compared against an empty string.
                _dfs2FileIn2.OkHeader = _dfs2FileIn2.FileName != null && _dfs2FileIn2.FileName.Equals(textBox_Dfs2NameIn2.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn2.FilePath != null && _dfs2FileIn2.FilePath.Equals((comboBox_Dfs2PathIn2.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (_dfs2FileIn2.OkHeader == false) toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else toolStripStatusLabel1.Text = "";
            }
            // The grid check runs after every attempt, failed ones included, so the create button
            // always reflects the current headers.
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Dialog-driven load for input slot 3; it follows the same steps as the path version but
        /// asks the user for the file.
        /// </summary>
        private void button_Dfs2FileIn3_Click(object sender, EventArgs e)
        {
            _okChanging = true;

            if (comboBox_Dfs2PathIn3.SelectedIndex >= 0 && comboBox_Dfs2PathIn3.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
            }
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            // Reopens on the current name, or on a "*.dfs2" pattern when no name has been entered
            // yet.
            openFileDialog_Dfs2FileIn.FileName = textBox_Dfs2NameIn3.Text.Length > 0 ? textBox_Dfs2NameIn3.Text : "*.dfs2";
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            // Any result other than Cancel is taken as a chosen file.
            if (openFileDialog_Dfs2FileIn.ShowDialog() != DialogResult.Cancel)
            {
                textBox_Dfs2NameIn3.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
                string path = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);

                _dfs2FileIn3.FileName = textBox_Dfs2NameIn3.Text;
                _dfs2FileIn3.FilePath = path;
                _currentRegistration.FilePath[7] = _dfs2FileIn3.FilePath;
                UpdateInitialDir(_dfs2FileIn3.FilePath);
                updateComboBox_Path(path, 5);
                _dfs2FileIn3.ReadHeader(true, false);

                if (_dfs2FileIn3.OkHeader)
                {
                    textBox_Dfs2ProjIn3.Text = _dfs2FileIn3.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    comboBox_Items3.Items.Clear();
                    comboBox_Items3.MaxDropDownItems = 10;
                    if (_dfs2FileIn3.nI + _dfs2FileIn3.nIs < 10) comboBox_Items3.MaxDropDownItems = _dfs2FileIn3.nI + _dfs2FileIn3.nIs;
                    for (int i = 0; i < _dfs2FileIn3.nI; i++) comboBox_Items3.Items.Add(_dfs2FileIn3.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn3.nIs; i++) comboBox_Items3.Items.Add(_dfs2FileIn3.ListIs[i]);
                    comboBox_Items3.SelectedIndex = _dfs2FileIn3.kI;
                    comboBox_Items3.Enabled = _dfs2FileIn3.nI + _dfs2FileIn3.nIs > 1;

                    comboBox_Items3.SelectedIndex = 0;
                    // For slot 3 the handler replayed is slot 1's when it has items, otherwise
                    // slot 2's.
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else if (comboBox_Items2.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    _dfs2FileIn3.kT = 0;
                }
                else
                {
                    textBox_Dfs2ProjIn3.Text = "";
                    comboBox_Items3.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                _dfs2FileIn3.OkHeader = _dfs2FileIn3.FileName != null && _dfs2FileIn3.FileName.Equals(textBox_Dfs2NameIn3.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn3.FilePath != null && _dfs2FileIn3.FilePath.Equals((comboBox_Dfs2PathIn3.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (_dfs2FileIn3.OkHeader == false) toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Path-driven load for input slot 3, using File.Exists in place of the dialog result.
        /// </summary>
        private void button_Dfs2FileIn3_Click(string filename)
        {
            _okChanging = true;

            if (comboBox_Dfs2PathIn3.SelectedIndex >= 0 && comboBox_Dfs2PathIn3.Items.Count > 0)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
            }
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
            {
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];
            }
            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";
            if (File.Exists(filename))
            {
                textBox_Dfs2NameIn3.Text = Path.GetFileName(filename);
                string path = Path.GetDirectoryName(filename);

                _dfs2FileIn3.FileName = textBox_Dfs2NameIn3.Text;
                _dfs2FileIn3.FilePath = path;
                _currentRegistration.FilePath[7] = _dfs2FileIn3.FilePath;
                UpdateInitialDir(_dfs2FileIn3.FilePath);
                updateComboBox_Path(path, 5);
                _dfs2FileIn3.ReadHeader(true, false);

                if (_dfs2FileIn3.OkHeader)
                {
                    textBox_Dfs2ProjIn3.Text = _dfs2FileIn3.ProjName;
                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    comboBox_Items3.Items.Clear();
                    comboBox_Items3.MaxDropDownItems = 10;
                    if (_dfs2FileIn3.nI + _dfs2FileIn3.nIs < 10) comboBox_Items3.MaxDropDownItems = _dfs2FileIn3.nI + _dfs2FileIn3.nIs;
                    for (int i = 0; i < _dfs2FileIn3.nI; i++) comboBox_Items3.Items.Add(_dfs2FileIn3.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn3.nIs; i++) comboBox_Items3.Items.Add(_dfs2FileIn3.ListIs[i]);
                    comboBox_Items3.SelectedIndex = _dfs2FileIn3.kI;
                    comboBox_Items3.Enabled = _dfs2FileIn3.nI + _dfs2FileIn3.nIs > 1;

                    comboBox_Items3.SelectedIndex = 0;
                    if (comboBox_Items1.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else if (comboBox_Items2.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    _dfs2FileIn3.kT = 0;
                }
                else
                {
                    textBox_Dfs2ProjIn3.Text = "";
                    comboBox_Items3.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                _dfs2FileIn3.OkHeader = _dfs2FileIn3.FileName != null && _dfs2FileIn3.FileName.Equals(textBox_Dfs2NameIn3.Text, StringComparison.OrdinalIgnoreCase) && _dfs2FileIn3.FilePath != null && _dfs2FileIn3.FilePath.Equals((comboBox_Dfs2PathIn3.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (_dfs2FileIn3.OkHeader == false) toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }

        /// <summary>
        /// Enables the create button only when the shapefile names are complete and the input
        /// headers are OK; with okCheckShp false it also compares the dfs2 grids and reports a
        /// mismatch.
        /// </summary>
        private void button_createDfs2_Enabled(bool okCheckShp)
        {
            // Shapefiles 1 and 2 are always required, shapefile 3 only when the run-count combo is
            // past index 0, and the P shapefile only when the polyline box is checked.
            bool okData = 
                textBox_ShpNameIn1.Text.Length > 0 &&
                textBox_ShpNameIn2.Text.Length > 0 &&
                (textBox_ShpNameIn3.Text.Length > 0 || comboBox_NumberOfRuns.SelectedIndex == 0) &&
                (textBox_ShpNameInP.Text.Length > 0 || !checkBox_Polyline.Checked);

            // Dfs2 files 1 and 2 need a good header, and file 3 does too unless the run-count
            // combo is at index 0.
            bool okInput = 
                _dfs2FileIn1.OkHeader && 
                _dfs2FileIn2.OkHeader && 
                (_dfs2FileIn3.OkHeader || comboBox_NumberOfRuns.SelectedIndex == 0);

            // When shapefiles are being checked and are complete, no grid comparison is made and
            // okInput keeps its header-only value.
            if (okCheckShp && okData)
            {
            }
            else if (!okCheckShp && okInput)
            {
                // Tolerance is 0.1% of the larger mean cell size of files 1 and 2; for example,
                // cells of 100 by 100 and 50 by 50 give means of 100 and 50, so eps = 0.1.
                float eps = new float[] { (_dfs2FileIn1.dX + _dfs2FileIn1.dY) / 2f, (_dfs2FileIn2.dX + _dfs2FileIn2.dY) / 2f }.Max() * 0.001f;
                okInput = _dfs2FileIn1.nX == _dfs2FileIn2.nX && _dfs2FileIn1.nY == _dfs2FileIn2.nY && Math.Abs(_dfs2FileIn1.dX - _dfs2FileIn2.dX) < eps && Math.Abs(_dfs2FileIn1.dY - _dfs2FileIn2.dY) < eps;
                // File 3 is compared only when the run-count combo is at index 1, against file 1
                // with the same tolerance, which does not include file 3's own cell size.
                if (okInput && comboBox_NumberOfRuns.SelectedIndex == 1)
                {
                    okInput = _dfs2FileIn1.nX == _dfs2FileIn3.nX && _dfs2FileIn1.nY == _dfs2FileIn3.nY && Math.Abs(_dfs2FileIn1.dX - _dfs2FileIn3.dX) < eps && Math.Abs(_dfs2FileIn1.dY - _dfs2FileIn3.dY) < eps;
                }
                // The message appears only when the grids differ, not when a header is missing.
                if (!okInput) MessageBox.Show("Error: Grid of the dfs2 files have to be same", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Both conditions must hold; a failed grid check turns the button off even when the
            // shapefile data is complete.
            button_createDfs2.Enabled = okData && okInput;
        }

        /// <summary>
        /// Sets the output file from the first input when its header is OK; otherwise _dfs2FileOut
        /// keeps whatever it held before.
        /// </summary>
        private void CopyOutFromIn()
        {
            if (_dfs2FileIn1.OkHeader)
            {
                _dfs2FileOut = _dfs2FileIn1.Clone();
                if (_dfs2FileOut.FileName != null)
                {
                    // Splitting on every dot keeps inner dots as separate pieces, which the loop
                    // joins back together.
                    string[] txt = _dfs2FileIn1.FileName.Split('.');
                    _dfs2FileOut.FileName = txt[0];
                    int i = 1;
                    // Rejoins every piece except the last, leaving i on the last piece's index, or
                    // on 1 when there was no dot.
                    while (i < txt.Length - 1)
                    {
                        _dfs2FileOut.FileName = _dfs2FileOut.FileName + "." + txt[i];
                        i++;
                    }
                    // The extension is the last dot-separated piece, and "_adjusted" goes in front
                    // of it. For example, "run.v2.dfs2" splits into {"run", "v2", "dfs2"} and
                    // becomes "run.v2_adjusted.dfs2". A name with no dot just gets "_adjusted".
                    _dfs2FileOut.FileName = _dfs2FileOut.FileName + "_adjusted" + (i < txt.Length ? "." + txt[i] : "");
                }
            }
        }
    }
}
