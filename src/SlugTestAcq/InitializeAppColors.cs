namespace SlugTestAcq
{
	internal static class InitializeAppColors
	{
		/// <summary>
		/// The code names no colour scheme, so the program keeps the system colours and this sets
		/// nothing.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
