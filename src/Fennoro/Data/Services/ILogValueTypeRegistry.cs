using Fennoro.Log.Data;
using System.Collections.Generic;

namespace Fennoro.Data.Services
{
	/// <summary>
	/// A registry of <see cref="LogValueType" />s. GetLogValueTypes is declared here so that callers
	/// reach it, not the extension method of the same name.
	/// </summary>
	public interface ILogValueTypeRegistry
	{
		IEnumerable<LogValueType> GetLogValueTypes();
	}
}
