/*
 * Holds a filter range as raw integer bounds plus a range type, derives scaled bounds from them,
 * and saves or loads the three raw values as 12 bytes through a binary stream. FromStream rewinds
 * the stream itself, so a stream from ToStream can be passed straight back without resetting its
 * position first.
 */
using System;

using System.IO;

namespace AcqLib.Filters
{
    public class StaticFilterRange
    {
        /// <summary>
        /// Raw bounds are kept alongside the scaled ones because equality and serialization use
        /// only the raw integers.
        /// </summary>
        public readonly int MaximumRaw;
        public readonly int MinimumRaw;
        public readonly double Maximum;
        public readonly double Minimum;
        public readonly Fennoro.Log.Data.Optical.FilterRangeType RangeType;

        public StaticFilterRange(int minimum, int maximum, Fennoro.Log.Data.Optical.FilterRangeType rangeType)
        {
            RangeType = rangeType;
            MaximumRaw = maximum;
            MinimumRaw = minimum;
            // RMS ranges map raw 0–255 onto 0–360 (raw 128 gives about 180.7); every other type
            // maps onto 0–1 (raw 51 gives 0.2). The division is done in float, so the stored
            // doubles carry float precision.
            if (rangeType == Fennoro.Log.Data.Optical.FilterRangeType.RMS)
            {
                Minimum = (minimum / 255f) * 360f;
                Maximum = (maximum / 255f) * 360f;
            }
            else
            {
                Minimum = (minimum / 255f);
                Maximum = (maximum / 255f);
            }
        }

        /// <summary>
        /// Compares only the raw bounds and the type, since the scaled bounds are computed from
        /// them alone; a null argument throws.
        /// </summary>
        public bool IsSameAs(StaticFilterRange other)
        {
            return MaximumRaw == other.MaximumRaw &&
                   MinimumRaw == other.MinimumRaw &&
                   RangeType == other.RangeType;
        }

        /// <summary>
        /// Writes three 4-byte integers in the order minimum, maximum, type, which FromStream reads
        /// back in the same order; the returned stream is left positioned after the 12 bytes.
        /// </summary>
        public MemoryStream ToStream()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write(MinimumRaw);
            writer.Write(MaximumRaw);
            writer.Write((int)RangeType);
            return stream;
        }

        public static StaticFilterRange FromStream(Stream stream)
        {
            try
            {
                // Rewinding requires a seekable stream, and disposing the reader also closes the
                // stream passed in.
                stream.Position = 0;
                using (var reader = new BinaryReader(stream))
                {
                    int minimum = reader.ReadInt32();
                    int maximum = reader.ReadInt32();
                    int rangeType = reader.ReadInt32();

                    return new StaticFilterRange(minimum, maximum, (Fennoro.Log.Data.Optical.FilterRangeType)rangeType);
                }
            }
            catch
            {
                // Any read failure, such as fewer than 12 bytes or a non-seekable stream, surfaces
                // as this one exception type without the original error.
                throw new InvalidOperationException();
            }
        }
    }
}
