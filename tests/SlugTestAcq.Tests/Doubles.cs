// Test doubles for what a caller hands in to the library: units, log types, logs, value types.
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;
using FennoroCore.Extensions;
using Unit = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
using Vt = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;

class TUnit : Unit
{
	public UnitType Type;
	public override UnitType UnitType => Type;
}

class TGeneral : IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
{
	public ColumnType X;
	public ColumnType GetXAxisGeneral() => X;
	public ColumnType GetColumnType() => X;
}

class TLogType : LogType
{
	public TGeneral G = new TGeneral();
	public Dictionary<ColumnType, LogValueType> Columns = new Dictionary<ColumnType, LogValueType>();
	public List<ColumnType> Orders = new List<ColumnType>();
	public override IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General => G;
	public override IDictionary<ColumnType, LogValueType> GetColumns() => Columns;
	public override IList<ColumnType> GetColOrders() => Orders;
}

class TLog : IAcquisitionLog
{
	public LogType Type;
	public TLog Parent;
	public LogType GetLogType() => Type;
	public IAcquisitionLog GetParent() => Parent;
}

class TCoreLog : CoreLogType
{
	public LogType[] Siblings;
	public override IEnumerable<LogType> GetSibblingRelationshipLogTypes() => Siblings;
}

class TValueType : LogValueType
{
	public string Key;
	public bool Shown = true;
	public override string ValueTypeKey => Key;
	public override bool FilterVisible(LogInstance log) => Shown;
}

class TVelocityColumn : VelocityColumnType
{
	public string Key;
	public ColumnTypeRel Rel;
	public List<LogValueType> PerAxle = new List<LogValueType>();
	public override string ValueTypeKey => Key;
	public override ColumnTypeRel ParentRel => Rel;
	public override LogValueType GetVelocityValueType(int index) => PerAxle[index];
	public override IEnumerable<LogValueType> GetVelocityValueTypes(CoreLogType log) => PerAxle;
}

class TVelocity : VelocityValueType
{
	public ColumnType Column;
	public override string ValueTypeKey => "v" + Column;
	public override ColumnType ColumnType => Column;
}

// A value type measured in units that is not a column.
class TMeasured : Vt
{
	public string Key;
	public UnitType Type;
	public Unit Imperial, Metric;
	public Dictionary<Unit, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> Params = new Dictionary<Unit, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB>();
	public override string ValueTypeKey => Key;
	public override UnitType UnitType => Type;
	public override IDictionary<Unit, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> UnitParams => Params;
	public override string SortKey => Key;
	public override Unit GetDefaultUnit(UnitSystem system) => system == UnitSystem.Imperial ? Imperial : Metric;
	public override HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter() => null;
}
