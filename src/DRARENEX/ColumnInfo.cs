using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DRARENEX
{
    /// <summary>
    /// The value type of a column: the column, the base column it derives from, and how.
    /// </summary>
    public abstract class ColumnValueType : MeasuredValueType
    {
        public abstract ColumnType ColumnType { get; }

        public abstract ColumnType? RootColumn { get; }

        public abstract ColumnTypeRel ParentRel { get; }
    }

    /// <summary>
    /// The column source: a read-only map from column type to column info. Until one is stored
    /// the map is empty.
    /// </summary>
    public abstract class ColumnSource
    {
        private IReadOnlyDictionary<ColumnType, ColumnValueType> columns = new ReadOnlyDictionary<ColumnType, ColumnValueType>(new Dictionary<ColumnType, ColumnValueType>());

        public IReadOnlyDictionary<ColumnType, ColumnValueType> GetColumns()
        {
            return columns;
        }

        protected void SetColumns(IReadOnlyDictionary<ColumnType, ColumnValueType> map)
        {
            columns = map;
        }
    }

    /// <summary>
    /// The info of one column, built from its definition or from its parent's info.
    /// </summary>
    public class ColumnInfo : ColumnValueType
    {
        private readonly ColumnType columnType;
        private readonly ColumnType rootColumn;
        private readonly ColumnTypeRel parentRel;
        private readonly string name;
        private readonly UnitType unitType;
        private readonly Unit defaultUnit;
        private readonly IDictionary<Unit, UnitEntry> unitParams;
        private readonly Func<MeasuredValueType, IUnitConverter> converterFactory;

        /// <summary>
        /// A base column: its own root, with no parent relation. Each unit label is looked up in
        /// the unit catalogue; a label it does not list gives no unit. The first unit is the
        /// default of every unit system, and its unit type is the column's. The owner is the
        /// column source that holds the info.
        /// </summary>
        public ColumnInfo(ColumnDefinition column, ColumnSource owner, Func<MeasuredValueType, IUnitConverter> converterFactory)
        {
            columnType = rootColumn = column.ColumnType;
            parentRel = ColumnTypeRel.None;
            name = column.Name;
            this.converterFactory = converterFactory;
            unitParams = new Dictionary<Unit, UnitEntry>();
            IEnumerable<UnitEntry> entries = column.Units ?? new[] { column.SingleUnit }.Where(u => u != null);
            foreach (UnitEntry entry in entries)
            {
                Unit unit;
                if (entry.Label != null && UnitCatalogue.BySymbol.TryGetValue(entry.Label, out unit) && !unitParams.ContainsKey(unit))
                {
                    unitParams.Add(unit, entry);
                    defaultUnit = defaultUnit ?? unit;
                }
            }
            unitType = defaultUnit != null ? defaultUnit.UnitType : UnitType.None;
        }

        /// <summary>
        /// A column derived from parent by rel: the parent's root, units and converter factory.
        /// </summary>
        public ColumnInfo(ColumnType type, ColumnInfo parent, ColumnTypeRel rel, string name, ColumnSource owner, Func<MeasuredValueType, IUnitConverter> converterFactory)
        {
            columnType = type;
            rootColumn = parent.rootColumn;
            parentRel = rel;
            this.name = name;
            unitType = parent.unitType;
            defaultUnit = parent.defaultUnit;
            unitParams = parent.unitParams;
            this.converterFactory = converterFactory;
        }

        public override ColumnType ColumnType { get { return columnType; } }

        public override ColumnType? RootColumn { get { return rootColumn; } }

        public override ColumnTypeRel ParentRel { get { return parentRel; } }

        public override UnitType UnitType { get { return unitType; } }

        public override IDictionary<Unit, UnitEntry> UnitParams { get { return unitParams; } }

        /// <summary>
        /// The column type's name: unique per column, as the registry's key must be.
        /// </summary>
        public override string ValueTypeKey { get { return columnType.ToString(); } }

        public override string SortKey { get { return name; } }

        public override Unit GetDefaultUnit(UnitSystem system)
        {
            return defaultUnit;
        }

        public override IUnitConverter GetConverter()
        {
            return converterFactory(this);
        }

        public override double GetNativeValue(ILogRecord record)
        {
            return record[columnType];
        }

        public ColumnValueType CreateDerived(ColumnType type, ColumnTypeRel rel, string name)
        {
            return new ColumnInfo(type, this, rel, name, null, converterFactory);
        }
    }

    /// <summary>
    /// The shear-wave column and its Min, Max and Alias.
    /// </summary>
    public class ShearWaveColumnInfo : ColumnInfo
    {
        public ShearWaveColumnInfo(ColumnDefinition column, ColumnSource owner, Func<MeasuredValueType, IUnitConverter> converterFactory)
            : base(column, owner, converterFactory)
        {
        }

        public ShearWaveColumnInfo(ColumnType type, ColumnInfo parent, ColumnTypeRel rel, string name, ColumnSource owner, Func<MeasuredValueType, IUnitConverter> converterFactory)
            : base(type, parent, rel, name, owner, converterFactory)
        {
        }
    }

    /// <summary>
    /// The shear-wave Vs column.
    /// </summary>
    public class ShearWaveVsColumnInfo : ColumnInfo
    {
        public ShearWaveVsColumnInfo(ColumnDefinition column, ColumnSource owner, Func<MeasuredValueType, IUnitConverter> converterFactory)
            : base(column, owner, converterFactory)
        {
        }
    }
}
