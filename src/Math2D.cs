namespace EvnoMex
{
    /// <summary>
    /// Operations on grids.
    /// </summary>
    public static class Math2D
    {
        /// <summary>
        /// Spreads the first n point values over a grid of nY x nX cells, cell (iy, ix) at
        /// (y0 + iy*dy, x0 + ix*dx). Each point whose value isn't noDataIn and that lies within
        /// maxDistance weighs factor/d^2 (1/d^2 with okIgnoreFactors); a point with factor 0
        /// doesn't count. A cell on a counting point takes its value; a cell with no counting
        /// point gets noDataOut.
        /// </summary>
        public static float[,] InverseSquaredDistance(float[] values, float[] factors, float[] ys, float[] xs, int n, float noDataIn,
            float maxDistance, bool okIgnoreFactors, int nY, int nX, float y0, float dy, float x0, float dx, float noDataOut)
        {
            float[,] grid = new float[nY, nX];
            double maxD2 = (double)maxDistance * maxDistance;
            for (int iy = 0; iy < nY; iy++)
            {
                for (int ix = 0; ix < nX; ix++)
                {
                    double y = y0 + iy * dy;
                    double x = x0 + ix * dx;
                    double sumW = 0;
                    double sumWV = 0;
                    bool okOnPoint = false;
                    for (int i = 0; i < n && !okOnPoint; i++)
                    {
                        float f = okIgnoreFactors ? 1 : factors[i];
                        if (values[i] == noDataIn || f == 0) continue;
                        double d2 = (xs[i] - x) * (xs[i] - x) + (ys[i] - y) * (ys[i] - y);
                        if (d2 > maxD2) continue;
                        if (d2 == 0)
                        {
                            grid[iy, ix] = values[i];
                            okOnPoint = true;
                        }
                        else
                        {
                            sumW += f / d2;
                            sumWV += f / d2 * values[i];
                        }
                    }
                    if (!okOnPoint) grid[iy, ix] = sumW > 0 ? (float)(sumWV / sumW) : noDataOut;
                }
            }
            return grid;
        }
    }
}
