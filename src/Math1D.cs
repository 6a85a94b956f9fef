using System;

namespace EvnoMex
{
    /// <summary>
    /// Operations on one-dimensional arrays.
    /// </summary>
    public static class Math1D
    {
        /// <summary>
        /// A copy of the array resized to n values.
        /// </summary>
        public static float[] ReDim(float[] array, int n)
        {
            Array.Resize(ref array, n);
            return array;
        }

        /// <summary>
        /// A copy of the array resized to n values.
        /// </summary>
        public static int[] ReDim(int[] array, int n)
        {
            Array.Resize(ref array, n);
            return array;
        }
    }
}
