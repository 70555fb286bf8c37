using Fennoro.Log.Data;
using FennoroCore.Extensions;
using System.Collections.Generic;

namespace DRARENEX
{
    /// <summary>
    /// A unit of measure. The caller defines the units; they are compared by reference.
    /// </summary>
    public abstract class EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC
    {
        public abstract UnitType UnitType { get; }
    }

    /// <summary>
    /// A quantity: something measured in the units of one unit type, with a default unit per system.
    /// </summary>
    public interface FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF
    {
        UnitType UnitType { get; }

        EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem system);
    }

    /// <summary>
    /// The unit catalogue, by symbol. This source defines no unit, so whoever defines units lists
    /// them here.
    /// </summary>
    public static class BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE
    {
        public static readonly Dictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP = new Dictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>();
    }

    /// <summary>
    /// A log value type measured in units: its unit type, default units, the precision of each of
    /// its units, and a converter for it.
    /// </summary>
    public abstract class KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD : LogValueType, FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF
    {
        public abstract UnitType UnitType { get; }

        public abstract IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> UnitParams { get; }

        public abstract string SortKey { get; }

        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit
        {
            get { return GetDefaultUnit(UnitSystem.Imperial); }
        }

        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit
        {
            get { return GetDefaultUnit(UnitSystem.Metric); }
        }

        public abstract EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem system);

        public abstract HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter();

        /// <summary>
        /// A log has this value type when its log type has it among its columns.
        /// </summary>
        public bool IsAvailableForLog(IAcquisitionLog log)
        {
            return LogExtensions.IsAvailableForLog(log.GetLogType(), this);
        }
    }

    /// <summary>
    /// Converts the values of one value type between its native unit and a chosen unit.
    /// </summary>
    public interface HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ
    {
        EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC CurrentUnit { get; set; }
    }

    /// <summary>
    /// The general part of a log type.
    /// </summary>
    public interface IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
    {
        ColumnType GetXAxisGeneral();

        ColumnType GetColumnType();
    }
}
