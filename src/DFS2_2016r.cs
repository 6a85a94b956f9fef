using System;
using System.IO;
using System.Windows.Forms;

using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using EvnoMex_DFS;

namespace EvnoMex_DFS
{
    /// <summary>
    /// Whether a grid has a map projection.
    /// </summary>
    public enum ProjectionType
    {
        Undefined,
        Projected
    }
}

namespace EvnoMex
{
    /// <summary>
    /// A dfs2 file as the form sees it: its header, the item kI and time step kT in Values, and
    /// the DHI file and builder while it is open.
    /// </summary>
    public class DFS2_2016r
    {
        public string FileName;
        public string FilePath;
        public bool OkHeader;
        public string ProjName = "";
        public ProjectionType projectionType = ProjectionType.Undefined;
        public int nI;
        public int nIs;
        public string[] ListI = new string[0];
        public string[] ListIs = new string[0];
        public string[] NameI = new string[0];
        public eumQuantity[] QuantityI = new eumQuantity[0];
        public int nX;
        public int nY;
        public float dX;
        public float dY;
        public double Easting;
        public double Northing;
        public double Rotation;
        public float NoDataValue = 1e-35f;
        public int nT;
        public int kI;
        public int kT;
        public float[,] Values;
        public Dfs2Builder Builder;
        public Dfs2File Dfs2File;
        private eumQuantity[] _quantityIs = new eumQuantity[0];

        /// <summary>
        /// Reads the header of FilePath/FileName and sets OkHeader (false for a file it can't
        /// read) and kI = 0. With okClose the file is closed after the header, else it stays open
        /// for ReadMatrix. With okMessage a failure is also shown in a message box.
        /// </summary>
        public void ReadHeader(bool okClose, bool okMessage)
        {
            kI = 0;
            try
            {
                Dfs2File = Dfs2File.Open(Path.Combine(FilePath, FileName));
                ProjName = Dfs2File.Projection;
                projectionType = ProjName.Length == 0 ? ProjectionType.Undefined : ProjectionType.Projected;
                nX = Dfs2File.NX;
                nY = Dfs2File.NY;
                dX = Dfs2File.Dx;
                dY = Dfs2File.Dy;
                Easting = Dfs2File.X0;
                Northing = Dfs2File.Y0;
                Rotation = Dfs2File.Orientation;
                NoDataValue = Dfs2File.DeleteValue;
                nT = Dfs2File.NumberOfTimeSteps;
                var dynamicItems = Dfs2File.Items.FindAll(it => !it.IsStatic);
                var staticItems = Dfs2File.Items.FindAll(it => it.IsStatic);
                nI = dynamicItems.Count;
                nIs = staticItems.Count;
                NameI = dynamicItems.ConvertAll(it => it.Name).ToArray();
                QuantityI = dynamicItems.ConvertAll(it => it.Quantity).ToArray();
                ListI = (string[])NameI.Clone();
                ListIs = staticItems.ConvertAll(it => it.Name).ToArray();
                _quantityIs = staticItems.ConvertAll(it => it.Quantity).ToArray();
                OkHeader = true;
            }
            catch (Exception e)
            {
                OkHeader = false;
                Dfs2File = null;
                if (okMessage) MessageBox.Show("Unable to read " + FileName + ": " + e.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (okClose) Close();
        }

        /// <summary>
        /// Reads item kI (static items after the dynamic ones) at time step kT into Values[nY, nX].
        /// </summary>
        public void ReadMatrix()
        {
            float[] data = Dfs2File.ReadItemTimeStep(kI, kT);
            Values = new float[nY, nX];
            Buffer.BlockCopy(data, 0, Values, 0, data.Length * sizeof(float));
        }

        /// <summary>
        /// A copy with the same header and its own arrays; no file is open in it.
        /// </summary>
        public DFS2_2016r Clone()
        {
            DFS2_2016r c = (DFS2_2016r)MemberwiseClone();
            c.ListI = (string[])ListI.Clone();
            c.ListIs = (string[])ListIs.Clone();
            c.NameI = (string[])NameI.Clone();
            c.QuantityI = (eumQuantity[])QuantityI.Clone();
            c._quantityIs = (eumQuantity[])_quantityIs.Clone();
            c.Values = (float[,])Values?.Clone();
            c.Builder = null;
            c.Dfs2File = null;
            return c;
        }

        /// <summary>
        /// Creates FilePath/FileName with this header: nT time steps, the first nI items of
        /// NameI/QuantityI and the first nIs static items, and sets Builder. With okKeepExisting an
        /// existing file is left alone and false returned; with okMessage a failure is shown.
        /// True on success.
        /// </summary>
        public bool CreateEmptyFile(string title, string appTitle, int appVersion, bool okMessage, bool okKeepExisting)
        {
            string path = Path.Combine(FilePath, FileName);
            try
            {
                if (okKeepExisting && File.Exists(path)) return false;
                Builder = Dfs2Builder.Create(title, appTitle, appVersion);
                Builder.SetGrid(nX, nY, Easting, Northing, dX, dY, Rotation);
                Builder.SetProjection(ProjName);
                Builder.SetDeleteValue(NoDataValue);
                Builder.SetNumberOfTimeSteps(nT);
                for (int i = 0; i < nI; i++) Builder.AddItem(NameI[i], QuantityI[i], false);
                for (int i = 0; i < nIs; i++) Builder.AddItem(ListIs[i], _quantityIs[i], true);
                Builder.CreateFile(path);
                return true;
            }
            catch (Exception e)
            {
                Builder = null;
                if (okMessage) MessageBox.Show("Unable to create " + path + ": " + e.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes Values as item kI at time step kT. Without okFull only the first nMaxFree x
        /// nMaxFree values are kept and the rest saved as NoDataValue: the trial version's limit.
        /// </summary>
        public void WriteMatrix(bool okFull, int nMaxFree)
        {
            float[] data = new float[nX * nY];
            for (int y = 0; y < nY; y++)
                for (int x = 0; x < nX; x++)
                    data[y * nX + x] = (okFull || (x < nMaxFree && y < nMaxFree)) ? Values[y, x] : NoDataValue;
            Dfs2File.WriteItemTimeStep(kI, kT, data);
        }

        /// <summary>
        /// Closes the file, writing what was written to it.
        /// </summary>
        public void Close()
        {
            if (Dfs2File != null) Dfs2File.Close();
            Dfs2File = null;
        }
    }
}
