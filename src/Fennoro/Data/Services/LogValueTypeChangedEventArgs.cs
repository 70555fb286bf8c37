using Fennoro.Log.Data;
using System;
using System.ComponentModel;
using System.Linq;

namespace Fennoro.Data.Services
{
	/// <summary>
	/// Event args for a changed log value type.
	/// </summary>
	public class LogValueTypeChangedEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Create new.
		/// </summary>
		public LogValueTypeChangedEventArgs(LogValueTypeChangedKind kind, LogInstance log,
			LogValueType col)
		{
			// Rejects undefined numeric values cast to the enum.
			if (!Enum.GetValues(typeof(LogValueTypeChangedKind)).Cast<LogValueTypeChangedKind>().Contains(kind))
				throw new InvalidEnumArgumentException(nameof(kind), (int)kind, typeof(LogValueTypeChangedKind));
			// All three fields are then guaranteed non-null for handlers.
			if (log == null || col == null) throw new ArgumentNullException();

			Kind = kind;
			Log = log;
			ValueType = col;
		}

		#endregion Constructors

		#region Fields

		/// <summary>
		/// Affected <see cref="LogValueType" />.
		/// </summary>
		public readonly LogValueType ValueType;

		/// <summary>
		/// The affected log.
		/// </summary>
		public readonly LogInstance Log;

		/// <summary>
		/// Value type registered/unregistered.
		/// </summary>
		public readonly LogValueTypeChangedKind Kind;

		#endregion Fields
	}
}
