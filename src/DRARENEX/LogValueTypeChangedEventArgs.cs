using Fennoro.Log.Data;
using System;

namespace DRARENEX
{
	/// <summary>
	/// A change reported by a connector for a log.
	/// </summary>
	public class LogValueTypeChangedEventArgs : EventArgs
	{
		public readonly LogValueTypeChangedKind Kind;
		public readonly Log_base LogValueTyped;

		public LogValueTypeChangedEventArgs(LogValueTypeChangedKind kind, Log_base log,
			IDataRowsConnector connector)
		{
			Kind = kind;
			LogValueTyped = log;
			// The connector is also the event's sender, so it is not kept.
		}
	}
}
