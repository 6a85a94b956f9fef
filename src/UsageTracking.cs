using System;
using System.Globalization;
using System.IO;

namespace EvnoMex
{
    /// <summary>
    /// Counts the runs of a tool and records them in a usage file in the toolbox folder.
    /// </summary>
    public class UsageTracking
    {
        public int nExecutions;
        private readonly string _macAddress;
        private readonly string _toolName;
        private readonly string _folder;

        public UsageTracking(string macAddress, string toolName, string folder)
        {
            _macAddress = macAddress;
            _toolName = toolName;
            _folder = folder;
        }

        /// <summary>
        /// Appends one line (date, tool, machine, executions) to Usage.txt in the folder.
        /// </summary>
        public void Record()
        {
            File.AppendAllText(Path.Combine(_folder, "Usage.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) +
                ", " + _toolName + ", " + _macAddress + ", " + nExecutions + Environment.NewLine);
        }
    }
}
