namespace Fennoro.Log.Data.Optical
{
	/// <summary>
	/// Kind of an optical filter range: RMS (0, scaled to 0–360), or another kind kept as its
	/// stored Int32 number (scaled to 0–1).
	/// </summary>
	public enum FilterRangeType
	{
		RMS
	}
}
