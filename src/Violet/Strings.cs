namespace Violet.Strings
{
	/// <summary>
	/// Keys of the velocity columns that the value-type registry resolves; each is named after its field.
	/// </summary>
	public static class Columns
	{
		public const string Velocity = "Velocity";
		public const string Axle_Speed = "Axle_Speed";
		public const string Velocity_Index = "Velocity_Index";
		public const string Index_Velocity = "Index_Velocity";
	}

	public static class RegexTemplates
	{
		/// <summary>
		/// The column number in a key.
		/// </summary>
		public const string ViolaColumnNumber = @"\d+";
	}
}
