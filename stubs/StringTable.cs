// Stand-in for the obfuscator's hidden string table. The real table is not
// part of this source; every accessor below returns the id as invariant decimal text and decodes
// nothing. StringTable.Get, StringTable.Instance.Get, StringResources.Decoder.GetString and
// EADLBEEE….FFGMDMJ….HKJBGANG… are four shapes of that one table.
using System.Globalization;

internal static class StringTable
{
	public static readonly StringTableAccessor Instance = new StringTableAccessor();

	public static string Get(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}
}

internal sealed class StringTableAccessor
{
	public string Get(int id)
	{
		return StringTable.Get(id);
	}

	public string GetString(int id)
	{
		return StringTable.Get(id);
	}
}

internal static class StringResources
{
	public static readonly StringTableAccessor Decoder = StringTable.Instance;
}

namespace EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP
{
	internal static class FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA
	{
		public static string HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(int id)
		{
			return StringTable.Get(id);
		}
	}
}
