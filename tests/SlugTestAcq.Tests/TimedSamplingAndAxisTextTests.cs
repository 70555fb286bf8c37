using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using AJPEJKFCJBCOMFAIBGOFAAOABBFBLMGFENIG;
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
		Assert.True(SpinWait.SpinUntil(() => { lock (times) return times.Count >= 3; }, 5000));
		Assert.True(checker.Running);
		Assert.Throws<InvalidOperationException>(() => checker.SetFrequency(4));
		checker.Toggle();

		Assert.False(checker.Running);
		Assert.Equal(new[] { "Started", "Stopped" }, events);
		lock (times)
			Assert.Equal(new[] { 0.1f, 0.2f, 0.3f }, times.OrderBy(t => t).Take(3));
	}

	[Fact]
	public void AnAxisBecomesOneLineOfTheHiddenFormatAndOtherValuesGoToTheBase()
	{
		var converter = new AxisConverter();
		var axis = new SingleLineGraph().XAxis;

		Assert.True(converter.CanConvertTo(null, typeof(string)));
		Assert.Equal("26004", converter.ConvertTo(null, CultureInfo.InvariantCulture, axis, typeof(string)));
		Assert.Equal("7", converter.ConvertTo(null, CultureInfo.InvariantCulture, 7, typeof(string)));
	}
}
