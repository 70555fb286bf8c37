/*
 * Extension helpers that read, convert and format values through an IUnitConverter. Calls that
 * take a record first set the converter's native unit system from the record's log type, so the
 * converter is changed and keeps that system afterwards. UseUnits sets both the native system and
 * the current unit, then returns the same converter so calls can be chained.
 */
namespace DRARENEX
{
    public static class UnitConverterExtensions
    {
        public static float GetRecordValue(this IUnitConverter converter, ILogRecord record)
        {
            // Set before ConvertFromNative so the record's own system is used, not one left by an
            // earlier call.
            converter.NativeUnitSystem = record.LogType.General.GetUnitSystem();
            // The converted double is narrowed to float, and FormatRecordValue formats that
            // narrowed value.
            return (float)converter.ConvertFromNative(converter.ValueType.GetNativeValue(record));
        }

        public static string FormatRecordValue(this IUnitConverter converter, ILogRecord record, System.IFormatProvider provider)
        {
            return converter.FormatConvertedValue(GetRecordValue(converter, record), provider);
        }

        public static string FormatWithUnit(this IUnitConverter converter, double value)
        {
            // The number is formatted in the invariant culture, whatever the current culture is.
            return string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12306), FormatNativeValue(converter, value, System.Globalization.CultureInfo.InvariantCulture), converter.CurrentUnit.Symbol);
        }

        public static string FormatNativeValue(this IUnitConverter converter, double value)
        {
            return FormatNativeValue(converter, value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string FormatNativeValue(this IUnitConverter converter, double value, System.Globalization.CultureInfo culture)
        {
            // Converts from native before formatting, whereas FormatValue formats a value already
            // in the current unit.
            return converter.FormatConvertedValue(converter.ConvertFromNative(value), culture);
        }

        public static string FormatValue(this IUnitConverter converter, double value)
        {
            return FormatValue(converter, value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string FormatValue(this IUnitConverter converter, double value, System.Globalization.CultureInfo culture)
        {
            return converter.FormatConvertedValue(value, culture);
        }

        public static IUnitConverter UseUnits(this IUnitConverter converter, IGeneralLogType source, IUnitSettings units)
        {
            converter.NativeUnitSystem = source.GetUnitSystem();
            // The settings pick the unit for this converter's value type.
            converter.CurrentUnit = units.GetUnit(converter.ValueType);
            return converter;
        }
    }
}
