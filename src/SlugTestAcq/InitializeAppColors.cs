namespace SlugTestAcq
{
	internal static class InitializeAppColors
	{
		/// <summary>
		/// The program keeps the system colours, so this sets none.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
