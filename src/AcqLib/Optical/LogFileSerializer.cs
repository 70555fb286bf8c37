/*
 * Writes one strike as a short text file: a four-line header with strike time, depth and position,
 * a "~A" marker, then one space-separated row of exactly three channel values per sample. The
 * folder and file naming match the other serializers. Missing channels are written as 0, and
 * channels past the third are left out.
 */
using System;
using System.Linq;
using System.IO;
using Fennoro.Log.Data.Seismic.ShearWave;

namespace AcqLib.Optical
{
    static class LogFileSerializer
    {
        static double FeetToMeters(float feet)
        {
            return feet * 0.3048;
        }

        public static void Serialize(string directory, ShearWaveLog log, ShearWaveStrike strike, int index, bool createSubfolder = true)
        {
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var folder = createSubfolder ? Path.Combine(directory, Path.GetFileNameWithoutExtension(log.FileName)) : directory;
            var filePath = Path.Combine(folder, String.Format("{0}_{1}_{2}_{3}.las",
                                                            Path.GetFileNameWithoutExtension(log.FileName),
                                                            FeetToMeters(strike.Depth),
                                                            strike.Direction.ToString().First(),
                                                            index));

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            using (var stream = new FileStream(filePath, FileMode.Create))
            {
                using (var writer = new StreamWriter(stream))
                {
                    // Strike time is the log time divided by 1000, so 2500 gives 2.5; depth and
                    // offsets are converted from feet to meters.
                    writer.WriteLine(String.Format("Strike time: {0}" + Environment.NewLine +
                                                   "Strike depth: {1}" + Environment.NewLine +
                                                   "Location X: {2}" + Environment.NewLine +
                                                   "Location Y: {3}",
                                                   strike.LogTime / 1000.0,
                                                   FeetToMeters(strike.Depth),
                                                   FeetToMeters(strike.ParentLog.OffsetX),
                                                   FeetToMeters(strike.ParentLog.OffsetY)));
                    writer.WriteLine("~A");

                    // All rows are sized by the first channel, so the second and third channels
                    // must have at least as many samples when present.
                    int sampleCount = strike.RawData.First().Count;
                    int channelCount = strike.RawData.Length;

                    for (int i = 0; i < sampleCount; i++)
                    {
                        // Rows are joined with a bare "\n" written before each row except the
                        // first, so the file has no trailing newline; the header lines use
                        // Environment.NewLine instead.
                        if (i > 0) writer.Write("\n");
                        float first = strike.RawData[0][i];
                        // Absent channels are filled with 0 so every row always has three columns;
                        // with one channel, a sample of 1.5 is written as "1.5 0 0".
                        float second = channelCount > 1 ? strike.RawData[1][i] : 0;
                        float third = channelCount > 2 ? strike.RawData[2][i] : 0;
                        writer.Write(String.Format("{0} {1} {2}", first, second, third));
                    }
                }
            }
        }
    }
}
