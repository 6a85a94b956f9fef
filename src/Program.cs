using System;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// The start of Adjust_dfs2_file.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the window; with the five arguments of an unattended run the form does its one
        /// pass in its constructor and closes itself.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormAdjust_dfs2_file form = new FormAdjust_dfs2_file(args);
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
