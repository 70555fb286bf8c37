using Fennoro.Log.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Fennoro.Data.Services
{
	/// <summary>
	/// Static extension methods on <see cref="ILogValueTypeRegistry" />.
	/// </summary>
	public static class ValueTypeRegistryExtensions
	{
		#region Methods

		/// <summary>
		/// Returns YValueTypes for log type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<LogValueType> GetYValueTypes(this ILogValueTypeRegistry valueTypeRegistry,
			LogInstance log)
		{
			// The registry set is shared by all sibling log types, then narrowed to what this log
			// shows; the filter runs lazily on enumeration.
			var retval = valueTypeRegistry.GetYValueTypes(log.GetSibblingRelationshipLogTypes().ToArray()).Where(vt => vt.FilterVisible(log));
			// Only core logs get the per-axle velocity columns of top-level velocity column types,
			// expanded for this log; these are excluded from the shared set.
			if (log is CoreLogType) retval = retval.Concat(valueTypeRegistry.GetLogValueTypes().Select(vt => vt as VelocityColumnType).Where(vt => vt != null && vt.ParentRel == ColumnTypeRel.None).SelectMany(vt => vt.GetVelocityValueTypes(log as CoreLogType)));

			return retval;
		}

		/// <summary>
		/// Returns YValueTypes for log types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<LogValueType> GetYValueTypes(this ILogValueTypeRegistry valueTypeRegistry,
			params LogType[] logTypes)
		{
			// With no log types there is no first type to take the x axis from, so an empty result
			// is returned.
			if (logTypes.Count() == 0) return Enumerable.Empty<LogValueType>();

			// The x axis column is taken from the first log type only, so all log types passed are
			// assumed to share it.
			var xCol = logTypes[0].General.GetXAxisGeneral();

			return valueTypeRegistry.GetLogValueTypes(logTypes).Where(vt =>
			{
				// filter the velocity columns of the x axis column.
				if (vt is VelocityValueType && (vt as VelocityValueType).ColumnType == xCol) return false;
				return true;
			});
		}

		/// <summary>
		/// Returns the value types visible for any of the log types.
		/// </summary>
		/// <param name="valueTypeRegistry"></param>
		/// <param name="logTypes"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<LogValueType> GetLogValueTypes(this ILogValueTypeRegistry valueTypeRegistry, params LogType[] logTypes)
		{
			// A type is kept when any non-null log type shows it; velocity column types with no
			// parent relation are left out here and are only added per log.
			return ColumnTypeExtensions.GetValueTypesRecursive(valueTypeRegistry.GetLogValueTypes().Where(vt => logTypes.Where(lt => lt != null).Any(lt => LogValueTypeVisibilityExtensions.Visible(lt, vt)) && (vt as VelocityColumnType)?.ParentRel != ColumnTypeRel.None), logTypes);
		}

		#endregion Methods
	}
}
