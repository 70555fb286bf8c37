using System.Collections.Generic;

namespace Fennoro.Log.Data.Seismic.ShearWave
{
	/// <summary>
	/// One strike of a shear-wave log, as the AcqLib serializers read it: depth in feet and one
	/// list of samples per channel.
	/// Direction is the direction's name, of which the export writes the first letter; Gain is a
	/// plain integer.
	/// </summary>
	public class ShearWaveStrike
	{
		public float Depth { get; set; }
		public string Direction { get; set; }
		public int Gain { get; set; }
		public int SampleRate { get; set; }
		public int PretriggerTime { get; set; }
		public int LogTime { get; set; }
		public List<float>[] RawData { get; set; }
		public ShearWaveLog ParentLog { get; set; }
	}
}
