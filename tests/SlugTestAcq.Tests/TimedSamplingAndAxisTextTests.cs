/*
 * Runs the timed sampler at two rates and checks its start and stop events and its tick times. It
 * then checks that the axis type converter exposes Min, Max and a derived Range, and that these
 * follow edits made to the axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SlugTestAcq;
using DigitalIO;
using Fennoro.Components.Graphing;
using Xunit;

public class TimedSamplingAndAxisTextTests
{
	[Fact]
	public void TicksReportTheirTimeAtTheFrequencyAndTheFrequencyIsRefusedWhileRunning()
	{
		var checker = new TimeRateChecker();
		var events = new List<string>();
		var times = new List<float>();
		checker.Started += (o, e) => events.Add("Started");
		checker.Stopped += (o, e) => events.Add("Stopped");
		checker.Sampled += (o, t) => { lock (times) times.Add(t); };
		checker.SetFrequency(10);

		checker.Toggle();
		checker.start();             // already running: no second loop
		// Ticks are added under a lock because they come from outside the test thread; the test
		// allows up to five seconds for three of them.
		Assert.True(SpinWait.SpinUntil(() => { lock (times) return times.Count >= 3; }, 5000));
		Assert.True(checker.Running);
		Assert.Throws<InvalidOperationException>(() => checker.SetFrequency(4));
		checker.Toggle();

		Assert.False(checker.Running);
		Assert.Equal(new[] { "Started", "Stopped" }, events);
		// At 10 Hz, the n-th tick reports n / 10 seconds.
		lock (times)
			Assert.Equal(new[] { 0.1f, 0.2f, 0.3f }, times.OrderBy(t => t).Take(3));

		// At 1000 Hz ticks fall behind their targets; a late tick runs at once.
		checker.SetFrequency(1000);
		checker.Toggle();
		Assert.True(SpinWait.SpinUntil(() => { lock (times) return times.Count >= 1000; }, 5000));
		checker.Toggle();
	}

	[Fact]
	public void AnAxisExpandsIntoMinMaxAndRangeAndAnEditThroughThemReachesTheAxis()
	{
		var converter = new AxisConverter();
		var axis = new SingleLineGraph().XAxis;
		axis.Min = 2f;
		axis.Max = 7f;

		Assert.True(converter.GetPropertiesSupported());
		var properties = converter.GetProperties(axis);
		// Range is Max - Min: 7 - 2 = 5, and after Max is set to 12 it becomes 12 - 2 = 10.
		Assert.Equal(new object[] { 2f, 7f, 5f }, new[] { "Min", "Max", "Range" }.Select(name => properties[name].GetValue(axis)));
		Assert.True(properties["Range"].IsReadOnly);

		properties["Max"].SetValue(axis, 12f);
		Assert.Equal(12f, axis.Max);
		Assert.Equal(10f, properties["Range"].GetValue(axis));
	}
}
