using System.Collections.Generic;

namespace Fennoro.Log.Data
{
	/// <summary>
	/// A log, which shares its value types with the log types related to it as siblings.
	/// </summary>
	public abstract class LogInstance
	{
		public abstract IEnumerable<LogType> GetSibblingRelationshipLogTypes();
	}

	/// <summary>
	/// A core log, the one kind of log that gets the per-axle velocity value types.
	/// </summary>
	public abstract class CoreLogType : LogInstance
	{
	}

	/// <summary>
	/// A log type: its general part (x-axis column, native unit system), its columns and their order.
	/// </summary>
	public abstract class LogType
	{
		public abstract DRARENEX.IGeneralLogType General { get; }

		public abstract IDictionary<ColumnType, LogValueType> GetColumns();

		public abstract IList<ColumnType> GetColOrders();
	}
}
