// Stand-in for NAudio's AudioFileReader, whose package cannot be restored for net48 here: reads
// a .wav (NAudio.Core's WaveFileReader) or an .mp3 (NLayer) as 32-bit float samples, with
// Length and Position in bytes of that float output.
using System;
using System.IO;
using NLayer;

namespace NAudio.Wave
{
    public class AudioFileReader : WaveStream
    {
        private readonly WaveFileReader WaveReader;
        private readonly ISampleProvider WaveSamples;
        private readonly MpegFile MpegReader;
        private readonly WaveFormat FloatFormat;
        private readonly long FloatLength;
        private float[] Samples = new float[0];

        public AudioFileReader(string fileName)
        {
            if (string.Equals(Path.GetExtension(fileName), ".mp3", StringComparison.OrdinalIgnoreCase))
            {
                // NLayer's own Length is an estimate, so the file is decoded once to count.
                FloatLength = CountMpegBytes(fileName);
                MpegReader = new MpegFile(fileName);
                FloatFormat = WaveFormat.CreateIeeeFloatWaveFormat(MpegReader.SampleRate, MpegReader.Channels);
            }
            else
            {
                WaveReader = new WaveFileReader(fileName);
                WaveSamples = WaveReader.ToSampleProvider();
                FloatFormat = WaveFormat.CreateIeeeFloatWaveFormat(WaveReader.WaveFormat.SampleRate, WaveReader.WaveFormat.Channels);
                FloatLength = WaveReader.Length / WaveReader.BlockAlign * FloatFormat.BlockAlign;
            }
        }

        public override WaveFormat WaveFormat
        {
            get { return FloatFormat; }
        }

        public override long Length
        {
            get { return FloatLength; }
        }

        public override long Position
        {
            get
            {
                if (MpegReader != null)
                {
                    return MpegReader.Position;
                }

                return WaveReader.Position / WaveReader.BlockAlign * FloatFormat.BlockAlign;
            }
            set
            {
                if (MpegReader != null)
                {
                    MpegReader.Position = value;
                }
                else
                {
                    WaveReader.Position = value / FloatFormat.BlockAlign * WaveReader.BlockAlign;
                }
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int samplesWanted = count / 4;

            if (Samples.Length < samplesWanted)
            {
                Samples = new float[samplesWanted];
            }

            int samplesRead = MpegReader != null
                ? MpegReader.ReadSamples(Samples, 0, samplesWanted)
                : WaveSamples.Read(Samples, 0, samplesWanted);
            Buffer.BlockCopy(Samples, 0, buffer, offset, samplesRead * 4);
            return samplesRead * 4;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (MpegReader != null)
                {
                    MpegReader.Dispose();
                }

                if (WaveReader != null)
                {
                    WaveReader.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private static long CountMpegBytes(string fileName)
        {
            using (MpegFile counter = new MpegFile(fileName))
            {
                float[] samples = new float[16384];
                long total = 0;
                int samplesRead;

                while ((samplesRead = counter.ReadSamples(samples, 0, samples.Length)) > 0)
                {
                    total += samplesRead * 4;
                }

                return total;
            }
        }
    }
}
