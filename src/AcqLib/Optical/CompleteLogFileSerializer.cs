/*
 * Writes one strike of a shear-wave log as a LAS 1.2 style text file: header sections filled from
 * the log and strike metadata, then the raw samples as comma-separated rows with one column per
 * channel. The caller supplies the output directory and an index, which becomes part of the file
 * name. The file goes into a subfolder named after the log unless createSubfolder is false.
 * Lengths are converted from feet to meters before they are written, and an existing file with the
 * same name is overwritten.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Fennoro.Log.Data.Seismic.ShearWave;

namespace AcqLib.Optical
{
    static class CompleteLogFileSerializer
    {
        /// <summary>
        /// Converts feet to meters with the exact factor 0.3048; 100 ft gives 30.48.
        /// </summary>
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

            // The subfolder and the file prefix both come from the log file name without its
            // extension, so "Well.dat" gives the folder "Well".
            var folder = createSubfolder ? Path.Combine(directory, Path.GetFileNameWithoutExtension(log.FileName)) : directory;
            // The name joins the log name, the depth in meters, the first character of the
            // Direction value's name and the index; for example, depth 100 ft and index 3 give
            // "Well_30.48_<letter>_3.las". The index keeps strikes at the same depth and direction
            // from overwriting each other.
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
                    writer.WriteLine("~Version_Information");
                    writer.WriteLine("VERS.                  1.2:    CWLS LOG ASCII STANDARD -VERSION 1.2");
                    writer.WriteLine("WRAP.                  YES:   Multiline-mode");
                    writer.WriteLine("DLM .                  COMMA: Delimiting character between data columns");
                    writer.WriteLine("~Well_Information");
                    // Each metadata value has its label prefix stripped before writing; when a
                    // value is null, the null-conditional call yields null and the line is written
                    // with an empty value.
                    writer.WriteLine("COMP.                     " + log.Client?.Replace("Client:", "") + ": Client");
                    writer.WriteLine("WELL.                     " + log.ProjectId?.Replace("Project id:", "") + ": Project id");
                    writer.WriteLine("LOC .                     " + log.ProjectLocation?.Replace("Project artifacts path:", "") + ": Project artifacts path");
                    writer.WriteLine("FLD .                     " + log.Company?.Replace("Company Division:", "") + ": Company");
                    writer.WriteLine("LONG.                     " + log.Operator?.Replace("Operator Name:", "") + ": Operator");
                    // Date and time are formatted with the current culture's short patterns.
                    writer.WriteLine("DATE.                     " + log.Date.ToShortDateString() + ": Date");
                    writer.WriteLine("TIME.                     " + log.Date.ToShortTimeString() + ": Time");
                    // Offsets are stored in feet and converted like the depth.
                    writer.WriteLine(String.Format("XCORD.                   {0}: Location by X", FeetToMeters(log.OffsetX)));
                    writer.WriteLine(String.Format("YCORD.                   {0}: Location by Y", FeetToMeters(log.OffsetY)));
                    // Unlike the lines above, the well name is never null-checked, because it
                    // comes from the same file name already used for the path.
                    writer.WriteLine("UWI .                   " + Path.GetFileNameWithoutExtension(log.FileName).Replace("WellName: ", "") + ": Well");
                    writer.WriteLine();
                    writer.WriteLine();
                    writer.WriteLine(); 
                    writer.WriteLine("~Acquisition_Information");
                    writer.WriteLine("PROD.     Albatross: Configuration name");
                    writer.WriteLine("URL .     www.hardware-vendor.example: Hardware manufacturer url");
                    writer.WriteLine();
                    writer.WriteLine();
                    writer.WriteLine();
                    writer.WriteLine("~Strike_Information");
                    writer.WriteLine(String.Format("SDEP.                     {0}: Strike depth", FeetToMeters(strike.Depth)));
                    writer.WriteLine();
                    writer.WriteLine("~Optical_Information");
                    writer.WriteLine();
                    writer.WriteLine("~Measurement_Settings");
                    writer.WriteLine(String.Format("GAIN.                     {0}: Gain", strike.Gain));
                    // Expresses the pretrigger as a percentage of the log time, in float
                    // arithmetic: a pretrigger of 10 with a log time of 200 gives 5.
                    writer.WriteLine(String.Format("PRET.                     {0}: Pre-acquisition percentage", 100f * (strike.PretriggerTime) / strike.LogTime));
                    writer.WriteLine(String.Format("NBDT.                     {0}: Data size", strike.LogTime));
                    writer.WriteLine();
                    writer.WriteLine("~Acquisition_Parameters");
                    // STEP is the reciprocal of the sample rate, with 1.0 forcing floating-point
                    // division: 1000 gives 0.001.
                    writer.WriteLine(String.Format("STEP.                     {0}: Sample rate" + Environment.NewLine +
                                                   "FREQ.                     {1}: Sample frequency",
                                                   (1.0 / strike.SampleRate), strike.SampleRate));
                    writer.WriteLine();
                    // The raw-measurement section repeats the same gain, pretrigger, size and
                    // sampling values as the measurement settings above.
                    writer.WriteLine("~Raw_Measurements_Configuration");
                    writer.WriteLine(String.Format("GAIN.                     {0}: Gain", strike.Gain));
                    writer.WriteLine(String.Format("PRET.                     {0}: Pre-acquisition percentage", 100f * (strike.PretriggerTime) / strike.LogTime));
                    writer.WriteLine(String.Format("NBDT.                     {0}: Data size", strike.LogTime));
                    writer.WriteLine();
                    writer.WriteLine("~Acquisition_Parameters");
                    writer.WriteLine(String.Format("STEP.                     {0}: Sample rate" + Environment.NewLine +
                                                   "FREQ.                     {1}: Sample frequency",
                                                   (1.0 / strike.SampleRate), strike.SampleRate));
                    writer.WriteLine();
                    writer.WriteLine("~Curve_Information");
                    writer.WriteLine();
                    writer.WriteLine("~Ascii");

                    // The row count comes from the first channel, so every other channel must hold
                    // at least that many samples; an empty RawData makes First throw.
                    int sampleCount = strike.RawData.First().Count;
                    
                    for (int i = 0; i < sampleCount; i++)
                    {
                        for (int j = 0; j < strike.RawData.Length; j++)
                        {
                            // The comma goes before every column except the first, so rows carry
                            // no trailing delimiter.
                            if(j > 0) writer.Write(",");
                            writer.Write(String.Format("{0}", strike.RawData[j][i]));
                        }

                        writer.WriteLine();
                    }
                }
            }
        }
    }
}
