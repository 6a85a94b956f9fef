/*
 * Builds an adjusted dfs2 grid file by blending two or three input runs of the same grid, using
 * per-point statistics to decide, point by point, how far to lean toward each run. The click
 * handler first writes every chosen input and option to a log, then creates the output file and
 * copies each item of run 1 into it unchanged, except the selected item, which is replaced by a
 * blend. For that item it derives a weight at each point from the runs' statistics (zero crossing,
 * lowest or highest value), spreads the point weights over the grid by inverse squared distance,
 * and saves that weight map as a separate file. Each cell is then blended from run 1 with run 2
 * for positive weights, or with run 3 for negative weights. The per-point arrays (_st1, _st2,
 * _st3, _nst12, _fsKX, _fsKY, _nXYfs) must already be filled before the click.
 */
using System;
using System.Linq;
using DotSpatial.Data;
using System.IO;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// This class contains the main form and its functionality.
    /// </summary>
    public partial class FormAdjust_dfs2_file : Form
    {
    #region button_createDfs2_Click
        private void button_createDfs2_Click(object sender, EventArgs e)
        {
            // Progress is reset and DoEvents repaints the status text before the long run; the tab
            // control stays disabled so settings cannot change mid-run, and it is re-enabled on
            // every exit path below.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "Creating adjusted dfs2 file ...";
            Application.DoEvents();
            tabControl1.Enabled = false;

            // CopyOutFromIn runs before the log is opened, because the log is placed using the
            // output file's path and name.
            CopyOutFromIn();

            _logfile.Open(_dfs2FileOut.FilePath, _dfs2FileOut.FileName, "Log file created by Adjust_dfs2_file");

            _logfile.WriteLine(groupBox_ShpIn1.Text + " for Run 1:");
            _logfile.WriteLine(label_ShpNameIn1.Text + " " + textBox_ShpNameIn1.Text);
            _logfile.WriteLine(label_ShpProjIn1.Text + " " + textBox_ShpProjIn1.Text);
            _logfile.WriteLine(label_ShpRowsIn1.Text + " " + textBox_ShpRowsIn1.Text);
            _logfile.WriteLine(label_IDs1.Text + " " + comboBox_IDs1.Items[comboBox_IDs1.SelectedIndex].ToString());
            _logfile.WriteLine(label_Stats1.Text + " " + comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_Dfs2In1.Text + " for Run 1:");
            _logfile.WriteLine(label_Dfs2NameIn1.Text + " " + textBox_Dfs2NameIn1.Text);
            _logfile.WriteLine(label_Dfs2PathIn1.Text + " " + comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString());
            _logfile.WriteLine(label_Dfs2ProjIn1.Text + " " + textBox_Dfs2ProjIn1.Text);
            _logfile.WriteLine(label_Items1.Text + " " + comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_ShpIn2.Text + " for Run 2:");
            _logfile.WriteLine(label_ShpNameIn2.Text + " " + textBox_ShpNameIn2.Text);
            _logfile.WriteLine(label_ShpProjIn2.Text + " " + textBox_ShpProjIn2.Text);
            _logfile.WriteLine(label_ShpRowsIn2.Text + " " + textBox_ShpRowsIn2.Text);
            _logfile.WriteLine(label_IDs2.Text + " " + comboBox_IDs2.Items[comboBox_IDs2.SelectedIndex].ToString());
            _logfile.WriteLine(label_Stats2.Text + " " + comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString());

            _logfile.WriteLine(groupBox_Dfs2In2.Text + " for Run 2:");
            _logfile.WriteLine(label_Dfs2NameIn2.Text + " " + textBox_Dfs2NameIn2.Text);
            _logfile.WriteLine(label_Dfs2PathIn2.Text + " " + comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString());
            _logfile.WriteLine(label_Dfs2ProjIn2.Text + " " + textBox_Dfs2ProjIn2.Text);
            _logfile.WriteLine(label_Items2.Text + " " + comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString());

            // SelectedIndex 1 means three runs and 0 means two, as the run-3 branches throughout
            // this method assume.
            if (comboBox_NumberOfRuns.SelectedIndex == 1)
            {
                _logfile.WriteLine(groupBox_ShpIn3.Text + " for Run 3:");
                _logfile.WriteLine(label_ShpNameIn3.Text + " " + textBox_ShpNameIn3.Text);
                _logfile.WriteLine(label_ShpProjIn3.Text + " " + textBox_ShpProjIn3.Text);
                _logfile.WriteLine(label_ShpRowsIn3.Text + " " + textBox_ShpRowsIn3.Text);
                _logfile.WriteLine(label_IDs3.Text + " " + comboBox_IDs3.Items[comboBox_IDs3.SelectedIndex].ToString());
                _logfile.WriteLine(label_Stats3.Text + " " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString());

                _logfile.WriteLine(groupBox_Dfs2In3.Text + " for Run 3:");
                _logfile.WriteLine(label_Dfs2NameIn3.Text + " " + textBox_Dfs2NameIn3.Text);
                _logfile.WriteLine(label_Dfs2PathIn3.Text + " " + comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString());
                _logfile.WriteLine(label_Dfs2ProjIn3.Text + " " + textBox_Dfs2ProjIn3.Text);
                _logfile.WriteLine(label_Items3.Text + " " + comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString());
            }

            _logfile.WriteLine("Options:");
            _logfile.WriteLine(label_Adjustment.Text + " " + comboBox_Adjustment.Items[comboBox_Adjustment.SelectedIndex].ToString());
            if (checkBox_Exclude1.Checked) _logfile.WriteLine(checkBox_Exclude1.Text + " " +
                                                              comboBox_Exclude1.Items[comboBox_Exclude1.SelectedIndex].ToString() + " " +
                                                              label_Exclude1.Text + " " + textBox_Exclude1.Text);
            if (checkBox_Exclude2.Checked) _logfile.WriteLine(checkBox_Exclude2.Text + " " +
                                                              comboBox_Exclude2.Items[comboBox_Exclude2.SelectedIndex].ToString() + " " +
                                                              label_Exclude2.Text + " " + textBox_Exclude2a.Text + " " + 
                                                              label_Exclude2b.Text + " " + textBox_Exclude2b.Text);
            if (checkBox_Polyline.Checked) 
            {
                _logfile.WriteLine(checkBox_Polyline.Text);
                _logfile.WriteLine(label_ShpNameInP.Text + " " + textBox_ShpNameInP.Text);
                _logfile.WriteLine(label_ShpProjInP.Text + " " + textBox_ShpProjInP.Text);
                _logfile.WriteLine(label_ShpRowsInP.Text + " " + textBox_ShpRowsInP.Text);
                _logfile.WriteLine(label_IDsP.Text + " " + comboBox_IDsP.Items[comboBox_IDsP.SelectedIndex].ToString());
            }

            if (checkBox_Extrapolation.Checked) _logfile.WriteLine(checkBox_Extrapolation.Text + " " + 
                                                                   numericUpDown_Extrapolation.Value.ToString() + " " +
                                                                   label_Extrapolation.Text);

            // With no points there is nothing to derive weights from, so the run stops here,
            // before any output file is created, and the tabs are re-enabled.
            if (GetPointIndexes(1) < 1)
            {
                _logfile.WriteLine("No points to process =>  Processing aborted!");
                _logfile.Close(!_quietMode);
                tabControl1.Enabled = true;
                return;
            }
            _currentRegistration.VerifyCodeInFile();
            // The output holds a single time step.
            _dfs2FileOut.nT = 1;

            if (_dfs2FileOut.CreateEmptyFile("Created from " +
                                          textBox_Dfs2NameIn1.Text + " and " + textBox_Dfs2NameIn2.Text,
                                          "Adjust_dfs2_file", 0, false, false))
            {
                // The file handle is taken from the builder only after CreateEmptyFile succeeds;
                // WriteMatrix below writes through it.
                _dfs2FileOut.Dfs2File = _dfs2FileOut.Builder.GetFile();

                // Headers are read before any ReadMatrix call; run 3 is touched only when three
                // runs are selected.
                _dfs2FileIn1.ReadHeader(false, false);
                _dfs2FileIn2.ReadHeader(false, false);
                if (comboBox_NumberOfRuns.SelectedIndex == 1) _dfs2FileIn3.ReadHeader(false, false);

                _okESCpressed = false;
                // the following is the main loop
                for (int i = 0; i < _dfs2FileIn1.nI + _dfs2FileIn1.nIs; i++)
                {
                    // Once abort is flagged, i is pushed to the end, so the loop exits on its next
                    // check and later items are not written.
                    if (_okESCpressed) { i = _dfs2FileIn1.nI + _dfs2FileIn1.nIs; continue; }

                    _dfs2FileIn1.kI = i;
                    _dfs2FileIn1.ReadMatrix();

                    // Every item except the selected one is copied from run 1 without change; only
                    // the chosen item gets the blended values.
                    if (_dfs2FileIn1.kI != comboBox_Items1.SelectedIndex)
                    {
                        _dfs2FileOut.Values = _dfs2FileIn1.Values;
                    }
                    else
                    {
                        // wsW12 holds one weight per point: 0 means run 1, 1 means run 2 and -1
                        // means run 3, with fractions in between. fsST68 holds a per-point spread
                        // value that is logged and passed with the weights to the interpolation.
                        float[] wsW12 = new float[_nXYfs];
                        float[] fsST68 = new float[_nXYfs];

                        _logfile.WriteLine("Finding best value choice and weight ...");
                        string s = "#, kx, ky, Run1 " + comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString() +
                                  ", Run2 " + comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                        if (comboBox_NumberOfRuns.SelectedIndex == 1) s = s + ", Run3 " + comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                        _logfile.WriteLine(s + ", choice, weight");
                        // Allowed weight range: [0, 1] for two runs and [-1, 1] for three.
                        // Extrapolation widens both ends by a percentage; for example, 20 with two
                        // runs gives [-0.2, 1.2].
                        float rmin = comboBox_NumberOfRuns.SelectedIndex == 0? 0: -1;
                        float rmax = 1;
                        if (checkBox_Extrapolation.Checked)
                        {
                            float r = (float)numericUpDown_Extrapolation.Value / 100;
                            rmin -= r;
                            rmax += r;
                        }

                        for (int j = 0; j < _nXYfs; j++)
                        {
                            if (comboBox_NumberOfRuns.SelectedIndex == 0)
                            {
                                // Equal statistics give weight 0 (keep run 1) and also avoid
                                // dividing by zero below.
                                if (_st1[j] == _st2[j]) wsW12[j] = 0;

                                else if (comboBox_Adjustment.SelectedIndex == 0)       // linear interpolation
                                {
                                    // Weight where the line through (0, st1) and (1, st2) crosses
                                    // zero. For example, st1 = -2 and st2 = 6 gives 2 / 8 = 0.25;
                                    // the result is then clamped to [rmin, rmax].
                                    wsW12[j] = -_st1[j] / (_st2[j] - _st1[j]);
                                    if (wsW12[j] > rmax) wsW12[j] = rmax; else if (wsW12[j] < rmin) wsW12[j] = rmin;
                                }
                                else if (comboBox_Adjustment.SelectedIndex == 1)       // weight either 0 or 1; pick lowest
                                {
                                    // Binary choice: weight 0 keeps run 1 when its statistic is
                                    // lower, otherwise 1 selects run 2.
                                    wsW12[j] = (_st1[j] < _st2[j]) ? 0 : 1;
                                }
                                else if (comboBox_Adjustment.SelectedIndex == 2)       // weight either 0 or 1; pick highest
                                {
                                    wsW12[j] = (_st1[j] > _st2[j]) ? 0 : 1;
                                }

                                // The spread is the absolute difference of the two statistics
                                // divided by _nst12 at the same point.
                                fsST68[j] = Math.Abs(_st1[j] - _st2[j]) / _nst12[j];
                                _logfile.WriteLine(j + ", " + _fsKX[j].ToString("0.00") + ", " + _fsKY[j].ToString("0.00") + ", " + 
                                    _st1[j] + ", " + _st2[j] + ", " + wsW12[j].ToString("0.00") + ", " + fsST68[j].ToString("0.00000"));
                            }
                            else
                            {
                                // Determine parabolic fit vertex
                                // the fit parabola F(w)=A*w^2+B*w+C with w = 0, 1, -1 for Run 1, 2, 3 

                                float[] f1st2st3 = { _st1[j], _st2[j], _st3[j] };
                                // If all three statistics are equal, weight 0 keeps run 1, and the
                                // parabola below, which would have A = 0, is never built.
                                if (f1st2st3.Max() == f1st2st3.Min()) 
                                {
                                    wsW12[j] = 0;
                                }
                                else
                                {
                                    // A parabola through (0, st1), (1, st2) and (-1, st3) gives C
                                    // = st1, A = (st2 + st3 - 2·st1) / 2 and B = (st2 - st3) / 2,
                                    // so Wno = -B / (2A) is the vertex.
                                    float A = (-2 * _st1[j] + _st2[j] + _st3[j]) / 2;
                                    float B = (_st2[j] - _st3[j]) / 2; // the derivative at w=0
                                    // Wno is the parabola's vertex, or 0 when A is 0. For example,
                                    // st1 = 1, st2 = 2 and st3 = 4 give A = 2, B = -1 and Wno =
                                    // 0.25.
                                    float Wno = (A == 0)? 0: - B / (2 * A);

                                    if (comboBox_Adjustment.SelectedIndex == 0)       // linear interpolation
                                    {
                                        // If all values are negative there is no zero crossing, so
                                        // the run whose value is highest, and therefore closest to
                                        // zero, is chosen outright.
                                        if (f1st2st3.Max() < 0) // From negative to positive through zero
                                        {
                                            if (_st2[j] >= _st1[j] && _st2[j] >= _st3[j])
                                                wsW12[j] = 1;
                                            else if (_st3[j] >= _st1[j] && _st3[j] >= _st2[j])
                                                wsW12[j] = -1;
                                            else
                                                wsW12[j] = 0;
                                        }
                                        else if (f1st2st3.Min() > 0) // From positive through maximum to negative through zero
                                        {
                                            if (_st2[j] <= _st1[j] && _st2[j] <= _st3[j])
                                                wsW12[j] = 1;
                                            else if (_st3[j] <= _st1[j] && _st3[j] <= _st2[j])
                                                wsW12[j] = -1;
                                            else
                                                wsW12[j] = 0;
                                        }
                                        else
                                        {
                                            // Mixed signs: if runs 1 and 2 straddle zero, the
                                            // weight falls in [0, 1]; otherwise runs 1 and 3
                                            // straddle it, giving a weight in [-1, 0]. For
                                            // example, st1 = 2 and st3 = -6 gives -0.25. These
                                            // results are not clamped.
                                            if (_st1[j] * _st2[j] <= 0)
                                                wsW12[j] = -_st1[j] / (_st2[j] - _st1[j]);
                                            else
                                                wsW12[j] = _st1[j] / (_st3[j] - _st1[j]);
                                        }
                                    }
                                    else if (comboBox_Adjustment.SelectedIndex == 1)       // pick lowest
                                    {
                                        // Positive A opens upward, so the vertex is the minimum;
                                        // it is clamped to [rmin, rmax] when it lies beyond the
                                        // sampled runs.
                                        if (A > 0) // U form; vertex (minimum) within interval
                                        {
                                            wsW12[j] = Wno;
                                            if (wsW12[j] < rmin) wsW12[j] = rmin; else if (wsW12[j] > rmax) wsW12[j] = rmax;
                                        }
                                        else // n form; vertex (maximum) outside interval
                                        {
                                            // When A is 0 or less there is no interior minimum, so
                                            // the lowest of the three sampled runs is chosen, with
                                            // ties favouring run 2, then run 3, then run 1.
                                            if (_st2[j] <= _st1[j] && _st2[j] <= _st3[j])
                                                wsW12[j] = 1;
                                            else if (_st3[j] <= _st1[j] && _st3[j] <= _st2[j])
                                                wsW12[j] = -1;
                                            else
                                                wsW12[j] = 0;
                                        }
                                    }
                                    else if (comboBox_Adjustment.SelectedIndex == 2)       // pick highest
                                    {
                                        // Negative A opens downward, so the vertex is the maximum;
                                        // it is clamped to [rmin, rmax] in the same way.
                                        if (A < 0) // n form; vertex (maximum) within interval
                                        {
                                            wsW12[j] = Wno;
                                            if (wsW12[j] < rmin) wsW12[j] = rmin; else if (wsW12[j] > rmax) wsW12[j] = rmax;
                                        }
                                        else // U form; vertex (minimum) outside interval
                                        { 
                                            // Otherwise the highest of the three sampled runs is
                                            // chosen, with the same tie order.
                                            if (_st2[j] >= _st1[j] && _st2[j] >= _st3[j])
                                                wsW12[j] = 1;
                                            else if (_st3[j] >= _st1[j] && _st3[j] >= _st2[j])
                                                wsW12[j] = -1;
                                            else
                                                wsW12[j] = 0;
                                        }
                                    }
                                }   

                                // With three runs, the spread is the range of the three statistics
                                // divided by _nst12.
                                fsST68[j] = (f1st2st3.Max() - f1st2st3.Min()) / _nst12[j];
                                _logfile.WriteLine(j + ", " + _fsKX[j].ToString("0.00") + ", " + _fsKY[j].ToString("0.00") + ", " +
                                    _st1[j] + ", " + _st2[j] + ", " + _st3[j] + ", " + wsW12[j].ToString("0.00") + ", " + fsST68[j].ToString("0.00000"));
                            }
                        }

                        // The point weights at (_fsKY, _fsKX) are spread into an nY by nX grid
                        // indexed [y, x]. Note that Y is passed before X, and the output grid size
                        // comes from the output file.
                        float[,] fs2dW12 = Math2D.InverseSquaredDistance(wsW12, fsST68, _fsKY, _fsKX, _nXYfs, _dfs2FileOut.NoDataValue,
                            float.MaxValue, false, _dfs2FileOut.nY, _dfs2FileOut.nX, 0, 1, 0, 1, _dfs2FileOut.NoDataValue);

                        // Write intermediate weight file
                        DFS2_2016r dfs2FileW12 = _dfs2FileOut.Clone();
                        dfs2FileW12.FileName = Path.GetFileNameWithoutExtension(_dfs2FileOut.FileName) + "_Weights.dfs2";
                        dfs2FileW12.nI = 1;
                        dfs2FileW12.nIs = 0;
                        // The item name records how weight values map to runs, so the intermediate
                        // map can be read on its own.
                        dfs2FileW12.NameI[0] = "Run Choice; Run1=>0, Run2=>1";
                        if (comboBox_NumberOfRuns.SelectedIndex == 1) dfs2FileW12.NameI[0] += ", Run3=>-1";
                        dfs2FileW12.QuantityI[0] = _EUM.GetQuantityFromDescription("Fraction");

                        if (dfs2FileW12.CreateEmptyFile("Created from " +
                                          textBox_Dfs2NameIn1.Text + " and " + textBox_Dfs2NameIn2.Text,
                                          "Adjust_dfs2_file", 0, false, false))
                        {
                            dfs2FileW12.Dfs2File = dfs2FileW12.Builder.GetFile();
                            dfs2FileW12.Values = fs2dW12;
                            dfs2FileW12.kI = 0;
                            // The weight map is written and closed here; failure to create it is
                            // only logged, and the blend below still uses fs2dW12 in memory.
                            dfs2FileW12.WriteMatrix(_currentRegistration.OkFullFunctionality, _nMaxFree);
                            dfs2FileW12.Close();

                            _logfile.WriteLine("Intermediate file with the map of weights created as " + dfs2FileW12.FileName);
                        }
                        else
                        {
                            _logfile.WriteLine("Intermediate dfs2 file with the map of weights not created.");
                        }

                        // Read corresponding layer from File Stat 2

                        _dfs2FileIn2.kI = comboBox_Items2.SelectedIndex;
                        // The layer selected for run 2, and for run 3 when used, is read so that
                        // it aligns cell by cell with run 1's selected layer already in memory.
                        _dfs2FileIn2.ReadMatrix();
                        if (comboBox_NumberOfRuns.SelectedIndex == 1)
                        {
                            _dfs2FileIn3.kI = comboBox_Items3.SelectedIndex;
                            _dfs2FileIn3.ReadMatrix();
                        }

                        // A fresh array is used here, since in the copy branch Values was set from
                        // run 1's Values. The loops run over run 1's dimensions, so all inputs and
                        // the output are expected to share the same nY by nX.
                        _dfs2FileOut.Values = new float[_dfs2FileOut.nY, _dfs2FileOut.nX];
                        for (int y = 0; y < _dfs2FileIn1.nY; y++)
                        {
                            for (int x = 0; x < _dfs2FileIn1.nX; x++)
                            {
                                // A no-data value in any input used makes the output cell no-data.
                                if (_dfs2FileIn1.Values[y, x] == _dfs2FileIn1.NoDataValue || 
                                    _dfs2FileIn2.Values[y, x] == _dfs2FileIn2.NoDataValue ||
                                    (comboBox_NumberOfRuns.SelectedIndex == 1 && _dfs2FileIn3.Values[y, x] == _dfs2FileIn3.NoDataValue)
                                    )
                                    _dfs2FileOut.Values[y, x] = _dfs2FileOut.NoDataValue;
                                else if (fs2dW12[y, x] == dfs2FileW12.NoDataValue) // should not be necessary
                                    _dfs2FileOut.Values[y, x] = _dfs2FileOut.NoDataValue;
                                else
                                {
                                    // A non-negative weight, or any weight with two runs, blends
                                    // run 1 with run 2; for example, w = 0.25 with 10 and 18 gives
                                    // 12. A negative weight with three runs blends run 1 with run
                                    // 3; for example, w = -0.25 with 10 and 2 gives 7.5 + 0.5 = 8.
                                    if (fs2dW12[y, x] >= 0 || comboBox_NumberOfRuns.SelectedIndex == 0)
                                        _dfs2FileOut.Values[y, x] = _dfs2FileIn1.Values[y, x] * (1 - fs2dW12[y, x]) + _dfs2FileIn2.Values[y, x] * fs2dW12[y, x];
                                    else
                                        _dfs2FileOut.Values[y, x] = _dfs2FileIn1.Values[y, x] * (1 + fs2dW12[y, x]) - _dfs2FileIn3.Values[y, x] * fs2dW12[y, x];
                                }
                            }
                        }
                    }

                    // The output item index matches the input item index, whether the matrix was
                    // copied or blended.
                    _dfs2FileOut.kI = i;
                    _dfs2FileOut.WriteMatrix(_currentRegistration.OkFullFunctionality, _nMaxFree);

                    // Progress is the fraction of items done; DoEvents keeps the form responsive
                    // between items, so the abort check at the top of the loop can take effect.
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum * (i + 1) / (_dfs2FileIn1.nI + _dfs2FileIn1.nIs);
                    Application.DoEvents();
                }
                // Inputs and output are closed even after an abort, so the output keeps the items
                // written before the abort.
                _dfs2FileIn1.Close();
                _dfs2FileIn2.Close();
                if (comboBox_NumberOfRuns.SelectedIndex == 1) _dfs2FileIn3.Close();

                _dfs2FileOut.Close();

                _logfile.WriteLine(_okESCpressed? "Process Aborted by user": "Successful attempt to create file " + _dfs2FileOut.FileName);
                toolStripStatusLabel1.Text = _okESCpressed? "Process Aborted by user": "dfs2 file created.";

                // Without full functionality, WriteMatrix was given _nMaxFree, and this message
                // tells the user that only an _nMaxFree by _nMaxFree block was saved.
                if (!_currentRegistration.OkFullFunctionality && (_dfs2FileOut.nX > _nMaxFree || _dfs2FileOut.nY > _nMaxFree))
                {
                    MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + "x" + _nMaxFree.ToString("0") + " values were saved.",
                        "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The counter is raised whenever the output file was created, aborted runs
                // included, but not when creation failed.
                _UT.nExecutions++;
            }
            else
            {
                // Creation failure is logged with both file name and folder, and no input headers
                // or matrices are read.
                _logfile.WriteLine("Failed attempt to create file " + _dfs2FileOut.FileName);
                _logfile.WriteLine("In " + _dfs2FileOut.FilePath);
                toolStripStatusLabel1.Text = "Failed attempt to create file.";
            }
            // The log is closed on both the success and failure paths; the tab control is
            // re-enabled to match the disabling at the start.
            _logfile.Close(!_quietMode);
            tabControl1.Enabled = true;
        }
        #endregion
    }
}
