using System;
using System.Collections.Generic;

using DotSpatial.Topology;

namespace EvnoMex
{
    /// <summary>
    /// A polyline: its nP vertices P, in order.
    /// </summary>
    public class PolylineL
    {
        public int nP;
        public Coordinate[] P;

        /// <summary>
        /// The polyline through the first n points of x and y (all of them with n = 0).
        /// </summary>
        public PolylineL(float[] x, float[] y, int n)
        {
            nP = (n == 0) ? x.Length : n;
            P = new Coordinate[nP];
            for (int i = 0; i < nP; i++)
                P[i] = new Coordinate(x[i], y[i]);
        }

        private PolylineL(List<Coordinate> points)
        {
            nP = points.Count;
            P = points.ToArray();
        }

        /// <summary>
        /// Drops each vertex closer than minDist to the previous kept one.
        /// </summary>
        public void CleanPoints(float minDist)
        {
            List<Coordinate> kept = new List<Coordinate>();
            for (int i = 0; i < nP; i++)
                if (kept.Count == 0 || Distance(kept[kept.Count - 1], P[i]) >= minDist)
                    kept.Add(P[i]);
            nP = kept.Count;
            P = kept.ToArray();
        }

        /// <summary>
        /// A copy with points inserted evenly on every segment longer than maxDist, cleaned with
        /// minDist.
        /// </summary>
        public PolylineL ForceMaxDistance(float maxDist, float minDist)
        {
            List<Coordinate> points = new List<Coordinate>();
            for (int i = 0; i < nP; i++)
            {
                if (i > 0)
                {
                    int nSeg = (int)Math.Ceiling(Distance(P[i - 1], P[i]) / maxDist);
                    for (int k = 1; k < nSeg; k++)
                        points.Add(new Coordinate(P[i - 1].X + (P[i].X - P[i - 1].X) * k / nSeg, P[i - 1].Y + (P[i].Y - P[i - 1].Y) * k / nSeg));
                }
                points.Add(new Coordinate(P[i].X, P[i].Y));
            }
            PolylineL pl = new PolylineL(points);
            pl.CleanPoints(minDist);
            return pl;
        }

        private static double Distance(Coordinate a, Coordinate b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }
    }
}
