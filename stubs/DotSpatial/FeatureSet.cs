// Stand-in for DotSpatial's shape file layers, which no registry serves here. Reading is handed
// on to NetTopologySuite.IO.Esri.Shapefile, reprojection to ProjNET; see README.md.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotSpatial.Projections;
using DotSpatial.Topology;
using NetTopologySuite.IO.Esri;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Topology
{
    /// <summary>
    /// A point of a feature.
    /// </summary>
    public class Coordinate
    {
        public double X;
        public double Y;

        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}

namespace DotSpatial.Data
{
    /// <summary>
    /// The geometry type of a layer.
    /// </summary>
    public enum FeatureType
    {
        Unspecified,
        Point,
        Line,
        Polygon,
        MultiPoint
    }

    /// <summary>
    /// One feature (record) of a layer: its points.
    /// </summary>
    public interface IFeature
    {
        IList<Coordinate> Coordinates { get; }
        int NumPoints { get; }
    }

    /// <summary>
    /// A layer read from a shape file: geometry type, features, attribute table and projection.
    /// </summary>
    public interface IFeatureSet
    {
        FeatureType FeatureType { get; }
        DataTable DataTable { get; }
        ProjectionInfo Projection { get; }
        bool CanReproject { get; }
        int NumRows();
        IFeature GetFeature(int index);
        void Reproject(ProjectionInfo target);
    }

    /// <summary>
    /// A layer held in memory, read whole from the .shp, .dbf and .prj files.
    /// </summary>
    public class FeatureSet : IFeatureSet
    {
        private class Feature : IFeature
        {
            public IList<Coordinate> Coordinates { get; set; }
            public int NumPoints { get { return Coordinates.Count; } }
        }

        private readonly List<Feature> _features = new List<Feature>();

        public FeatureType FeatureType { get; private set; }
        public DataTable DataTable { get; private set; }
        public ProjectionInfo Projection { get; private set; }
        public bool CanReproject { get { return Projection.CoordinateSystem != null; } }

        /// <summary>
        /// Reads the layer at path (.shp, with its .dbf and, when there is one, .prj).
        /// </summary>
        public static IFeatureSet Open(string path)
        {
            FeatureSet fs = new FeatureSet { DataTable = new DataTable() };
            using (var reader = Shapefile.OpenRead(path))
            {
                switch (reader.ShapeType)
                {
                    case ShapeType.Point: case ShapeType.PointM: case ShapeType.PointZM:
                        fs.FeatureType = FeatureType.Point; break;
                    case ShapeType.PolyLine: case ShapeType.PolyLineM: case ShapeType.PolyLineZM:
                        fs.FeatureType = FeatureType.Line; break;
                    case ShapeType.Polygon: case ShapeType.PolygonM: case ShapeType.PolygonZM:
                        fs.FeatureType = FeatureType.Polygon; break;
                    case ShapeType.MultiPoint: case ShapeType.MultiPointM: case ShapeType.MultiPointZM:
                        fs.FeatureType = FeatureType.MultiPoint; break;
                }
                fs.Projection = ProjectionInfo.FromEsriString(reader.Projection);
                foreach (var field in reader.Fields)
                    fs.DataTable.Columns.Add(new DataColumn(field.Name, typeof(object)) { Caption = field.Name });
                while (reader.Read())
                {
                    fs._features.Add(new Feature { Coordinates = reader.Geometry.Coordinates.Select(c => new Coordinate(c.X, c.Y)).ToList() });
                    fs.DataTable.Rows.Add(reader.Fields.Select(f => f.Value ?? DBNull.Value).ToArray());
                }
            }
            return fs;
        }

        public int NumRows()
        {
            return _features.Count;
        }

        public IFeature GetFeature(int index)
        {
            return _features[index];
        }

        /// <summary>
        /// Moves every point into the target projection, in place.
        /// </summary>
        public void Reproject(ProjectionInfo target)
        {
            ICoordinateTransformation ct = new CoordinateTransformationFactory().CreateFromCoordinateSystems(Projection.CoordinateSystem, target.CoordinateSystem);
            foreach (Feature f in _features)
            {
                foreach (Coordinate c in f.Coordinates)
                {
                    double[] p = ct.MathTransform.Transform(new[] { c.X, c.Y });
                    c.X = p[0];
                    c.Y = p[1];
                }
            }
            Projection = target;
        }
    }
}

namespace DotSpatial.Projections
{
    /// <summary>
    /// The geographic part (datum) of a projection.
    /// </summary>
    public class GeographicInfo
    {
        public string Name;
    }

    /// <summary>
    /// A projection as read from a .prj text (ESRI WKT).
    /// </summary>
    public class ProjectionInfo
    {
        private string _esri;

        /// <summary>
        /// The projection's name; null without a .prj.
        /// </summary>
        public string Name;
        public GeographicInfo GeographicInfo = new GeographicInfo();
        internal CoordinateSystem CoordinateSystem;

        /// <summary>
        /// The projection from its .prj text; a text ProjNET can't read keeps no name and can't
        /// be reprojected.
        /// </summary>
        public static ProjectionInfo FromEsriString(string esri)
        {
            ProjectionInfo pi = new ProjectionInfo { _esri = esri };
            if (!string.IsNullOrWhiteSpace(esri))
            {
                try
                {
                    pi.CoordinateSystem = (CoordinateSystem)new CoordinateSystemFactory().CreateFromWkt(esri);
                    pi.Name = pi.CoordinateSystem.Name;
                    pi.GeographicInfo.Name = (pi.CoordinateSystem as ProjectedCoordinateSystem)?.GeographicCoordinateSystem.Name ?? pi.Name;
                }
                catch (Exception)
                {
                    pi.CoordinateSystem = null;
                }
            }
            return pi;
        }

        /// <summary>
        /// The .prj text as written.
        /// </summary>
        public string ToEsriString()
        {
            return _esri ?? "";
        }
    }
}
