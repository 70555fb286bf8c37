/*
 * Writes one shear wave strike through each of three serializers into a temporary folder and
 * compares the resulting file text. Each test builds its strike with Strike, whose log supplies
 * the subfolder and the file prefix. The constructor sets the culture to invariant, and Dispose
 * restores it and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AcqLib.Optical;
using Fennoro.Log.Data.Seismic.ShearWave;
using Xunit;

public class ShearWaveExportTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "swexport-" + Guid.NewGuid().ToString("N"));
	readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

	public ShearWaveExportTests()
	{
		// Invariant culture keeps the decimal point a dot in the numbers the serializers write.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
	}

	public void Dispose()
	{
		Thread.CurrentThread.CurrentCulture = culture;
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
	}

	// 10 ft deep (3.048 m), direction North, log "Well7"; one list per channel.
	static ShearWaveStrike Strike(params float[][] channels)
	{
		var log = new ShearWaveLog { FileName = "Well7.swl", Client = "Client:Acme", OffsetX = 10, OffsetY = 0, Date = new DateTime(2020, 1, 2, 13, 45, 0) };
		// SampleRate 2 gives the 0.5 time step, and LogTime 2500 gives the strike time 2.5 in the
		// header.
		return new ShearWaveStrike
		{
			Depth = 10, Direction = "North", Gain = 6, SampleRate = 2, PretriggerTime = 0, LogTime = 2500,
			RawData = channels.Select(c => c.ToList()).ToArray(), ParentLog = log
		};
	}

	static string Lines(params string[] lines)
	{
		return string.Join(Environment.NewLine, lines);
	}

	[Fact]
	public void LogFileWritesHeaderAndFirstThreeChannelsWithoutTrailingNewline()
	{
		var strike = Strike(new[] { 1f, 2f }, new[] { 3f, 4f }, new[] { 5f, 6f }, new[] { 7f, 8f });
		// The file name is made of the log name, the depth in metres, the first letter of the
		// direction and the index passed in.
		LogFileSerializer.Serialize(dir, strike.ParentLog, strike, 2);

		// Header lines end in Environment.NewLine but data rows end in \n, and only the first
		// three of the four channels are written.
		Assert.Equal(Lines("Strike time: 2.5", "Strike depth: 3.048", "Location X: 3.048", "Location Y: 0", "~A", "") + "1 3 5\n2 4 6",
			File.ReadAllText(Path.Combine(dir, "Well7", "Well7_3.048_N_2.las")));
	}

	[Fact]
	public void LogFilePadsMissingChannelsWithZero()
	{
		var strike = Strike(new[] { 1f });
		LogFileSerializer.Serialize(dir, strike.ParentLog, strike, 0);

		Assert.EndsWith("~A" + Environment.NewLine + "1 0 0", File.ReadAllText(Path.Combine(dir, "Well7", "Well7_3.048_N_0.las")));
	}

	[Fact]
	public void CompleteLogFileWritesLasHeaderThenCommaSeparatedChannels()
	{
		var strike = Strike(new[] { 1f, 2f }, new[] { 3f, 4f });
		strike.PretriggerTime = 125;
		// PRET is the pretrigger as a percentage of LogTime: 125 / 2500 × 100 = 5.
		CompleteLogFileSerializer.Serialize(dir, strike.ParentLog, strike, 1);

		var text = File.ReadAllText(Path.Combine(dir, "Well7", "Well7_3.048_N_1.las"));
		var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
		Assert.Equal("~Version_Information", lines[0]);
		Assert.Contains("COMP.                     Acme: Client", lines);
		Assert.Contains("DATE.                     01/02/2020: Date", lines);
		Assert.Contains("XCORD.                   3.048: Location by X", lines);
		Assert.Contains("UWI .                   Well7: Well", lines);
		Assert.Contains("SDEP.                     3.048: Strike depth", lines);
		Assert.Contains("PRET.                     5: Pre-acquisition percentage", lines);
		Assert.Contains("STEP.                     0.5: Sample rate", lines);
		Assert.EndsWith(Lines("~Ascii", "1,3", "2,4", ""), text);
	}

	[Fact]
	public void CompleteTrackFileWritesDepthThenTimeAndFirstChannelIntoTheGivenFolder()
	{
		var strike = Strike(new[] { 1f, 2f, 3f }, new[] { 9f, 9f, 9f });
		var target = Path.Combine(dir, "flat");
		// With false, the file goes straight into target rather than into a subfolder named after
		// the log.
		CompleteTrackFileSerializer.Serialize(target, strike.ParentLog, strike, 3, false);

		Assert.Equal(Lines("Strike depth: 3.048", "0 1", "0.5 2", "1 3", ""),
			File.ReadAllText(Path.Combine(target, "Well7_3.048_N_3.las")));
	}

	[Fact]
	public void CompleteTrackFileStartsAtThePretriggerSampleWithTimeZero()
	{
		var strike = Strike(new[] { 1f, 2f, 3f, 4f, 5f });
		strike.PretriggerTime = 1; // 2 samples a second × 1 → starts at sample 2
		CompleteTrackFileSerializer.Serialize(dir, strike.ParentLog, strike, 0);

		// Samples 1 and 2 are skipped, and time restarts at 0 in steps of 0.5.
		Assert.Equal(Lines("Strike depth: 3.048", "0 3", "0.5 4", "1 5", ""),
			File.ReadAllText(Path.Combine(dir, "Well7", "Well7_3.048_N_0.las")));
	}
}
