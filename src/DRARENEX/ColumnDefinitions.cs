using Fennoro.Log.Data;
using System.Linq;

namespace DRARENEX
{
    /// <summary>
    /// The definition of a base column: its type, name and units.
    /// </summary>
    public class ColumnDefinition
    {
        public ColumnType ColumnType { get; set; }

        public string Name { get; set; }

        public UnitEntry[] Units { get; set; }

        public UnitEntry SingleUnit { get; set; }

        /// <summary>
        /// True unless the catalogue sets it to false.
        /// </summary>
        public bool GNBKFNGIANPGFKIEAIMDPKHJCFPIOLHOMMBJ { get; set; } = true;

        /// <summary>
        /// Sets the single unit by its label. No precision is given, so it has none (-1: no rounding).
        /// </summary>
        public void SetUnit(string label)
        {
            SingleUnit = new UnitEntry { Label = label, Precision = -1 };
        }

        /// <summary>
        /// Sets the selectable units by their labels, in order, each with no precision (-1).
        /// </summary>
        public void SetUnits(string[] labels)
        {
            Units = labels.Select(label => new UnitEntry { Label = label, Precision = -1 }).ToArray();
        }
    }

    /// <summary>
    /// A unit entry of a column: its label, its precision (decimals) and an extra value passed through.
    /// </summary>
    public class UnitEntry
    {
        public string Label { get; set; }

        public int Precision { get; set; }

        public double JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL { get; set; }
    }

    /// <summary>
    /// The definition of a derived column: its type and name, its parent column and the relation.
    /// </summary>
    public class DerivedColumnDefinition
    {
        public DerivedColumnDefinition(ColumnType type, string name, ColumnType parent, ColumnTypeRel rel)
        {
            ColumnType = type;
            Name = name;
            Parent = parent;
            ParentRel = rel;
        }

        public ColumnType ColumnType { get; }

        public string Name { get; }

        public ColumnType Parent { get; }

        public ColumnTypeRel ParentRel { get; }
    }
}
