namespace Fennoro.Log.Data
{
	/// <summary>
	/// What changed about a log value type; the code names only a change of availability.
	/// </summary>
	public enum LogValueTypeChangedKind
	{
		Availability
	}
}
