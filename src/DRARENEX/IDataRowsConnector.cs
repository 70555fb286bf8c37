using Fennoro.Log.Data;
using System;

namespace DRARENEX
{
	/// <summary>
	/// A source of data rows for logs. It records (log, handler) pairs and calls the handler with
	/// the kind of change and the log when that log's values change.
	/// </summary>
	public interface IDataRowsConnector
	{
		void RequestUpdatesForLog(Log_base log, EventHandler<LogValueTypeChangedEventArgs> handler);
		void StopUpdatesForLog(Log_base log, EventHandler<LogValueTypeChangedEventArgs> handler);
		bool IsAvailableForLog(Log_base log);
	}

	/// <summary>
	/// Marks a class whose handlers can be released.
	/// </summary>
	public interface IWeakDelegateHandlersUnbinder
	{
	}

	/// <summary>
	/// Marks a class that keeps log update requests for a connector.
	/// </summary>
	public interface IDataRowsLogConnectorStorage
	{
	}
}
