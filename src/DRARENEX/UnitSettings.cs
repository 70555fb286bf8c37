/*
 * Decides which unit a quantity is shown in by layering four sources: custom units per quantity,
 * per-column choices, per-type choices and a default unit system. The default system and the
 * custom units are persisted through the settings core. Type and column choices live only in
 * memory, and changing them raises events. Stored custom units are loaded once in the constructor,
 * and later changes to the collection are written back by event handlers. WithFallbackUnitSystem
 * supplies the system used when none is stored.
 */
using Fennoro.Log.Data;

using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Security;
using System;
using DeviceModel.Core;


namespace DRARENEX
{
    public class UnitSettings : FennoroAppSettingsBase, IUnitSettings
    {
        public UnitSystem DefaultUnitType
        {
            // A stored value wins. Otherwise this returns the fallback, which is the enum's
            // default value until WithFallbackUnitSystem is called.
            get 
            { 
                if (settingsCore.DefaultUnitType.HasValue)
                {
                    return settingsCore.DefaultUnitType.Value;
                }

                return fallbackUnitSystem;
            }
            set 
            { 
                // Compares against the effective value, so assigning the current fallback while
                // nothing is stored saves nothing and raises no event.
                if (value == DefaultUnitType)
                {
                    return;
                }

                if (value != UnitSystem.Imperial && value != UnitSystem.Metric)
                {
                    throw new InvalidEnumArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(12964), (int)value, typeof(UnitSystem));
                }

                // Read before overwriting, so it is null when nothing was stored yet.
                UnitSystem? oldSystem = settingsCore.DefaultUnitType;

                settingsCore.DefaultUnitType = value;
                // Saved before the event so handlers observe the persisted value.
                settingsCore.Save();

                DefaultUnitTypeChanged?.Invoke(this, new DefaultUnitTypeChangedEventArgs(oldSystem, value));
            }
        }

        public event EventHandler<DefaultUnitTypeChangedEventArgs> DefaultUnitTypeChanged;
        public event EventHandler<TypeSpecifiedUnitChangedEventArgs> DefaultTypeSpecifiedUnitChanged;
        public event EventHandler<ColumnSpecifiedUnitChangedEventArgs> DefaultColumnSpecifiedUnitChanged;

        public ICustomUnitCollection CustomUnits
        {
            get { return customUnits; }
        }

        private readonly IUnitSettingsCore settingsCore;
        private readonly ICustomUnitCollection customUnits;
        private readonly ColumnSource columnSource;

        private UnitSystem fallbackUnitSystem;

        /// <summary>
        /// A null value marks a type whose choice was cleared; the lookups below treat it like a
        /// missing entry.
        /// </summary>
        private Dictionary<UnitType, Unit> typeSpecifiedUnits;
        private Dictionary<ColumnType, Unit> columnSpecifiedUnits;

        /// <summary>
        /// Makes WithFallbackUnitSystem usable only once per instance.
        /// </summary>
        bool fallbackUnitSystemSet;

        public UnitSettings(IUnitSettingsCore core, ICustomUnitCollection units, ColumnSource columns)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
            customUnits = units;
            settingsCore = core;
            columnSource = columns;
            typeSpecifiedUnits = new Dictionary<UnitType, Unit>();
            columnSpecifiedUnits = new Dictionary<ColumnType,Unit>();

            // Each stored pair maps a custom-unit key to a unit symbol that is resolved through
            // UnitCatalogue.BySymbol.
            if (settingsCore.CustomUnits != null)
            {
                foreach (KeyValuePair<string, string> kvp in settingsCore.CustomUnits)
                {
                    units.Add(kvp.Key, UnitCatalogue.BySymbol[kvp.Value]);
                }
            }

            // Subscribed only after loading, so the Add calls above do not trigger a redundant
            // write back to storage.
            customUnits.Cleared += OnCustomUnitsCleared;
            customUnits.EntryChanged += OnCustomUnitsEntryChanged;
        }

        public UnitSettings WithFallbackUnitSystem(UnitSystem system)
        {
            // A second call throws. The method returns this so it can be chained after
            // construction.
            if (fallbackUnitSystemSet)
            {
                throw new InvalidOperationException();
            }

            fallbackUnitSystemSet = true;

            fallbackUnitSystem = system;

            return this;
        }

        public void SpecifyUnit(UnitType unitType, Unit unit)
        {
            // A null unit clears the choice; a non-null unit must belong to the same unit type.
            if (unit != null && unitType != unit.UnitType)
            {
                throw new InvalidOperationException();
            }

            Unit oldUnit = null;

            // oldUnit stays null both on the first choice and when the previous entry was a
            // cleared null.
            if (typeSpecifiedUnits.ContainsKey(unitType))
            {
                oldUnit = typeSpecifiedUnits[unitType];
                typeSpecifiedUnits[unitType] = unit;
            }
            else
            {
                typeSpecifiedUnits.Add(unitType, unit);
            }

            DefaultTypeSpecifiedUnitChanged?.Invoke(this, new TypeSpecifiedUnitChangedEventArgs(unitType, oldUnit, unit));
        }

        public void SpecifyUnit(ColumnType column, Unit unit)
        {
            // The column's unit type comes from the column source, so a column the source does not
            // list fails here before anything is stored.
            if (unit != null && columnSource.GetColumns()[column].UnitType != unit.UnitType)
            {
                throw new InvalidOperationException();
            }

            Unit oldUnit = null;

            if (columnSpecifiedUnits.ContainsKey(column))
            {
                oldUnit = columnSpecifiedUnits[column];
                columnSpecifiedUnits[column] = unit;
            }
            else
            {
                columnSpecifiedUnits.Add(column, unit);
            }

            DefaultColumnSpecifiedUnitChanged?.Invoke(this, new ColumnSpecifiedUnitChangedEventArgs(column, oldUnit, unit));
        }

        public bool HasSpecifiedUnit(IQuantity quantity)
        {
            return typeSpecifiedUnits.ContainsKey(quantity.UnitType) && typeSpecifiedUnits[quantity.UnitType] != null;
        }

        /// <summary>
        /// Returns null both when the type was never specified and when its choice was cleared.
        /// </summary>
        public Unit GetSpecifiedUnit(IQuantity quantity)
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
        /// Tries the sources in order: a custom unit for this exact quantity, then the root
        /// column's unit for column values, then the type's unit, then the quantity's default for
        /// DefaultUnitType. For example, a column value with no custom unit whose root column maps
        /// to a non-null unit gets that unit, even if its unit type also has a choice.
        /// </summary>
        public Unit GetUnit(IQuantity quantity)
        {
            Unit unit = null;

            if (CustomUnits.TryGetValue(quantity, out unit))
            {
                return unit;
            }

            ColumnValueType columnQuantity = quantity as ColumnValueType;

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
                // A cleared (null) type entry falls through to the system default.
                return typeSpecifiedUnits[quantity.UnitType] ?? quantity.GetDefaultUnit(DefaultUnitType);
            }

            return quantity.GetDefaultUnit(DefaultUnitType);
        }

        /// <summary>
        /// Same as GetUnit without the custom and column layers.
        /// </summary>
        public Unit GetTypeUnit(IQuantity quantity)
        {
            if (typeSpecifiedUnits.ContainsKey(quantity.UnitType))
            {
                return typeSpecifiedUnits[quantity.UnitType] ?? quantity.GetDefaultUnit(DefaultUnitType);
            }

            return quantity.GetDefaultUnit(DefaultUnitType);
        }

        private void OnCustomUnitsCleared(object sender, EventArgs e)
        {
            // Clearing stores null rather than an empty map, so the constructor's load loop is
            // skipped next time.
            settingsCore.CustomUnits = null;
            settingsCore.Save();
        }

        private void OnCustomUnitsEntryChanged(object sender, NamedUnitEventArgs e)
        {
            // Rewrites the whole stored map from the collection, saving each unit by its symbol,
            // which is the form the constructor reads back.
            settingsCore.CustomUnits = customUnits.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Symbol);
            settingsCore.Save();
        }
    }
}
