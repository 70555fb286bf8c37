using Fennoro.Log.Data;
using System.Collections.Generic;

namespace FennoroCore.Extensions
{
    /// <summary>
    /// A log of an acquisition, of one log type, possibly within a parent log.
    /// </summary>
    public interface IAcquisitionLog
    {
        LogType GetLogType();

        IAcquisitionLog GetParent();
    }

    public static class AcquisitionLogExtensions
    {
        /// <summary>
        /// The log and its parents, nearest first.
        /// </summary>
        public static IEnumerable<IAcquisitionLog> GetRelatedLogs(IAcquisitionLog log)
        {
            for (IAcquisitionLog related = log; related != null; related = related.GetParent())
            {
                yield return related;
            }
        }
    }

    public static class LogExtensions
    {
        /// <summary>
        /// A log type has a value type when it is one of its columns.
        /// </summary>
        public static bool IsAvailableForLog(LogType logType, LogValueType valueType)
        {
            return logType.Visible(valueType);
        }
    }
}
