namespace SlugTestAcq
{
	/// <summary>
	/// A source of log value changes; nothing calls through it, so it declares no members.
	/// </summary>
	public interface ILogValueSource
	{
	}
}
