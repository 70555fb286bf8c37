/*
 * Writes one strike as a plain two-column text file of elapsed time against the first channel's
 * samples, skipping the pretrigger portion. It uses the same folder and file naming as the LAS
 * serializer, so writing both into one folder with the same index overwrites one file with the
 * other. A single depth line precedes the data.
 */
using System;
using System.Linq;
using System.IO;
using Fennoro.Log.Data.Seismic.ShearWave;

namespace AcqLib.Optical
{
    static class CompleteTrackFileSerializer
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

            // The folder and the file name follow the same pattern as in the other serializers,
            // with depth converted to meters.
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
                    writer.WriteLine(String.Format("Strike depth: {0}", FeetToMeters(strike.Depth)));
                                       
                    // Only channel 0 is written, but the row count comes from the first channel as
                    // well, so the two always agree.
                    int sampleCount = strike.RawData.First().Count;
                    double timeStep = 1.0 / strike.SampleRate;
                    // The number of pretrigger samples is the rate times the pretrigger value;
                    // with a rate of 1000 and a pretrigger of 2, output starts at sample 2000. If
                    // this reaches the sample count, only the depth line is written.
                    int firstSample = strike.SampleRate * strike.PretriggerTime;
                    // Time restarts at 0 at the first written sample and grows by 1/SampleRate per
                    // row by repeated addition, so a rate of 1000 gives 0, 0.001, 0.002 and so on.
                    double time = 0;

                    for (var sample = firstSample; sample < sampleCount; sample++)
                    {
                        writer.Write(String.Format("{0} {1}", time, strike.RawData[0][sample]));
                        writer.WriteLine();
                        time += timeStep;
                    }
                }
            }
        }
    }
}
