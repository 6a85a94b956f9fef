/*
 * Keeps the option controls of this adjustment form consistent with each other and with the user's
 * choices. The Items1, Items2 and Items3 lists mirror one selection, and Stats3 pushes its choice
 * into Stats1 and Stats2, by matching item text case-insensitively. The shared _okChanging flag is
 * raised around each selection made by code, so these handlers do not answer each other's changes.
 * The run-count and adjustment lists decide whether the extrapolation controls are shown and how
 * their label reads. Check boxes enable their dependent inputs, closing the form writes a last log
 * line and calls _UT.Record(), and Dispose releases the designer components.
 */
#define Test
#pragma warning disable IDE0007

using System;
using System.Windows.Forms;

using DHI.Generic.MikeZero; //eumQuantity, eumUnit
using DHI.Generic.MikeZero.DFS;

using DotSpatial.Data;
using EvnoMex_DFS;

#pragma warning disable IDE0300
#pragma warning disable IDE0083

namespace EvnoMex
{
    public partial class FormAdjust_dfs2_file : Form
    {
        /// <summary>
        /// When the user picks a Stats3 entry, the same text is selected in Stats1 and Stats2, so
        /// the three lists show one statistic. A list with no selection (index -1) is left alone,
        /// and a list that already shows the text, or has no item matching it, keeps its current
        /// choice.
        /// </summary>
        private void comboBox_Stats3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is done while _okChanging is set, so a selection made by code in one of
            // these sync handlers is not taken as a user choice and mirrored again.
            if (!_okChanging)
            {
                String s = comboBox_Stats3.Items[comboBox_Stats3.SelectedIndex].ToString();
                if (comboBox_Stats1.SelectedIndex > -1)
                {
                    String s1 = comboBox_Stats1.Items[comboBox_Stats1.SelectedIndex].ToString();
                    if (!s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Stats1.Items.Count; i++)
                        {
                            s1 = comboBox_Stats1.Items[i].ToString();
                            if (s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                            {
                                // The flag is raised only around the assignment, because setting
                                // SelectedIndex fires that list's SelectedIndexChanged at once,
                                // and any handler that tests _okChanging then returns without
                                // acting. The flag is cleared straight after, ready for the next
                                // user change.
                                _okChanging = true;
                                if (comboBox_Stats1.SelectedIndex != i) comboBox_Stats1.SelectedIndex = i;
                                // Moving i to Count stops the search at the first match; with
                                // items "Mean" and "mean" and s equal to "MEAN", index 0 is
                                // chosen.
                                i = comboBox_Stats1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
                // Stats2 is searched after Stats1 and on its own, so a match missing from one list
                // does not stop the other from being updated.
                if (comboBox_Stats2.SelectedIndex > -1)
                {
                    String s2 = comboBox_Stats2.Items[comboBox_Stats2.SelectedIndex].ToString();
                    if (!s.Equals(s2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Stats2.Items.Count; i++)
                        {
                            s2 = comboBox_Stats2.Items[i].ToString();
                            if (s.Equals(s2, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Stats2.SelectedIndex != i) comboBox_Stats2.SelectedIndex = i;
                                i = comboBox_Stats2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Items1 choice is copied into Items2 and Items3 by the same case-insensitive search,
        /// and only where that list already has a selection and shows different text.
        /// </summary>
        private void comboBox_Items1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                String s = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();
                if (comboBox_Items2.SelectedIndex > -1)
                {
                    String s2 = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                    if (!s.Equals(s2, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items2.Items.Count; i++)
                        {
                            s2 = comboBox_Items2.Items[i].ToString();
                            if (s.Equals(s2, StringComparison.OrdinalIgnoreCase))
                            {
                                // This assignment fires comboBox_Items2_SelectedIndexChanged,
                                // which sees the flag and returns, so Items2 does not push its
                                // value back into Items1 and Items3.
                                _okChanging = true;
                                if (comboBox_Items2.SelectedIndex != i) comboBox_Items2.SelectedIndex = i;
                                i = comboBox_Items2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
                if (comboBox_Items3.SelectedIndex > -1)
                {
                    String s3 = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                    if (!s.Equals(s3, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items3.Items.Count; i++)
                        {
                            s3 = comboBox_Items3.Items[i].ToString();
                            if (s.Equals(s3, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items3.SelectedIndex != i) comboBox_Items3.SelectedIndex = i;
                                i = comboBox_Items3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
             }
        }

        /// <summary>
        /// An Items2 choice is copied into Items1 and Items3 in the same way, with the flag
        /// stopping the triggered handlers from echoing it back.
        /// </summary>
        private void comboBox_Items2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                String s = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                if (comboBox_Items1.SelectedIndex > -1)
                {
                    String s1 = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();
                    if (!s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items1.Items.Count; i++)
                        {
                            s1 = comboBox_Items1.Items[i].ToString();
                            if (s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items1.SelectedIndex != i) comboBox_Items1.SelectedIndex = i;
                                i = comboBox_Items1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
                if (comboBox_Items3.SelectedIndex > -1)
                {
                    String s3 = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                    if (!s3.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items3.Items.Count; i++)
                        {
                            s3 = comboBox_Items3.Items[i].ToString();
                            if (s3.Equals(s, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items3.SelectedIndex != i) comboBox_Items3.SelectedIndex = i;
                                i = comboBox_Items3.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Items3 choice is copied into Items1 and Items2 in the same way. Any of the three
        /// lists can lead, and the other two follow it.
        /// </summary>
        private void comboBox_Items3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                String s = comboBox_Items3.Items[comboBox_Items3.SelectedIndex].ToString();
                if (comboBox_Items1.SelectedIndex > -1)
                {
                    String s1 = comboBox_Items1.Items[comboBox_Items1.SelectedIndex].ToString();
                    if (!s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items1.Items.Count; i++)
                        {
                            s1 = comboBox_Items1.Items[i].ToString();
                            if (s1.Equals(s, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items1.SelectedIndex != i) comboBox_Items1.SelectedIndex = i;
                                i = comboBox_Items1.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
                if (comboBox_Items2.SelectedIndex > -1)
                {
                    String s2 = comboBox_Items2.Items[comboBox_Items2.SelectedIndex].ToString();
                    if (!s2.Equals(s, StringComparison.OrdinalIgnoreCase))
                    {
                        for (Int32 i = 0; i < comboBox_Items2.Items.Count; i++)
                        {
                            s2 = comboBox_Items2.Items[i].ToString();
                            if (s2.Equals(s, StringComparison.OrdinalIgnoreCase))
                            {
                                _okChanging = true;
                                if (comboBox_Items2.SelectedIndex != i) comboBox_Items2.SelectedIndex = i;
                                i = comboBox_Items2.Items.Count;
                                _okChanging = false;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets which inputs and options the chosen run count allows. Index 0 disables both
        /// groupBox_ShpIn3 and groupBox_Dfs2In3, and any later index enables them.
        /// </summary>
        private void comboBox_NumberOfRuns_SelectedIndexChanged(object sender, EventArgs e)
        {

            groupBox_ShpIn3.Enabled = comboBox_NumberOfRuns.SelectedIndex > 0;
            groupBox_Dfs2In3.Enabled = comboBox_NumberOfRuns.SelectedIndex > 0;

            // The extrapolation option is shown when a run count past the first entry is chosen,
            // or when the first adjustment entry is chosen; NumberOfRuns 0 with Adjustment 1 hides
            // it. comboBox_Adjustment_SelectedIndexChanged repeats this rule, so both places must
            // be changed together.
            checkBox_Extrapolation.Visible = comboBox_NumberOfRuns.SelectedIndex > 0 || comboBox_Adjustment.SelectedIndex == 0;
            numericUpDown_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            label_Extrapolation.Visible = checkBox_Extrapolation.Visible;

            // Unticking the box whenever it is hidden means the extrapolation option is never left
            // checked while the user cannot see it.
            if (!checkBox_Extrapolation.Visible) checkBox_Extrapolation.Checked = false;

            // Index 0 gives the [0,1] wording. Every other index, including -1 when nothing is
            // selected, gives [-1,1].
            if (comboBox_NumberOfRuns.SelectedIndex == 0)
            {
                label_Extrapolation.Text = "% outside the interval [0,1]";
            }
            else
            {
                label_Extrapolation.Text = "% outside the interval [-1,1]";
            }
        }

        /// <summary>
        /// Applies the same visibility rule when the adjustment changes. The label text is left as
        /// it is, because only the run-count handler sets it.
        /// </summary>
        private void comboBox_Adjustment_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkBox_Extrapolation.Visible = comboBox_NumberOfRuns.SelectedIndex > 0 || comboBox_Adjustment.SelectedIndex == 0;
            numericUpDown_Extrapolation.Visible = checkBox_Extrapolation.Visible;
            label_Extrapolation.Visible = checkBox_Extrapolation.Visible;

            if (!checkBox_Extrapolation.Visible) checkBox_Extrapolation.Checked = false;
        }

        /// <summary>
        /// The first exclusion's list and text box can be edited only while the box is ticked.
        /// Disabling them leaves their contents unchanged.
        /// </summary>
        private void checkBox_Exclude1_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Exclude1.Enabled = checkBox_Exclude1.Checked;
            textBox_Exclude1.Enabled = checkBox_Exclude1.Checked;
        }

        /// <summary>
        /// The second exclusion has two text boxes, and both follow its check box together with its
        /// list.
        /// </summary>
        private void checkBox_Exclude2_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_Exclude2.Enabled = checkBox_Exclude2.Checked;
            textBox_Exclude2a.Enabled = checkBox_Exclude2.Checked;
            textBox_Exclude2b.Enabled = checkBox_Exclude2.Checked;
        }

        /// <summary>
        /// Disabling a GroupBox also disables every control inside it, so this one line turns all
        /// the polyline inputs on or off.
        /// </summary>
        private void checkBox_Polyline_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Polyline.Enabled = checkBox_Polyline.Checked;
        }

        /// <summary>
        /// The closing line is written first so that it is in the log before the log is closed, and
        /// _UT.Record() is called last.
        /// </summary>
        private void FormAdjust_dfs2_file_FormClosing(object sender, FormClosingEventArgs e)
        {
            _logfile.WriteLine("Leaving ... ");

            _logfile.Close(false);

            _UT.Record();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when this is reached through Dispose() and false when it comes
            // from a finalizer, where managed objects such as components must not be touched.
            // components may be null when the designer created nothing that needs disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case, so the form releases its own resources even when
            // components is null.
            base.Dispose(disposing);
        }
    }
}
