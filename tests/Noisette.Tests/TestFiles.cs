using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Noisette.Tests
{
    /// <summary>
    /// Test helpers: fresh folders, WAV files made on the fly, message pumping and access to the
    /// forms' private members, which the tests drive as the program's own events do.
    /// </summary>
    internal static class TestFiles
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "noisette-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A fresh app-data folder (XDG_CONFIG_HOME under Mono) and output folder for the audio
        /// stand-in, with no microphone unless micFile is given.
        /// </summary>
        public static string Isolate(string micFile = null)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewFolder());
            Environment.SetEnvironmentVariable("STUB_AUDIO_IN", micFile);
            string output = NewFolder();
            Environment.SetEnvironmentVariable("STUB_AUDIO_OUT", output);
            return output;
        }

        /// <summary>
        /// A sine of 440 Hz at amplitude (0 to 1), 16-bit stereo 44.1 kHz unless format is given.
        /// </summary>
        public static string MakeWav(string fileName, double seconds, double amplitude, WaveFormat format = null)
        {
            format = format ?? new WaveFormat(44100, 16, 2);
            using (var writer = new WaveFileWriter(fileName, format))
            {
                for (int i = 0; i < (int)(seconds * format.SampleRate); i++)
                {
                    short sample = (short)(amplitude * short.MaxValue * Math.Sin(2 * Math.PI * 440 * i / format.SampleRate));
                    writer.WriteSample(sample / 32768f);
                    writer.WriteSample(sample / 32768f);
                }
            }
            return fileName;
        }

        /// <summary>
        /// The first channel of a WAV file, in any of its formats, as samples from -1 to 1.
        /// </summary>
        public static float[] ReadChannel(string fileName)
        {
            using (var reader = new WaveFileReader(fileName))
            {
                var samples = reader.ToSampleProvider();
                var all = new float[reader.SampleCount * samples.WaveFormat.Channels];
                int count = samples.Read(all, 0, all.Length);
                return all.Take(count).Where((sample, i) => i % samples.WaveFormat.Channels == 0).ToArray();
            }
        }

        public static double Peak(float[] samples, double fromSeconds = 0, double untilSeconds = double.MaxValue)
        {
            return samples.Skip((int)(fromSeconds * 44100)).Take((int)Math.Min(int.MaxValue, untilSeconds * 44100 - fromSeconds * 44100)).Select(Math.Abs).DefaultIfEmpty().Max();
        }

        public static void Pump(double seconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                Type type = target as Type ?? target.GetType();
                MethodInfo info = type.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .First(m => m.Name == method && m.GetParameters().Length == args.Length);
                return info.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }
}
