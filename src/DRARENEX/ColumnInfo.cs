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
    public abstract class FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ : KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD
    {
        public abstract ColumnType ColumnType { get; }

        public abstract ColumnType? RootColumn { get; }

        public abstract ColumnTypeRel ParentRel { get; }
    }

    /// <summary>
    /// The column source: a read-only map from column type to column info. Until one is stored
    /// the map is empty.
    /// </summary>
    public abstract class DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB
    {
        private IReadOnlyDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columns = new ReadOnlyDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>(new Dictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>());

        public IReadOnlyDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()
        {
            return columns;
        }

        protected void LOKOBIFHCHGJJNOIAAPJFKGICFHMJKFCOEJM(IReadOnlyDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> map)
        {
            columns = map;
        }
    }

    /// <summary>
    /// The info of one column, built from its definition or from its parent's info.
    /// </summary>
    public class BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG : FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ
    {
        private readonly ColumnType columnType;
        private readonly ColumnType rootColumn;
        private readonly ColumnTypeRel parentRel;
        private readonly string name;
        private readonly UnitType unitType;
        private readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC defaultUnit;
        private readonly IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> unitParams;
        private readonly Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory;

        /// <summary>
        /// A base column: its own root, with no parent relation. Each unit label is looked up in
        /// the unit catalogue; a label it does not list gives no unit. The first unit is the
        /// default of every unit system, and its unit type is the column's. The owner is the
        /// column source that holds the info.
        /// </summary>
        public BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG(JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB owner, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
        {
            columnType = rootColumn = column.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;
            parentRel = ColumnTypeRel.None;
            name = column.HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP;
            this.converterFactory = converterFactory;
            unitParams = new Dictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB>();
            IEnumerable<CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> entries = column.Units ?? new[] { column.OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD }.Where(u => u != null);
            foreach (CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB entry in entries)
            {
                EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit;
                if (entry.LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN != null && BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP.TryGetValue(entry.LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN, out unit) && !unitParams.ContainsKey(unit))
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
        public BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG(ColumnType type, BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG parent, ColumnTypeRel rel, string name, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB owner, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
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

        public override IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB> UnitParams { get { return unitParams; } }

        /// <summary>
        /// The column type's name: unique per column, as the registry's key must be.
        /// </summary>
        public override string ValueTypeKey { get { return columnType.ToString(); } }

        public override string SortKey { get { return name; } }

        public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem system)
        {
            return defaultUnit;
        }

        public override HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter()
        {
            return converterFactory(this);
        }

        public override double GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL record)
        {
            return record[columnType];
        }

        public FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ AIHLJNCJEOEBGEDDGGPEDDFDNAPOOLAOJGFN(ColumnType type, ColumnTypeRel rel, string name)
        {
            return new BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG(type, this, rel, name, null, converterFactory);
        }
    }

    /// <summary>
    /// The shear-wave column and its Min, Max and Alias.
    /// </summary>
    public class ShearWaveColumnInfo : BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG
    {
        public ShearWaveColumnInfo(JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB owner, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
            : base(column, owner, converterFactory)
        {
        }

        public ShearWaveColumnInfo(ColumnType type, BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG parent, ColumnTypeRel rel, string name, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB owner, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
            : base(type, parent, rel, name, owner, converterFactory)
        {
        }
    }

    /// <summary>
    /// The shear-wave Vs column.
    /// </summary>
    public class ShearWaveVsColumnInfo : BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG
    {
        public ShearWaveVsColumnInfo(JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB owner, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
            : base(column, owner, converterFactory)
        {
        }
    }
}
