/*
 * Tests how a handler pack and log value sources subscribe a connector to a log and to that log's
 * current secondary log, and how connector reports reach handlers. TestConnector records each
 * request as "+name" and each stop as "-name", and keeps one combined handler per log; its Report
 * calls that handler with an Availability change. TestLog switches its secondary through Select,
 * and TypesAvailable decides whether the log is followed at all. xUnit builds a new class instance
 * for each test, so every test starts with empty logs, a new pack and a new connector.
 */
using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;
using SlugTestAcq;
using Xunit;

public class LogChangeNotificationTests
{
	// Test doubles for what the caller hands in: a log, a connector (also used as a sensor) and a
	// sensor provider.
	class TestLog : Log_base, ILogTypeSet
	{
		/// <summary>
		/// When false, the pack ignores the log entirely, as the test on unavailable types shows.
		/// </summary>
		public bool TypesAvailable = true;
		Log_base secondary;
		public override Log_base GetCurrentSecondaryLog() { return secondary; }
		public override ILogTypeSet GetLogTypes() { return this; }
		public bool OrSubLogAreAvailableForLogType(IDataRowsConnector connector) { return TypesAvailable; }
		/// <summary>
		/// The secondary is stored before the change is raised, so listeners that read
		/// GetCurrentSecondaryLog see the new one.
		/// </summary>
		public void Select(Log_base log) { secondary = log; OnSecondaryLogChanged(); }
	}

	class TestConnector : IDataRowsConnector
	{
		public readonly HashSet<Log_base> Available = new HashSet<Log_base>();
		public readonly List<string> Calls = new List<string>();
		readonly Dictionary<Log_base, EventHandler<LogValueTypeChangedEventArgs>> handlers =
			new Dictionary<Log_base, EventHandler<LogValueTypeChangedEventArgs>>();
		readonly Dictionary<Log_base, string> names;

		public TestConnector(Dictionary<Log_base, string> names) { this.names = names; }
		public void RequestUpdatesForLog(Log_base log, EventHandler<LogValueTypeChangedEventArgs> handler)
		{
			Calls.Add("+" + names[log]);
			// For a log seen for the first time h is null, and null + handler is the handler
			// itself.
			handlers.TryGetValue(log, out var h);
			handlers[log] = h + handler;
		}
		public void StopUpdatesForLog(Log_base log, EventHandler<LogValueTypeChangedEventArgs> handler)
		{
			Calls.Add("-" + names[log]);
			// Assumes the log was requested before; for a log never requested, the dictionary
			// indexer throws KeyNotFoundException.
			handlers[log] -= handler;
		}
		public bool IsAvailableForLog(Log_base log) { return Available.Contains(log); }
		public void Report(Log_base log)
		{
			handlers.TryGetValue(log, out var h);
			// A log with no handlers left, or none ever, is reported to nobody.
			h?.Invoke(this, new LogValueTypeChangedEventArgs(LogValueTypeChangedKind.Availability, log, this));
		}
	}

	class TestProvider : SensorProvider
	{
		public IDataRowsConnector[] Sensors;
		public override IEnumerable<IDataRowsConnector> GetSensors() { return Sensors; }
	}

	readonly TestLog a = new TestLog(), b = new TestLog(), c = new TestLog();
	readonly TestConnector connector;
	/// <summary>
	/// One connector serves as both value type and data-rows connector, so requests and reports go
	/// through the same object.
	/// </summary>
	readonly LogTypeChangedHandlerPackValue pack = new LogTypeChangedHandlerPackValue();
	readonly List<string> heard = new List<string>();

	public LogChangeNotificationTests()
	{
		connector = NewConnector();
		pack.ValueType = connector;
		pack.DataRowsConnector = connector;
	}

	TestConnector NewConnector()
	{
		return new TestConnector(new Dictionary<Log_base, string> { { a, "a" }, { b, "b" }, { c, "c" } });
	}

	/// <summary>
	/// Anything that is neither a nor b, null included, is named "c".
	/// </summary>
	string Name(Log_base log) { return log == a ? "a" : log == b ? "b" : "c"; }

	EventHandler<LogValueTypeChangedEventArgs> Handler(string tag)
	{
		// Every handler checks that the connector is the sender and records "tag:log:kind" in
		// heard.
		return (s, e) =>
		{
			Assert.Same(connector, s);
			heard.Add(tag + ":" + Name(e.LogValueTyped) + ":" + e.Kind);
		};
	}

	[Fact]
	public void PackRequestsTheLogAndItsSecondaryAndPassesAConnectorReportToTheHandler()
	{
		a.Select(b);
		connector.Available.Add(b);
		// The first handler for a requests a, then its secondary b.
		pack.AddLogChangedHandler(a, Handler("h"));

		Assert.Equal(new[] { "+a", "+b" }, connector.Calls);
		Assert.Equal(new[] { "h:a:Availability" }, heard); // no secondary before, an available one now
		heard.Clear();

		// A report for a reaches the handler directly.
		connector.Report(a);
		Assert.Equal(new[] { "h:a:Availability" }, heard);
	}

	[Fact]
	public void CombinedSourceDrivesBothSourcesFollowsTheSecondaryAndForwardsReports()
	{
		var primarySensor = NewConnector();
		var secondarySensor = NewConnector();
		primarySensor.Available.Add(a);
		secondarySensor.Available.Add(b);
		secondarySensor.Available.Add(c);
		var provider = new TestProvider { Sensors = new IDataRowsConnector[] { primarySensor, secondarySensor } };
		// Both sources use one provider. The primary source follows the log and the secondary
		// source follows the log's secondary, and each subscribes only the sensors available for
		// its own log.
		var combined = new CombinedLogValueSource(new LogValueSource(provider), new LogValueSource(provider));
		var forwarded = new List<Log_base>();
		combined.ValueTypeChanged += (s, e) => { Assert.Same(combined, s); forwarded.Add(e.LogValueTyped); };

		a.Select(b);
		combined.Log = a;
		Assert.Equal(new[] { "+a" }, primarySensor.Calls);
		Assert.Equal(new[] { "+b" }, secondarySensor.Calls);

		a.Select(c);
		// Only the secondary sensor changes: b is stopped and c is requested.
		Assert.Equal(new[] { "+b", "-b", "+c" }, secondarySensor.Calls);

		primarySensor.Report(a);
		secondarySensor.Report(b);
		secondarySensor.Report(c);
		// b was stopped, so its report is not forwarded; a and c are forwarded with combined as
		// the sender.
		Assert.Equal(new Log_base[] { a, c }, forwarded);
	}

	[Fact]
	public void LogsWhoseTypesAreNotAvailableAreIgnored()
	{
		a.TypesAvailable = false;
		pack.AddLogChangedHandler(a, Handler("h"));
		connector.Report(a);

		// Not even a request is made, so the later report reaches no one.
		Assert.Empty(connector.Calls);
		Assert.Empty(heard);
	}

	[Fact]
	public void SourceSubscribesOnlyAvailableSensorsAndUnsubscribesThemUnderTheOldLog()
	{
		var sensor = NewConnector();
		var other = NewConnector();
		sensor.Available.Add(a);
		other.Available.Add(b);
		var source = new LogValueSource(new TestProvider { Sensors = new IDataRowsConnector[] { sensor, other } });

		source.Log = a;
		source.Log = b;

		// The sensor is stopped for a when the log changes, even though it is not available for b;
		// other is requested for b only.
		Assert.Equal(new[] { "+a", "-a" }, sensor.Calls);
		Assert.Equal(new[] { "+b" }, other.Calls);
	}

	[Fact]
	public void SwitchingTheSecondaryMovesTheRequestAndReportsOnlyAChangeOfAvailability()
	{
		connector.Available.Add(b);
		connector.Available.Add(c);
		a.Select(b);
		pack.AddLogChangedHandler(a, Handler("h"));
		heard.Clear();
		connector.Calls.Clear();

		a.Select(c);                 // available to available: nothing heard
		// Switching the secondary stops b and requests c.
		Assert.Equal(new[] { "-b", "+c" }, connector.Calls);
		Assert.Empty(heard);

		connector.Available.Remove(b);
		// The secondary is now unavailable where it was available before, so this is the one
		// switch that is reported.
		a.Select(b);                 // available to unavailable
		Assert.Equal(new[] { "-b", "+c", "-c", "+b" }, connector.Calls);
		Assert.Equal(new[] { "h:a:Availability" }, heard);
	}

	[Fact]
	public void OnlyTheLastHandlerStopsUpdatesAndNotForALogStillUsedAsSecondary()
	{
		EventHandler<LogValueTypeChangedEventArgs> h1 = Handler("1"), h2 = Handler("2"), hb = Handler("b");
		a.Select(b);
		pack.AddLogChangedHandler(a, h1);
		pack.AddLogChangedHandler(a, h2);
		pack.AddLogChangedHandler(b, hb);
		// The second handler for a adds no request, and neither does b's handler, because b is
		// already requested as a's secondary.
		Assert.Equal(new[] { "+a", "+b" }, connector.Calls);

		pack.RemoveLogChangedHandler(a, h1);
		pack.RemoveLogChangedHandler(b, hb);  // b is still a's secondary
		Assert.Equal(new[] { "+a", "+b" }, connector.Calls);

		pack.RemoveLogChangedHandler(a, h2);  // a's last handler also releases its secondary
		// Removing a's last handler stops a, then its secondary b.
		Assert.Equal(new[] { "+a", "+b", "-a", "-b" }, connector.Calls);

		a.Select(c);                          // no longer followed
		// Neither the new secondary nor this report reaches the connector or any handler.
		connector.Report(a);
		Assert.Equal(new[] { "+a", "+b", "-a", "-b" }, connector.Calls);
		Assert.Empty(heard);
	}

	[Fact]
	public void AConnectorReportReachesThePacksHoldingTheLogAsPrimaryOrSecondary()
	{
		a.Select(b);
		pack.AddLogChangedHandler(a, Handler("a"));
		pack.AddLogChangedHandler(b, Handler("b"));
		pack.AddLogChangedHandler(c, Handler("c"));
		c.Select(b);                // c selects a's secondary too, then leaves it
		c.Select(null);

		// A single report for b.
		connector.Report(b);

		// b's own pack first, then a's pack, which holds b as secondary and names a, its own log.
		Assert.Equal(new[] { "b:b:Availability", "a:a:Availability" }, heard);
	}
}
