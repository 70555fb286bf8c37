namespace SlugTestAcq
{
	/// <summary>
	/// A source of log value changes.
	/// </summary>
	public interface ILogValueSource
	{
	}
}
