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
	/// The kind of quantity a unit measures. The code names no kind and defines no unit (units come
	/// from the caller, who may use any value); None is the type of a column with no unit.
	/// </summary>
	public enum UnitType
	{
		None
	}
}
