/*
 * Matches each Run 1 observation point with the point of the same ID in Run 2 and, when three runs
 * are chosen, in Run 3. Each match becomes fractional cell indexes in the output dfs2 grid, plus
 * the statistic values read from each run's attribute table. GetPointIndexes may first reproject
 * one feature set into the grid's projection. It then reads IDs, values and exclusion fields
 * through GetStrValues and GetDblValues and turns coordinates into indexes with Get1PointIndexes.
 * It leaves its results in the shared fields _fsKX, _fsKY, _st1 to _st3, _nst12 and _nXYfs. A Run
 * 1 point whose ID also names a polyline is replaced by points taken along that polyline. The
 * event handlers keep the runs' ID and statistic combo boxes on same-named columns, using
 * _okChanging so that one programmatic selection does not set off the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Serialization;
using System.Data;


using EvnoMex;

using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.EUM;

using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Topology;
using EvnoMex_DFS;


namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {

        /// <summary>
        /// Returns the number of stored points that fall inside the grid, polyline points included.
        /// It returns 0 when none do, and -1 when the user declines to go on. op (1, 2 or 3) picks
        /// the feature set that is reprojected and later reopened. The projection test itself
        /// always uses the Run 1 projection text box and the projection of _fs1. The shared arrays
        /// are trimmed to _nXYfs only when the result is positive.
        /// </summary>
        private int GetPointIndexes(int op)
        {
            //Note, function re-projects all points from shape file directly and automatically
            bool has_new_extent = false;

            // An empty projection text, an undefined grid projection or a grid named NON-UTM (any
            // letter case) leaves coordinates exactly as read from the shape files.
            if (textBox_ShpProjIn1.Text.Length == 0 || _dfs2FileOut.projectionType == ProjectionType.Undefined || _dfs2FileOut.ProjName.Equals("NON-UTM", StringComparison.OrdinalIgnoreCase))
            {
                _logfile.WriteLine("Unknown projection case => No reprojection of the points.");
            }
            else if (_dfs2FileOut.ProjName.Equals(textBox_ShpProjIn1.Text, StringComparison.OrdinalIgnoreCase)
                || _dfs2FileOut.ProjName.Equals(_fs1.Projection.ToEsriString(), StringComparison.OrdinalIgnoreCase))
            {
                // Equality is decided by text only: a case-insensitive match of the grid's
                // projection name against either the text box or the Esri string of _fs1's
                // projection.
                _logfile.WriteLine("Shape file projection assumed equal as projection in output dfs file grid => No reprojection of the points.");
            }
            else
            {
                _logfile.WriteLine("Shape file projection assumed different from projection in output dfs file grid => Points reprojected to dfs projection.");
                // Without reprojection support the user may carry on as if the projections were
                // equal. Answering No returns -1 before any output array is allocated.
                if (_fs1.CanReproject == false)
                {
                    string phrase = ".CanReproject = false, which indicates that DotSpatial.Projections is not loaded.";
                    _logfile.WriteLine("Error: " + phrase);

                    if (MessageBox.Show(phrase + Environment.NewLine + "Do you still want to continue the processing as equal projections?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return -1;
                }
                else
                {
                    // The grid's projection name is parsed as an Esri projection string. Only the
                    // feature set chosen by op is reprojected, in place, and its coordinate arrays
                    // are rebuilt from the new geometry.
                    ProjectionInfo pStringEPSG = DotSpatial.Projections.ProjectionInfo.FromEsriString(_dfs2FileOut.ProjName);

                    if (op == 1)
                    {
                        _fs1.Reproject(pStringEPSG);
                        GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y); //new E,N => overwrite
                    }
                    else if (op == 2)
                    {
                        _fs2.Reproject(pStringEPSG);
                        GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y); //new E,N => overwrite
                    }
                    else if (op == 3)
                    {
                        _fs3.Reproject(pStringEPSG);
                        GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y); //new E,N => overwrite
                    }

                    // Records that one feature set's geometry now differs from its file, so the
                    // reset block near the end reopens it before returning.
                    has_new_extent = true;
                }
            }

            //get all string and double values
            string[] IDfs1 = GetStrValues(_fs1, _nXYfs1, comboBox_IDs1.SelectedIndex);
            // Each array holds one entry per feature row, taken from the attribute column selected
            // in the matching combo box, so entry i lines up with row i of that feature set.
            string[] IDfs2 = GetStrValues(_fs2, _nXYfs2, comboBox_IDs2.SelectedIndex);
            string[] IDfs3 = null;
            // SelectedIndex 1 of the run-count box means three runs; with any other selection the
            // Run 3 arrays stay null and the loop never reads them.
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                IDfs3 = GetStrValues(_fs3, _nXYfs3, comboBox_IDs3.SelectedIndex);

            string[] IDpolyline = null;
            // Polyline IDs are read only when the polyline option is ticked, and the ID search
            // below is guarded by the same check, so the null array is not indexed.
            if (checkBox_Polyline.Checked)
                IDpolyline = GetStrValues(_fsP, _nXYfsP, comboBox_IDsP.SelectedIndex);

            // Values that fail to parse arrive here as the grid's NoDataValue and are copied
            // unchanged into _st1 to _st3.
            float[] pt1 = GetDblValues(_fs1, _nXYfs1, comboBox_Stats1.SelectedIndex, _dfs2FileOut.NoDataValue);
            float[] pt2 = GetDblValues(_fs2, _nXYfs2, comboBox_Stats2.SelectedIndex, _dfs2FileOut.NoDataValue);
            float[] pt3 = null;
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                pt3 = GetDblValues(_fs3, _nXYfs3, comboBox_Stats3.SelectedIndex, _dfs2FileOut.NoDataValue);

            // Both exclusion fields are read from Run 1's table: ex1 as text for a prefix test and
            // ex2 as a number for a range test.
            string[] ex1 = GetStrValues(_fs1, _nXYfs1, comboBox_Exclude1.SelectedIndex);
            float[] ex2 = GetDblValues(_fs1, _nXYfs1, comboBox_Exclude2.SelectedIndex, _dfs2FileOut.NoDataValue);
            float ex2a = 0;
            float ex2b = 0;

            if (checkBox_Exclude2.Checked)
            {
                // The range option stays on only if both bounds parse. A failure unticks the check
                // box on the form itself, so the loop below skips the range test and the setting
                // stays off afterwards.
                checkBox_Exclude2.Checked = Math0D.TryParse(textBox_Exclude2a.Text, 0, out ex2a) && Math0D.TryParse(textBox_Exclude2b.Text, 0, out ex2b);
                if (checkBox_Exclude2.Checked == false)
                {
                    _logfile.WriteLine(" Error while parsing range = " + textBox_Exclude2a.Text + "," + textBox_Exclude2b.Text + ". Option dissabled.");
                }
            }

            // Arrays start with one slot per Run 1 point, enough when no polyline expands a point;
            // _nXYfs is both the next write position and the final count of stored points.
            _fsKX = new float[_nXYfs1];
            _fsKY = new float[_nXYfs1];
            _nXYfs = 0;
            _st1 = new float[_nXYfs1];
            _st2 = new float[_nXYfs1];
            _st3 = new float[_nXYfs1];
            // _nst12 records, for each stored point, how many stored points share its Run 1 ID: 1
            // for a plain point, or the polyline's point count.
            _nst12 = new int[_nXYfs1];

            int ncell_inside_grid = 0;
            int number_of_extra_points = 0;
            // Tolerance, in cell units, of the inside-grid test. For example, kx = -0.05 gives
            // -0.05 + 0.1 = 0.05 >= 0 and counts as inside, while kx = -0.2 gives -0.1 and does
            // not.
            float sign_offset = 0.1f;

            // The log receives one comma-separated line per stored point, in the column order
            // named by the header built below.
            _logfile.WriteLine("List of point coordinates in dfs projection and equivalent gridcell indexes:");
            //initialize header string
            string strHeader = "Point ID, Easting, Northing, x, y, kx, ky, Run1 " + comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString() + ", Run2 " + comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
                strHeader = strHeader + ", Run3 " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
            _logfile.WriteLine(strHeader);

            // Run 1 sets the order and IDs of the output. Rows of Run 2, Run 3 and the polyline
            // set are only looked up by ID, so their points without a Run 1 partner never appear.
            for (int i = 0; i < _nXYfs1; i++)
            {
                // Text exclusion is a case-insensitive prefix test. With text "ab", values "AB12"
                // and "ab" are excluded, but "a" is not, being shorter. An empty text matches
                // every value, so every point is excluded.
                if (checkBox_Exclude1.Checked && ex1[i].Length >= textBox_Exclude1.Text.Length && ex1[i].Substring(0, textBox_Exclude1.Text.Length).Equals(textBox_Exclude1.Text, StringComparison.OrdinalIgnoreCase))
                {
                    _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + IDfs1[i] + "' excluded by user, since field " + comboBox_Exclude1.Items[comboBox_Exclude1.SelectedIndex]?.ToString() + " = " + ex1[i]);
                }
                else if (checkBox_Exclude2.Checked && ex2[i] != _dfs2FileOut.NoDataValue && ex2a <= ex2[i] && ex2[i] <= ex2b)
                {
                    // The range test is inclusive at both ends and never excludes NoData values.
                    // With bounds 2 and 5, values 2, 3.5 and 5 are excluded while 5.1 is kept.
                    _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + IDfs1[i] + "' excluded by user, since field " + comboBox_Exclude2.Items[comboBox_Exclude2.SelectedIndex]?.ToString() + " = " + ex2[i].ToString());
                }
                else
                {
                    int j2_found = -1;

                    // Linear, case-insensitive search that keeps the first Run 2 row with the same
                    // ID; later rows repeating that ID are never used.
                    for (int j = 0; j < _nXYfs2; j++)
                    {
                        if (IDfs1[i].Equals(IDfs2[j], StringComparison.OrdinalIgnoreCase))
                        {
                            j2_found = j;
                            j = _nXYfs2; //end loop
                        }
                    }

                    // A Run 1 point without a Run 2 partner is only logged; nothing is stored and
                    // _nXYfs does not advance, so later points fill its slot.
                    if (j2_found == -1)
                        _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + IDfs1[i] + "' not found in Run 2 => point ignored!");
                    else
                    {
                        int j3_found = -1;

                        // Run 3 is searched the same way, and only when three runs are selected.
                        if (comboBox_NumberOfRuns.SelectedIndex == 1)
                        {
                            for (int j = 0; j < _nXYfs3; j++)
                            {
                                if (IDfs1[i].Equals(IDfs3[j], StringComparison.OrdinalIgnoreCase))
                                {
                                    j3_found = j;
                                    j = _nXYfs3; //end loop
                                }
                            }
                        }

                        // With two runs j3_found stays -1, but this test is then false, so the
                        // point goes on to be stored and pt3 is never indexed.
                        if (comboBox_NumberOfRuns.SelectedIndex == 1 && j3_found == -1)
                            _logfile.WriteLine(" Warning: Point with Run 1 ID = '" + IDfs1[i] + "' not found in Run 3 => point ignored!");
                        else
                        {
                            int jpl_found = -1;

                            // Polyline search by the same first-match rule; jpl_found stays -1
                            // when the option is off or no polyline carries this ID.
                            if (checkBox_Polyline.Checked)
                            {
                                for (int j = 0; j < _nXYfsP; j++)
                                {
                                    if (IDfs1[i].Equals(IDpolyline[j], StringComparison.OrdinalIgnoreCase))
                                    {
                                        jpl_found = j;
                                        j = _nXYfsP; //end loop
                                    }
                                }
                            }

                            // A Run 1 point whose ID matches a polyline is stored as the points of
                            // that polyline instead of its own coordinates, and all of them carry
                            // the same three statistic values.
                            if (jpl_found > -1)
                            {
                                //write original as polyline points first
                                PolylineL pl0 = new PolylineL(_fsPX[jpl_found], _fsPY[jpl_found], 0); //original polyline points
                                // The closeness threshold is a hundredth of the cell width; for dX
                                // = 50, minDx = 0.5.
                                float minDx = _dfs2FileOut.dX / 100;
                                pl0.CleanPoints(minDx); //remove points which are too close

                                // pl is built by ForceMaxDistance with half a cell width (25 for
                                // dX = 50) and minDx. Its pl.nP points are the ones stored below.
                                PolylineL pl = pl0.ForceMaxDistance(_dfs2FileOut.dX / 2, minDx);
                                // The arrays are enlarged before the loop so that writing pl.nP
                                // points from index _nXYfs onward stays within bounds.
                                _fsKX = Math1D.ReDim(_fsKX, _fsKX.Length + pl.nP);
                                _fsKY = Math1D.ReDim(_fsKY, _fsKX.Length + pl.nP);
                                _st1 = Math1D.ReDim(_st1, _fsKX.Length + pl.nP);
                                _st2 = Math1D.ReDim(_st2, _fsKX.Length + pl.nP);
                                _st3 = Math1D.ReDim(_st3, _fsKX.Length + pl.nP);
                                _nst12 = Math1D.ReDim(_nst12, _fsKX.Length + pl.nP);

                                //write polyline points and values
                                for (int ip = 0; ip < pl.nP; ip++)
                                {
                                    float x, y;
                                    // The vertex coordinates are passed as read, and the
                                    // fractional indexes are written straight into slot _nXYfs of
                                    // the shared arrays.
                                    Get1PointIndexes((float)pl.P[ip].X, (float)pl.P[ip].Y, out x, out y, out _fsKX[_nXYfs], out _fsKY[_nXYfs]); //points in dfs projection
                                    _st1[_nXYfs] = pt1[i];
                                    _st2[_nXYfs] = pt2[j2_found];
                                    if (comboBox_NumberOfRuns.SelectedIndex == 1) _st3[_nXYfs] = pt3[j3_found];
                                    _nst12[_nXYfs] = pl.nP; //number of points along polyline with same Run1 ID

                                    string strtext = IDfs1[i] + ", " + pl.P[ip].X.ToString("0.00") + ", " + pl.P[ip].Y.ToString("0.00") + ", " + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + _fsKX[_nXYfs].ToString("0.00") + ", " + _fsKY[_nXYfs].ToString("0.00") + ", " + _st1[_nXYfs].ToString() + ", " + _st2[_nXYfs].ToString();
                                    if (comboBox_NumberOfRuns.SelectedIndex == 1) strtext = strtext + ", " + _st3[_nXYfs].ToString();
                                    // Each log line states the point's position along the
                                    // polyline, for example "Polyline point 3 out of 7".
                                    strtext = strtext + ", Polyline point " + (ip + 1).ToString() + " out of " + pl.nP.ToString();

                                    // A point counts as inside only if both indexes lie in the
                                    // range 0 to n-1, widened by sign_offset. Points outside are
                                    // still stored and only flagged in the log.
                                    if (0 <= _fsKX[_nXYfs] + sign_offset && _fsKX[_nXYfs] <= _dfs2FileOut.nX - 1 + sign_offset && 0 <= _fsKY[_nXYfs] + sign_offset && _fsKY[_nXYfs] <= _dfs2FileOut.nY - 1 + sign_offset)
                                        ncell_inside_grid++;
                                    else
                                        strtext = strtext + ", Warning: point outside the grid area.";

                                    _logfile.WriteLine(strtext);

                                    _nXYfs++;
                                }

                                // Each polyline adds pl.nP - 1 points beyond the one Run 1 point
                                // it replaces; for example, 7 points add 6. The sum raises the
                                // expected totals used below.
                                number_of_extra_points = number_of_extra_points + pl.nP - 1;
                            }
                            else
                            {
                                float x, y;
                                // The plain case uses the Run 1 point's own coordinates, which are
                                // in grid projection only if they were reprojected when op was 1
                                // or needed no reprojection.
                                Get1PointIndexes(_fs1X[i], _fs1Y[i], out x, out y, out _fsKX[_nXYfs], out _fsKY[_nXYfs]);
                                _st1[_nXYfs] = pt1[i];
                                _st2[_nXYfs] = pt2[j2_found];
                                if (comboBox_NumberOfRuns.SelectedIndex == 1) _st3[_nXYfs] = pt3[j3_found];
                                _nst12[_nXYfs] = 1; //number of points along polyline with same Run1 ID

                                string strtext = IDfs1[i] + ", " + _fs1X[i].ToString("0.00") + ", " + _fs1Y[i].ToString("0.00") + ", " + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + _fsKX[_nXYfs].ToString("0.00") + ", " + _fsKY[_nXYfs].ToString("0.00") + ", " + _st1[_nXYfs].ToString() + ", " + _st2[_nXYfs].ToString();
                                if (comboBox_NumberOfRuns.SelectedIndex == 1) strtext = strtext + ", " + _st3[_nXYfs].ToString();

                                if (0 <= _fsKX[_nXYfs] + sign_offset && _fsKX[_nXYfs] <= _dfs2FileOut.nX - 1 + sign_offset && 0 <= _fsKY[_nXYfs] + sign_offset && _fsKY[_nXYfs] <= _dfs2FileOut.nY - 1 + sign_offset)
                                    ncell_inside_grid++;
                                else
                                    strtext = strtext + ", Warning: point outside the grid area.";

                                _logfile.WriteLine(strtext);

                                _nXYfs++;
                            }
                        }
                    }
                }
            }

            // Compares the stored count with each run's expected count. With 10 Run 1 points, one
            // polyline of 5 points (4 extra) and 12 stored, Run 1 reports 10 + 4 - 12 = 2 ignored
            // points.
            if (_nXYfs < _nXYfs1 + number_of_extra_points || _nXYfs < _nXYfs2 + number_of_extra_points || (comboBox_NumberOfRuns.SelectedIndex == 1 && _nXYfs < _nXYfs3 + number_of_extra_points))
            {
                strHeader = "Warning: Total number of points ignored (because no matching IDs and exclusions)= " + (_nXYfs1 + number_of_extra_points - _nXYfs).ToString() + " for Run 1, " + (_nXYfs2 + number_of_extra_points - _nXYfs).ToString() + " for Run 2";
                if (comboBox_NumberOfRuns.SelectedIndex == 1)
                    strHeader = strHeader + ", " + (_nXYfs3 + number_of_extra_points - _nXYfs).ToString() + " for Run 3";
                _logfile.WriteLine(strHeader);
            }

            strHeader = "Number of points inside the grid area = " + ncell_inside_grid.ToString() + " out of a total of " + (_nXYfs1 + number_of_extra_points).ToString() + " in shape file from Run 1.";
            // With no point inside, an error box is shown and 0 is returned. The arrays are then
            // left at their enlarged length.
            if (ncell_inside_grid == 0)
            {
                strHeader = "Error: " + strHeader + ".";
                _logfile.WriteLine(strHeader);

                MessageBox.Show(strHeader + Environment.NewLine + "Processing aborted!", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                _logfile.WriteLine("Warning: " + strHeader);
                // Fewer than half of the expected points inside triggers a question: 4 inside out
                // of 10 asks, while 5 out of 10 does not. Answering No makes the result -1.
                if (ncell_inside_grid < 0.5 * (_nXYfs1 + number_of_extra_points))
                    if (MessageBox.Show(strHeader + Environment.NewLine + "Do you still want to continue the processing?", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        ncell_inside_grid = -1; //abort processing
            }

            // Only on a positive result are the arrays shrunk to the number actually stored;
            // _nst12 is not trimmed, so its length can exceed _nXYfs.
            if (ncell_inside_grid > 0)
            {
                _fsKX = Math1D.ReDim(_fsKX, _nXYfs);
                _fsKY = Math1D.ReDim(_fsKY, _nXYfs);
                _st1 = Math1D.ReDim(_st1, _nXYfs);
                _st2 = Math1D.ReDim(_st2, _nXYfs);
                _st3 = Math1D.ReDim(_st3, _nXYfs);
            }

            //Reset shape files to original extent for later use
            if (has_new_extent)
            {
                // OpenShapeFile opens the dialog's file, the last one loaded for any layer.
                openFileDialog_ShpFileIn.FileName = System.IO.Path.Combine(_currentRegistration.FilePath[1], textBox_ShpNameIn1.Text);
                // The reprojected feature set is reopened from disk, so later calls start from its
                // original coordinates. The path always combines FilePath[1] of
                // _currentRegistration with the Run 1 name text box, whatever op is.
                OpenShapeFile(op);
                // An op other than 1 or 2 falls into the last branch and refreshes Run 3.
                if (op == 1)
                {
                    // The row count and coordinate arrays are rebuilt from the reopened geometry,
                    // replacing the reprojected values written earlier.
                    _nXYfs1 = _fs1.NumRows();
                    GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y);
                }
                else if (op == 2)
                {
                    _nXYfs2 = _fs2.NumRows();
                    GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y);
                }
                else
                {
                    _nXYfs3 = _fs3.NumRows();
                    GetCoordinatesFromPointShape(_fs3, _nXYfs3, out _fs3X, out _fs3Y);
                }
            }

            return ncell_inside_grid;
        }

        /// <summary>
        /// Converts a point given in grid projection into grid-local distances x and y from the
        /// grid origin (Easting, Northing), rotated by Rotation degrees, and into fractional cell
        /// indexes in which whole numbers fall on cell centres. For example, with origin (1000,
        /// 2000), dX = dY = 100 and no rotation, E = 1250 and N = 2075 give x = 250, y = 75, kx =
        /// 2.5 - 0.5 = 2.0 and ky = 0.75 - 0.5 = 0.25.
        /// </summary>
        private void Get1PointIndexes(float E, float N, out float x, out float y, out float kx, out float ky)
        {
            double x2 = E - _dfs2FileOut.Easting;
            double y2 = N - _dfs2FileOut.Northing;
            // Converts degrees to radians. The rotation is applied about the origin, before
            // scaling by cell size.
            double rot = _dfs2FileOut.Rotation / 180d * Math.PI;

            double cos_rot = Math.Cos(rot);
            double sin_rot = Math.Sin(rot);

            // With Rotation 90 these give x = -y2 and y = x2, so a point 100 north of the origin
            // gets x of about -100 and y of about 0.
            x = (float)(x2 * cos_rot - y2 * sin_rot);
            y = (float)(y2 * cos_rot + x2 * sin_rot);

            // Subtracting half a cell puts index 0 at the centre of the first cell, half a cell
            // from the origin. A kx of -0.5 is the grid's outer edge.
            kx = x / _dfs2FileOut.dX - 0.5f;
            ky = y / _dfs2FileOut.dY - 0.5f;
        }

        /// <summary>
        /// Returns the text of column kc for the first nXYfs rows of the feature set's attribute
        /// table, in row order, so index i matches the other per-row arrays built with the same
        /// count. kc must be a valid column index.
        /// </summary>
        private string[] GetStrValues(DotSpatial.Data.IFeatureSet fs, int nXYfs, int kc)
        {
            System.Data.DataTable dt = fs.DataTable;

            string[] str2 = new string[nXYfs];

            for (int i = 0; i < nXYfs; i++)
            {
                object[] myitems = dt.Rows[i].ItemArray;
                str2[i] = myitems[kc].ToString();
            }

            return str2;
        }

        /// <summary>
        /// Uses the same row walk as GetStrValues, but parses each cell as a float with the
        /// invariant culture, so a dot is the decimal separator on every system locale. Any
        /// exception, for example from "abc" or an empty cell, yields NoData0. Because the column
        /// read is inside the try, an invalid kc such as -1 also gives NoData0 for every row
        /// instead of an exception.
        /// </summary>
        private float[] GetDblValues(DotSpatial.Data.IFeatureSet fs, int nXYfs, int kc, float NoData0)
        {

            System.Data.DataTable dt = fs.DataTable;

            float[] pt2 = new float[nXYfs];

            for (int i = 0; i < nXYfs; i++)
            {
                object[] myitems = dt.Rows[i].ItemArray;
                try
                {
                    string strval = myitems[kc].ToString();
                    pt2[i] = float.Parse(strval, CultureInfo.InvariantCulture);
                }
                catch
                {
                    pt2[i] = NoData0;
                }
            }

            return pt2;

        }

        /// <summary>
        /// Switching tabs clears the progress bar and the status text, so progress from work on one
        /// tab is not shown on another.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// Only fills a dialog's initial directory while it is still empty, so a directory already
        /// set is kept. A null or empty sDir changes neither dialog.
        /// </summary>
        private void UpdateInitialDir(string sDir)
        {
            if (!string.IsNullOrEmpty(sDir))
            {
                if (openFileDialog_ShpFileIn.InitialDirectory.Length == 0)
                    openFileDialog_ShpFileIn.InitialDirectory = sDir;
                if (openFileDialog_Dfs2FileIn.InitialDirectory.Length == 0)
                    openFileDialog_Dfs2FileIn.InitialDirectory = sDir;
            }
        }

        /// <summary>
        /// Picking another folder clears the Run 1 shape file name and runs the Run 1 shape browse
        /// handler. Nothing happens while _okChanging is true.
        /// </summary>
        private void comboBox_ShpPathIn1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_ShpNameIn1.Text = "";
                button_ShpFileIn1_Click(null, null);
            }
        }

        /// <summary>
        /// Same as the Run 1 handler, for the Run 2 shape file.
        /// </summary>
        private void comboBox_ShpPathIn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_ShpNameIn2.Text = "";
                button_ShpFileIn2_Click(null, null);
            }
        }

        /// <summary>
        /// Same as the Run 1 handler, for the Run 3 shape file.
        /// </summary>
        private void comboBox_ShpPathIn3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_ShpNameIn3.Text = "";
                button_ShpFileIn3_Click(null, null);
            }
        }

        /// <summary>
        /// Same as the Run 1 handler, for the polyline shape file.
        /// </summary>
        private void comboBox_ShpPathInP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_ShpNameInP.Text = "";
                button_ShpFileInP_Click(null, null);
            }
        }


        /// <summary>
        /// Picking another folder clears the Run 1 dfs2 file name and runs the Run 1 dfs2 browse
        /// handler, unless _okChanging is true.
        /// </summary>
        private void comboBox_Dfs2PathIn1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_Dfs2NameIn1.Text = "";
                button_Dfs2FileIn1_Click(null, null);
            }
        }

        /// <summary>
        /// Escape only sets _okESCpressed; nothing in this handler clears it, and other keys are
        /// ignored.
        /// </summary>
        private void FormAdjust_dfs2_file_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _okESCpressed = true;
            }
        }

        /// <summary>
        /// Same pattern, for the Run 2 dfs2 file.
        /// </summary>
        private void comboBox_Dfs2PathIn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_Dfs2NameIn2.Text = "";
                button_Dfs2FileIn2_Click(null, null);
            }
        }

        /// <summary>
        /// Same pattern, for the Run 3 dfs2 file.
        /// </summary>
        private void comboBox_Dfs2PathIn3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                textBox_Dfs2NameIn3.Text = "";
                button_Dfs2FileIn3_Click(null, null);
            }
        }

        /// <summary>
        /// Moves the ID selections of Run 2, Run 3 and the polyline set to the column with the same
        /// name as Run 1's, compared case-insensitively. A box with no selection or no same-named
        /// item keeps its current choice. _okChanging is set around each assignment, so the
        /// target's own handler returns at once instead of propagating further.
        /// </summary>
        private void comboBox_IDs1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                if (comboBox_IDs2.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string str2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();

                    if (!str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs2.Items.Count; i++)
                        {
                            str2 = comboBox_IDs2.Items[i].ToString();
                            if (str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                // The index is set only when it differs, and i is then moved past
                                // the last item to end the search at the first match.
                                if (comboBox_IDs2.SelectedIndex != i) comboBox_IDs2.SelectedIndex = i;
                                i = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDs3.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string str2 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();

                    if (!str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs3.Items.Count; i++)
                        {
                            str2 = comboBox_IDs3.Items[i].ToString();
                            if (str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != i) comboBox_IDs3.SelectedIndex = i;
                                i = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDsP.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();
                    string str2 = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();

                    if (!str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDsP.Items.Count; i++)
                        {
                            str2 = comboBox_IDsP.Items[i].ToString();
                            if (str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != i) comboBox_IDsP.SelectedIndex = i;
                                i = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as the Run 1 ID handler, with Run 2's selected column name as the source for
        /// the Run 1, Run 3 and polyline boxes.
        /// </summary>
        private void comboBox_IDs2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                string str2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();

                if (comboBox_IDs1.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();

                    if (!str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs1.Items.Count; i++)
                        {
                            str1 = comboBox_IDs1.Items[i].ToString();
                            if (str1.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != i) comboBox_IDs1.SelectedIndex = i;
                                i = comboBox_IDs1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDs3.SelectedIndex > -1)
                {
                    string str3 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();

                    if (!str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs3.Items.Count; i++)
                        {
                            str3 = comboBox_IDs3.Items[i].ToString();
                            if (str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != i) comboBox_IDs3.SelectedIndex = i;
                                i = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDsP.SelectedIndex > -1)
                {
                    string strP = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();

                    if (!strP.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDsP.Items.Count; i++)
                        {
                            strP = comboBox_IDsP.Items[i].ToString();
                            if (strP.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != i) comboBox_IDsP.SelectedIndex = i;
                                i = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Same scheme, with Run 3's selected column name as the source for the Run 1, Run 2 and
        /// polyline boxes.
        /// </summary>
        private void comboBox_IDs3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                string str3 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();

                if (comboBox_IDs1.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();

                    if (!str1.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs1.Items.Count; i++)
                        {
                            str1 = comboBox_IDs1.Items[i].ToString();
                            if (str1.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != i) comboBox_IDs1.SelectedIndex = i;
                                i = comboBox_IDs1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDs2.SelectedIndex > -1)
                {
                    string str2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();

                    if (!str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs2.Items.Count; i++)
                        {
                            str2 = comboBox_IDs2.Items[i].ToString();
                            if (str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs2.SelectedIndex != i) comboBox_IDs2.SelectedIndex = i;
                                i = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDsP.SelectedIndex > -1)
                {
                    string strP = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();

                    if (!strP.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDsP.Items.Count; i++)
                        {
                            strP = comboBox_IDsP.Items[i].ToString();
                            if (strP.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDsP.SelectedIndex != i) comboBox_IDsP.SelectedIndex = i;
                                i = comboBox_IDsP.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, with the polyline set's selected column name as the source for the three
        /// run boxes.
        /// </summary>
        private void comboBox_IDsP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                string strP = comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString();

                if (comboBox_IDs1.SelectedIndex > -1)
                {
                    string str1 = comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString();

                    if (!str1.Equals(strP, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs1.Items.Count; i++)
                        {
                            str1 = comboBox_IDs1.Items[i].ToString();
                            if (str1.Equals(strP, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs1.SelectedIndex != i) comboBox_IDs1.SelectedIndex = i;
                                i = comboBox_IDs1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDs2.SelectedIndex > -1)
                {
                    string str2 = comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString();

                    if (!str2.Equals(strP, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs2.Items.Count; i++)
                        {
                            str2 = comboBox_IDs2.Items[i].ToString();
                            if (str2.Equals(strP, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs2.SelectedIndex != i) comboBox_IDs2.SelectedIndex = i;
                                i = comboBox_IDs2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_IDs3.SelectedIndex > -1)
                {
                    string str3 = comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString();

                    if (!strP.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_IDs3.Items.Count; i++)
                        {
                            str3 = comboBox_IDs3.Items[i].ToString();
                            if (strP.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_IDs3.SelectedIndex != i) comboBox_IDs3.SelectedIndex = i;
                                i = comboBox_IDs3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets Run 2 and Run 3 to the statistic column named like Run 1's. Matching by item text
        /// selects the same column even when the runs list their columns in different orders.
        /// </summary>
        private void comboBox_Stats1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                string strS = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();

                if (comboBox_Stats2.SelectedIndex > -1)
                {
                    string str2 = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();

                    if (!strS.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_Stats2.Items.Count; i++)
                        {
                            str2 = comboBox_Stats2.Items[i].ToString();
                            if (strS.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats2.SelectedIndex != i) comboBox_Stats2.SelectedIndex = i;
                                i = comboBox_Stats2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_Stats3.SelectedIndex > -1)
                {
                    string str3 = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();

                    if (!strS.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_Stats3.Items.Count; i++)
                        {
                            str3 = comboBox_Stats3.Items[i].ToString();
                            if (strS.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats3.SelectedIndex != i) comboBox_Stats3.SelectedIndex = i;
                                i = comboBox_Stats3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, with Run 2's statistic column as the source for Run 1 and Run 3;
        /// _okChanging again stops the targets' handlers from cascading.
        /// </summary>
        private void comboBox_Stats2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_okChanging == false)
            {
                string str2 = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();

                if (comboBox_Stats1.SelectedIndex > -1)
                {
                    string strS = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();

                    if (!strS.Equals(str2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_Stats1.Items.Count; i++)
                        {
                            strS = comboBox_Stats1.Items[i].ToString();
                            if (strS.Equals(str2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats1.SelectedIndex != i) comboBox_Stats1.SelectedIndex = i;
                                i = comboBox_Stats1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }

                if (comboBox_Stats3.SelectedIndex > -1)
                {
                    string str3 = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();

                    if (!str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int i = 0; i < comboBox_Stats3.Items.Count; i++)
                        {
                            str3 = comboBox_Stats3.Items[i].ToString();
                            if (str2.Equals(str3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats3.SelectedIndex != i) comboBox_Stats3.SelectedIndex = i;
                                i = comboBox_Stats3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
