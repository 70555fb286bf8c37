namespace DRARENEX
{
    using global::Fennoro.Log.Data;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE = global::Fennoro.Data.Services.LogValueTypeRegistry;

    public partial class DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP : DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB
    {
        /// <summary>
        /// Builds the complete map from ColumnType to column info: base columns first, then derived
        /// columns, then the shear-wave columns. It stores the map on this instance and registers
        /// every entry with columnRegistry except the unit-converted ones. NoInlining keeps this
        /// constructor as its own frame, so the JIT will not fold it into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> valueConverterFactory, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE columnRegistry)
        {
            // This static call runs before any column is built. Keep it first, so nothing below
            // runs ahead of it.
            global::HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            // Display names and unit labels are looked up by numeric id. The ids must match
            // entries in that text table, because changing a number changes the label shown and
            // stored.
            Func<int, string> text = id => global::EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
            // Helper for a column with a single unit label. The label is set through a method
            // rather than the initializer, and no precision is given here. Several columns pass ""
            // where they have no unit label.
            Func<ColumnType, string, string, JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI> columnWithUnit = (type, name, unit) =>
            {
                JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column = new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI
                {
                    GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = type,
                    HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = name
                };
                column.EJJDJGLPFGCNKEPAIKADPNBEELFNCDBGJOHH(unit);
                return column;
            };
            // Helper for a column that offers several unit labels. The array order is kept as
            // given, so list the labels in the order they should be offered.
            Func<ColumnType, string, string[], JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI> columnWithUnits = (type, name, units) =>
            {
                JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column = new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI
                {
                    GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = type,
                    HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = name
                };
                column.LINALAIHPOJKPHPOPOOIIJFHPFIOOKKPLDKO(units);
                return column;
            };
            // Base columns, one per ColumnType. Each ColumnType may appear only once across this
            // array, the derived array and the shear-wave entries, because the dictionary Add
            // calls below throw ArgumentException on a duplicate key. A column sets either Units,
            // an array of selectable units, or the single-unit property, never both. The integer
            // in each unit is its precision and ranges from 0 to 4. The extra double set on some
            // single units (300d or 1e6) is passed through unchanged.
            JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI[] columns = new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI[] {
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Depth, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6216), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6230), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6238), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.HptDepth, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6244), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6280), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6288), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.EC, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6294),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6302), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 300d } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.DupEC, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6314),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6336), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 300d } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Rop, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6348), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6358), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6374), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6388), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.RopHpt, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6404),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6414), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Hpt, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6430), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6454), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6464), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            columnWithUnit(ColumnType.Flow, text(6474), text(6494)),
            columnWithUnit(ColumnType.MipFlow, text(6510), text(6530)),
            columnWithUnits(ColumnType.Line, text(6546), new[] { text(6580), text(6590) }),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.LineMip, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6600), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6628), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 1 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6638), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0 } } },
            columnWithUnit(ColumnType.Temp, text(6648), text(6674)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Det1, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6684),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6708), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Det2, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6716),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6740), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Det3, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6748),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6772), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Det4, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6780),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6804), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Time, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6812),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6824), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } },
            columnWithUnits(ColumnType.Pump, text(6834), new[] { text(6864), text(6874) }),
            columnWithUnit(ColumnType.RopCpt, text(6884), text(6902)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.TipPress, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(6918), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6950), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(6960), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } } },
            columnWithUnits(ColumnType.PorePress, text(6970), new[] { text(7000), text(7010) }),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Friction, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7020), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7052), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7062), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0 } } },
            columnWithUnit(ColumnType.Tilt, text(7072), text(7096)),
            columnWithUnit(ColumnType.BotFlow, text(7102), text(7126)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.PermFlow, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7142),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7162), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.BotLine, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7178), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7214), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7224), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.PermLine, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7234), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7268), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7278), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.DiffPress, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7288), GNBKFNGIANPGFKIEAIMDPKHJCFPIOLHOMMBJ = false, Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7296), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 4 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7306), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 4 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7316), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7332), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.K, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7348), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7354), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 1 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7370), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 4 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7386), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7400), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 1 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.TopTrans, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7414), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7438), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7448), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } } },
            columnWithUnit(ColumnType.TopFlow, text(7458), text(7478)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.TopLine, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7494), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7528), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7538), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.BotTrans, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7548), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7574), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7584), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } } },
            columnWithUnit(ColumnType.ContResist, text(7594), text(7618)),
            columnWithUnit(ColumnType.IsoResist, text(7624), text(7648)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.RFFD, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7656),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7668), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.LFFD, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7676),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7688), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.HFFD, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7696),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7708), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Force, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(7716), Units = new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7730), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(7740), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 2 } } },
            columnWithUnit(ColumnType.Red, text(7750), ""),
            columnWithUnit(ColumnType.IR, text(7760), ""),
            columnWithUnit(ColumnType.MoistSense, text(7768), ""),
            columnWithUnit(ColumnType.TempMoist, text(7794), ""),
            columnWithUnit(ColumnType.RawMoist, text(7818), ""),
            columnWithUnit(ColumnType.Speed, text(7840), text(7854)),
            columnWithUnit(ColumnType.Nitrate, text(7870), ""),
            columnWithUnit(ColumnType.SandPer, text(7888), text(7900)),
            columnWithUnit(ColumnType.SiltPer, text(7906), text(7918)),
            columnWithUnit(ColumnType.ClayPer, text(7924), text(7936)),
            columnWithUnit(ColumnType.MoistPer, text(7942), text(7962)),
            columnWithUnit(ColumnType.CEC, text(7968), ""),
            columnWithUnit(ColumnType.OM, text(7978), text(7986)),
            columnWithUnit(ColumnType.FPS, text(7992), ""),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Fluorescence, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8030),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8058), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 1 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.Fluorescence2, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8064),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8094), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 1 } },
            columnWithUnit(ColumnType.OpticalPower, text(8100), text(8130)),
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.TipMilliVolts, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8138),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8164), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.TipConverted, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8172),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8194), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.PoreMilliVolts, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8204),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8232), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.PoreConverted, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8240),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8264), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.SleeveMilliVolts, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8274),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8306), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } },
            new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI { GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO = ColumnType.SleeveConverted, HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP = text(8314),
                OICJBGPEBNAAIKEMNEFLKGPDGGKJGPBNGHAD = new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB { LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN = text(8330), ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH = 3 } }};
            // Derived columns computed from a parent column, related by Min, Max, Alias, Baseline,
            // ConvUnits or Single. The parent must already be in columnInfos when its entry is
            // processed. Entries are handled in array order, so a derived parent has to appear
            // earlier in this array. For example, HptMinConv depends on HptMin, and LineAvgConv
            // depends on LineAvg, so the parent entries come first. Moving an entry above its
            // parent throws KeyNotFoundException.
            KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO[] derivedColumns = new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO[] {
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptMin, text(8340), ColumnType.Hpt, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptMax, text(8372), ColumnType.Hpt, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptAvg, text(8404), ColumnType.Hpt, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.FlowMin, text(8436), ColumnType.Flow, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.FlowMax, text(8464), ColumnType.Flow, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.FlowAvg, text(8492), ColumnType.Flow, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineMin, text(8520), ColumnType.Line, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineMax, text(8562), ColumnType.Line, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineAvg, text(8604), ColumnType.Line, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TempMin, text(8646), ColumnType.Temp, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TempMax, text(8668), ColumnType.Temp, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det1Min, text(8690), ColumnType.Det1, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det1Max, text(8722), ColumnType.Det1, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det2Min, text(8754), ColumnType.Det2, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det2Max, text(8786), ColumnType.Det2, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det3Min, text(8818), ColumnType.Det3, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det3Max, text(8850), ColumnType.Det3, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det4Min, text(8882), ColumnType.Det4, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.Det4Max, text(8914), ColumnType.Det4, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotFlowMin, text(8946), ColumnType.BotFlow, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotFlowMax, text(8976), ColumnType.BotFlow, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotFlowAvg, text(9006), ColumnType.BotFlow, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermFlowMin, text(9036), ColumnType.PermFlow, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermFlowMax, text(9064), ColumnType.PermFlow, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermFlowAvg, text(9092), ColumnType.PermFlow, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotLineMin, text(9120), ColumnType.BotLine, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotLineMax, text(9164), ColumnType.BotLine, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotLineAvg, text(9208), ColumnType.BotLine, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermLineMin, text(9252), ColumnType.PermLine, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermLineMax, text(9294), ColumnType.PermLine, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermLineAvg, text(9336), ColumnType.PermLine, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.DiffPressMin, text(9378), ColumnType.DiffPress, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.DiffPressMax, text(9394), ColumnType.DiffPress, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.DiffPressAvg, text(9410), ColumnType.DiffPress, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.DiffPressBaseline, text(9426), ColumnType.DiffPress, ColumnTypeRel.Baseline), new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.DepthConv, text(9444), ColumnType.Depth, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.RopConv, text(9458), ColumnType.Rop, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineMipConv, text(9468), ColumnType.LineMip, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptMinConv, text(9496), ColumnType.HptMin, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptMaxConv, text(9528), ColumnType.HptMax, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineMinConv, text(9560), ColumnType.LineMin, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineMaxConv, text(9602), ColumnType.LineMax, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptConv, text(9644), ColumnType.Hpt, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HptAvgConv, text(9668), ColumnType.HptAvg, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineConv, text(9700), ColumnType.Line, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LineAvgConv, text(9734), ColumnType.LineAvg, ColumnTypeRel.ConvUnits),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopTransMax, text(9776), ColumnType.TopTrans, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopTransMin, text(9808), ColumnType.TopTrans, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopTransAvg, text(9840), ColumnType.TopTrans, ColumnTypeRel.Alias), new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopFlowMax, text(9872), ColumnType.TopFlow, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopFlowMin, text(9900), ColumnType.TopFlow, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopFlowAvg, text(9928), ColumnType.TopFlow, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotTransMax, text(9956), ColumnType.BotTrans, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotTransMin, text(9990), ColumnType.BotTrans, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotTransAvg, text(10024), ColumnType.BotTrans, ColumnTypeRel.Alias), new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopTransBaseline, text(10058), ColumnType.TopTrans, ColumnTypeRel.Baseline), new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.BotTransBaseline, text(10092), ColumnType.BotTrans, ColumnTypeRel.Baseline),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopLineMin, text(10128), ColumnType.TopLine, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopLineMax, text(10170), ColumnType.TopLine, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TopLineAvg, text(10212), ColumnType.TopLine, ColumnTypeRel.Alias),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PermFlowBaseline, text(10254), ColumnType.PermFlow, ColumnTypeRel.Baseline),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LFFDMin, text(10284), ColumnType.LFFD, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.LFFDMax, text(10304), ColumnType.LFFD, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HFFDMin, text(10324), ColumnType.HFFD, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.HFFDMax, text(10344), ColumnType.HFFD, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.RFFDMin, text(10364), ColumnType.RFFD, ColumnTypeRel.Min),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.RFFDMax, text(10384), ColumnType.RFFD, ColumnTypeRel.Max),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TipMilliVoltsLatest, text(10404), ColumnType.TipMilliVolts, ColumnTypeRel.Single),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.TipLatest, text(10430), ColumnType.TipConverted, ColumnTypeRel.Single),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PoreMilliVoltsLatest, text(10458), ColumnType.PoreMilliVolts, ColumnTypeRel.Single),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.PoreLatest, text(10486), ColumnType.PoreConverted, ColumnTypeRel.Single),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.SleeveMilliVoltsLatest, text(10516), ColumnType.SleeveMilliVolts, ColumnTypeRel.Single),
            new KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO(ColumnType.SleeveLatest, text(10548), ColumnType.SleeveConverted, ColumnTypeRel.Single)};
            // Values are stored under the common base type. The derived loop casts them back to
            // the concrete column-info class.
            Dictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columnInfos = new Dictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>();
            // All base columns go in before any derived column. This lets each derived entry find
            // a base parent no matter where that parent sits in the first array.
            foreach (JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI column in columns)
            {
                // Each base info gets this instance and the converter factory. Add rejects a
                // repeated ColumnType, so a copy-pasted entry fails here at construction instead
                // of silently overwriting an earlier one.
                columnInfos.Add(column.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO, new BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG(column, this, valueConverterFactory));
            }
            // Processed strictly in array order. A derived column can use another derived column
            // as its parent only if that parent was added by an earlier iteration of this loop.
            foreach (KBALDPOPJNMFCMADGBOCLGFEHFFKAFDDAJKO derived in derivedColumns)
            {
                // The parent's info builds the derived info from the new type, the relation and
                // the display name. The lookup throws KeyNotFoundException if the parent is
                // missing. The cast throws InvalidCastException if the parent's info is not that
                // class, so a derived entry must not point at a column whose info is built from
                // another class.
                columnInfos.Add(derived.GGFBDGILBNGBHJLNAJJILFAGIIMMBDALAFBM, ((BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG)columnInfos[derived.GLEPOAICPLCIPAGINCOEHPEBDEAOMJEBBNFG]).AIHLJNCJEOEBGEDDGGPEDDFDNAPOOLAOJGFN(derived.GGFBDGILBNGBHJLNAJJILFAGIIMMBDALAFBM, derived.CNAGOHDDLFOOLOBCEGPHDANGFKEKDNHKFBII, derived.HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP));
            }

            // Shear wave uses its own info class and is added after the derived loop, so no entry
            // in derivedColumns can use it as a parent. It offers two units, both with precision
            // 4.
            columnInfos.Add(ColumnType.ShearWave, new ShearWaveColumnInfo(new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI
            {
                GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO =
                    ColumnType.ShearWave,
                HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP =
                    text(10564),
                Units =
                    new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB
                {
                    // Both shear-wave unit entries share the same precision, so switching units
                    // does not change the number of decimals shown.
                    LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN =
                        text(10584),
                    ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH =
                        4
                },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB
                {
                    LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN =
                        text(10600),
                    ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH =
                        4
                }}
            }, this, valueConverterFactory));
            // The Vs variant has its own info class and its own pair of precision-4 units. Nothing
            // below derives from it.
            columnInfos.Add(ColumnType.ShearWaveVs, new ShearWaveVsColumnInfo(new JLKKNFDAKKPHDIIMBFPIGBPAPPJFGDLKMLMI
            {
                GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO =
                    ColumnType.ShearWaveVs,
                HLOOJPAIIPJCLGOHNLKBDJBGFPKNFOFBDDNP =
                    text(10614),
                Units =
                    new[] {
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB
                {
                    // As with ShearWave, both units keep 4 decimals.
                    LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN =
                        text(10640),
                    ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH =
                        4
                },
                new CCDMAEMPNDBBJOMJOOKKCBKPLMOMALNCHFIB
                {
                    LNPIADFKIEACBEMPMJNIBFBGDAFJNLPOAGFN =
                        text(10656),
                    ALEKAAMGKMEMDHMEGDKBCFKCKMJFHNKLNMMH =
                        4
                }}
            }, this, valueConverterFactory));
            // Min, Max and Alias for shear wave are built by ShearWaveColumnInfo's own constructor
            // rather than the parent's factory method used in the derived loop.
            // ColumnType.ShearWave must therefore already be present above, and its info must cast
            // to the common column-info class, or these lines throw.
            columnInfos.Add(ColumnType.ShearWaveMin, new ShearWaveColumnInfo(ColumnType.ShearWaveMin, (BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Min, text(10670), this, valueConverterFactory));
            // Same requirement as the Min entry. The parent is looked up again for each line, so
            // reordering these three lines among themselves is harmless.
            columnInfos.Add(ColumnType.ShearWaveMax, new ShearWaveColumnInfo(ColumnType.ShearWaveMax, (BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Max, text(10702), this, valueConverterFactory));
            // Alias gives the average column a separate type and name over the same parent values,
            // matching how the other Avg columns are defined above.
            columnInfos.Add(ColumnType.ShearWaveAvg, new ShearWaveColumnInfo(ColumnType.ShearWaveAvg, (BGLLPNEHKGIOLHGBDFHOEKAHAJOINMDCOFHG)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Alias, text(10734), this, valueConverterFactory));
            // The finished map passes through this generic call and is stored on the instance only
            // after every entry exists. Any lookup of the stored map during construction would
            // therefore see nothing from this constructor. Adding entries to columnInfos after
            // this point does not reach what was stored.
            this.LOKOBIFHCHGJJNOIAAPJFKGICFHMJKFCOEJM(global::ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>(columnInfos));
            // Every stored column is registered except those whose relation to their parent is
            // ConvUnits. Unit-converted columns therefore stay in this instance's map but are
            // never offered through columnRegistry. Base columns have no parent relation of
            // ConvUnits, so they are always registered.
            foreach (KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD info in this.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG().Values.Where(ci => ci.ParentRel != ColumnTypeRel.ConvUnits))
            {
                // Registration follows the dictionary's enumeration order. No order between
                // registered columns is guaranteed here beyond what that enumeration gives.
                columnRegistry.Add(info);
            }
        }
    }
}
