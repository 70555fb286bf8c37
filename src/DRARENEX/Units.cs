using Fennoro.Log.Data;
using FennoroCore.Extensions;
using System.Collections.Generic;

namespace DRARENEX
{
    /// <summary>
    /// A unit of measure. The caller defines the units; they are compared by reference.
    /// </summary>
    public abstract class Unit
    {
        public abstract UnitType UnitType { get; }

        public abstract string Symbol { get; }

        /// <summary>
        /// The factor that turns a value in this unit into one in target.
        /// </summary>
        public abstract double GetFactorTo(Unit target);
    }

    /// <summary>
    /// A quantity: something measured in the units of one unit type, with a default unit per system.
    /// </summary>
    public interface IQuantity
    {
        UnitType UnitType { get; }

        Unit GetDefaultUnit(UnitSystem system);
    }

    /// <summary>
    /// The unit catalogue, by symbol (column unit labels are looked up in it too). It starts
    /// empty; whoever defines units lists them here.
    /// </summary>
    public static class UnitCatalogue
    {
        public static readonly Dictionary<string, Unit> BySymbol = new Dictionary<string, Unit>();
    }

    /// <summary>
    /// A log value type measured in units: its unit type, default units, the precision of each of
    /// its units, and a converter for it.
    /// </summary>
    public abstract class MeasuredValueType : LogValueType, IQuantity
    {
        public abstract UnitType UnitType { get; }

        public abstract IDictionary<Unit, UnitEntry> UnitParams { get; }

        public abstract string SortKey { get; }

        public Unit EnglishUnit
        {
            get { return GetDefaultUnit(UnitSystem.Imperial); }
        }

        public Unit MetricUnit
        {
            get { return GetDefaultUnit(UnitSystem.Metric); }
        }

        public abstract Unit GetDefaultUnit(UnitSystem system);

        public abstract IUnitConverter GetConverter();

        /// <summary>
        /// The value of this value type in a record, in the native unit.
        /// </summary>
        public abstract double GetNativeValue(ILogRecord record);

        /// <summary>
        /// A log has this value type when its log type has it among its columns.
        /// </summary>
        public bool IsAvailableForLog(IAcquisitionLog log)
        {
            return LogExtensions.IsAvailableForLog(log.GetLogType(), this);
        }
    }

    /// <summary>
    /// Converts the values of one value type between its native unit and a chosen unit. The two
    /// properties are declared here itself: the converter looks their getters up on this type.
    /// </summary>
    public interface IUnitConverter
    {
        UnitSystem NativeUnitSystem { get; set; }

        Unit CurrentUnit { get; set; }

        MeasuredValueType ValueType { get; }

        double ConvertFromNative(double value);

        string FormatConvertedValue(double value, System.IFormatProvider provider);
    }

    /// <summary>
    /// Formats a number with a given count of decimals.
    /// </summary>
    public interface INumberFormatter
    {
        string Format(double value, int digits, System.IFormatProvider fp);
    }

    /// <summary>
    /// A record of a log: its log type and the native value of each of its columns.
    /// </summary>
    public interface ILogRecord
    {
        LogType LogType { get; }

        double this[ColumnType column] { get; }
    }

    /// <summary>
    /// The general part of a log type; it also is the source a converter takes its native unit
    /// system from.
    /// </summary>
    public interface IGeneralLogType
    {
        UnitSystem GetUnitSystem();

        ColumnType GetXAxisGeneral();

        ColumnType GetColumnType();
    }
}
