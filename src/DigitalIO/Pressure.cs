/*
 * PressureRegulator turns a reading into a pressure by multiplying it by a coefficient built from
 * its volts and maximum pressure. It then scales that pressure again into Tensi and Pa.
 * TimeRateChecker runs a background loop that raises Sampled at a set frequency, passing the
 * elapsed time in seconds. Start, stop and Toggle share the go flag and the loop id, which
 * together decide whether a loop keeps running.
 */
using System;
using System.Threading;

namespace DigitalIO
{
    public class PressureRegulator
    {
        private string _Name;		// display name
        private float _Volts;
        private int _MaxPressure;
        private float _Coeff;           //Linear Coefficient for resistor readout value to Pressure

        /// <summary>
        /// Used in UpdateSensitivity as a multiplier on Volts in the coefficient's divisor.
        /// </summary>
        private const int AdcScale = 51;
        private const float PressureCoeff = 10197.162f, TensiCoeff = 33.455257f;

        // properties
        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }
        public float Volts
        {
            get { return _Volts; }
            private set
            {
                if (_Volts == value) return;
                _Volts = value;
                UpdateSensitivity();
            }
        }
        public int MaxPressure
        {
            get { return _MaxPressure; }
            private set
            {
                if (_MaxPressure == value) return;
                _MaxPressure = value;
                UpdateSensitivity();
            }
        }

        // constructor
        private PressureRegulator(string name, float volts, int maxPressure)
        {
            // Volts is set before MaxPressure, and each setter recomputes the coefficient, so it
            // is final only after MaxPressure is set; with maxPressure 0 that setter returns early
            // and the coefficient stays 0.
            Name = name;
            Volts = volts;
            MaxPressure = maxPressure;
        }

        private void UpdateSensitivity()
        {
            // For PR1 this is 15 * 0.068947576 / (0.06 * 51), about 0.338; for PR2 it is 10 *
            // 0.068947576 / (0.1 * 51), about 0.135.
            _Coeff = MaxPressure * 0.068947576f / (Volts * AdcScale);
        }

        public float ResistValueToPressure(float value)
        {
            return value * _Coeff;
        }
        public float ResistValueToPa(float value)
        {
            return value * PressureCoeff;
        }
        public float VoltsToPa(float value)
        {
            // Applies the regulator's coefficient first, then the fixed Pa factor.
            return ResistValueToPa(ResistValueToPressure(value));
        }

        public float ResistValueToTensi(float value)
        {
            return value * TensiCoeff;
        }
        public float VoltsToTensi(float value)
        {
            return ResistValueToTensi(ResistValueToPressure(value));
        }

        internal PressureRefs DigitalToPressure(float time, float volts, bool recorded)
        {
            // Both the Tensi and Pa values are derived from the scaled pressure.
            float pressure = ResistValueToPressure(volts);
            // The raw volts and the recorded flag go into the result unchanged.
            return new PressureRefs(time, volts, pressure, ResistValueToTensi(pressure), ResistValueToPa(pressure), recorded);
        }

        public static PressureRegulator PR1
        {
            // Each access builds a new instance with its own coefficient.
            get { return new PressureRegulator("PR-1", 0.06f, 15); }
        }

        public static PressureRegulator PR2
        {
            get { return new PressureRegulator("PR-2", 0.1f, 10); }
        }
    }

    //class to check the timing of an event,
    internal class TimeRateChecker : IDisposable
    {
        public event EventHandler Started;
        public event EventHandler Stopped;
        public event EventHandler<float> Sampled;
        private int _Freq;
        /// <summary>
        /// Holds the Ticks value of the current loop, or -1 when no loop is running.
        /// </summary>
        private long id;
        private bool go;
        private ulong count;

        public bool Running
        {
            get { return go; }
        }

        public TimeRateChecker()
        {
            _Freq = 1;
            id = -1;
        }

        public void Toggle()
        {
            if (Running) { stop(); } else { start(); };
        }

        public void SetFrequency(int frequency)
        {
            if (go)
            {
                throw new InvalidOperationException("The frequency cannot be changed while the checker is running.");
            }
            // For example, a frequency of 4 gives a 250 ms interval between samples.
            _Freq = frequency;
        }

        public void start()
        {
            Thread.MemoryBarrier();
            if (go)
            {
                return;
            }
            // go is set before the loop's thread starts, so a second start before it runs returns.
            go = true;
            new Thread(dochecking) { IsBackground = true }.Start();
            Started?.Invoke(this, EventArgs.Empty);
            Thread.MemoryBarrier();
        }

        public void stop()
        {
            Thread.MemoryBarrier();
            go = false;
            // Resetting id ends a loop that is still sleeping, even if start sets go again before
            // it wakes.
            id = -1;
            // Resetting count makes the next run's first sample report 1/_Freq again.
            count = 0;
            Thread.MemoryBarrier();
            Stopped?.Invoke(this, EventArgs.Empty);
        }

        private void sampled()
        {
            var handler = Sampled;
            if (handler == null)
            {
                return;
            }
            // With a frequency of 4, the third sample reports 3 / 4 = 0.75 seconds.
            handler(this, (float)(++count) / _Freq);
        }

        public void Dispose()
        {
            // Only clears go, so the loop ends at its next check and no Stopped event is raised.
            go = false;
        }

        private void dochecking()
        {
            var loopId = DateTime.Now.Ticks;
            id = loopId;
            var interval = new TimeSpan(0, 0, 0, 0, 1000 / _Freq);
            var target = DateTime.Now + interval;
            // A loop whose id is no longer the current one ends, so a stop and a start within one
            // interval leave one loop running.
            while (go && id == loopId)
            {
                // A late tick does not wait.
                Thread.Sleep(Math.Max(0, (int)(target - DateTime.Now).TotalMilliseconds));
                // The target moves forward from the previous target, not from now, so ticks do not
                // drift with handler time.
                target += interval;
                // Each sample runs on its own thread so a slow handler does not delay the loop.
                // The sample checks go and id again so it is dropped if the checker stopped or
                // restarted meanwhile.
                new Thread(delegate()
                {
                    if (go && this.id == loopId) { sampled(); }
                }).Start();
            }
        }
    }
}
