/*
 * Holds one acquisition sample: time, volts, head, pressure, temperature and a validity flag.
 * Every setter is private and only the constructor assigns values, so a Reading does not change
 * after it is built. DataLogger.Write reads these properties to format one data line.
 */
using System.Runtime.CompilerServices;

namespace SlugTestAcq
{
	internal class Reading
	{
		public float Time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.time;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.time = value;
			}
		}

		public float Volts
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.volts;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.volts = value;
			}
		}

		public float Head
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.head;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.head = value;
			}
		}

		public float Pressure
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.pressure;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.pressure = value;
			}
		}

		public float Temperature
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.temperature;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.temperature = value;
			}
		}

		/// <summary>
		/// The constructor sets this flag, but it is not part of the line that DataLogger.Write
		/// outputs.
		/// </summary>
		public bool IsValid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isValid;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				this.isValid = value;
			}
		}

		/// <summary>
		/// The parameters run time, volts, head, pressure, temperature, isValid. This differs from
		/// the logged column order, so positional arguments must be matched with care.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Reading(float time, float volts, float head, float pressure, float temperature, bool isValid)
		{
			// The check runs before any field is assigned.
			StartupCheck.Instance.Verify();
			this.Time = time;
			this.Volts = volts;
			this.Head = head;
			this.Pressure = pressure;
			this.Temperature = temperature;
			this.IsValid = isValid;
		}

		private float time;

		private float volts;

		private float head;

		private float pressure;

		private float temperature;

		private bool isValid;
	}
}
