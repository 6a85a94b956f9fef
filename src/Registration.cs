// Licence check. The registration scheme (codes, keys) is the maker's and is not in this
// repository: VerifyCodeInFile accepts no code, so OkFullFunctionality stays false and the program
// runs as its trial version (grids beyond 50x50 keep only their first 50x50 values). No key,
// switch, setting or date turns full functionality on.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvnoMex
{
    /// <summary>
    /// The registration of a tool on this machine: its name, the folders it uses and whether it
    /// runs with full functionality.
    /// </summary>
    public class Registration
    {
        public string[] ToolName;
        /// <summary>
        /// Folders the form keeps (see the form's constructor for the slots).
        /// </summary>
        public string[] FilePath;
        public string MacAddress;
        public bool OkFullFunctionality { get; private set; }

        public Registration(string toolName)
        {
            ToolName = new string[] { toolName };
            FilePath = new string[0];
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            MacAddress = nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            OkFullFunctionality = false;
        }

        /// <summary>
        /// The folder for the tool's own files under the user's application data, created if
        /// missing.
        /// </summary>
        public static string GetGartenixToolboxPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GartenixToolbox");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Checks the registration code. The scheme is not here, so no code is accepted and the
        /// tool stays in its trial version.
        /// </summary>
        public void VerifyCodeInFile()
        {
            OkFullFunctionality = false;
        }
    }
}
