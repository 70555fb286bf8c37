/*
 * Records an acquisition run to two files derived from one chosen path: a header that Start writes
 * and Stop finishes, and a data file that Write appends one line to for each reading. The
 * isLogging flag links the calls, so readings passed before Start or after Stop are dropped.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;

namespace SlugTestAcq
{
	internal class DataLogger
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataLogger()
		{
			StartupCheck.Instance.Verify();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool Start(string path, int sampleRate, DigitalIO.PressureRegulator device)
		{
			// Both paths keep the caller's directory and base name, and only the extension comes
			// from the string table.
			this.dataPath = Path.ChangeExtension(path, StringTable.Instance.Get(1618));
			this.headerPath = Path.ChangeExtension(path, StringTable.Instance.Get(1630));
			// Neither file is overwritten: the caller gets false and logging stays off.
			if (File.Exists(this.dataPath) || File.Exists(this.headerPath))
			{
				MessageBox.Show(StringTable.Instance.Get(1642));
				return false;
			}
			else
			{
				using (StreamWriter streamWriter = new StreamWriter(this.headerPath))
				{
					streamWriter.Write(string.Format(StringTable.Instance.Get(1684), new object[]
					{
						this.dataPath,
						DateTime.Now,
						DateTime.Now,
						device.Name,
						sampleRate
					}));
					streamWriter.Flush();
				}
				this.isLogging = true;
				return this.isLogging;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Stop()
		{
			// Stop does not check isLogging, so it depends on headerPath having been set by an
			// earlier Start.
			using (StreamWriter streamWriter = new StreamWriter(this.headerPath, true))
			{
				streamWriter.Write(string.Format(StringTable.Instance.Get(2140), Environment.NewLine, DateTime.Now));
				streamWriter.Flush();
			}
			this.isLogging = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Write(Reading reading)
		{
			if (this.isLogging)
			{
				// The file is reopened and flushed for each reading, so each line reaches disk on
				// its own.
				using (StreamWriter streamWriter = new StreamWriter(this.dataPath, true))
				{
					// The columns run time, volts, pressure, temperature, head, which differs from
					// the Reading constructor's order.
					streamWriter.WriteLine(string.Format(StringTable.Instance.Get(2198), new object[]
					{
						reading.Time,
						reading.Volts,
						reading.Pressure,
						reading.Temperature,
						reading.Head
					}));
					streamWriter.Flush();
				}
			}
		}

		private string dataPath;

		private string headerPath;

		private bool isLogging;
	}
}
