// Stand-in for DHI's MIKE Zero EUM library (units and quantities), which no registry serves
// here. Only what EUM_2012r and DFS2_2016r call is here; see README.md.
using System;
using System.Collections.Generic;

namespace DHI.Generic.MikeZero
{
    /// <summary>
    /// Units of the quantities in the unit definitions.
    /// </summary>
    public enum eumUnit
    {
        Undefined,
        Fraction,
        Percent,
        Meter,
        MeterPerSecond,
        PerSecond,
        MillimeterPerDay
    }

    /// <summary>
    /// A quantity: what an item holds (its description) and in which unit.
    /// </summary>
    public class eumQuantity
    {
        public string ItemDescription { get; private set; }
        public eumUnit Unit { get; private set; }

        public eumQuantity(string itemDescription, eumUnit unit)
        {
            ItemDescription = itemDescription;
            Unit = unit;
        }
    }
}

namespace DHI.Generic.MikeZero.EUM
{
    /// <summary>
    /// The unit definitions: every quantity an item can hold, by description.
    /// </summary>
    public static class EumDefinitions
    {
        public static readonly IList<eumQuantity> Quantities = new List<eumQuantity>
        {
            new eumQuantity("Undefined", eumUnit.Undefined),
            new eumQuantity("Fraction", eumUnit.Fraction),
            new eumQuantity("Percentage", eumUnit.Percent),
            new eumQuantity("Elevation", eumUnit.Meter),
            new eumQuantity("Depth", eumUnit.Meter),
            new eumQuantity("Hydraulic Conductivity", eumUnit.MeterPerSecond),
            new eumQuantity("Leakage Coefficient", eumUnit.PerSecond),
            new eumQuantity("Specific Yield", eumUnit.Fraction),
            new eumQuantity("Net Rainfall", eumUnit.MillimeterPerDay)
        }.AsReadOnly();

        /// <summary>
        /// The quantity with this description (case ignored), null when there is none.
        /// </summary>
        public static eumQuantity Find(string itemDescription)
        {
            foreach (eumQuantity q in Quantities)
                if (q.ItemDescription.Equals(itemDescription, StringComparison.OrdinalIgnoreCase))
                    return q;
            return null;
        }
    }
}
