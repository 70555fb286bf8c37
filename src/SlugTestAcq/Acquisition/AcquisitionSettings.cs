using DigitalIO;

namespace SlugTestAcq.Acquisition
{
	/// <summary>
	/// The settings that the setup wizard's pages read and write; the wizard form implements it.
	/// FilePath is set to a full file path and read back as its folder.
	/// </summary>
	public interface AcquisitionSettings
	{
		int Frequency { get; set; }

		PressureRegulator Sensor { get; set; }

		float ZeroValue { get; set; }

		string FilePath { get; set; }

		string FileName { get; set; }

		bool AutoNumberName { get; set; }

		int FileNameIndex { get; set; }

		string FullPathName { get; }
	}
}
