/*
 * Drives the setup wizard page by page and a connected main form point by point, reading and
 * setting private fields through the reflection helpers, then checks the two regulators'
 * conversions directly. The wizard test relies on the pages changing in step: a sensor and rate
 * choice on the first page, a zero taken from a line fed to the sensor on the second, and a file
 * name check on the third.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DigitalIO;
using Fennoro.Components.Graphing;
using SlugTestAcq;
using SlugTestAcq.Wizard;
using Xunit;

// The setup wizard, the point path of a live session, and the regulators' conversions.
// Stopping a session is in ConnectionTests (stop, then a unit switch redraws it).
public class SessionTests
{
	[Fact]
	public void WizardPagesPickSensorRateZeroAndFileAndFollowCanContinue()
	{
		using (var sensor = new SerialSensor())
		using (var wizard = new SlugTestSetup(sensor))
		{
			wizard.Show();
			Assert.True(Kit.Pump(() => Kit.Get<SetupPage>(wizard, "currentPage") != null));
			// Read afresh at each call, since the current page changes with every Next and Back.
			System.Func<object> page = () => Kit.Get<SetupPage>(wizard, "currentPage");
			var next = Kit.Get<Button>(wizard, "nextButton");
			var back = Kit.Get<Button>(wizard, "previousButton");
			var finish = Kit.Get<Button>(wizard, "finishButton");
			var cancel = Kit.Get<Button>(wizard, "cancelButton");

			// Page 1: channel 2 and 10 readings a second to start with; the button row fits.
			Assert.IsType<AdvancedChannelSelectionPage>(page());
			Assert.InRange(cancel.Left, 0, wizard.ClientSize.Width);
			Assert.Equal(10, wizard.Frequency);
			Assert.Equal("PR-2", wizard.Sensor.Name);
			Assert.True(next.Enabled && !finish.Enabled && !back.Enabled);
			// Checking channel 1 switches the wizard's sensor to PR-1, and the second rate button
			// sets the frequency to 2.
			Kit.Get<RadioButton>(page(), "channel1RadioButton").Checked = true;
			Kit.Get<RadioButton>(page(), "rate2RadioButton").Checked = true;
			Assert.Equal("PR-1", wizard.Sensor.Name);
			Assert.Equal(2, wizard.Frequency);

			// Page 2: the live reading from the device, stored by Set zero.
			next.PerformClick();
			// Marks the sensor connected without opening a port, so the line fed below counts as a
			// live reading.
			Kit.Set(sensor, "connected", true);
			Kit.Call(sensor, "ProcessLine", "0\t12\t34\t46\tx");
			Kit.Get<Button>(page(), "setZeroButton").PerformClick();
			// The fields 12 and 34 are expected to combine into the word 0x1234, which is then
			// scaled by the factor.
			Assert.Equal(0x1234 * 7.629511e-05f, wizard.ZeroValue);
			Assert.True(next.Enabled && back.Enabled && !finish.Enabled);

			// Page 3: Finish waits for a name from the save dialog, and refuses one whose file exists.
			next.PerformClick();
			Assert.IsType<FileNamePage>(page());
			Assert.False(finish.Enabled || next.Enabled);
			var dir = Kit.TempDir();
			wizard.FilePath = Path.Combine(dir, "run.dat");
			// Setting a full path splits it: FilePath reads back only the folder, and FileName
			// reads back the name without its extension.
			Assert.Equal(dir, wizard.FilePath);
			Assert.Equal("run", wizard.FileName);
			Assert.True(finish.Enabled);
			File.WriteAllText(wizard.FullPathName, "");
			// Invoked directly so the wizard re-checks the name against the file just created.
			Kit.Call(wizard, "UpdateButtons");
			Assert.False(finish.Enabled);

			back.PerformClick();
			Assert.IsType<ZeroPage>(page());
			cancel.PerformClick();
			Assert.Equal(DialogResult.Cancel, wizard.DialogResult);
		}
	}

	[Fact]
	public void ALivePointLosesTheZeroGoesThroughTheRegulatorAndKeepsA300SecondWindow()
	{
		using (var form = Kit.ConnectedForm())
		{
			// With a zero of 0.25 and a point of 1.25 volts, the stored reading is 1.25 - 0.25 =
			// 1.
			Kit.Set(form, "zeroValue", 0.25f);
			Kit.Set(form, "regulator", PressureRegulator.PR2);
			form.Started = true;
			Kit.Point(form, 2f, 1.25f);

			var expected = PressureRegulator.PR2.DigitalToPressure(2f, 1f, false);
			var data = Kit.Get<List<PressureRefs>>(form, "graphData").Single();
			Assert.Equal(new[] { 2f, 1f, expected.Feet, expected.Meters }, new[] { data.Time, data.Reading, data.Feet, data.Meters });
			Assert.False(data.Recorded);
			Assert.Equal(data.Feet, Kit.Get<GraphLine>(form, "blueLine").GetPoints().Single().Y);

			// A point at 400 s moves the x axis so that it stays 300 s wide with 400 inside it.
			Kit.Point(form, 400f, 1.25f);
			var x = Kit.Get<SingleLineGraph>(form, "graph").XAxis;
			Assert.Equal(300f, x.Range, 3);
			Assert.InRange(400f, x.Min, x.Max);
		}
	}

	[Fact]
	public void RegulatorsTurnVoltsIntoBarFeetAndMillimetresOfWater()
	{
		var pr1 = PressureRegulator.PR1;
		var pr2 = PressureRegulator.PR2;
		var one = pr1.DigitalToPressure(3f, 2f, true);
		// The expected head in bar for 2 volts is 2 × 15 × 0.068947576 / (0.06 × 51); the PR-2
		// check below uses 10 and 0.1 in place of 15 and 0.06, with 1 volt.
		var bar = 2f * 15 * 0.068947576f / (0.06f * 51);
		Assert.Equal(bar, one.Head, 5);
		Assert.Equal(bar * 33.455257f, one.Feet, 4);
		Assert.Equal(bar * 10197.162f, one.Meters, 1);
		Assert.True(one.Recorded);
		Assert.Equal(10 * 0.068947576f / (0.1f * 51), pr2.DigitalToPressure(0f, 1f, false).Head, 5);
		Assert.Equal(new[] { "PR-1", "PR-2" }, new[] { pr1.Name, pr2.Name });
	}
}
