/*
 * Loads four of the form's inputs: a point shapefile into slot 3, a polyline shapefile into slot
 * P, and the first and second dfs2 files. Each shapefile has a dialog handler that picks a start
 * folder and file name, shows the open dialog and passes the chosen path to a string overload,
 * which can also be called directly. The dfs2 handlers do the same work inline in both forms. A
 * successful load fills the slot's name, projection and row or item boxes, records the folder in
 * _currentRegistration.FilePath and a path combo box, and reruns the selection handler of another
 * slot's list. _okChanging is true for the whole of each handler and is cleared only around those
 * reruns.
 */
#region Libraries

using System.Data;
using System.Drawing;
using System.IO;
using System;
using System.Linq;
using System.Windows.Forms;

using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.EUM;
using DotSpatial.Data;
using DotSpatial.Topology;
using EvnoMex;
using EvnoMex_DFS;

#endregion


namespace EvnoMex
{
    #region  FormAdjust_dfs2_file

    public partial class FormAdjust_dfs2_file : System.Windows.Forms.Form
    {
        #region Events          

        #region  button_ShpFileIn3_Click

        /// <summary>
        /// Dialog front end for the slot-3 point shapefile; the loading itself happens in the
        /// string overload.
        /// </summary>
        private void button_ShpFileIn3_Click(object sender, EventArgs e)
        {
            _okChanging = true;

            // The dialog starts in the folder selected in comboBox_ShpPathIn3. With no selection,
            // _currentRegistration.FilePath[8] is used only when the dialog has no folder yet;
            // otherwise the dialog's earlier folder is kept.
            if (comboBox_ShpPathIn3.SelectedIndex >= 0 && comboBox_ShpPathIn3.Items.Count > 0)
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];

            // An empty name box gives the "*.shp" pattern so the dialog lists shapefiles; a name
            // already shown is offered again.
            openFileDialog_ShpFileIn.FileName = textBox_ShpNameIn3.Text.Length > 0 ? textBox_ShpNameIn3.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening shape file ...";
            openFileDialog_ShpFileIn.DefaultExt = ".shp";

            // Any result other than Cancel counts as a choice.
            if (!(openFileDialog_ShpFileIn.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
            {
                // The string overload repeats the folder setup, checks File.Exists and does all
                // the loading.
                button_ShpFileIn3_Click(openFileDialog_ShpFileIn.FileName);
            }
            else
            {
                // On cancel, _fs3 and the slot-3 boxes keep their earlier values and only the log
                // line is written.
                _logfile.WriteLine("Canceled. Input shape file not entered.");
            }
            button_createDfs2_Enabled(true);
            // Runs on both the OK and the cancel path; on OK the string overload has already
            // cleared the flag once.
            _okChanging = false;
        } 

        /// <summary>
        /// Loads the point shapefile at filename into slot 3 and can be called without the dialog.
        /// </summary>
        private void button_ShpFileIn3_Click(string filename)
        {
            _okChanging = true;

            if (comboBox_ShpPathIn3.SelectedIndex >= 0 && comboBox_ShpPathIn3.Items.Count > 0)
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];

            // OpenShapeFile reads its path from this property, so it must be set before
            // OpenShapeFile(3) below; otherwise a direct call would open whatever file the dialog
            // last held.
            openFileDialog_ShpFileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening shape file ...";
            openFileDialog_ShpFileIn.DefaultExt = ".shp";

            // A missing file takes the same route as a cancelled dialog: it is logged, the status
            // is cleared and nothing else changes.
            if (File.Exists(filename))
            {
                string filePath = Path.GetDirectoryName(filename);
                // The folder goes into slot 3 of FilePath and to UpdateInitialDir before the file
                // is checked, so it is kept even if the open below fails.
                _currentRegistration.FilePath[3] = filePath;
                UpdateInitialDir(filePath);
                    
                // Refuses the file if it equals, ignoring case, the folder selected in slot 1's or
                // slot 2's path combo joined with that slot's name box. With no folder selected,
                // Path.Combine("", name) gives the bare name, which matches only a filename that
                // is itself that bare name. Example: slot 1 showing C:\runs and a.shp blocks
                // c:\RUNS\A.SHP.
                bool ok = !(openFileDialog_ShpFileIn.FileName.Equals(Path.Combine((comboBox_ShpPathIn1.SelectedIndex == -1 ? "" : comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString()), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase) ||
                             openFileDialog_ShpFileIn.FileName.Equals(Path.Combine((comboBox_ShpPathIn2.SelectedIndex == -1 ? "" : comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString()), textBox_ShpNameIn2.Text), StringComparison.OrdinalIgnoreCase));
                    if (ok)
                    {
                        // The name box is set before the open, so it is emptied again below if the
                        // open fails.
                        textBox_ShpNameIn3.Text = Path.GetFileName(openFileDialog_ShpFileIn.FileName);
                        ok = OpenShapeFile(3);
                    }
                else
                {
                    // Only a clash with another slot is reported here; open and type failures show
                    // their own message inside OpenShapeFile.
                    MessageBox.Show("Shape files need to be different for each run .", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (ok == false)
                {
                    // Any failure (clash, unreadable file or wrong geometry) clears the slot-3
                    // boxes and lists and resets the progress bar. _fs3 keeps its earlier value,
                    // because OpenShapeFile assigns it only on success.
                    textBox_ShpNameIn3.Text = "";
                    textBox_ShpProjIn3.Text = "";
                    textBox_ShpRowsIn3.Text = "";
                    comboBox_IDs3.Items.Clear();
                    comboBox_Stats3.Items.Clear();
                    toolStripProgressBar1.Value = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "Shape file opened.";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    // The projection name falls back to the geographic coordinate system name,
                    // then to an empty box.
                    if (_fs3.Projection.Name != null) textBox_ShpProjIn3.Text = _fs3.Projection.Name;
                    else if (_fs3.Projection.GeographicInfo.Name != null) textBox_ShpProjIn3.Text = _fs3.Projection.GeographicInfo.Name;
                    else textBox_ShpProjIn3.Text = "";

                    // NumRows gives the feature count, which sizes the coordinate arrays filled at
                    // the end of this branch.
                    _nXYfs3 = _fs3.NumRows();
                    textBox_ShpRowsIn3.Text = _nXYfs3.ToString("0");
                    toolStripStatusLabel1.Text = "Shape file opened.";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    // The old selections are read before Clear, because clearing the items sets
                    // SelectedIndex to -1.
                    int k3 = comboBox_IDs3.SelectedIndex;
                    int s3 = comboBox_Stats3.SelectedIndex;
                    comboBox_IDs3.Items.Clear();
                    comboBox_Stats3.Items.Clear();
                    int iID3 = -1;
                    int iS3 = -1;
                    // Each column caption goes into both the ID list and the statistic list. iID3
                    // and iS3 keep the last column whose caption starts with "Name" or "MAE",
                    // ignoring case. The length checks keep Substring from throwing on shorter
                    // captions. Example: columns Id, NAME_1, Mae, name2 give iID3 = 3 and iS3 = 2.
                    for (int i = 0; i < _fs3.DataTable.Columns.Count; i++)
                    {
                        comboBox_IDs3.Items.Add(_fs3.DataTable.Columns[i].Caption);
                        comboBox_Stats3.Items.Add(_fs3.DataTable.Columns[i].Caption);
                        if (_fs3.DataTable.Columns[i].Caption.Length >= 4 && _fs3.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase)) iID3 = i;
                        if (_fs3.DataTable.Columns[i].Caption.Length >= 3 && _fs3.DataTable.Columns[i].Caption.Substring(0, 3).Equals("MAE", StringComparison.OrdinalIgnoreCase)) iS3 = i;
                    }
                    // Index 0 is set first so each list has a selection even when no better column
                    // is found.
                    comboBox_IDs3.SelectedIndex = 0;
                    comboBox_Stats3.SelectedIndex = 0;                        
                    // With slot 1 empty, the old index is restored if it still fits the new list,
                    // even though it may now point to another column. Only otherwise is the "Name"
                    // or "MAE" column chosen. When slot 1 has columns, its ID and statistic
                    // handlers are rerun instead, with _okChanging false for just those calls.
                    if (comboBox_IDs1.Items.Count==0)
                    {
                        if (-1 < k3 && k3 < comboBox_IDs3.Items.Count) comboBox_IDs3.SelectedIndex = k3;
                        else if (iID3 > -1) comboBox_IDs3.SelectedIndex = iID3;
                        if (-1 < s3 && s3 < comboBox_Stats3.Items.Count) comboBox_Stats3.SelectedIndex = s3;
                        else if (iS3 > -1) comboBox_Stats3.SelectedIndex = iS3;
                    }
                    else
                    {
                        _okChanging = false;
                        comboBox_IDs1_SelectedIndexChanged(null, null);
                        comboBox_Stats1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }

                    // Fills _fs3X and _fs3Y from _fs3 and _nXYfs3, so it must come after both are
                    // set above.
                    GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y);
                }
                // Runs whether or not the open succeeded, so the folder enters the path combo
                // (argument 2) even for a rejected file.
                updateComboBox_Path(filePath, 2);
            }
            else
            {
                _logfile.WriteLine("Canceled. Input shape file not entered.");
                toolStripStatusLabel1.Text = "";
            }
            // Called with true on every path of this handler, including a missing file.
            button_createDfs2_Enabled(true);
            _okChanging = false;
        } 
        #endregion

        #region button_ShpFileInP_Click

        /// <summary>
        /// Dialog front end for the polyline shapefile of slot P. It chooses the folder and file
        /// name like slot 3 and leaves the loading to the string overload.
        /// </summary>
        private void button_ShpFileInP_Click(object sender, EventArgs e)
        {
            _okChanging = true;

            if (comboBox_ShpPathInP.SelectedIndex >= 0 && comboBox_ShpPathInP.Items.Count > 0)
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];

            openFileDialog_ShpFileIn.FileName = textBox_ShpNameInP.Text.Length > 0 ? textBox_ShpNameInP.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening shape file ...";
            openFileDialog_ShpFileIn.DefaultExt = ".shp";

            if (!(openFileDialog_ShpFileIn.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
            {
                button_ShpFileInP_Click(openFileDialog_ShpFileIn.FileName);
            }
            else
            {
                // Unlike slot 3, a cancel here also clears the status text.
                _logfile.WriteLine("Canceled. Input shape file not entered.");
                toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(true);
             _okChanging = false;
        }        

        /// <summary>
        /// Loads the polyline shapefile at filename into slot P. Its folder goes to FilePath[4] and
        /// to path combo 6.
        /// </summary>
        private void button_ShpFileInP_Click(string filename)
        {
            _okChanging = true;

            if (comboBox_ShpPathInP.SelectedIndex >= 0 && comboBox_ShpPathInP.Items.Count > 0)
                openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
            else if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];

            openFileDialog_ShpFileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening shape file ...";
            openFileDialog_ShpFileIn.DefaultExt = ".shp";

            if (File.Exists(filename))
            {
                string filePath = Path.GetDirectoryName(filename);
                _currentRegistration.FilePath[4] = filePath;
                UpdateInitialDir(filePath);

                // Only slot 1 is checked for a clash, not slot 2. The comparison works as it does
                // for slot 3.
                bool ok = !(openFileDialog_ShpFileIn.FileName.Equals(Path.Combine((comboBox_ShpPathIn1.SelectedIndex == -1 ? "" : comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString()), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase));
                if (ok)
                {
                    textBox_ShpNameInP.Text = Path.GetFileName(openFileDialog_ShpFileIn.FileName);
                    // OpenShapeFile(4) accepts only line features and stores the set in _fsP.
                    ok = OpenShapeFile(4);
                }
                else
                {
                    MessageBox.Show("Shape files need to be different for each run .", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (ok == false)
                {
                    // A failure clears the slot-P boxes and its ID list; _fsP keeps its earlier
                    // value.
                    textBox_ShpNameInP.Text = "";
                    textBox_ShpProjInP.Text = "";
                    textBox_ShpRowsInP.Text = "";
                    comboBox_IDsP.Items.Clear();
                    toolStripProgressBar1.Value = 0;
                }
                else
                {
                    toolStripStatusLabel1.Text = "Shape file opened.";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    if (_fsP.Projection.Name != null) textBox_ShpProjInP.Text = _fsP.Projection.Name;
                    else if (_fsP.Projection.GeographicInfo.Name != null) textBox_ShpProjInP.Text = _fsP.Projection.GeographicInfo.Name;
                    else textBox_ShpProjInP.Text = "";

                    _nXYfsP = _fsP.NumRows();
                    textBox_ShpRowsInP.Text = _nXYfsP.ToString("0");
                    toolStripStatusLabel1.Text = "Shape file opened.";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    // The earlier selection is read before Clear drops it. Slot P keeps only an ID
                    // list, with the last "Name…" column as the fallback.
                    int kP = comboBox_IDsP.SelectedIndex;
                    comboBox_IDsP.Items.Clear();
                    int iIDP = -1;
                    for (int i = 0; i < _fsP.DataTable.Columns.Count; i++)
                    {
                        comboBox_IDsP.Items.Add(_fsP.DataTable.Columns[i].Caption);
                        if (_fsP.DataTable.Columns[i].Caption.Length >= 4 && _fsP.DataTable.Columns[i].Caption.Substring(0, 4).Equals("Name", StringComparison.OrdinalIgnoreCase)) iIDP = i;
                    }
                    comboBox_IDsP.SelectedIndex = 0;
                    // There are three cases. If slots 1 and 2 both have no IDs, the earlier index
                    // is restored or the "Name" column is chosen. If slot 1 has columns, its
                    // handler is rerun. Otherwise slot 2 has columns and its handler is rerun.
                    // Each rerun happens with _okChanging false, which is set back to true
                    // afterwards.
                    if (comboBox_IDs1.Items.Count == 0 && comboBox_IDs2.Items.Count == 0)
                    {
                        if (-1 < kP && kP < comboBox_IDsP.Items.Count) comboBox_IDsP.SelectedIndex = kP;
                        else if (iIDP > -1) comboBox_IDsP.SelectedIndex = iIDP;
                    }
                    else if (comboBox_IDs1.Items.Count != 0)
                    {
                        _okChanging = false;
                        comboBox_IDs1_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else
                    {
                        _okChanging = false;
                        comboBox_IDs2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    
                    // Reads _fsP and _nXYfsP, both set just above, so it must come after them.
                    GetCoordinatesFromLineShape();
                }
                // As for slot 3, runs even when the open failed.
                updateComboBox_Path(filePath, 6);
            }
            else
            {
                _logfile.WriteLine("Canceled. Input shape file not entered.");
                toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(true);
            _okChanging = false;
        } 

        #endregion

        #region OpenShapeFile
        /// <summary>
        /// Opens the file named in openFileDialog_ShpFileIn.FileName and checks its geometry: op
        /// below 4 needs Point features, any other op needs Line features. Only a file of the right
        /// type replaces a stored set: op 1, 2 and 3 go to _fs1, _fs2 and _fs3, and every other op
        /// goes to _fsP. Any exception while opening is caught, reported in a message box and the
        /// status strip, and gives false.
        /// </summary>
        private bool OpenShapeFile(int op)
        {
            bool ok;
            try
            {
                var fs = FeatureSet.Open(openFileDialog_ShpFileIn.FileName);
                if (op < 4)
                {
                    ok = fs.FeatureType.Equals(FeatureType.Point);
                    if (!ok)
                    {
                        // The message names the type found. The opened set is then dropped, not
                        // stored.
                        MessageBox.Show("Shape file of type " + fs.FeatureType.ToString() + Environment.NewLine + "Please select a POINT shape file.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        toolStripStatusLabel1.Text = "Shape file of wrong type.";
                    }
                }
                else
                {
                    ok = fs.FeatureType.Equals(FeatureType.Line);
                    if (!ok)
                    {
                        MessageBox.Show("Shape file of type " + fs.FeatureType.ToString() + Environment.NewLine + "Please select a POLYLINE shape file.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        toolStripStatusLabel1.Text = "Shape file of wrong type.";
                    }
                }
                                      
                if (ok)
                {
                    if (op == 1) _fs1 = fs;
                    else if (op == 2) _fs2 = fs;
                    else if (op == 3) _fs3 = fs;
                    else _fsP = fs;
                }
            }
            catch
            {
                // Any exception, whether from opening or from reading the type, lands here with
                // the same generic message.
                ok = false;
                MessageBox.Show("Unable to open shape file.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toolStripStatusLabel1.Text = "Unable to open shape file.";
            }
            return ok;
        }
        #endregion

        #region GetCoordinatesFromShape

        /// <summary>
        /// Fills fsX and fsY with nXYfs entries, one per feature in index order, using only each
        /// feature's first coordinate. Doubles are narrowed to float, which keeps about seven
        /// significant digits: a Y of 2345678.91 lies where float steps are 0.25, so it becomes
        /// 2345679.0. With nXYfs zero, both arrays are empty.
        /// </summary>
        private void GetCoordinatesFromPointShape(IFeatureSet fs,int nXYfs, out float[] fsX, out float[] fsY)
        {
            fsX = new float[nXYfs];
            fsY = new float[nXYfs];
            for (int i = 0; i < nXYfs; i++)
            {
                fsX[i] = (float)fs.GetFeature(i).Coordinates[0].X;
                fsY[i] = (float)fs.GetFeature(i).Coordinates[0].Y;
            }
        }

        /// <summary>
        /// Builds the jagged arrays _fsPX and _fsPY. Entry i holds every vertex of line i in order,
        /// with its length taken from NumPoints; two lines of 3 and 5 vertices give inner arrays of
        /// length 3 and 5. Values are narrowed to float as in GetCoordinatesFromPointShape.
        /// </summary>
        private void GetCoordinatesFromLineShape()
        {
            _fsPX = new float[_nXYfsP][];
            _fsPY = new float[_nXYfsP][];
            for (int i = 0; i < _nXYfsP; i++)
            {
                int nXYfsP = _fsP.GetFeature(i).NumPoints;
                _fsPX[i] = new float[nXYfsP];
                _fsPY[i] = new float[nXYfsP];
                for (int j = 0; j < nXYfsP; j++)
                {
                    _fsPX[i][j] = (float)_fsP.GetFeature(i).Coordinates[j].X;
                    _fsPY[i][j] = (float)_fsP.GetFeature(i).Coordinates[j].Y;
                }
            }
        }
        #endregion

        #region button_Dfs2FileIn1_Click

        /// <summary>
        /// Dialog handler for the first dfs2 input. It prepares the dialog like the shapefile
        /// handlers but loads the chosen file inline.
        /// </summary>
        private void button_Dfs2FileIn1_Click(object sender, EventArgs e)
        {
            _okChanging = true;

            if (comboBox_Dfs2PathIn1.SelectedIndex >= 0 && comboBox_Dfs2PathIn1.Items.Count > 0)
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];

            // An empty name box gives the "*.dfs2" pattern; otherwise the current name is offered.
            openFileDialog_Dfs2FileIn.FileName = textBox_Dfs2NameIn1.Text.Length > 0 ? textBox_Dfs2NameIn1.Text : "*.dfs2";
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";

            if (!(openFileDialog_Dfs2FileIn.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
            {
                textBox_Dfs2NameIn1.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
                string filePath = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);
                // The name and folder are stored on _dfs2FileIn1 before ReadHeader is called, and
                // the folder also goes into slot 5 of FilePath.
                _dfs2FileIn1.FileName = textBox_Dfs2NameIn1.Text;
                _dfs2FileIn1.FilePath = filePath;
                _currentRegistration.FilePath[5] = _dfs2FileIn1.FilePath;
                UpdateInitialDir(_dfs2FileIn1.FilePath);

                // The folder is added to path combo 3 before the header is read, so it stays there
                // even if the header is rejected.
                updateComboBox_Path(filePath, 3);

                // Success is judged afterwards from OkHeader alone.
                _dfs2FileIn1.ReadHeader(true, false);
                if (_dfs2FileIn1.OkHeader)
                {
                    textBox_Dfs2ProjIn1.Text = _dfs2FileIn1.ProjName;

                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                                        
                    comboBox_Items1.Items.Clear();
                    // The drop-down shows up to 10 rows, or fewer when the file has fewer items;
                    // nI = 3 and nIs = 2 give 5 rows.
                    comboBox_Items1.MaxDropDownItems = 10;
                    if (_dfs2FileIn1.nI + _dfs2FileIn1.nIs < 10)
                        comboBox_Items1.MaxDropDownItems = _dfs2FileIn1.nI + _dfs2FileIn1.nIs;
                    // ListI entries come first and ListIs entries after, so with nI = 3 indices 0
                    // to 2 are ListI and index 3 is ListIs[0].
                    for (int i = 0; i < _dfs2FileIn1.nI; i++)
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn1.nIs; i++)
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListIs[i]);
                    // With a single item there is nothing to choose, so the list is disabled but
                    // still selects index 0.
                    comboBox_Items1.Enabled = (_dfs2FileIn1.nI + _dfs2FileIn1.nIs > 1);
                    comboBox_Items1.SelectedIndex = 0;

                    // Reruns the second input's selection handler if its list is filled, else the
                    // third's. Only one of them runs, and _okChanging is false just for that call.
                    if (comboBox_Items2.Items.Count > 0)
                    { 
                        _okChanging = false;
                        comboBox_Items2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else if (comboBox_Items3.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items3_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }

                    // Every successful header read starts the file with kT at 0.
                    _dfs2FileIn1.kT = 0;
                }
                else
                {
                    // A rejected header empties the projection box and item list, while the name
                    // box, FilePath and path combo keep the new file.
                    textBox_Dfs2ProjIn1.Text = "";
                    comboBox_Items1.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                // On cancel, OkHeader is recomputed rather than kept. It stays true only if the
                // name and folder stored on _dfs2FileIn1 still match, ignoring case, the name box
                // and the folder selected in comboBox_Dfs2PathIn1. With no folder selected, the
                // folder is compared with an empty string.
                _dfs2FileIn1.OkHeader = _dfs2FileIn1.FileName != null && _dfs2FileIn1.FileName.Equals(textBox_Dfs2NameIn1.Text, StringComparison.OrdinalIgnoreCase) &&
                                        _dfs2FileIn1.FilePath != null && _dfs2FileIn1.FilePath.Equals((comboBox_Dfs2PathIn1.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn1.OkHeader)
                    toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else
                    toolStripStatusLabel1.Text = "";
            }
            // Called with false on every path here, while the shapefile loaders pass true.
            button_createDfs2_Enabled(false);
            _okChanging = false;
        }
        
        /// <summary>
        /// Loads the first dfs2 input from a given path without the dialog. File.Exists takes the
        /// place of the dialog result, and a missing file takes the cancel path, including the
        /// OkHeader recompute.
        /// </summary>
        private void button_Dfs2FileIn1_Click(string filename)
        {
            _okChanging = true;

            if (comboBox_Dfs2PathIn1.SelectedIndex >= 0 && comboBox_Dfs2PathIn1.Items.Count > 0)
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];

            openFileDialog_Dfs2FileIn.FileName = filename;
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";

             // The steps inside match the dialog handler; filename supplies both the name box and
             // the folder.
             if (File.Exists(filename))
            {
                textBox_Dfs2NameIn1.Text = Path.GetFileName(filename);
                string filePath = Path.GetDirectoryName(filename);
                _dfs2FileIn1.FileName = textBox_Dfs2NameIn1.Text;
                _dfs2FileIn1.FilePath = filePath;
                _currentRegistration.FilePath[5] = _dfs2FileIn1.FilePath;
                UpdateInitialDir(_dfs2FileIn1.FilePath);

                updateComboBox_Path(filePath, 3);

                _dfs2FileIn1.ReadHeader(true, false);
                if (_dfs2FileIn1.OkHeader)
                {
                    textBox_Dfs2ProjIn1.Text = _dfs2FileIn1.ProjName;

                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    comboBox_Items1.Items.Clear();
                    comboBox_Items1.MaxDropDownItems = 10;
                    if (_dfs2FileIn1.nI + _dfs2FileIn1.nIs < 10)
                        comboBox_Items1.MaxDropDownItems = _dfs2FileIn1.nI + _dfs2FileIn1.nIs;
                    for (int i = 0; i < _dfs2FileIn1.nI; i++)
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn1.nIs; i++)
                        comboBox_Items1.Items.Add(_dfs2FileIn1.ListIs[i]);
                    comboBox_Items1.Enabled = (_dfs2FileIn1.nI + _dfs2FileIn1.nIs > 1);
                    comboBox_Items1.SelectedIndex = 0;

                    if (comboBox_Items2.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items2_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }
                    else if (comboBox_Items3.Items.Count > 0)
                    {
                        _okChanging = false;
                        comboBox_Items3_SelectedIndexChanged(null, null);
                        _okChanging = true;
                    }

                    _dfs2FileIn1.kT = 0;
                }
                else
                {
                    textBox_Dfs2ProjIn1.Text = "";
                    comboBox_Items1.Items.Clear();
                    toolStripStatusLabel1.Text = "Input dfs2 file not read";
                    toolStripProgressBar1.Value = 0;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input dfs2 file not read.");
                // Same check as after a cancelled dialog: the previous file counts as read only
                // while the boxes still show it.
                _dfs2FileIn1.OkHeader = _dfs2FileIn1.FileName != null && _dfs2FileIn1.FileName.Equals(textBox_Dfs2NameIn1.Text, StringComparison.OrdinalIgnoreCase) &&
                                        _dfs2FileIn1.FilePath != null && _dfs2FileIn1.FilePath.Equals((comboBox_Dfs2PathIn1.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn1.OkHeader)
                    toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else
                    toolStripStatusLabel1.Text = "";
            }
            button_createDfs2_Enabled(false);
            _okChanging = false;
        } 
        #endregion

        #region button_Dfs2FileIn2_Click

        /// <summary>
        /// Dialog handler for the second dfs2 input. Its folder goes to FilePath[6] and path combo
        /// 4.
        /// </summary>
        private void button_Dfs2FileIn2_Click(object sender, EventArgs e)
        {
            _okChanging = true;

            if (comboBox_Dfs2PathIn2.SelectedIndex >= 0 && comboBox_Dfs2PathIn2.Items.Count > 0)
                openFileDialog_Dfs2FileIn.InitialDirectory = comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
            else if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0 && _currentRegistration.FilePath[8] != null)
                openFileDialog_Dfs2FileIn.InitialDirectory = _currentRegistration.FilePath[8];

            openFileDialog_Dfs2FileIn.FileName = textBox_Dfs2NameIn2.Text.Length > 0 ? textBox_Dfs2NameIn2.Text : "*.dfs2";
            toolStripStatusLabel1.Text = "Opening dfs2 file ...";
            openFileDialog_Dfs2FileIn.DefaultExt = ".dfs2";

            if (!(openFileDialog_Dfs2FileIn.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
            {
                textBox_Dfs2NameIn2.Text = Path.GetFileName(openFileDialog_Dfs2FileIn.FileName);
                string filePath = Path.GetDirectoryName(openFileDialog_Dfs2FileIn.FileName);
                _dfs2FileIn2.FileName = textBox_Dfs2NameIn2.Text;
                _dfs2FileIn2.FilePath = filePath;
                _currentRegistration.FilePath[6] = _dfs2FileIn2.FilePath;
                UpdateInitialDir(_dfs2FileIn2.FilePath);

                updateComboBox_Path(filePath, 4);

                _dfs2FileIn2.ReadHeader(true, false);
                if (_dfs2FileIn2.OkHeader)
                {
                    textBox_Dfs2ProjIn2.Text = _dfs2FileIn2.ProjName;

                    toolStripStatusLabel1.Text = "Input dfs2 file read successfully";
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

                    // The list is built as for the first input: ListI entries first, then ListIs,
                    // with at most 10 rows shown.
                    comboBox_Items2.Items.Clear();
                    comboBox_Items2.MaxDropDownItems = 10;
                    if (_dfs2FileIn2.nI + _dfs2FileIn2.nIs < 10)
                        comboBox_Items2.MaxDropDownItems = _dfs2FileIn2.nI + _dfs2FileIn2.nIs;
                    for (int i = 0; i < _dfs2FileIn2.nI; i++)
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListI[i]);
                    for (int i = 0; i < _dfs2FileIn2.nIs; i++)
                        comboBox_Items2.Items.Add(_dfs2FileIn2.ListIs[i]);
                    comboBox_Items2.SelectedIndex = _dfs2FileIn2.kI;
                    comboBox_Items2.Enabled = (_dfs2FileIn2.nI + _dfs2FileIn2.nIs > 1);
                    comboBox_Items2.SelectedIndex = 0;

                    // Prefers the first input's handler, else the third's, each run with
                    // _okChanging false.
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

                    // Each successful read of the second input also resets kT to 0.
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
                // Same OkHeader recompute as for the first input, checked against
                // textBox_Dfs2NameIn2 and comboBox_Dfs2PathIn2.
                _dfs2FileIn2.OkHeader = _dfs2FileIn2.FileName != null && _dfs2FileIn2.FileName.Equals(textBox_Dfs2NameIn2.Text, StringComparison.OrdinalIgnoreCase) &&
                                        _dfs2FileIn2.FilePath != null && _dfs2FileIn2.FilePath.Equals((comboBox_Dfs2PathIn2.SelectedIndex == -1 ? "" : comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString()), StringComparison.OrdinalIgnoreCase);
                if (!_dfs2FileIn2.OkHeader)
                    toolStripStatusLabel1.Text = "Input dfs2 file not read.";
                else
                    toolStripStatusLabel1.Text = "";
            }
            // As with the first input, called with false on both paths.
            button_createDfs2_Enabled(false);
            _okChanging = false;
        } 
        #endregion

        #endregion

    }
    #endregion
}
