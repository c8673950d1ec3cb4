// Stand-in for WPF's MediaPlayer, a renderer this machine lacks and which is not rebuilt here:
// it plays no sound, but knows the file's real length, runs its position with the clock while
// playing, and writes each change of state with Trace.WriteLine.
using System.Diagnostics;
using System.Globalization;
using NAudio.Wave;

namespace System.Windows.Media
{
    public class MediaPlayer
    {
        private readonly Stopwatch Clock = new Stopwatch();
        private TimeSpan BasePosition;
        private string FileName = "";
        private double VolumeValue = 0.5;

        public Duration NaturalDuration { get; private set; }

        /// <summary>
        /// Runs with the clock while playing and stops at the end of the file.
        /// </summary>
        public TimeSpan Position
        {
            get
            {
                TimeSpan position = BasePosition + Clock.Elapsed;

                if (NaturalDuration.HasTimeSpan && position > NaturalDuration.TimeSpan)
                {
                    return NaturalDuration.TimeSpan;
                }

                return position;
            }
            set
            {
                BasePosition = value;

                if (Clock.IsRunning)
                {
                    Clock.Restart();
                }
                else
                {
                    Clock.Reset();
                }

                Log("position " + value);
            }
        }

        public double Volume
        {
            get
            {
                return VolumeValue;
            }
            set
            {
                VolumeValue = value;
                Log("volume " + value.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void Open(Uri source)
        {
            FileName = source.LocalPath;

            using (AudioFileReader reader = new AudioFileReader(FileName))
            {
                NaturalDuration = new Duration(reader.TotalTime);
            }

            Clock.Reset();
            BasePosition = TimeSpan.Zero;
            Log("open");
        }

        public void Play()
        {
            if (!Clock.IsRunning)
            {
                Clock.Start();
                Log("play");
            }
        }

        public void Pause()
        {
            if (Clock.IsRunning)
            {
                BasePosition = Position;
                Clock.Reset();
                Log("pause");
            }
        }

        public void Stop()
        {
            Clock.Reset();
            BasePosition = TimeSpan.Zero;
            Log("stop");
        }

        public void Close()
        {
            Clock.Reset();
            BasePosition = TimeSpan.Zero;
            NaturalDuration = Duration.Automatic;
            Log("close");
            FileName = "";
        }

        private void Log(string change)
        {
            Trace.WriteLine("MediaPlayer: " + change + " \"" + FileName + "\"");
        }
    }
}
