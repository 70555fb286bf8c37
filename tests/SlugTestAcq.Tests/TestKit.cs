using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the logger's port name and the one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Kit
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static T Get<T>(object o, string name)
	{
		var field = o.GetType().GetField(name, Any);
		return (T)(field != null ? field.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
	}

	public static void Set(object o, string name, object value)
	{
		var field = o.GetType().GetField(name, Any);
		if (field != null)
			field.SetValue(o, value);
		else
			o.GetType().GetProperty(name, Any).SetValue(o, value);
	}

	public static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, Any).Invoke(o, args);
	}

	public static void Click(object o, string handler)
	{
		Call(o, handler, null, EventArgs.Empty);
	}

	/// <summary>Pumps the UI thread until the condition holds; false if the time runs out.</summary>
	public static bool Pump(Func<bool> done, int ms = 20000)
	{
		var end = DateTime.Now.AddMilliseconds(ms);
		while (!done())
		{
			if (DateTime.Now > end)
				return false;
			Application.DoEvents();
			Thread.Sleep(20);
		}
		return true;
	}

	/// <summary>Runs the action and closes each message box it shows; returns how many it closed.</summary>
	public static int Dismissing(Action action)
	{
		int closed = 0;
		using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
		{
			timer.Tick += (s, e) =>
			{
				foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
				{
					closed++;
					box.Close();
				}
			};
			timer.Start();
			action();
		}
		return closed;
	}

	public static string TempDir()
	{
		var dir = Path.Combine(Path.GetTempPath(), "slugtest-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	/// <summary>
	/// The main form once it has found the logger. The logger is stopped again, so no live points
	/// mix with the ones a test feeds in.
	/// </summary>
	public static SlugTestAcq.SlugTestAcq ConnectedForm()
	{
		using (new Logger())
		{
			var form = new SlugTestAcq.SlugTestAcq();
			form.Show();
			Assert.True(Pump(() => Get<Button>(form, "startButton").Enabled), "the form did not connect");
			return form;
		}
	}

	/// <summary>A point from the device, as SerialSensor.PointAveraged hands it to the form.</summary>
	public static void Point(SlugTestAcq.SlugTestAcq form, float x, float volts)
	{
		Call(form, "ControllerDataPointCreated", null, new System.Drawing.PointF(x, volts));
	}
}

/// <summary>The logger emulator of stubs/logger on a pseudo-terminal linked as a /dev port.</summary>
sealed class Logger : IDisposable
{
	public const string Link = "/dev/ttyUSB9";
	readonly Process process;
	readonly StringBuilder log = new StringBuilder();

	public Logger()
	{
		var root = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "stubs/logger/emulator.py")))
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		process = Process.Start(new ProcessStartInfo("python3", "stubs/logger/emulator.py --first 1 --link " + Link)
		{
			WorkingDirectory = root,
			UseShellExecute = false,
			RedirectStandardError = true
		});
		process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
		process.BeginErrorReadLine();
		Assert.True(Kit.Pump(() => Log.Contains("ready")), "the logger emulator did not start");
	}

	public string Log
	{
		get { lock (log) return log.ToString(); }
	}

	public void Dispose()
	{
		Process.Start("kill", process.Id.ToString()).WaitForExit();
		process.WaitForExit(5000);
	}
}
