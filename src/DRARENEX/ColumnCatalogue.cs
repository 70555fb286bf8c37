/*
 * Builds the catalogue's complete set of log column value types and registers them. A table of
 * base column definitions, each with its unit labels and precisions, becomes ColumnInfo objects
 * first. A second table then builds derived columns from a parent already in the map, using a
 * relation such as Min, Max, Alias, Baseline, ConvUnits or Single. Shear-wave columns are added
 * afterwards through their own info classes. The finished map is stored through SetColumns, and
 * every stored column whose relation is not ConvUnits is added to the caller's
 * LogValueTypeRegistry, so the registry then holds these columns beside any value types the caller
 * adds later.
 */
namespace DRARENEX
{
    using global::Fennoro.Log.Data;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using global::Fennoro.Data.Services;

    public partial class ColumnCatalogue : ColumnSource
    {
        /// <summary>
        /// The JIT never inlines this constructor into a caller. valueConverterFactory goes to
        /// every base and shear-wave info object built here. columnRegistry is written to only at
        /// the end, after the columns are stored, so a null registry fails there with a
        /// NullReferenceException rather than at entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnCatalogue(Func<MeasuredValueType, IUnitConverter> valueConverterFactory, LogValueTypeRegistry columnRegistry)
        {
            global::HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            // Every column name and unit label below is a string fetched by integer id through
            // this lambda. Each call happens once per column or unit built, and nothing here
            // caches the results.
            Func<int, string> text = id => global::EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
            // Builds a definition with one unit label passed to SetUnit, and sets no precision or
            // other UnitEntry fields here. Several columns (Red, IR, MoistSense, TempMoist,
            // RawMoist, Nitrate, CEC, FPS) pass the empty string as their label.
            Func<ColumnType, string, string, ColumnDefinition> columnWithUnit = (type, name, unit) =>
            {
                ColumnDefinition column = new ColumnDefinition
                {
                    ColumnType = type,
                    Name = name
                };
                column.SetUnit(unit);
                return column;
            };
            // Same as columnWithUnit, except that a whole array of labels goes to SetUnits. Line,
            // Pump and PorePress use it, each with two labels and no precision given here.
            Func<ColumnType, string, string[], ColumnDefinition> columnWithUnits = (type, name, units) =>
            {
                ColumnDefinition column = new ColumnDefinition
                {
                    ColumnType = type,
                    Name = name
                };
                column.SetUnits(units);
                return column;
            };
            // Base column table, written in three forms. Units lists several UnitEntry choices,
            // each with its own precision: Depth gives 2 and 3. SingleUnit gives exactly one
            // entry. The two helpers cover columns that need only labels.
            // JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL is set to 300 for EC and DupEC and to 1e6 for
            // Det1 to Det4, RFFD, LFFD and HFFD, and DiffPress alone sets
            // GNBKFNGIANPGFKIEAIMDPKHJCFPIOLHOMMBJ to false. Each ColumnType may appear only once,
            // because the loop below uses Dictionary.Add.
            ColumnDefinition[] columns = new ColumnDefinition[] {
            new ColumnDefinition { ColumnType = ColumnType.Depth, Name = text(6216), Units = new[] {
                new UnitEntry { Label = text(6230), Precision = 2 },
                new UnitEntry { Label = text(6238), Precision = 3 } } },
            new ColumnDefinition { ColumnType = ColumnType.HptDepth, Name = text(6244), Units = new[] {
                new UnitEntry { Label = text(6280), Precision = 2 },
                new UnitEntry { Label = text(6288), Precision = 3 } } },
            new ColumnDefinition { ColumnType = ColumnType.EC, Name = text(6294),
                SingleUnit = new UnitEntry { Label = text(6302), Precision = 2, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 300d } },
            new ColumnDefinition { ColumnType = ColumnType.DupEC, Name = text(6314),
                SingleUnit = new UnitEntry { Label = text(6336), Precision = 2, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 300d } },
            new ColumnDefinition { ColumnType = ColumnType.Rop, Name = text(6348), Units = new[] {
                new UnitEntry { Label = text(6358), Precision = 2 },
                new UnitEntry { Label = text(6374), Precision = 2 },
                new UnitEntry { Label = text(6388), Precision = 0 } } },
            new ColumnDefinition { ColumnType = ColumnType.RopHpt, Name = text(6404),
                SingleUnit = new UnitEntry { Label = text(6414), Precision = 0 } },
            new ColumnDefinition { ColumnType = ColumnType.Hpt, Name = text(6430), Units = new[] {
                new UnitEntry { Label = text(6454), Precision = 3 },
                new UnitEntry { Label = text(6464), Precision = 2 } } },
            columnWithUnit(ColumnType.Flow, text(6474), text(6494)),
            columnWithUnit(ColumnType.MipFlow, text(6510), text(6530)),
            columnWithUnits(ColumnType.Line, text(6546), new[] { text(6580), text(6590) }),
            new ColumnDefinition { ColumnType = ColumnType.LineMip, Name = text(6600), Units = new[] {
                new UnitEntry { Label = text(6628), Precision = 1 },
                new UnitEntry { Label = text(6638), Precision = 0 } } },
            columnWithUnit(ColumnType.Temp, text(6648), text(6674)),
            new ColumnDefinition { ColumnType = ColumnType.Det1, Name = text(6684),
                SingleUnit = new UnitEntry { Label = text(6708), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.Det2, Name = text(6716),
                SingleUnit = new UnitEntry { Label = text(6740), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.Det3, Name = text(6748),
                SingleUnit = new UnitEntry { Label = text(6772), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.Det4, Name = text(6780),
                SingleUnit = new UnitEntry { Label = text(6804), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.Time, Name = text(6812),
                SingleUnit = new UnitEntry { Label = text(6824), Precision = 2 } },
            columnWithUnits(ColumnType.Pump, text(6834), new[] { text(6864), text(6874) }),
            columnWithUnit(ColumnType.RopCpt, text(6884), text(6902)),
            new ColumnDefinition { ColumnType = ColumnType.TipPress, Name = text(6918), Units = new[] {
                new UnitEntry { Label = text(6950), Precision = 2 },
                new UnitEntry { Label = text(6960), Precision = 3 } } },
            columnWithUnits(ColumnType.PorePress, text(6970), new[] { text(7000), text(7010) }),
            new ColumnDefinition { ColumnType = ColumnType.Friction, Name = text(7020), Units = new[] {
                new UnitEntry { Label = text(7052), Precision = 2 },
                new UnitEntry { Label = text(7062), Precision = 0 } } },
            columnWithUnit(ColumnType.Tilt, text(7072), text(7096)),
            columnWithUnit(ColumnType.BotFlow, text(7102), text(7126)),
            new ColumnDefinition { ColumnType = ColumnType.PermFlow, Name = text(7142),
                SingleUnit = new UnitEntry { Label = text(7162), Precision = 0 } },
            new ColumnDefinition { ColumnType = ColumnType.BotLine, Name = text(7178), Units = new[] {
                new UnitEntry { Label = text(7214), Precision = 2 },
                new UnitEntry { Label = text(7224), Precision = 2 } } },
            new ColumnDefinition { ColumnType = ColumnType.PermLine, Name = text(7234), Units = new[] {
                new UnitEntry { Label = text(7268), Precision = 2 },
                new UnitEntry { Label = text(7278), Precision = 2 } } },
            new ColumnDefinition { ColumnType = ColumnType.DiffPress, Name = text(7288), GNBKFNGIANPGFKIEAIMDPKHJCFPIOLHOMMBJ = false, Units = new[] {
                new UnitEntry { Label = text(7296), Precision = 4 },
                new UnitEntry { Label = text(7306), Precision = 4 },
                new UnitEntry { Label = text(7316), Precision = 3 },
                new UnitEntry { Label = text(7332), Precision = 2 } } },
            new ColumnDefinition { ColumnType = ColumnType.K, Name = text(7348), Units = new[] {
                new UnitEntry { Label = text(7354), Precision = 1 },
                new UnitEntry { Label = text(7370), Precision = 4 },
                new UnitEntry { Label = text(7386), Precision = 2 },
                new UnitEntry { Label = text(7400), Precision = 1 } } },
            new ColumnDefinition { ColumnType = ColumnType.TopTrans, Name = text(7414), Units = new[] {
                new UnitEntry { Label = text(7438), Precision = 3 },
                new UnitEntry { Label = text(7448), Precision = 3 } } },
            columnWithUnit(ColumnType.TopFlow, text(7458), text(7478)),
            new ColumnDefinition { ColumnType = ColumnType.TopLine, Name = text(7494), Units = new[] {
                new UnitEntry { Label = text(7528), Precision = 2 },
                new UnitEntry { Label = text(7538), Precision = 2 } } },
            new ColumnDefinition { ColumnType = ColumnType.BotTrans, Name = text(7548), Units = new[] {
                new UnitEntry { Label = text(7574), Precision = 3 },
                new UnitEntry { Label = text(7584), Precision = 3 } } },
            columnWithUnit(ColumnType.ContResist, text(7594), text(7618)),
            columnWithUnit(ColumnType.IsoResist, text(7624), text(7648)),
            new ColumnDefinition { ColumnType = ColumnType.RFFD, Name = text(7656),
                SingleUnit = new UnitEntry { Label = text(7668), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.LFFD, Name = text(7676),
                SingleUnit = new UnitEntry { Label = text(7688), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.HFFD, Name = text(7696),
                SingleUnit = new UnitEntry { Label = text(7708), Precision = 0, JIDACBCCHNJBCOIHAJPMGOHDDHIBKPLJKLIL = 1e6 } },
            new ColumnDefinition { ColumnType = ColumnType.Force, Name = text(7716), Units = new[] {
                new UnitEntry { Label = text(7730), Precision = 3 },
                new UnitEntry { Label = text(7740), Precision = 2 } } },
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
            new ColumnDefinition { ColumnType = ColumnType.Fluorescence, Name = text(8030),
                SingleUnit = new UnitEntry { Label = text(8058), Precision = 1 } },
            new ColumnDefinition { ColumnType = ColumnType.Fluorescence2, Name = text(8064),
                SingleUnit = new UnitEntry { Label = text(8094), Precision = 1 } },
            columnWithUnit(ColumnType.OpticalPower, text(8100), text(8130)),
            new ColumnDefinition { ColumnType = ColumnType.TipMilliVolts, Name = text(8138),
                SingleUnit = new UnitEntry { Label = text(8164), Precision = 3 } },
            new ColumnDefinition { ColumnType = ColumnType.TipConverted, Name = text(8172),
                SingleUnit = new UnitEntry { Label = text(8194), Precision = 3 } },
            new ColumnDefinition { ColumnType = ColumnType.PoreMilliVolts, Name = text(8204),
                SingleUnit = new UnitEntry { Label = text(8232), Precision = 3 } },
            new ColumnDefinition { ColumnType = ColumnType.PoreConverted, Name = text(8240),
                SingleUnit = new UnitEntry { Label = text(8264), Precision = 3 } },
            new ColumnDefinition { ColumnType = ColumnType.SleeveMilliVolts, Name = text(8274),
                SingleUnit = new UnitEntry { Label = text(8306), Precision = 3 } },
            new ColumnDefinition { ColumnType = ColumnType.SleeveConverted, Name = text(8314),
                SingleUnit = new UnitEntry { Label = text(8330), Precision = 3 } }};
            // Each entry gives the new column type, its name, its parent column type and its
            // relation to the parent. Entries are processed in array order, so a parent must be a
            // base column or an earlier entry here. For example, HptMinConv names HptMin, which is
            // built near the top from Hpt with Min. Moving HptMinConv above HptMin would make the
            // lookup in the loop throw KeyNotFoundException.
            DerivedColumnDefinition[] derivedColumns = new DerivedColumnDefinition[] {
            new DerivedColumnDefinition(ColumnType.HptMin, text(8340), ColumnType.Hpt, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.HptMax, text(8372), ColumnType.Hpt, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.HptAvg, text(8404), ColumnType.Hpt, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.FlowMin, text(8436), ColumnType.Flow, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.FlowMax, text(8464), ColumnType.Flow, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.FlowAvg, text(8492), ColumnType.Flow, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.LineMin, text(8520), ColumnType.Line, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.LineMax, text(8562), ColumnType.Line, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.LineAvg, text(8604), ColumnType.Line, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.TempMin, text(8646), ColumnType.Temp, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.TempMax, text(8668), ColumnType.Temp, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.Det1Min, text(8690), ColumnType.Det1, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.Det1Max, text(8722), ColumnType.Det1, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.Det2Min, text(8754), ColumnType.Det2, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.Det2Max, text(8786), ColumnType.Det2, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.Det3Min, text(8818), ColumnType.Det3, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.Det3Max, text(8850), ColumnType.Det3, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.Det4Min, text(8882), ColumnType.Det4, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.Det4Max, text(8914), ColumnType.Det4, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.BotFlowMin, text(8946), ColumnType.BotFlow, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.BotFlowMax, text(8976), ColumnType.BotFlow, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.BotFlowAvg, text(9006), ColumnType.BotFlow, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.PermFlowMin, text(9036), ColumnType.PermFlow, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.PermFlowMax, text(9064), ColumnType.PermFlow, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.PermFlowAvg, text(9092), ColumnType.PermFlow, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.BotLineMin, text(9120), ColumnType.BotLine, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.BotLineMax, text(9164), ColumnType.BotLine, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.BotLineAvg, text(9208), ColumnType.BotLine, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.PermLineMin, text(9252), ColumnType.PermLine, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.PermLineMax, text(9294), ColumnType.PermLine, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.PermLineAvg, text(9336), ColumnType.PermLine, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.DiffPressMin, text(9378), ColumnType.DiffPress, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.DiffPressMax, text(9394), ColumnType.DiffPress, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.DiffPressAvg, text(9410), ColumnType.DiffPress, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.DiffPressBaseline, text(9426), ColumnType.DiffPress, ColumnTypeRel.Baseline), new DerivedColumnDefinition(ColumnType.DepthConv, text(9444), ColumnType.Depth, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.RopConv, text(9458), ColumnType.Rop, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.LineMipConv, text(9468), ColumnType.LineMip, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.HptMinConv, text(9496), ColumnType.HptMin, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.HptMaxConv, text(9528), ColumnType.HptMax, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.LineMinConv, text(9560), ColumnType.LineMin, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.LineMaxConv, text(9602), ColumnType.LineMax, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.HptConv, text(9644), ColumnType.Hpt, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.HptAvgConv, text(9668), ColumnType.HptAvg, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.LineConv, text(9700), ColumnType.Line, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.LineAvgConv, text(9734), ColumnType.LineAvg, ColumnTypeRel.ConvUnits),
            new DerivedColumnDefinition(ColumnType.TopTransMax, text(9776), ColumnType.TopTrans, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.TopTransMin, text(9808), ColumnType.TopTrans, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.TopTransAvg, text(9840), ColumnType.TopTrans, ColumnTypeRel.Alias), new DerivedColumnDefinition(ColumnType.TopFlowMax, text(9872), ColumnType.TopFlow, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.TopFlowMin, text(9900), ColumnType.TopFlow, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.TopFlowAvg, text(9928), ColumnType.TopFlow, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.BotTransMax, text(9956), ColumnType.BotTrans, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.BotTransMin, text(9990), ColumnType.BotTrans, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.BotTransAvg, text(10024), ColumnType.BotTrans, ColumnTypeRel.Alias), new DerivedColumnDefinition(ColumnType.TopTransBaseline, text(10058), ColumnType.TopTrans, ColumnTypeRel.Baseline), new DerivedColumnDefinition(ColumnType.BotTransBaseline, text(10092), ColumnType.BotTrans, ColumnTypeRel.Baseline),
            new DerivedColumnDefinition(ColumnType.TopLineMin, text(10128), ColumnType.TopLine, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.TopLineMax, text(10170), ColumnType.TopLine, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.TopLineAvg, text(10212), ColumnType.TopLine, ColumnTypeRel.Alias),
            new DerivedColumnDefinition(ColumnType.PermFlowBaseline, text(10254), ColumnType.PermFlow, ColumnTypeRel.Baseline),
            new DerivedColumnDefinition(ColumnType.LFFDMin, text(10284), ColumnType.LFFD, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.LFFDMax, text(10304), ColumnType.LFFD, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.HFFDMin, text(10324), ColumnType.HFFD, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.HFFDMax, text(10344), ColumnType.HFFD, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.RFFDMin, text(10364), ColumnType.RFFD, ColumnTypeRel.Min),
            new DerivedColumnDefinition(ColumnType.RFFDMax, text(10384), ColumnType.RFFD, ColumnTypeRel.Max),
            new DerivedColumnDefinition(ColumnType.TipMilliVoltsLatest, text(10404), ColumnType.TipMilliVolts, ColumnTypeRel.Single),
            new DerivedColumnDefinition(ColumnType.TipLatest, text(10430), ColumnType.TipConverted, ColumnTypeRel.Single),
            new DerivedColumnDefinition(ColumnType.PoreMilliVoltsLatest, text(10458), ColumnType.PoreMilliVolts, ColumnTypeRel.Single),
            new DerivedColumnDefinition(ColumnType.PoreLatest, text(10486), ColumnType.PoreConverted, ColumnTypeRel.Single),
            new DerivedColumnDefinition(ColumnType.SleeveMilliVoltsLatest, text(10516), ColumnType.SleeveMilliVolts, ColumnTypeRel.Single),
            new DerivedColumnDefinition(ColumnType.SleeveLatest, text(10548), ColumnType.SleeveConverted, ColumnTypeRel.Single)};
            // Keyed by ColumnType and typed as ColumnValueType, while the values are ColumnInfo
            // objects or shear-wave subclasses. Parents are read back from this map and cast to
            // ColumnInfo. Both loops use Add, so a duplicate ColumnType in either table throws
            // ArgumentException and the constructor fails before anything is stored or registered.
            Dictionary<ColumnType, ColumnValueType> columnInfos = new Dictionary<ColumnType, ColumnValueType>();
            foreach (ColumnDefinition column in columns)
            {
                // Each base column gets its definition, this catalogue as its source and the
                // shared converter factory.
                columnInfos.Add(column.ColumnType, new ColumnInfo(column, this, valueConverterFactory));
            }
            foreach (DerivedColumnDefinition derived in derivedColumns)
            {
                // The parent is fetched by ColumnType and cast to ColumnInfo, and its
                // CreateDerived builds the child from the relation and name. A parent that is
                // missing throws KeyNotFoundException; a parent stored as some other
                // ColumnValueType throws InvalidCastException.
                columnInfos.Add(derived.ColumnType, ((ColumnInfo)columnInfos[derived.Parent]).CreateDerived(derived.ColumnType, derived.ParentRel, derived.Name));
            }

            // ShearWave is built outside the two tables with its own info class and two unit
            // entries of precision 4. It is added only after the derived loop has finished, so no
            // entry in the derived table can name ShearWave or ShearWaveVs as a parent.
            columnInfos.Add(ColumnType.ShearWave, new ShearWaveColumnInfo(new ColumnDefinition
            {
                ColumnType =
                    ColumnType.ShearWave,
                Name =
                    text(10564),
                Units =
                    new[] {
                new UnitEntry
                {
                    Label =
                        text(10584),
                    Precision =
                        4
                },
                new UnitEntry
                {
                    Label =
                        text(10600),
                    Precision =
                        4
                }}
            }, this, valueConverterFactory));
            // ShearWaveVs follows the ShearWave pattern with its own info class and two units of
            // precision 4. No derived columns are built from it here.
            columnInfos.Add(ColumnType.ShearWaveVs, new ShearWaveVsColumnInfo(new ColumnDefinition
            {
                ColumnType =
                    ColumnType.ShearWaveVs,
                Name =
                    text(10614),
                Units =
                    new[] {
                new UnitEntry
                {
                    Label =
                        text(10640),
                    Precision =
                        4
                },
                new UnitEntry
                {
                    Label =
                        text(10656),
                    Precision =
                        4
                }}
            }, this, valueConverterFactory));
            // The shear-wave Min, Max and Avg columns are made with the ShearWaveColumnInfo
            // constructor that takes a parent, not with CreateDerived. They keep the shear-wave
            // info type, receive the catalogue and factory directly, and depend on ShearWave
            // having been added above; the cast to ColumnInfo needs that entry to be a ColumnInfo.
            columnInfos.Add(ColumnType.ShearWaveMin, new ShearWaveColumnInfo(ColumnType.ShearWaveMin, (ColumnInfo)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Min, text(10670), this, valueConverterFactory));
            // Same construction as ShearWaveMin, using the Max relation.
            columnInfos.Add(ColumnType.ShearWaveMax, new ShearWaveColumnInfo(ColumnType.ShearWaveMax, (ColumnInfo)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Max, text(10702), this, valueConverterFactory));
            // Avg uses the Alias relation, as HptAvg and the other Avg columns in the derived
            // table do.
            columnInfos.Add(ColumnType.ShearWaveAvg, new ShearWaveColumnInfo(ColumnType.ShearWaveAvg, (ColumnInfo)columnInfos[ColumnType.ShearWave], ColumnTypeRel.Alias, text(10734), this, valueConverterFactory));
            // The finished map goes to the base class through ReadOnlyCopy.Of and is read back at
            // once through GetColumns, so registration works from the set the catalogue actually
            // holds and not from the local dictionary.
            this.SetColumns(ReadOnlyCopy.Of<ColumnType, ColumnValueType>(columnInfos));
            // Columns with the ConvUnits relation (DepthConv, RopConv, LineMipConv, the Hpt and
            // Line Conv columns) stay in the catalogue but are left out of the registry. All
            // others are registered: base, Min, Max, Alias, Baseline, Single and shear-wave
            // columns. The foreach casts each value to MeasuredValueType, so a stored value of any
            // other type throws InvalidCastException here.
            foreach (MeasuredValueType info in this.GetColumns().Values.Where(ci => ci.ParentRel != ColumnTypeRel.ConvUnits))
            {
                // One Add per column, in the order GetColumns returns them. In the example, the
                // caller's own value types are added to this same registry after the constructor
                // returns.
                columnRegistry.Add(info);
            }
        }
    }
}
