// The README's example of the library calls: unit settings with a converter, the value-type
// registry, and the filter range's stream round trip. The units, the value type, the settings
// store and the custom-unit collection are what a caller hands in.
using System;
using System.Collections.Generic;
using AcqLib.Filters;
using DRARENEX;
using Fennoro.Data.Services;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Optical;

class LengthUnit : Unit
{
	// The library names no unit kind, so the caller picks a value for its own.
	public const UnitType Length = (UnitType)1;
	private readonly string symbol;
	private readonly double metres;
	public LengthUnit(string symbol, double metres) { this.symbol = symbol; this.metres = metres; }
	public override UnitType UnitType { get { return Length; } }
	public override string Symbol { get { return symbol; } }
	public override double GetFactorTo(Unit target) { return metres / ((LengthUnit)target).metres; }
}

class WaterLevel : MeasuredValueType
{
	private readonly Unit metre, foot;
	private readonly Dictionary<Unit, UnitEntry> unitParams = new Dictionary<Unit, UnitEntry>();
	public WaterLevel(Unit metre, Unit foot)
	{
		this.metre = metre;
		this.foot = foot;
		unitParams[metre] = new UnitEntry { Precision = 3 };
		unitParams[foot] = new UnitEntry { Precision = 2 };
	}
	public override string ValueTypeKey { get { return "WaterLevel"; } }
	public override UnitType UnitType { get { return LengthUnit.Length; } }
	public override IDictionary<Unit, UnitEntry> UnitParams { get { return unitParams; } }
	public override string SortKey { get { return ValueTypeKey; } }
	public override Unit GetDefaultUnit(UnitSystem system) { return system == UnitSystem.Metric ? metre : foot; }
	public override IUnitConverter GetConverter() { return new ValueConverter(this, new DecimalFormatter()); }
	public override double GetNativeValue(ILogRecord record) { return record[ColumnType.Depth]; }
}

class SettingsStore : IUnitSettingsCore
{
	public UnitSystem? DefaultUnitType { get; set; }
	public IDictionary<string, string> CustomUnits { get; set; }
	public void Save() { }
}

class CustomUnits : Dictionary<string, Unit>, ICustomUnitCollection
{
	public bool TryGetValue(IQuantity quantity, out Unit unit) { unit = null; return false; }
	public event EventHandler Cleared { add { } remove { } }
	public event EventHandler<DeviceModel.Core.NamedUnitEventArgs> EntryChanged { add { } remove { } }
}

static class Program
{
	static void Main()
	{
		var level = new WaterLevel(new LengthUnit("m", 1), new LengthUnit("ft", 0.3048));

		// The column catalogue registers its columns; a caller adds its own value types.
		var registry = new LogValueTypeRegistry();
		var columns = new ColumnCatalogue(vt => new ValueConverter(vt, new DecimalFormatter()), registry);
		registry.Add(level);
		Console.WriteLine("registered: " + (registry.GetValueTypeByKey("WaterLevel") == level));

		// Metric unless the store says otherwise; the user asked for feet for all lengths.
		var settings = new UnitSettings(new SettingsStore(), new CustomUnits(), columns).WithFallbackUnitSystem(UnitSystem.Metric);
		settings.SpecifyUnit(LengthUnit.Length, level.GetDefaultUnit(UnitSystem.Imperial));
		var converter = level.GetConverter();
		converter.NativeUnitSystem = UnitSystem.Metric;
		converter.CurrentUnit = settings.GetUnit(level);
		Console.WriteLine("1.5 m = " + converter.ConvertFromNative(1.5) + " " + converter.CurrentUnit.Symbol);

		var range = new StaticFilterRange(64, 192, FilterRangeType.RMS);
		var copy = StaticFilterRange.FromStream(range.ToStream());
		Console.WriteLine("filter " + copy.Minimum + "-" + copy.Maximum + ", same: " + copy.IsSameAs(range));
	}
}
