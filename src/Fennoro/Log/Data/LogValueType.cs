using System.Collections.Generic;
using System.Linq;

namespace Fennoro.Log.Data
{
	/// <summary>
	/// A kind of value that logs hold, registered under its unique key.
	/// </summary>
	public abstract class LogValueType
	{
		public abstract string ValueTypeKey { get; }

		/// <summary>
		/// Whether the given log shows this value type; a value type filters no log out unless it
		/// says otherwise.
		/// </summary>
		public virtual bool FilterVisible(LogInstance log)
		{
			return true;
		}
	}

	/// <summary>
	/// A velocity column that stands for one velocity value type per axle index.
	/// </summary>
	public abstract class VelocityColumnType : LogValueType
	{
		public abstract ColumnTypeRel ParentRel { get; }

		public abstract LogValueType GetVelocityValueType(int index);

		public abstract IEnumerable<LogValueType> GetVelocityValueTypes(CoreLogType log);
	}

	/// <summary>
	/// The velocity of one column.
	/// </summary>
	public abstract class VelocityValueType : LogValueType
	{
		public abstract ColumnType ColumnType { get; }
	}

	public static class LogValueTypeVisibilityExtensions
	{
		/// <summary>
		/// A log type shows a value type when the value type is one of its columns.
		/// </summary>
		public static bool Visible(this LogType logType, LogValueType valueType)
		{
			return logType.GetColumns().Values.Contains(valueType);
		}
	}

	public static class ColumnTypeExtensions
	{
		/// <summary>
		/// The value types as given, each having no sub value types of its own.
		/// </summary>
		public static IEnumerable<LogValueType> GetValueTypesRecursive(IEnumerable<LogValueType> valueTypes, LogType[] logTypes)
		{
			return valueTypes;
		}
	}
}
