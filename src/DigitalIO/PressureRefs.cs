using SlugTestAcq;

namespace DigitalIO
{
	/// <summary>
	/// One converted point: Reading's six values with the names the main form reads them by.
	/// </summary>
	internal class PressureRefs : Reading
	{
		public PressureRefs(float time, float volts, float head, float pressure, float temperature, bool isValid)
			: base(time, volts, head, pressure, temperature, isValid)
		{
		}

		public float Reading
		{
			get { return Volts; }
		}

		public float Feet
		{
			get { return Pressure; }
		}

		public float Meters
		{
			get { return Temperature; }
		}

		public bool Recorded
		{
			get { return IsValid; }
		}
	}
}
