// Stand-in for DHI's MIKE Zero DFS library, which no registry serves here. Its dfs2 file is
// plain text (see README.md): header lines, then one block of rows per item and time step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DHI.Generic.MikeZero.DFS
{
    /// <summary>
    /// One item of a dfs2 file: its name, its quantity and whether it is static (one grid for
    /// all time steps).
    /// </summary>
    public class Dfs2Item
    {
        public string Name;
        public eumQuantity Quantity;
        public bool IsStatic;
    }

    /// <summary>
    /// A dfs2 file: a header and, per item and time step, one grid of NX x NY values with row 0
    /// at the origin. The whole file is read on Open and written on Close.
    /// </summary>
    public class Dfs2File
    {
        public string Title = "";
        public string AppTitle = "";
        public int AppVersion;
        public string Projection = "";
        public double X0;
        public double Y0;
        public double Orientation;
        public int NX;
        public int NY;
        public float Dx;
        public float Dy;
        public float DeleteValue = 1e-35f;
        public int NumberOfTimeSteps = 1;
        public List<Dfs2Item> Items = new List<Dfs2Item>();

        private static readonly CultureInfo _ci = CultureInfo.InvariantCulture;
        private readonly Dictionary<string, float[]> _data = new Dictionary<string, float[]>();
        private string _path;
        private bool _changed;

        /// <summary>
        /// Reads the whole file; throws InvalidDataException on a file that isn't a dfs2 text file.
        /// </summary>
        public static Dfs2File Open(string path)
        {
            string[] lines = File.ReadAllLines(path);
            if (lines.Length == 0 || !lines[0].Trim().Equals("dfs2", StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Not a dfs2 file: " + path);
            Dfs2File f = new Dfs2File { _path = path };
            int i = 1;
            for (; i < lines.Length && !lines[i].StartsWith("data:", StringComparison.OrdinalIgnoreCase); i++)
            {
                int c = lines[i].IndexOf(':');
                if (c < 0) continue;
                string key = lines[i].Substring(0, c).Trim().ToLowerInvariant();
                string val = lines[i].Substring(c + 1).Trim();
                string[] v = val.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (key)
                {
                    case "title": f.Title = val; break;
                    case "application": f.AppTitle = val; break;
                    case "projection": f.Projection = val; break;
                    case "origin": f.X0 = double.Parse(v[0], _ci); f.Y0 = double.Parse(v[1], _ci); break;
                    case "orientation": f.Orientation = double.Parse(v[0], _ci); break;
                    case "grid":
                        f.NX = int.Parse(v[0], _ci); f.NY = int.Parse(v[1], _ci);
                        f.Dx = float.Parse(v[2], _ci); f.Dy = float.Parse(v[3], _ci); break;
                    case "delete": f.DeleteValue = float.Parse(v[0], _ci); break;
                    case "timesteps": f.NumberOfTimeSteps = int.Parse(v[0], _ci); break;
                    case "item":
                    case "static":
                        // The quantity follows the last ';', so a name may hold ';' itself.
                        int s = val.LastIndexOf(';');
                        f.Items.Add(new Dfs2Item { Name = (s < 0 ? val : val.Substring(0, s)).Trim(), IsStatic = key == "static",
                            Quantity = EUM.EumDefinitions.Find(s < 0 ? "" : val.Substring(s + 1).Trim()) ?? EUM.EumDefinitions.Find("Undefined") });
                        break;
                }
            }
            if (f.NX < 1 || f.NY < 1 || f.Items.Count == 0)
                throw new InvalidDataException("No grid or no item in " + path);
            while (i < lines.Length)
            {
                string[] h = lines[i].Substring(5).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float[] data = new float[f.NX * f.NY];
                for (int iy = 0; iy < f.NY; iy++)
                {
                    string[] row = lines[i + 1 + iy].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int ix = 0; ix < f.NX; ix++)
                        data[iy * f.NX + ix] = float.Parse(row[ix], _ci);
                }
                f._data[h[0] + " " + h[1]] = data;
                i += 1 + f.NY;
                while (i < lines.Length && lines[i].Trim().Length == 0) i++;
            }
            return f;
        }

        /// <summary>
        /// The grid of item (0-based, static items after the dynamic ones) at a time step, row by
        /// row; a static item has one grid for all steps. A block the file doesn't hold reads as
        /// delete values.
        /// </summary>
        public float[] ReadItemTimeStep(int item, int step)
        {
            float[] data;
            if (_data.TryGetValue(Key(item, step), out data))
                return (float[])data.Clone();
            return Enumerable.Repeat(DeleteValue, NX * NY).ToArray();
        }

        /// <summary>
        /// Keeps the grid of item at a time step; it is written on Close.
        /// </summary>
        public void WriteItemTimeStep(int item, int step, float[] data)
        {
            if (data.Length != NX * NY)
                throw new ArgumentException("Grid of " + data.Length + " values, " + NX * NY + " expected.");
            _data[Key(item, step)] = (float[])data.Clone();
            _changed = true;
        }

        /// <summary>
        /// Writes the file when it was created or changed, and lets it go.
        /// </summary>
        public void Close()
        {
            if (_changed) Save();
            _changed = false;
        }

        internal void Create(string path)
        {
            _path = path;
            Save();
        }

        private string Key(int item, int step)
        {
            return item + " " + (Items[item].IsStatic ? 0 : step);
        }

        private void Save()
        {
            using (StreamWriter w = new StreamWriter(_path))
            {
                w.WriteLine("dfs2");
                w.WriteLine("title: " + Title);
                w.WriteLine("application: " + AppTitle + " " + AppVersion.ToString(_ci));
                if (!string.IsNullOrEmpty(Projection)) w.WriteLine("projection: " + Projection);
                w.WriteLine("origin: " + X0.ToString("R", _ci) + " " + Y0.ToString("R", _ci));
                w.WriteLine("orientation: " + Orientation.ToString("R", _ci));
                w.WriteLine("grid: " + NX + " " + NY + " " + Dx.ToString("R", _ci) + " " + Dy.ToString("R", _ci));
                w.WriteLine("delete: " + DeleteValue.ToString("R", _ci));
                w.WriteLine("timesteps: " + NumberOfTimeSteps);
                foreach (Dfs2Item it in Items)
                    w.WriteLine((it.IsStatic ? "static: " : "item: ") + it.Name + "; " + it.Quantity.ItemDescription);
                foreach (string key in _data.Keys.OrderBy(k => k, StringComparer.Ordinal))
                {
                    w.WriteLine("data: " + key);
                    float[] data = _data[key];
                    for (int iy = 0; iy < NY; iy++)
                        w.WriteLine(string.Join(" ", data.Skip(iy * NX).Take(NX).Select(v => v.ToString("R", _ci))));
                }
            }
        }
    }

    /// <summary>
    /// Builds a new dfs2 file: the header is set first, CreateFile writes it, and GetFile hands
    /// out the file, open for writing its grids.
    /// </summary>
    public class Dfs2Builder
    {
        private readonly Dfs2File _file;

        private Dfs2Builder(Dfs2File file)
        {
            _file = file;
        }

        public static Dfs2Builder Create(string title, string appTitle, int appVersion)
        {
            return new Dfs2Builder(new Dfs2File { Title = title, AppTitle = appTitle, AppVersion = appVersion });
        }

        public void SetGrid(int nX, int nY, double x0, double y0, float dX, float dY, double orientation)
        {
            _file.NX = nX; _file.NY = nY; _file.X0 = x0; _file.Y0 = y0;
            _file.Dx = dX; _file.Dy = dY; _file.Orientation = orientation;
        }

        public void SetProjection(string projection) { _file.Projection = projection; }

        public void SetDeleteValue(float deleteValue) { _file.DeleteValue = deleteValue; }

        public void SetNumberOfTimeSteps(int nT) { _file.NumberOfTimeSteps = nT; }

        public void AddItem(string name, eumQuantity quantity, bool isStatic)
        {
            _file.Items.Add(new Dfs2Item { Name = name, Quantity = quantity, IsStatic = isStatic });
        }

        public void CreateFile(string path)
        {
            if (_file.NX < 1 || _file.NY < 1 || _file.Items.Count == 0)
                throw new InvalidOperationException("A dfs2 file needs a grid and an item.");
            _file.Create(path);
        }

        public Dfs2File GetFile()
        {
            return _file;
        }
    }
}
