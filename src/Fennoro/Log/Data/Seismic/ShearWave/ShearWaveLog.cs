using System;

namespace Fennoro.Log.Data.Seismic.ShearWave
{
	/// <summary>
	/// A shear-wave log's header data, as the AcqLib serializers read it. Offsets are in feet.
	/// </summary>
	public class ShearWaveLog
	{
		public string FileName { get; set; }
		public string Client { get; set; }
		public string ProjectId { get; set; }
		public string ProjectLocation { get; set; }
		public string Company { get; set; }
		public string Operator { get; set; }
		public DateTime Date { get; set; }
		public float OffsetX { get; set; }
		public float OffsetY { get; set; }
	}
}
