namespace Fennoro.Log.Data
{
	/// <summary>
	/// What changed about a log value type.
	/// </summary>
	public enum LogValueTypeChangedKind
	{
		Availability
	}
}
