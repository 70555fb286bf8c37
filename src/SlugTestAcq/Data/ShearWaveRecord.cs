/*
 * Carries one shear-wave record as an index, an array of float samples and a ShearWaveStrike,
 * filled by an internal constructor and changeable afterwards through public setters.
 */
using Fennoro.Log.Data.Seismic.ShearWave;

namespace SlugTestAcq.Data {
    public class ShearWaveRecord
    {
        private int index;

        private float[] samples;

        private ShearWaveStrike strike;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public float[] Samples
        {
            get { return samples; }
            set { samples = value; }
        }

        public ShearWaveStrike Strike
        {
            get { return strike; }
            set { strike = value; }
        }

        /// <summary>
        /// Only code in this assembly can construct records; the samples array is stored without
        /// copying, so the caller's later edits show through Samples.
        /// </summary>
        internal ShearWaveRecord(int index, float[] samples, ShearWaveStrike strike)
        {
            Index = index;
            Samples = samples;
            Strike = strike;
        }
    }
}
