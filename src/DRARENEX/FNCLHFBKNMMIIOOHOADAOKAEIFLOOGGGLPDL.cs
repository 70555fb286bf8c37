namespace DRARENEX
{
    public static class FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL
    {
        public static float ENJAIPPJNKELNDKOPBDAKPADDPFLLBGMBLPB(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL record)
        {
            // The native unit system is taken from the record before reading, so each record
            // converts from the system it was logged in; this changes the converter's state for
            // later callers.
            converter.NativeUnitSystem = record.LogType.General.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN();
            // Narrowing to float drops precision beyond about seven significant digits.
            return (float)converter.ConvertFromNative(converter.ValueType.GetNativeValue(record));
        }

        public static string CHBEIBIOPCEEBKIJCEIFLNOIACMNOMADHCEA(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL record, System.IFormatProvider provider)
        {
            return converter.FormatConvertedValue(ENJAIPPJNKELNDKOPBDAKPADDPFLLBGMBLPB(converter, record), provider);
        }

        public static string DPDMCHLKEBNNDKEPOOIDMFBKPEFHGDJAPCNN(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value)
        {
            // Always formats with the invariant culture, so the number text does not follow the
            // user's locale; the unit symbol comes from CurrentUnit.
            return string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12306), MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(converter, value, System.Globalization.CultureInfo.InvariantCulture), converter.CurrentUnit.Symbol);
        }

        public static string MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value)
        {
            return MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(converter, value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts from native units and rounds before formatting, so the value passed in must be
        /// in native units.
        /// </summary>
        public static string MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value, System.Globalization.CultureInfo culture)
        {
            return converter.FormatConvertedValue(converter.ConvertFromNative(value), culture);
        }

        public static string FCFAAIPLFDFNIMFPLFDMFGBBCIIBODCMJLFG(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value)
        {
            return FCFAAIPLFDFNIMFPLFDMFGBBCIIBODCMJLFG(converter, value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Formats the value as given with no conversion, so it must already be in the current
        /// unit.
        /// </summary>
        public static string FCFAAIPLFDFNIMFPLFDMFGBBCIIBODCMJLFG(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value, System.Globalization.CultureInfo culture)
        {
            return converter.FormatConvertedValue(value, culture);
        }

        /// <summary>
        /// Sets the native system before the unit so both are current when the next conversion
        /// rebuilds its cached factor; returns the same converter for chaining.
        /// </summary>
        public static HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ ENKLEDJMALAEEFEJBCHONIEHMHDGKEKECPOC(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP source, HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI units)
        {
            converter.NativeUnitSystem = source.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN();
            converter.CurrentUnit = units.GetUnit(converter.ValueType);
            return converter;
        }
    }
}
