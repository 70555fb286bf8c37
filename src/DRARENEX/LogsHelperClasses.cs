using Fennoro.Log.Data;
using System;
using System.Collections.Generic;

namespace DRARENEX
{
    // Для использования в своих приложениях рекомендуется сделать
    // свой базовый класс, наследующий от LogValueTypeChangedHandlerPack и
    // IWeakDelegateHandlersUnbinder. В Лог-классах нельзя использовать
    // объекты 
    public abstract class LogValueTypeChangedHandlerPack : IWeakDelegateHandlersUnbinder
	{
        /// <summary>
        /// Primary logs that have at least one subscribed handler, each with its pack.
        /// </summary>
        Dictionary<Fennoro.Log.Data.Log_base, LogValueTypeChangedHandlerPackValue> mDictLog2Value =
            new Dictionary<Fennoro.Log.Data.Log_base, LogValueTypeChangedHandlerPackValue>();
        /// <summary>
        /// Secondary logs currently selected by some primary log, mapped to the pack of the primary
        /// log that selected them.
        /// </summary>
        Dictionary<Fennoro.Log.Data.Log_base, LogValueTypeChangedHandlerPackValue> mDictSLog2Value =
            new Dictionary<Fennoro.Log.Data.Log_base, LogValueTypeChangedHandlerPackValue>();

        private IDataRowsConnector mValueType;
        public IDataRowsConnector ValueType 
        { 
            get { return mValueType; }
            set 
            {
                // Setting the same connector again is ignored, so ValueTypeChanged runs only on an
                // actual change.
                if (mValueType == value)
                {
                    return;
                }

                mValueType = value;
                ValueTypeChanged();
            }
        }

        protected abstract void SublogLogRequested(Log_base log);
        protected abstract void SublogLogRequestStoped(Log_base log);

        protected virtual void ValueTypeChanged()
        {

        }

        public void AddLogChangedHandler(Log_base sender_log,
            EventHandler<LogValueTypeChangedEventArgs> handler)
        {
            if (sender_log == null || handler == null)
            {
                throw new ArgumentNullException();
            }

            // Logs whose types, including sublogs, are not available for the current connector are
            // silently not tracked, and the handler is dropped.
            if (!sender_log.GetLogTypes().OrSubLogAreAvailableForLogType(ValueType))
            {
                return;
            }

            if (!mDictLog2Value.ContainsKey(sender_log))
            {
                // A log already tracked as a secondary log has updates requested already, so it is
                // not requested twice.
                if (!mDictSLog2Value.ContainsKey(sender_log))
                {
                    SublogLogRequested(sender_log);
                }

                var pack = new LogValueTypeChangedHandlerPackValue
                {
                    Sender_Log = sender_log,
                    Holder = this
                };
                pack.Handlers += handler;
                mDictLog2Value.Add(sender_log, pack);
                // Must run after the Add, so a secondary log equal to sender_log is seen as
                // primary and not requested again.
                ChangeSecondarySubLogs(pack);
                sender_log.SecondaryLogChanged += SenderLog_SecondaryLogChanged;
            }
            else
            {
                mDictLog2Value[sender_log].Handlers += handler;
            }
        }

        public void RemoveLogChangedHandler(Log_base sender_log,
            EventHandler<LogValueTypeChangedEventArgs> handler)
        {
            // Здесь может быть и преждевременный вызов от OnValueChanged из конструктора.
            if (!mDictLog2Value.ContainsKey(sender_log))
            {
                return;
            }

            var pack = mDictLog2Value[sender_log];
            pack.Handlers -= handler;
            // Tracking ends only when the last handler is removed; removing a handler never added
            // leaves the pack as it is.
            if (!pack.HasReferences())
            {
                sender_log.SecondaryLogChanged -= SenderLog_SecondaryLogChanged;
                mDictLog2Value.Remove(sender_log);   // Больше не следим за этим ЛОГ-Классом
                // A log still selected as a secondary log keeps its update request.
                if (!mDictSLog2Value.ContainsKey(sender_log))
                {
                    SublogLogRequestStoped(sender_log);
                }
                // The secondary log this log selected is released as on a change of selection.
                LogValueTypeChangedHandlerPackValue owner;
                if (pack.SecondaryLog != null)
                {
                    if (mDictSLog2Value.TryGetValue(pack.SecondaryLog, out owner) && owner == pack)
                    {
                        mDictSLog2Value.Remove(pack.SecondaryLog);
                    }
                    if (!mDictLog2Value.ContainsKey(pack.SecondaryLog))
                    {
                        SublogLogRequestStoped(pack.SecondaryLog);
                    }
                }
            }
        }

        protected void OnLogValueTypeChanged(LogValueTypeChangedKind kind, Log_base sublog)
        {
            LogValueTypeChangedHandlerPackValue pack;
            // One log can be both primary and secondary, so both dictionaries are checked and up
            // to two packs are notified.
            if (mDictLog2Value.TryGetValue(sublog, out pack))
            {
                pack.CallHandlers(kind);
            }
            if (mDictSLog2Value.TryGetValue(sublog, out pack))
            {
                pack.CallHandlers(kind);
            }
        }

        protected IEnumerable<Log_base> GetLogNotifyingSubLogs()
        {
            // The live key collection is returned; enumerating it while handlers are added or
            // removed throws.
            return mDictLog2Value.Keys;
        }

        /// <summary>
        /// Измененились основные логи. Фильтры выбрали тот, логом которого мы интересуемся.
        /// </summary>
        /// <remarks>
        /// Тут не предусмотрен случай, когда нам удаляют LogType в перечислении логов с
        /// указанием их типов, когда один из логов выбран, но при этом тип не найден.
        /// На практике это маловероятная ситуация, не имеет смысла заморачиваться.
        /// </remarks>
        private void SenderLog_SecondaryLogChanged(object sender, EventArgs e)
        {
            var log = sender as Log_base;
            LogValueTypeChangedHandlerPackValue value;
            if (log == null 
                || !mDictLog2Value.TryGetValue(log, out value))
            {
                return;
            }
            ChangeSecondarySubLogs(value);
        }


        /// <summary>
        /// Обёртка для вызова
        /// </summary>
        /// <param name="value"></param>
        private void ChangeSecondarySubLogs(LogValueTypeChangedHandlerPackValue value)
        {
            // ValueType is dereferenced here, so a non-null log with no connector set throws.
            Func<Log_base, bool> AvailableForLog = log => log != null && ValueType.IsAvailableForLog(log);
            
            // True exactly when availability differs between the previously tracked
            // secondary log and the current one, so handlers fire only on a real change; two logs
            // that are both available or both unavailable raise nothing.
            bool availabilityChanged = AvailableForLog(value.SecondaryLog) ? 
                !AvailableForLog(value.Sender_Log.GetCurrentSecondaryLog()) : 
                AvailableForLog(value.Sender_Log.GetCurrentSecondaryLog());

            // The old secondary log is released before the new one is tracked, so when the
            // selection is unchanged the same log is stopped and then requested again, keeping the
            // request balanced.
            LogValueTypeChangedHandlerPackValue owner;
            if (value.SecondaryLog != null)
            {
                // Only this pack's own entry is removed; a log first selected by another primary
                // log stays with that log's pack.
                if (mDictSLog2Value.TryGetValue(value.SecondaryLog, out owner) && owner == value)
                {
                    mDictSLog2Value.Remove(value.SecondaryLog);
                }
                // Updates stop only when the log is not also a primary log with its own handlers;
                // otherwise that registration still needs them.
                if (!mDictLog2Value.ContainsKey(value.SecondaryLog))
                {
                    SublogLogRequestStoped(value.SecondaryLog);
                }
            }

            value.SecondaryLog = value.Sender_Log.GetCurrentSecondaryLog(); 
            if (value.SecondaryLog != null)
            {
                // A secondary log already claimed by another primary log keeps its first pack, so
                // only that pack is notified through mDictSLog2Value.
                if (!mDictSLog2Value.ContainsKey(value.SecondaryLog))
                {
                    mDictSLog2Value.Add(value.SecondaryLog, value);
                }
                // A log already present as a primary key was requested when it was added, so a
                // second request is skipped to keep one request per log.
                if (!mDictLog2Value.ContainsKey(value.SecondaryLog))
                {
                    SublogLogRequested(value.SecondaryLog);
                }
            }

            if (availabilityChanged)
            {
                value.CallHandlers(LogValueTypeChangedKind.Availability);
            }
        }



        #region Журналы

		protected LogValueTypeChangedHandlerPack()
		{
		}

        /// <summary>
        /// Обработчик внутреннего класса для передачи адресата 
        /// и обнаружения недостижимых обработчиков событий.
        /// </summary>
        private class LogValueTypeChangedHandlerPackValue
        {
            public LogValueTypeChangedHandlerPack Holder;
            public Log_base Sender_Log;

            public Log_base SecondaryLog;
            public event EventHandler<LogValueTypeChangedEventArgs> Handlers;

            public bool HasReferences()
            {
                return Handlers != null;
            }

            public void CallHandlers(LogValueTypeChangedKind kind)
            {
                // The sender is the connector, not the log; the log travels in the event args.
                Handlers?.Invoke(Holder.ValueType,
                                              new LogValueTypeChangedEventArgs(kind,
                                                            Sender_Log, Holder.ValueType));
            }
        }
        #endregion
    }


    /// <summary>
    /// Пример простейшего производного от 'LogValueTypeChangedHandlerPack' класса,
    /// который ведёт мониторинг, но не ведёт запись.
    /// </summary>
    public class LogTypeChangedHandlerPackValue : LogValueTypeChangedHandlerPack,
	    IDataRowsLogConnectorStorage, IWeakDelegateHandlersUnbinder
	{
        IDataRowsConnector mDataRowsConnector;
        public IDataRowsConnector DataRowsConnector
        {
            get { return mDataRowsConnector; }
            set { mDataRowsConnector = value; }
        }

		#region IDataRowsLogConnectorStorage

		/// <summary>
		/// Преобразование вызова 'SublogLogRequested' в вызов 'RequestDataRowsLogUpdate'
		/// </summary>
        protected override void SublogLogRequested(Log_base log)
        {
	        if (DataRowsConnector == null)
	        {
		        return;
	        }
	        // Without a connector, requests and stops are dropped, so a connector assigned later
	        // receives no requests for logs already tracked.
	        DataRowsConnector.RequestUpdatesForLog(log, SublogValueTypeChanged);
        }

        /// <summary>
        /// Преобразование вызова 'SublogLogRequestStoped' в вызов 'StopDataRowsLogUpdate'
        /// </summary>
        protected override void SublogLogRequestStoped(Log_base log)
        {
	        if (DataRowsConnector == null)
	        {
		        return;
	        }
	        DataRowsConnector.StopUpdatesForLog(log, SublogValueTypeChanged);
        }

		#endregion IDataRowsLogConnectorStorage

        /// <summary>
        /// Приём вызова 'DataRowsLogChangedHandler'
        /// </summary>
        private void SublogValueTypeChanged(object sender, LogValueTypeChangedEventArgs e)
        {
            // The connector reports the sublog itself, and the base class routes it to the primary
            // and secondary packs that hold it.
            OnLogValueTypeChanged(e.Kind, e.LogValueTyped);
        }

        # region LoggedDataGrid

        public LogTypeChangedHandlerPackValue()
		{
		
		}

		#endregion LoggedDataGrid
	}
}
