/*
 * Drives the main form and its SerialSensor against a Logger, whose Log text the tests search for
 * the commands received and for the port closing. The form's private controls, fields and click
 * handlers are named to Kit as strings, so renaming one of them breaks these tests without a
 * compile error. Kit.Pump waits on a condition and returns whether it came true, which is how
 * asynchronous connecting and closing are awaited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DigitalIO;
using Fennoro.Components.Graphing;
using SlugTestAcq;
using Xunit;

// Start, connect, not found and retry, units, About and Exit; SerialSensor's line rules.
public class ConnectionTests
{
	[Fact]
	public void StartShowsConnectingThenFindsTheLoggerAndEnablesStart()
	{
		using (var logger = new Logger())
		using (var form = new SlugTestAcq.SlugTestAcq())
		{
			var connect = Kit.Get<Button>(form, "refreshButton");
			Assert.False(connect.Enabled);
			// Before the form is shown, the connect button is disabled and shows string-table
			// entry 302, which StringTable.Get returns as the text "302".
			Assert.Equal("302", connect.Text);
			form.Show();
			// Connecting is complete once the start button is enabled and the connect button is
			// hidden.
			Assert.True(Kit.Pump(() => Kit.Get<Button>(form, "startButton").Enabled && !connect.Visible));
			Assert.Contains("received 'SET 1234 CD 00 04'", logger.Log);
		}
	}

	[Fact]
	public void WithoutTheLoggerTheScanReportsNotFoundAndARetryFindsItOnceStarted()
	{
		using (var sensor = new SerialSensor())
		{
			int found = 0, missing = 0;
			sensor.DeviceFound += (s, e) => found++;
			sensor.DeviceNotFound += (s, e) => missing++;
			sensor.ConfigurePort();
			// With no Logger present, the scan raises DeviceNotFound once; ConfigurePort is called
			// again inside the using, and that finds the device.
			Assert.True(Kit.Pump(() => missing == 1));
			using (new Logger())
			{
				sensor.ConfigurePort();
				Assert.True(Kit.Pump(() => found == 1));
			}
		}
	}

	[Fact]
	public void AUnitSwitchRedrawsBothLinesWhereTheyMeetAndAfterStopTheStoredSession()
	{
		using (var form = Kit.ConnectedForm())
		{
			form.Started = true;
			// Recording is switched on between the first and second points and off between the
			// second and third.
			Kit.Point(form, 1f, 0.3f);
			Kit.Set(form, "Recording", true);
			Kit.Point(form, 2f, 0.4f);
			Kit.Set(form, "Recording", false);
			Kit.Point(form, 3f, 0.5f);
			var blue = Kit.Get<GraphLine>(form, "blueLine");
			var red = Kit.Get<GraphLine>(form, "redLine");
			var data = Kit.Get<List<PressureRefs>>(form, "graphData");

			// The point after each record switch stands on both lines; no point keeps the old unit.
			Kit.Click(form, "MeasureInMetersButton_Click");
			// Maps each stored time to its metre value, so every drawn point can be checked
			// against the stored data.
			var meters = data.ToDictionary(d => d.Time, d => d.Meters);
			foreach (var line in new[] { blue, red })
				Assert.All(line.GetPoints().Where(p => !float.IsNaN(p.Y)), p => Assert.Equal(meters[p.X], p.Y));
			// The red line starts at the point where recording began and ends at the first point
			// after it stopped.
			Assert.Equal(new[] { 2f, 3f }, red.GetPoints().Where(p => !float.IsNaN(p.Y)).Select(p => p.X));

			form.Started = false;
			// Stopping ends the device's averaging and clears the lines, but keeps the points.
			Assert.False(Kit.Get<bool>(Kit.Get<SerialSensor>(form, "serialSensor"), "recording"));
			Assert.Empty(blue.GetPoints());

			Kit.Click(form, "MeasureInFeetButton_Click");
			// After stopping, the feet switch redraws the blue line from every stored point, in
			// stored order.
			Assert.Equal(data.Select(d => new PointF(d.Time, d.Feet)), blue.GetPoints());
			Assert.True(Kit.Get<ToolStripMenuItem>(form, "feetMenu").Checked);
			Assert.False(Kit.Get<ToolStripMenuItem>(form, "metersMenu").Checked);
			Assert.Equal("118", Kit.Get<SingleLineGraph>(form, "graph").YAxis.UnitText);
		}
	}

	[Fact]
	public void ExitSendsClearBeforeThePortClosesAndAboutHasAVersion()
	{
		// The assembly's informational version is the text the About box relies on.
		Assert.Equal("1.0.0", typeof(SlugTestAcq.SlugTestAcq).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
		using (var logger = new Logger())
		{
			var form = new SlugTestAcq.SlugTestAcq();
			form.Show();
			Assert.True(Kit.Pump(() => Kit.Get<Button>(form, "startButton").Enabled));
			Kit.Click(form, "ExitButton_Click");
			Assert.True(form.IsDisposed);
			Assert.True(Kit.Pump(() => logger.Log.Contains("port closed")));
			// The CLR command must appear in the log at or after index 0 and no later than "port
			// closed", so it was received before the port closed.
			Assert.InRange(logger.Log.IndexOf("received 'CLR 1234'"), 0, logger.Log.IndexOf("port closed"));
		}
	}

	[Fact]
	public void LinesAverageOverTenByFrequencyAndABadChecksumTakesOneSlotUnraised()
	{
		using (var sensor = new SerialSensor())
		{
			var points = new List<PointF>();
			var values = new List<float>();
			sensor.PointAveraged += (s, p) => points.Add(p);
			sensor.ValueReceived += (s, v) => values.Add(v);
			// Marks the sensor connected so that ProcessLine handles lines without an open port.
			Kit.Set(sensor, "connected", true);
			Action<string> line = text => Kit.Call(sensor, "ProcessLine", text);

			// The second and third fields join as hex 0x1234, and the fourth is their byte sum,
			// 0x12 + 0x34 = 0x46. The value is 0x1234 × 7.629511e-05, and no point is made because
			// recording is off.
			line("0\t12\t34\t46\tx");
			Assert.Equal(0x1234 * 7.629511e-05f, values.Single());
			Assert.Empty(points);

			// Frequency 2: a window of 10 / 2 = 5 lines; X counts the lines since the start × 0.1.
			sensor.Frequency = 2;
			sensor.StartRecording();
			for (int i = 0; i < 5; i++)
				line("1\t12\t34\t46\tx");
			// Five lines give X = 5 × 0.1 = 0.5, and the average of five equal readings is the
			// reading itself.
			Assert.Equal(new PointF(0.5f, values[0]), points.Single());

			// Frequency 5: a window of 2, whose first slot goes to a line whose checksum should be
			// 10; that reading is not raised.
			sensor.Frequency = 5;
			// StartRecording again restarts the line count, so the next X is counted from zero.
			sensor.StartRecording();
			// 0x00 + 0x10 = 0x10, so a checksum field of 99 fails; the line still fills one slot
			// of the window of 2.
			line("2\t00\t10\t99\tx");
			Assert.Single(points);
			line("3\t12\t34\t46\tx");
			// The good line fills the second slot, giving X = 2 × 0.1 = 0.2. Values hold 1 + 5 + 1
			// = 7 readings because the bad line raised none.
			Assert.Equal(new PointF(0.2f, values[0]), points[1]);
			Assert.Equal(7, values.Count);
		}
	}
}
