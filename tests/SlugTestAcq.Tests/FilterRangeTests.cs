/*
 * Checks StaticFilterRange: scaling of raw values to a range by its kind, the round trip through
 * ToStream and FromStream, and the failure on a short stream.
 */
using System;
using System.IO;
using AcqLib.Filters;
using Fennoro.Log.Data.Optical;
using Xunit;

public class FilterRangeTests
{
	[Fact]
	public void RmsScalesRawTo360AndOtherKindsTo1()
	{
		// RMS scales against 255 to 360: 128 / 255 × 360 ≈ 180.706.
		var rms = new StaticFilterRange(128, 255, FilterRangeType.RMS);
		Assert.Equal(180.706, rms.Minimum, 3);
		Assert.Equal(360, rms.Maximum, 3);

		// Other kinds scale to 1: 51 / 255 = 0.2.
		var other = new StaticFilterRange(51, 255, (FilterRangeType)1);
		Assert.Equal(0.2, other.Minimum, 6);
		Assert.Equal(1, other.Maximum, 6);
	}

	[Fact]
	public void ToStreamAndFromStreamRoundTripRawValuesAndKind()
	{
		var range = new StaticFilterRange(10, 200, (FilterRangeType)2);
		var stream = range.ToStream();
		// Two raw values and the kind give a 12-byte stream; FromStream rejects the 8-byte stream
		// further down.
		Assert.Equal(12, stream.Length);

		var back = StaticFilterRange.FromStream(stream);
		Assert.True(back.IsSameAs(range));
		Assert.False(back.IsSameAs(new StaticFilterRange(10, 200, FilterRangeType.RMS)));
	}

	[Fact]
	public void ShortStreamThrowsInvalidOperationException()
	{
		Assert.Throws<InvalidOperationException>(() => StaticFilterRange.FromStream(new MemoryStream(new byte[8])));
	}
}
