/*
 * Keeps one LogValueType per ValueTypeKey, with later Adds replacing earlier ones. Keys containing
 * the Velocity or Velocity_Index strings go through a registered VelocityColumnType, which builds
 * the value type from the number matched in the key; other keys are looked up directly.
 */
using Fennoro.Log.Data;
using System;
using System.Collections.Generic;

namespace Fennoro.Data.Services
{
	/// <summary>
	/// Represents a <see cref="LogValueType" /> registry.
	/// </summary>
	public class LogValueTypeRegistry : ILogValueTypeRegistry
	{
		#region Fields

		private Dictionary<string, LogValueType> _Entries;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Create new.
		/// </summary>
		public LogValueTypeRegistry() : base()
		{
			_Entries = new Dictionary<string, LogValueType>();
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Add or overwrite a value type.
		/// </summary>
		/// <param name="valueType"></param>
		public void Add(LogValueType valueType)
		{
			if (valueType == null) throw new ArgumentNullException();

			// Removing first lets a repeated key replace the old entry, since Dictionary.Add
			// throws on a duplicate key.
			if (_Entries.ContainsKey(valueType.ValueTypeKey)) _Entries.Remove(valueType.ValueTypeKey);
			_Entries.Add(valueType.ValueTypeKey, valueType);
		}

		/// <summary>
		/// Get all logvaluetypes.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<LogValueType> GetLogValueTypes()
		{
			// This is the dictionary's live value collection, so later Adds show up in it.
			return _Entries.Values;
		}

		public LogValueType GetValueTypeByKey(string key)
		{
			if (key == null) return null;

			// The Velocity check runs before the Velocity_Index check, and each applies only when
			// its matching column is registered; the regex-matched digits become the number passed
			// on.
			if (key.Contains(Violet.Strings.Columns.Velocity) && _Entries.TryGetValue(Violet.Strings.Columns.Axle_Speed, out LogValueType allVelCol)) return (allVelCol as VelocityColumnType).GetVelocityValueType(int.Parse(System.Text.RegularExpressions.Regex.Match(key, Violet.Strings.RegexTemplates.ViolaColumnNumber).Value));
			if (key.Contains(Violet.Strings.Columns.Velocity_Index) && _Entries.TryGetValue(Violet.Strings.Columns.Index_Velocity, out LogValueType allIdxCol)) return (allIdxCol as VelocityColumnType).GetVelocityValueType(int.Parse(System.Text.RegularExpressions.Regex.Match(key, Violet.Strings.RegexTemplates.ViolaColumnNumber).Value));

			// Unknown keys give null rather than throwing.
			return _Entries.TryGetValue(key, out var retval) ? retval : null;
		} // Special resolution of velovity columns.

		#endregion Methods
	}
}
