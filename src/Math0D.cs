using System.Globalization;

namespace EvnoMex
{
    /// <summary>
    /// Operations on single values.
    /// </summary>
    public static class Math0D
    {
        /// <summary>
        /// Parses text in the invariant culture; false and the default value on failure.
        /// </summary>
        public static bool TryParse(string text, float defaultValue, out float value)
        {
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return true;
            value = defaultValue;
            return false;
        }
    }
}
