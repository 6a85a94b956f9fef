using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvnoMex
{
    /// <summary>
    /// The recent folders, the latest first, as the folder boxes list them.
    /// </summary>
    public class FilePathList
    {
        private readonly List<string> _paths = new List<string>();

        /// <summary>
        /// Pixel width of the widest entry; 0 when the list is empty.
        /// </summary>
        public int maxWidth
        {
            get { return _paths.Count == 0 ? 0 : _paths.Max(p => TextRenderer.MeasureText(p, Control.DefaultFont).Width); }
        }

        /// <summary>
        /// Puts the folder first (no duplicates, case ignored; the empty folder of a plain file name too) and returns the list.
        /// </summary>
        public string[] updatePathList(string folder)
        {
            if (folder != null)
            {
                _paths.RemoveAll(p => p.Equals(folder, StringComparison.OrdinalIgnoreCase));
                _paths.Insert(0, folder);
            }
            return _paths.ToArray();
        }

        /// <summary>
        /// The folder's index in the list, case ignored; -1 when absent.
        /// </summary>
        public int GetIndex(string folder)
        {
            return _paths.FindIndex(p => p.Equals(folder, StringComparison.OrdinalIgnoreCase));
        }
    }
}
