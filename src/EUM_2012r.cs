using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.EUM;

namespace EvnoMex
{
    /// <summary>
    /// The EUM unit definitions of the DHI library, looked up by description.
    /// </summary>
    public class EUM_2012r
    {
        /// <summary>
        /// True when the unit definitions were read.
        /// </summary>
        public bool okRead;

        public EUM_2012r()
        {
            okRead = EumDefinitions.Quantities.Count > 0;
        }

        /// <summary>
        /// The quantity whose description is this text (case ignored); Undefined when none is.
        /// </summary>
        public eumQuantity GetQuantityFromDescription(string description)
        {
            return EumDefinitions.Find(description) ?? EumDefinitions.Find("Undefined");
        }
    }
}
