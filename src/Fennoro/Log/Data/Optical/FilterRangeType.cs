namespace Fennoro.Log.Data.Optical
{
	/// <summary>
	/// Kind of an optical filter range. The code names only RMS (scaled to 0–360); the other kinds
	/// (scaled to 0–1) reach it only as numbers cast from the stored Int32, so they have no names.
	/// RMS takes 0, the enum's default, since the code gives it no value.
	/// </summary>
	public enum FilterRangeType
	{
		RMS
	}
}
