using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>
    /// The release of the DHI libraries loaded with the program.
    /// </summary>
    public class DHI_Version
    {
        private static readonly int _yearOfVersion0;

        /// <summary>
        /// Pairs the assembly major versions with their release years: version 17 is release 2019.
        /// </summary>
        static DHI_Version()
        {
            _yearOfVersion0 = 2019 - 17;
        }

        /// <summary>
        /// The release year of the loaded DHI library.
        /// </summary>
        public int getVersionNumber()
        {
            return typeof(Dfs2File).Assembly.GetName().Version.Major + _yearOfVersion0;
        }

        /// <summary>
        /// The message that the DHI libraries of this version or later must be installed.
        /// </summary>
        public string getInstallError(int major)
        {
            return "The DHI MIKE Zero libraries of version " + major + " (release " + (major + _yearOfVersion0) +
                ") or later must be installed to run this tool.";
        }
    }
}
