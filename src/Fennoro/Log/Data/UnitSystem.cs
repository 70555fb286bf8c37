namespace Fennoro.Log.Data
{
	/// <summary>
	/// The systems of units that unit settings choose between; Imperial is the enum's default.
	/// </summary>
	public enum UnitSystem
	{
		Imperial,
		Metric
	}

	/// <summary>
	/// The kind of quantity a unit measures: None for a column with no unit, any other value for
	/// the caller's units.
	/// </summary>
	public enum UnitType
	{
		None
	}
}
