using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvnoMex.Tests
{
    /// <summary>
    /// Runs the tests' window code on one STA thread, and closes every window that opens over the
    /// main form (message boxes, file dialogs, About, log) at once, keeping its texts, so no test
    /// waits on a dialog.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        /// <summary>
        /// Texts of each window closed: its title, then the text of every control in it.
        /// </summary>
        public static readonly List<string> Closed = new List<string>();

        static Ui()
        {
            Thread t = new Thread(() => { foreach (Action a in _queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _queue.Add(() =>
                {
                    Closed.Clear();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) => CloseDialogs();
                    timer.Start();
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { CloseDialogs(); timer.Dispose(); done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("The window code did not end.");
            }
            if (error != null) throw new Exception(error.ToString(), error);
        }

        private static void CloseDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is FormAdjust_dfs2_file || !f.Visible) continue;
                // A message box draws its text: it stands in a string field of its own form.
                var drawn = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                Closed.Add(f.Text + "\n" + string.Join("\n", Texts(f).Concat(drawn)));
                if (f.CancelButton is Button c) c.PerformClick();
                else if (f.AcceptButton is Button b) b.PerformClick();
                if (!f.IsDisposed && f.Visible) f.Close();
            }
        }

        private static IEnumerable<string> Texts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child.Text;
                foreach (string s in Texts(child)) yield return s;
            }
        }

        /// <summary>
        /// Calls the form's private method with these arguments.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(x => x.Name == name && x.GetParameters().Length == args.Length &&
                    x.GetParameters().Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>
        /// The form's private field.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }
    }

    /// <summary>
    /// Input files written as a user would: dfs2 grids by hand in the plain-text layout, shape
    /// files with their .dbf and .prj.
    /// </summary>
    public static class Data
    {
        public const string Utm32 = "PROJCS[\"WGS_1984_UTM_Zone_32N\",GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",9.0],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0]]";
        public const string Wgs84 = "GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]";
        public const double X0 = 500000;
        public const double Y0 = 6200000;
        public const float Dx = 100;

        public static string NewFolder()
        {
            string d = Path.Combine(Path.GetTempPath(), "adjust_dfs2_tests", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// A grid of nX x nY cells of 100 m from (X0, Y0) with one dynamic item per value (every
        /// cell holding it), then one static item "Topography" of 10.
        /// </summary>
        public static string Grid(string folder, string name, int nX, int nY, params float[] values)
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("dfs2").AppendLine("title: test grid").AppendLine("projection: " + Utm32);
            s.AppendLine("origin: 500000 6200000").AppendLine("orientation: 0");
            s.AppendLine("grid: " + nX + " " + nY + " 100 100").AppendLine("delete: -1E-35").AppendLine("timesteps: 1");
            for (int i = 0; i < values.Length; i++) s.AppendLine("item: Item " + (i + 1) + "; Hydraulic Conductivity");
            s.AppendLine("static: Topography; Elevation");
            for (int i = 0; i <= values.Length; i++)
            {
                s.AppendLine("data: " + i + " 0");
                string row = string.Join(" ", Enumerable.Repeat((i < values.Length ? values[i] : 10f).ToString(CultureInfo.InvariantCulture), nX));
                for (int y = 0; y < nY; y++) s.AppendLine(row);
            }
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, s.ToString());
            return path;
        }

        /// <summary>
        /// The easting and northing of the centre of cell (kx, ky) of the test grids.
        /// </summary>
        public static Coordinate Cell(int kx, int ky)
        {
            return new Coordinate(X0 + (kx + 0.5) * Dx, Y0 + (ky + 0.5) * Dx);
        }

        /// <summary>
        /// The same point in longitude and latitude.
        /// </summary>
        public static Coordinate ToWgs84(Coordinate c)
        {
            var f = new CoordinateSystemFactory();
            var t = new CoordinateTransformationFactory().CreateFromCoordinateSystems(f.CreateFromWkt(Utm32), f.CreateFromWkt(Wgs84));
            double[] p = t.MathTransform.Transform(new[] { c.X, c.Y });
            return new Coordinate(p[0], p[1]);
        }

        /// <summary>
        /// A form in the window, with run 1 and run 2 loaded as the browse buttons load them
        /// (point file, then grid), and run 3 when its two files are given.
        /// </summary>
        public static FormAdjust_dfs2_file Window(params string[] files)
        {
            var form = new FormAdjust_dfs2_file(new string[0]);
            for (int run = 1; run <= files.Length / 2; run++)
            {
                Ui.Call(form, "button_ShpFileIn" + run + "_Click", files[2 * run - 2]);
                Ui.Call(form, "button_Dfs2FileIn" + run + "_Click", files[2 * run - 1]);
            }
            return form;
        }

        /// <summary>
        /// The weight at each cell (kx, ky) given, from the weights file beside run 1's grid.
        /// </summary>
        public static float[] Weights(string folder, params int[] cells)
        {
            float[,] w = Read(Path.Combine(folder, "run1_adjusted_Weights.dfs2"), 0);
            return Enumerable.Range(0, cells.Length / 2).Select(i => w[cells[2 * i + 1], cells[2 * i]]).ToArray();
        }

        /// <summary>
        /// A point shape file: one station per row of (name, cell x, cell y, MAE, data type,
        /// layer), with the given .prj text (none when null).
        /// </summary>
        public static string Points(string folder, string name, string prj, params object[][] rows)
        {
            var features = rows.Select(r => (IFeature)new Feature(new Point(prj == Wgs84 ? ToWgs84(Cell((int)r[1], (int)r[2])) : Cell((int)r[1], (int)r[2])),
                new AttributesTable { { "Name", r[0] }, { "MAE", Convert.ToDouble(r[3]) }, { "Data_type", r[4] }, { "Layer", Convert.ToDouble(r[5]) } }));
            string path = Path.Combine(folder, name);
            Shapefile.WriteAllFeatures(features, path, prj);
            return path;
        }

        /// <summary>
        /// A line shape file: one polyline per station name, through the centres of the cells.
        /// </summary>
        public static string Lines(string folder, string name, string station, params int[] cells)
        {
            Coordinate[] c = Enumerable.Range(0, cells.Length / 2).Select(i => Cell(cells[2 * i], cells[2 * i + 1])).ToArray();
            var features = new[] { (IFeature)new Feature(new LineString(c), new AttributesTable { { "Name", station } }) };
            string path = Path.Combine(folder, name);
            Shapefile.WriteAllFeatures(features, path, Utm32);
            return path;
        }

        /// <summary>
        /// The grid of an item in a dfs2 file the program wrote, as [y, x].
        /// </summary>
        public static float[,] Read(string path, int item)
        {
            DFS2_2016r f = new DFS2_2016r { FilePath = Path.GetDirectoryName(path), FileName = Path.GetFileName(path) };
            f.ReadHeader(false, false);
            f.kI = item;
            f.ReadMatrix();
            f.Close();
            return f.Values;
        }
    }
}
