/*
 * Declares an internal enum with two length units, feet and millimetres.
 */
namespace SlugTestAcq
{
	internal enum SlugTestUnits
	{
		Feet,
		Millimeter
	}
}
