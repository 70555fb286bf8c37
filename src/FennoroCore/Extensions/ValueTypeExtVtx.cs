using System.Collections.Generic;
using System.Linq;
using IColumn = DRARENEX.MeasuredValueType;
using DRARENEX;
using IUnitProvider = DRARENEX.Unit;
using Fennoro.Log.Data;
using IUnitData = DRARENEX.UnitEntry;
using System.Runtime.CompilerServices;
using ILog = Fennoro.Log.Data.LogType;
using System;

namespace FennoroCore.Extensions
{
    public static class ValueTypeExtVtx
    {
        #region IsAvailableForLog()

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailableForLog(this IColumn valueType, IAcquisitionLog log)
        {
            if (valueType == null)
            {
                return false;
            }

            // True if the column is available in any log related to log, as returned by
            // GetRelatedLogs.
            return AcquisitionLogExtensions.GetRelatedLogs(log).Any(l => valueType.IsAvailableForLog(l));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailableForLog(this IColumn valueType, List<IAcquisitionLog> logs)
        {
            return logs.Any(l => valueType.IsAvailableForLog(l));
        }

        #endregion IsAvailableForLog()

        #region GetPrecision()

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetPrecision(this IColumn a, IUnitProvider b)
        {
            // The provider must share the column's unit type, otherwise the lookup key makes no
            // sense and an ArgumentException is thrown.
            if (b.UnitType != a.UnitType)
            {
                throw new ArgumentException($"The [{nameof(b)}] argument must contain the same UnitType as the conversion instance this method is called on.");
            }

            IUnitData data = null;

            if (a.UnitParams.TryGetValue(b, out data))
            {
                return data.Precision;
            }

            // -1 means the column has no precision stored for this unit.
            return -1;
        }

        #endregion GetPrecision()

        #region GetConverter()

        /// <summary>
        /// Initializes and returns a new instance of the <see cref="IUnitConverter"/> interface that can be used to
        /// convert and format units and values, using this instance's <see cref="IColumn"/> as the initial state.
        /// </summary>
        /// <param name="initializer">A method that will be called on the created instance to initialize it an initial state when it is created.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnitConverter GetConverter(this IColumn valueType, Action<IColumn, IUnitConverter> initializer)
        {
            // Captures the column so the two-argument initializer can read its English or metric
            // unit.
            return valueType.GetConverter(c => initializer.Invoke(valueType, c));
        }

        /// <summary>
        /// Initializes and returns a new instance of the <see cref="IUnitConverter"/> interface that can be used to
        /// convert and format units and values, using this instance's <see cref="IColumn"/> as the initial state.
        /// </summary>
        /// <param name="initializer">A method that will be called on the created instance to initialize it an initial state when it is created.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnitConverter GetConverter(this IColumn valueType, Action<IUnitConverter> initializer)
        {
            var converter = valueType.GetConverter();
            // The initializer runs before the converter is returned, so callers get it already set
            // up.
            initializer.Invoke(converter);
            return converter;
        }

        /// <summary>
        /// Returns a new instance of the <see cref="IUnitConverter"/> interface that can be used to
        /// convert units and values (using English/customary units as the converter's current unit), using this instance's <see cref="IColumn"/> as the initial state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnitConverter GetEnglishConverter(this IColumn valueType)
        {
            return valueType.GetConverter((vt, c) => c.CurrentUnit = vt.EnglishUnit);
        }

        /// <summary>
        /// Returns a new instance of the <see cref="IUnitConverter"/> interface that can be used to
        /// convert units and values (using metric/SI units as the converter's current unit), using this instance's <see cref="IColumn"/> as the initial state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IUnitConverter GetMetricConverter(this IColumn valueType)
        {
            return valueType.GetConverter((vt, c) => c.CurrentUnit = vt.MetricUnit);
        }

        #endregion GetConverter()

        #region OrderByLogs()

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailableForLogType(this IColumn valueType, IAcquisitionLog log)
        {
            // The parent's log type is checked as a fallback; a log without a parent passes null.
            return valueType.IsAvailableForLogType(log.GetLogType(), log.GetParent() == null ? null : log.GetParent().GetLogType());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailableForLogType(this IColumn valueType, ILog logType)
        {
            return valueType.IsAvailableForLogType(logType, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAvailableForLogType(this IColumn valueType, ILog logType, ILog parentLogType)
        {
            var column = valueType as ColumnValueType;
            if (column != null)
            {
                // A column of the log's own general column type, or one related by unit
                // conversion, is never offered for that log type.
                if (column.ColumnType == logType.General.GetColumnType() || column.ParentRel == Fennoro.Log.Data.ColumnTypeRel.ConvUnits)
                {
                    return false;
                }
            }

            // The parent log type, when given, also makes the column available.
            return LogExtensions.IsAvailableForLog(logType, valueType) || (parentLogType != null && LogExtensions.IsAvailableForLog(parentLogType, valueType));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<IColumn> OrderByLogs(this IEnumerable<IColumn> query, params ILog[] logTypes)
        {
            return query.OrderBy(vt => vt, new Comparer(logTypes.Where((ILog lt) => lt != null)));
        }

        /// <summary>
        /// Chain of comparers, one per log type in the order given; earlier logs take priority over
        /// later ones.
        /// </summary>
        private class Comparer : IComparer<IColumn>
        {
            private readonly ILog _log;
            private readonly Comparer _inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Comparer(IEnumerable<ILog> logTypes)
            {
                // Throws if the list is empty, so OrderByLogs needs at least one non-null log
                // type; nulls are removed before this.
                _log = logTypes.First();
                var inner = logTypes.Skip(1);
                // Skip is lazy and is re-enumerated here, so logTypes should be a stable sequence.
                _inner = inner.Any() ? new Comparer(inner) : null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(IColumn a, IColumn b)
            {
                // Reference equality only; equal but distinct columns go through the full
                // comparison.
                if ((object)a == (object)b)
                {
                    return 0;
                }

                var columnA = a as ColumnValueType;
                var columnB = b as ColumnValueType;

                if (columnA != null && columnB != null)
                {
                    // Both sides are plain columns of a ColumnValueType: the first log that
                    // defines either column type wins, and within one log the position in its
                    // column order decides. When no log has either, the raw short values of the
                    // column types decide. Columns of the same column type compare equal.
                    return compareWhere(columnA.ColumnType, columnB.ColumnType,
                                        (lt, ct) => lt.GetColumns().ContainsKey(ct),
                                        (lt, ct1, ct2) => lt != null ? lt.GetColOrders().IndexOf(ct1).CompareTo(lt.GetColOrders().IndexOf(ct2)) : ((short)ct1).CompareTo((short)ct2));
                }
                else if (columnA != null)
                {
                    // A ColumnValueType against any other column: the column type is checked
                    // against each log's columns first, so it wins ties inside the same log.
                    return compareIfColumnUnavailable(columnA.ColumnType, b);
                }
                else if (columnB != null)
                {
                    // Negated so the ColumnValueType is always passed first and the result still
                    // reads from a's side.
                    return -compareIfColumnUnavailable(columnB.ColumnType, a);
                }
                // Neither side is a ColumnValueType: the first log where either is available wins,
                // and otherwise, or within the same log, SortKey decides with ordinal-free string
                // comparison.
                return compareWhere(a, b, (lt, vt) => LogExtensions.IsAvailableForLog(lt, vt), (lt, vt1, vt2) => string.Compare(vt1.SortKey, vt2.SortKey));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private int compareWhere<TCompare>(TCompare a, TCompare b, Func<ILog, TCompare, bool> hasPredicate, Func<ILog, TCompare, TCompare, int> sameLogCompare)
            {
                // Whichever of a or b appears in this log first sorts first; both present falls
                // through to the in-log comparison for this log only.
                if (hasPredicate.Invoke(_log, a))
                {
                    if (hasPredicate.Invoke(_log, b))
                    {
                        return sameLogCompare.Invoke(_log, a, b);
                    }

                    return -1;
                }
                else if (hasPredicate.Invoke(_log, b))
                {
                    return 1;
                }

                if (_inner != null)
                {
                    return _inner.compareWhere(a, b, hasPredicate, sameLogCompare);
                }

                // No log matched: the comparison runs with a null log, so sameLogCompare must
                // handle null.
                return sameLogCompare.Invoke(null, a, b);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private int compareIfColumnUnavailable(ColumnType a, IColumn b)
            {
                if (_log.GetColumns().ContainsKey(a))
                {
                    return -1;
                }
                else if (LogExtensions.IsAvailableForLog(_log, b))
                {
                    return 1;
                }

                if (_inner != null)
                {
                    return _inner.compareIfColumnUnavailable(a, b);
                }

                // Neither log set knows either column, so the ColumnValueType sorts first.
                return -1;
            }
        }

        #endregion OrderByLogs()
    }
}
