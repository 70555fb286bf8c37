using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace DRARENEX
{
    /// <summary>
    /// The settings store behind UnitSettings: the saved default system and custom units by symbol.
    /// </summary>
    public interface IUnitSettingsCore
    {
        UnitSystem? DefaultUnitType { get; set; }

        IDictionary<string, string> CustomUnits { get; set; }

        void Save();
    }

    /// <summary>
    /// The custom units, by name, which also gives the custom unit of a quantity; it tells when
    /// it is cleared and when an entry changes.
    /// </summary>
    public interface ICustomUnitCollection : IDictionary<string, Unit>
    {
        bool TryGetValue(IQuantity quantity, out Unit unit);

        event EventHandler Cleared;

        event EventHandler<DeviceModel.Core.NamedUnitEventArgs> EntryChanged;
    }

    /// <summary>
    /// Gives the unit to show a quantity in.
    /// </summary>
    public interface IUnitSettings
    {
        Unit GetUnit(IQuantity quantity);
    }

    /// <summary>
    /// Base of the application's settings classes.
    /// </summary>
    public abstract class FennoroAppSettingsBase
    {
    }

    internal static class MemberName
    {
        /// <summary>
        /// The name of the member that the expression reads.
        /// </summary>
        public static string Of<T, TProp>(Expression<System.Func<T, TProp>> expression)
        {
            return ((MemberExpression)expression.Body).Member.Name;
        }
    }
}
