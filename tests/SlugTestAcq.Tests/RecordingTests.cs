/*
 * Runs recording sessions through the form's begin button and checks the two files written for
 * each session, the .1618 and the .1630 file, along with how the file name and its number move on.
 * A first click on begin starts recording and creates the .1630 file; a second click stops it and
 * appends to that file.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

// Recording through the form's record button into DataLogger's two files.
public class RecordingTests
{
	/// <summary>What the form does with the wizard's answers once Finish is pressed.</summary>
	static void StartSession(SlugTestAcq.SlugTestAcq form, string dir, string name, bool autoNumber)
	{
		// Sets the private fields by name, just as the wizard's answers would; Started must be set
		// last because starting reads them.
		Kit.Set(form, "Directory", dir);
		Kit.Set(form, "statusFilename", name);
		Kit.Get<TextBox>(form, "filenameTextBox").Text = name;
		Kit.Set(form, "autoNumber", autoNumber);
		Kit.Set(form, "Number", 1);
		form.Started = true;
	}

	[Fact]
	public void NumberedRecordingWritesHeaderLinesAndEndStampThenMovesTheNumberOn()
	{
		var dir = Kit.TempDir();
		using (var form = Kit.ConnectedForm())
		{
			StartSession(form, dir, "run", true);
			var name = Kit.Get<TextBox>(form, "filenameTextBox");
			var begin = Kit.Get<Button>(form, "beginButton");
			// Numbering adds Number to the typed name, so "run" becomes "run1".
			Assert.Equal("run1", name.Text);

			Kit.Click(form, "BeginButton_Click");
			Assert.True(Kit.Get<bool>(form, "recording"));
			Assert.False(Kit.Get<Button>(form, "startButton").Enabled);
			// The .1630 file is written when recording begins, before any point arrives.
			Assert.Equal("1684", File.ReadAllText(Path.Combine(dir, "run1.1630")));
			// The button flashes with the seconds: white on even ones, plain on odd ones.
			Kit.Point(form, 2f, 1f);
			Assert.Equal(Color.White, begin.BackColor);
			Kit.Point(form, 3f, 1f);
			Assert.Equal(SystemColors.Control, begin.BackColor);
			// A third point while recording, so the .1618 file gets three lines.
			Kit.Point(form, 4f, 1f);

			Kit.Click(form, "BeginButton_Click");
			Assert.Equal(new[] { "2198", "2198", "2198" }, File.ReadAllLines(Path.Combine(dir, "run1.1618")));
			// Stopping appends the end text to the same .1630 file.
			Assert.Equal("16842140", File.ReadAllText(Path.Combine(dir, "run1.1630")));
			// The number moves on to 2 once a numbered recording stops.
			Assert.Equal("run2", name.Text);
			Assert.True(Kit.Get<Button>(form, "startButton").Enabled);
		}
	}

	[Fact]
	public void WithoutNumberingTheNameIsEmptiedAndBeginWaitsForATypedOne()
	{
		var dir = Kit.TempDir();
		using (var form = Kit.ConnectedForm())
		{
			StartSession(form, dir, "manual", false);
			var name = Kit.Get<TextBox>(form, "filenameTextBox");
			var begin = Kit.Get<Button>(form, "beginButton");
			Assert.True(begin.Enabled && name.Enabled);

			Kit.Click(form, "BeginButton_Click");
			// Begin, then stop, without numbering.
			Kit.Click(form, "BeginButton_Click");
			Assert.True(File.Exists(Path.Combine(dir, "manual.1630")));
			Assert.Equal("", name.Text);
			// With the name emptied, begin stays disabled until text is typed.
			Assert.False(begin.Enabled);
			name.Text = "next";
			Assert.True(begin.Enabled);
		}
	}

	[Fact]
	public void AnExistingDataOrHeaderFileIsLeftAloneAndRecordingDoesNotStart()
	{
		var dir = Kit.TempDir();
		using (var form = Kit.ConnectedForm())
		{
			StartSession(form, dir, "run", true);
			var name = Kit.Get<TextBox>(form, "filenameTextBox");
			foreach (var ext in new[] { ".1618", ".1630" })
			{
				var file = Path.Combine(dir, name.Text + ext);
				var other = Path.Combine(dir, name.Text + (ext == ".1618" ? ".1630" : ".1618"));
				File.WriteAllText(file, "kept");
				// The click must be refused: recording stays off, the existing file keeps its text
				// and the other file is not created.
				Assert.NotEqual(0, Kit.Dismissing(() => Kit.Click(form, "BeginButton_Click")));
				Assert.False(Kit.Get<bool>(form, "recording"));
				Assert.Equal("kept", File.ReadAllText(file));
				Assert.False(File.Exists(other));
			}
			// A refused start still runs the stop path, which moves the number on each time.
			Assert.Equal("run3", name.Text);
		}
	}
}
