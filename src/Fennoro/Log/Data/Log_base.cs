using System;

namespace Fennoro.Log.Data
{
	/// <summary>
	/// A log that may carry a secondary log; the derived class selects it and gives the log types.
	/// </summary>
	public abstract class Log_base
	{
		public event EventHandler SecondaryLogChanged;

		/// <summary>
		/// The secondary log selected now, or null.
		/// </summary>
		public abstract Log_base GetCurrentSecondaryLog();

		public abstract ILogTypeSet GetLogTypes();

		/// <summary>
		/// Called by the derived class after its secondary log selection changed.
		/// </summary>
		protected virtual void OnSecondaryLogChanged()
		{
			SecondaryLogChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The log types of a log, its sublogs included.
	/// </summary>
	public interface ILogTypeSet
	{
		bool OrSubLogAreAvailableForLogType(DRARENEX.IDataRowsConnector connector);
	}
}
