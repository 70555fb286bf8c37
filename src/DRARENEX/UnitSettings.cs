using Fennoro.Log.Data;

using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Security;
using System;
using KHBBMEELJJBKKGGGACMJJOIDGCOPNDLKEPFP = DeviceModel.Core.NamedUnitEventArgs;


namespace DRARENEX
{
    /// <summary>
    /// Holds the default unit system, per-type and per-column unit overrides and custom units, and
    /// raises an event for each change. Only the default system and custom units are written to the
    /// settings store; type and column overrides live in memory.
    /// </summary>
    public class UnitSettings : FennoroAppSettingsBase, HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI
    {
        public UnitSystem DefaultUnitType
        {
            get 
            { 
                // An unset stored value falls back to the system given through
                // WithFallbackUnitSystem, which is the enum's default value if that was never
                // called.
                if (settingsCore.DefaultUnitType.HasValue)
                {
                    return settingsCore.DefaultUnitType.Value;
                }

                return fallbackUnitSystem;
            }
            set 
            { 
                // Setting the current value again neither saves nor raises the event.
                if (value == DefaultUnitType)
                {
                    return;
                }

                if (value != UnitSystem.Imperial && value != UnitSystem.Metric)
                {
                    throw new InvalidEnumArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12964), (int)value, typeof(UnitSystem));
                }

                // The stored value is read before it is overwritten so that the event reports null
                // when nothing had been saved.
                UnitSystem? systemCpy = settingsCore.DefaultUnitType;

                settingsCore.DefaultUnitType = value;
                settingsCore.Save();

                DefaultUnitTypeChanged?.Invoke(this, new DefaultUnitTypeChangedEventArgs(systemCpy, value));
            }
        }

        public event EventHandler<DefaultUnitTypeChangedEventArgs> DefaultUnitTypeChanged;
        public event EventHandler<TypeSpecifiedUnitChangedEventArgs> DefaultTypeSpecifiedUnitChanged;
        public event EventHandler<ColumnSpecifiedUnitChangedEventArgs> DefaultColumnSpecifiedUnitChanged;

        public AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA CustomUnits
        {
            get { return customUnits; }
        }

        private readonly IUnitSettingsCore settingsCore;
        private readonly AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA customUnits;
        private readonly DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnSource;

        private UnitSystem fallbackUnitSystem;

        private Dictionary<UnitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> typeSpecifiedUnits;
        private Dictionary<ColumnType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> columnSpecifiedUnits;

        bool fallbackUnitSystemSet;

        /// <summary>
        /// Loads saved custom units into the given collection before subscribing to its events, so
        /// the loading adds do not trigger a save back to the store.
        /// </summary>
        public UnitSettings(IUnitSettingsCore core, AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA units, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            customUnits = units;
            settingsCore = core;
            columnSource = columns;
            typeSpecifiedUnits = new Dictionary<UnitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>();
            columnSpecifiedUnits = new Dictionary<ColumnType,EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>();

            if (settingsCore.CustomUnits != null)
            {
                foreach (KeyValuePair<string, string> kvp in settingsCore.CustomUnits)
                {
                    ((IDictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>)units).Add(kvp.Key, BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[kvp.Value]);
                }
            }

            customUnits.Cleared += OnCustomUnitsCleared;
            customUnits.EntryChanged += OnCustomUnitsEntryChanged;
        }

        /// <summary>
        /// May be called only once per instance; a second call throws. Returns this so it can be
        /// chained after construction.
        /// </summary>
        public UnitSettings WithFallbackUnitSystem(UnitSystem system)
        {
            if (fallbackUnitSystemSet)
            {
                throw new InvalidOperationException();
            }

            fallbackUnitSystemSet = true;

            fallbackUnitSystem = system;

            return this;
        }

        /// <summary>
        /// A non-null unit must belong to the same unit type, or this throws. Passing null keeps
        /// the key with a null value, which GetUnit treats as "use the default".
        /// </summary>
        public void SpecifyUnit(UnitType unitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
        {
            if (unit != null && unitType != unit.UnitType)
            {
                throw new InvalidOperationException();
            }

            EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC cpy = null;

            // Unlike the default system, the event is raised even when the new unit equals the old
            // one.
            if (typeSpecifiedUnits.ContainsKey(unitType))
            {
                cpy = typeSpecifiedUnits[unitType];
                typeSpecifiedUnits[unitType] = unit;
            }
            else
            {
                typeSpecifiedUnits.Add(unitType, unit);
            }

            DefaultTypeSpecifiedUnitChanged?.Invoke(this, new TypeSpecifiedUnitChangedEventArgs(unitType, cpy, unit));
        }

        public void SpecifyUnit(ColumnType column, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
        {
            // The column's own unit type from the column source decides whether the unit fits; a
            // column missing from that source makes the lookup throw.
            if (unit != null && columnSource.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[column].UnitType != unit.UnitType)
            {
                throw new InvalidOperationException();
            }

            EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC cpy = null;

            if (columnSpecifiedUnits.ContainsKey(column))
            {
                cpy = columnSpecifiedUnits[column];
                columnSpecifiedUnits[column] = unit;
            }
            else
            {
                columnSpecifiedUnits.Add(column, unit);
            }

            DefaultColumnSpecifiedUnitChanged?.Invoke(this, new ColumnSpecifiedUnitChangedEventArgs(column, cpy, unit));
        }

        public bool HasSpecifiedUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
        {
            return typeSpecifiedUnits.ContainsKey(quantity.UnitType) && typeSpecifiedUnits[quantity.UnitType] != null;
        }

        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetSpecifiedUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
        {
            if (!typeSpecifiedUnits.ContainsKey(quantity.UnitType))
            {
                return null;
            }

            return typeSpecifiedUnits[quantity.UnitType];
        }

        public bool HasSpecifiedUnit(ColumnType column)
        {
            return columnSpecifiedUnits.ContainsKey(column) && columnSpecifiedUnits[column] != null;
        }

        /// <summary>
        /// Resolution order: custom unit for the quantity, then the root column's override, then
        /// the unit type's override, then the quantity's default for the current system. Null
        /// overrides are skipped at each step.
        /// </summary>
        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
        {
            EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit = null;

            if (CustomUnits.TryGetValue(quantity, out unit))
            {
                return unit;
            }

            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ columnQuantity = quantity as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;

            if (columnQuantity != null)
            {
                ColumnType? rootColumn;

                if ((rootColumn = columnQuantity.RootColumn) != null && columnSpecifiedUnits.ContainsKey(rootColumn.Value) && columnSpecifiedUnits[rootColumn.Value] != null)
                {
                    return columnSpecifiedUnits[rootColumn.Value];
                }
            }

            if (typeSpecifiedUnits.ContainsKey(quantity.UnitType))
            {
                return typeSpecifiedUnits[quantity.UnitType] ?? quantity.GetDefaultUnit(DefaultUnitType);
            }

            return quantity.GetDefaultUnit(DefaultUnitType);
        }

        /// <summary>
        /// Same as GetUnit but ignores custom units and column overrides.
        /// </summary>
        public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetTypeUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
        {
            if (typeSpecifiedUnits.ContainsKey(quantity.UnitType))
            {
                return typeSpecifiedUnits[quantity.UnitType] ?? quantity.GetDefaultUnit(DefaultUnitType);
            }

            return quantity.GetDefaultUnit(DefaultUnitType);
        }

        /// <summary>
        /// Clearing removes the stored custom units entirely rather than saving an empty map.
        /// </summary>
        private void OnCustomUnitsCleared(object sender, EventArgs e)
        {
            settingsCore.CustomUnits = null;
            settingsCore.Save();
        }

        /// <summary>
        /// Rewrites the whole stored map on every entry change, keeping only each unit's symbol;
        /// the constructor turns symbols back into units.
        /// </summary>
        private void OnCustomUnitsEntryChanged(object sender, KHBBMEELJJBKKGGGACMJJOIDGCOPNDLKEPFP e)
        {
            settingsCore.CustomUnits = ((IEnumerable<KeyValuePair<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>>)customUnits).ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Symbol);
            settingsCore.Save();
        }
    }
}
