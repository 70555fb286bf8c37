// Test doubles for what a caller hands in to the library: units, log types, logs, value types,
// records, the settings store and the custom units.
using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;
using FennoroCore.Extensions;

/// <summary>
/// GetFactorTo divides this unit's Scale by the target's, so Scale 1000 to Scale 1 gives 1000. It
/// casts the target to TUnit, so a unit of any other class throws InvalidCastException.
/// </summary>
class TUnit : Unit
{
	public UnitType Type;
	public double Scale = 1;
	public string Sym = "";
	public override UnitType UnitType => Type;
	public override string Symbol => Sym;
	public override double GetFactorTo(Unit target) => Scale / ((TUnit)target).Scale;
}

class TGeneral : IGeneralLogType
{
	public ColumnType X;
	public UnitSystem System;
	public UnitSystem GetUnitSystem() => System;
	public ColumnType GetXAxisGeneral() => X;
	/// <summary>
	/// GetColumnType and GetXAxisGeneral both return X, so the general type's own column is its
	/// X-axis column.
	/// </summary>
	public ColumnType GetColumnType() => X;
}

class TLogType : LogType
{
	public TGeneral G = new TGeneral();
	public Dictionary<ColumnType, LogValueType> Columns = new Dictionary<ColumnType, LogValueType>();
	public List<ColumnType> Orders = new List<ColumnType>();
	/// <summary>
	/// Returns the public G, Columns and Orders directly, so tests fill them with object
	/// initialisers and see later edits.
	/// </summary>
	public override IGeneralLogType General => G;
	public override IDictionary<ColumnType, LogValueType> GetColumns() => Columns;
	public override IList<ColumnType> GetColOrders() => Orders;
}

class TLog : IAcquisitionLog
{
	public LogType Type;
	public TLog Parent;
	public LogType GetLogType() => Type;
	/// <summary>
	/// The parent chain is walked through GetParent; a TLog without a Parent returns null.
	/// </summary>
	public IAcquisitionLog GetParent() => Parent;
}

class TCoreLog : CoreLogType
{
	public LogType[] Siblings;
	/// <summary>
	/// Returns Siblings as it is, so an unset array gives null.
	/// </summary>
	public override IEnumerable<LogType> GetSibblingRelationshipLogTypes() => Siblings;
}

class TValueType : LogValueType
{
	public string Key;
	public bool Shown = true;
	public override string ValueTypeKey => Key;
	/// <summary>
	/// Ignores the log argument: an entry is visible or hidden for every log alike.
	/// </summary>
	public override bool FilterVisible(LogInstance log) => Shown;
}

class TVelocityColumn : VelocityColumnType
{
	public string Key;
	public ColumnTypeRel Rel;
	public List<LogValueType> PerAxle = new List<LogValueType>();
	public override string ValueTypeKey => Key;
	public override ColumnTypeRel ParentRel => Rel;
	/// <summary>
	/// Indexes PerAxle directly, so an index past the list's end throws
	/// ArgumentOutOfRangeException. GetVelocityValueTypes ignores the log argument.
	/// </summary>
	public override LogValueType GetVelocityValueType(int index) => PerAxle[index];
	public override IEnumerable<LogValueType> GetVelocityValueTypes(CoreLogType log) => PerAxle;
}

class TVelocity : VelocityValueType
{
	public ColumnType Column;
	/// <summary>
	/// The key is "v" followed by the column's enum name, e.g. "vDepth", so two velocities of one
	/// column share a key.
	/// </summary>
	public override string ValueTypeKey => "v" + Column;
	public override ColumnType ColumnType => Column;
}

// A value type measured in units that is not a column.
class TMeasured : MeasuredValueType
{
	public string Key;
	public UnitType Type;
	public Unit Imperial, Metric;
	public Dictionary<Unit, UnitEntry> Params = new Dictionary<Unit, UnitEntry>();
	public override string ValueTypeKey => Key;
	public override UnitType UnitType => Type;
	public override IDictionary<Unit, UnitEntry> UnitParams => Params;
	public override string SortKey => Key;
	public override Unit GetDefaultUnit(UnitSystem system) => system == UnitSystem.Imperial ? Imperial : Metric;
	public override IUnitConverter GetConverter() => new ValueConverter(this, new DecimalFormatter());
	/// <summary>
	/// Gives NaN for every record.
	/// </summary>
	public override double GetNativeValue(ILogRecord record) => double.NaN;
}

class TRecord : ILogRecord
{
	public LogType Type;
	public Dictionary<ColumnType, double> Values = new Dictionary<ColumnType, double>();
	public LogType LogType => Type;
	/// <summary>
	/// Throws KeyNotFoundException for a column that was never set.
	/// </summary>
	public double this[ColumnType column] => Values[column];
}

class TStore : IUnitSettingsCore
{
	public int Saves;
	public UnitSystem? DefaultUnitType { get; set; }
	public IDictionary<string, string> CustomUnits { get; set; }
	/// <summary>
	/// Saves counts the Save calls so a test can check how often settings were stored.
	/// </summary>
	public void Save() => Saves++;
}

// Custom units of a quantity are those under the key of its value type.
class TCustomUnits : Dictionary<string, Unit>, ICustomUnitCollection
{
	/// <summary>
	/// Casts the quantity to MeasuredValueType and looks it up by ValueTypeKey; any other quantity
	/// type throws InvalidCastException.
	/// </summary>
	public bool TryGetValue(IQuantity quantity, out Unit unit) => TryGetValue(((MeasuredValueType)quantity).ValueTypeKey, out unit);
	public event EventHandler Cleared;
	public event EventHandler<DeviceModel.Core.NamedUnitEventArgs> EntryChanged;
	/// <summary>
	/// Each event is raised only after the dictionary has changed, so handlers see the new state.
	/// </summary>
	public void Set(string name, Unit unit) { this[name] = unit; EntryChanged?.Invoke(this, new DeviceModel.Core.NamedUnitEventArgs(name, unit)); }
	public void ClearAll() { Clear(); Cleared?.Invoke(this, EventArgs.Empty); }
}
