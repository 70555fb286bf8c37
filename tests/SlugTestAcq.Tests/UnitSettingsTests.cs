/*
 * Checks how unit settings pick, store and report units for log columns, how a value converter
 * converts and rounds, and how the decimal formatter and the converter extensions use them. Each
 * test registers the fake units in the shared symbol catalogue and builds a column catalogue whose
 * converters use the decimal formatter. It then passes the store and custom units it wants to
 * inspect to Settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DRARENEX;
using Fennoro.Data.Services;
using Fennoro.Log.Data;
using FennoroCore.Extensions;
using Xunit;

/// <summary>
/// Every instance writes to the static catalogue, so these tests share one xUnit collection and
/// never run in parallel with each other.
/// </summary>
[Collection("unit catalogue")]
public class UnitSettingsTests
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	static readonly Dictionary<string, Unit> Known = UnitCatalogue.BySymbol;
	static readonly UnitType Length = (UnitType)1, Pressure = (UnitType)2;
	// The depth column's labels are the string table's ids 6230 and 6238; the hpt column's 6454 and 6464.
	readonly TUnit foot = new TUnit { Type = Length, Scale = 0.3048, Sym = "ft" }, metre = new TUnit { Type = Length, Sym = "m" };
	readonly TUnit psi = new TUnit { Type = Pressure, Sym = "psi" }, kpa = new TUnit { Type = Pressure, Sym = "kPa" };
	readonly ColumnCatalogue columns;

	public UnitSettingsTests()
	{
		// Registered again for each test, so a lookup by id or by the symbol ft resolves to this
		// instance's units.
		Known["6230"] = foot; Known["6238"] = metre; Known["6454"] = psi; Known["6464"] = kpa;
		Known["ft"] = foot;
		columns = new ColumnCatalogue(vt => new ValueConverter(vt, new DecimalFormatter()), new LogValueTypeRegistry());
	}

	UnitSettings Settings(TStore store = null, TCustomUnits custom = null)
	{
		return new UnitSettings(store ?? new TStore(), custom ?? new TCustomUnits(), columns);
	}

	class Changed : DeviceModel.Core.UnitsChangedEventArgs
	{
		public Changed(UnitSettings settings) : base(settings) { }
		public override bool UnitHasChanged(IQuantity quantity) => false;
		public override Unit GetOldUnit(IQuantity quantity) => null;
	}

	[Fact]
	public void DefaultSystemFallsBackUntilStoredAndReportsTheStoredValueItReplaces()
	{
		var store = new TStore();
		var settings = Settings(store).WithFallbackUnitSystem(UnitSystem.Metric);
		var events = new List<DefaultUnitTypeChangedEventArgs>();
		settings.DefaultUnitTypeChanged += (s, e) => events.Add(e);

		// Setting the fallback value saves nothing; the two later changes save once each.
		settings.DefaultUnitType = UnitSystem.Metric;
		Assert.Equal(0, store.Saves);
		settings.DefaultUnitType = UnitSystem.Imperial;
		settings.DefaultUnitType = UnitSystem.Metric;

		Assert.Equal(UnitSystem.Metric, store.DefaultUnitType);
		Assert.Equal(2, store.Saves);
		// Nothing was stored before the first change, so its old system is null.
		Assert.Null(events[0].OldSystem);
		Assert.Equal(UnitSystem.Imperial, events[1].OldSystem);
		Assert.Throws<InvalidEnumArgumentException>(() => settings.DefaultUnitType = (UnitSystem)2);
		// The fallback can be given only once.
		Assert.Throws<InvalidOperationException>(() => settings.WithFallbackUnitSystem(UnitSystem.Imperial));
	}

	[Fact]
	public void GetUnitTakesTheCustomUnitThenTheRootColumnThenTheTypeThenTheDefault()
	{
		var custom = new TCustomUnits();
		var settings = Settings(custom: custom);
		var hptMin = columns.GetColumns()[ColumnType.HptMin];
		var typeEvents = new List<TypeSpecifiedUnitChangedEventArgs>();
		settings.DefaultTypeSpecifiedUnitChanged += (s, e) => typeEvents.Add(e);

		settings.SpecifyUnit(Pressure, null);
		// No unit is specified, so the default, psi, is used.
		Assert.Same(psi, settings.GetUnit(hptMin));
		Assert.False(settings.HasSpecifiedUnit(hptMin));
		settings.SpecifyUnit(Pressure, kpa);
		Assert.Same(kpa, settings.GetUnit(hptMin));
		Assert.Same(kpa, settings.GetSpecifiedUnit(hptMin));
		// Index 1 is checked because specifying null already raised the first event.
		Assert.Equal(new Unit[] { null, kpa }, new[] { typeEvents[1].OldUnit, typeEvents[1].NewUnit });
		settings.SpecifyUnit(ColumnType.Hpt, psi);
		// A unit set for the root column Hpt beats the type unit, which GetTypeUnit still reports
		// as kPa.
		Assert.Same(psi, settings.GetUnit(hptMin));
		Assert.Same(kpa, settings.GetTypeUnit(hptMin));
		var other = new TUnit { Type = Pressure };
		custom["HptMin"] = other;
		// A custom unit keyed by the column name beats both.
		Assert.Same(other, settings.GetUnit(hptMin));
		Assert.Same(other, new Changed(settings).GetNewUnit(hptMin));
	}

	[Fact]
	public void SpecifyUnitRefusesAUnitOfAnotherUnitType()
	{
		var settings = Settings();

		Assert.Throws<InvalidOperationException>(() => settings.SpecifyUnit(Pressure, foot));
		Assert.Throws<InvalidOperationException>(() => settings.SpecifyUnit(ColumnType.Depth, psi));
	}

	[Fact]
	public void CustomUnitsLoadBySymbolAreStoredBySymbolOnEveryChangeAndLeaveTheStoreWhenCleared()
	{
		// Stored symbols are resolved through the catalogue, where ft was registered to foot.
		var store = new TStore { CustomUnits = new Dictionary<string, string> { ["depth"] = "ft" } };
		var custom = new TCustomUnits();
		Settings(store, custom);

		Assert.Same(foot, custom["depth"]);
		Assert.Equal(0, store.Saves);
		custom.Set("hpt", kpa);
		Assert.Equal(new Dictionary<string, string> { ["depth"] = "ft", ["hpt"] = "kPa" }, store.CustomUnits);
		custom.ClearAll();
		Assert.Null(store.CustomUnits);
		// ClearAll removes the entry from the store; Set and ClearAll are the two saves.
		Assert.Equal(2, store.Saves);
	}

	[Fact]
	public void ConverterConvertsWithTheCachedFactorAndTheDecimalsOfTheUnit()
	{
		var yard = new TUnit { Type = Length, Scale = 0.9144 };
		var vt = new TMeasured { Type = Length, Imperial = foot, Metric = metre };
		vt.Params[foot] = new UnitEntry { Precision = 2 };
		vt.Params[metre] = new UnitEntry { Precision = 3 };
		var converter = new ValueConverter(vt, new DecimalFormatter());
		var changed = new List<string>();
		converter.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

		converter.NativeUnitSystem = UnitSystem.Metric;
		// Assigning the same system again raises no second event.
		converter.NativeUnitSystem = UnitSystem.Metric;
		Assert.Same(metre, converter.CurrentUnit);
		converter.CurrentUnit = foot;
		// 10 m is 10 / 0.3048 = 32.808 ft, rounded to the foot's 2 decimals; converting back,
		// 32.81 × 0.3048 = 10.0005 m, which rounds to 10.0 at 3 decimals.
		Assert.Equal(32.81, converter.ConvertFromNative(10));
		Assert.Equal(10.0, converter.ConvertToNative(32.81));
		Assert.True(double.IsNaN(converter.ConvertFromNative(double.NaN)));
		Assert.Equal(new DecimalFormatter().Format(1.5, 2, Inv), converter.FormatConvertedValue(1.5, Inv));
		// The yard has no precision for this value type (-1): no rounding.
		converter.CurrentUnit = yard;
		Assert.Equal(10 / 0.9144, converter.ConvertFromNative(10));
		Assert.Equal(new[] { "NativeUnitSystem", "CurrentUnit", "CurrentUnit" }, changed);
		// A pressure unit does not fit a length value type.
		Assert.Throws<ArgumentException>(() => converter.CurrentUnit = psi);
	}

	[Fact]
	public void FormatterUsesTheDecimalTableTheNaNTextAndTheDefaultFormatForNegativeDigits()
	{
		var formatter = new DecimalFormatter();

		// NaN gives a fixed text rather than digits.
		Assert.Equal("12392", formatter.Format(double.NaN, 2, Inv));
		Assert.Equal(1.25.ToString(), formatter.Format(1.25, -1, Inv));
		// Each digit count picks a format string from the table; 16 is past its end.
		Assert.Equal(7.5.ToString("12376" + "12386" + "12386", Inv), formatter.Format(7.5, 3, Inv));
		Assert.Throws<IndexOutOfRangeException>(() => formatter.Format(7.5, 16, Inv));
	}

	[Fact]
	public void ExtensionsSetAConverterUpReadARecordAndFormatWithOrWithoutConversion()
	{
		var settings = Settings();
		settings.SpecifyUnit(ColumnType.Depth, metre);
		var converter = columns.GetColumns()[ColumnType.Depth].GetConverter();
		var type = new TLogType { G = { System = UnitSystem.Metric } };
		var record = new TRecord { Type = type, Values = { [ColumnType.Depth] = 10 } };

		// The metre specified for the depth column wins over the imperial system in the general
		// settings.
		UnitConverterExtensions.UseUnits(converter, new TGeneral { System = UnitSystem.Imperial }, settings);
		Assert.Same(metre, converter.CurrentUnit);
		// The record's 10 comes back as 3.048 in metres, and the converter takes the Metric system
		// of the record's log type.
		Assert.Equal(3.048f, UnitConverterExtensions.GetRecordValue(converter, record));
		Assert.Equal(UnitSystem.Metric, converter.NativeUnitSystem);
		Assert.Equal(converter.FormatConvertedValue(3.048, Inv), UnitConverterExtensions.FormatNativeValue(converter, 10));
		// FormatNativeValue converts 10 before formatting it; FormatValue formats it unchanged.
		Assert.Equal(converter.FormatConvertedValue(10, Inv), UnitConverterExtensions.FormatValue(converter, 10));
	}

	[Fact]
	public void PrecisionRefusesAUnitOfAnotherTypeAndEnglishAndMetricConvertersShowTheirUnits()
	{
		var vt = new TMeasured { Type = Length, Imperial = foot, Metric = metre };

		// Metre has no precision entry, so the result is -1.
		Assert.Equal(-1, vt.GetPrecision(metre));
		Assert.Throws<ArgumentException>(() => vt.GetPrecision(psi));
		Assert.Same(foot, vt.GetEnglishConverter().CurrentUnit);
		Assert.Same(metre, vt.GetMetricConverter().CurrentUnit);
	}
}
