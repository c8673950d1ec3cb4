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
        private readonly string FileName;
        private readonly WaveFileReader WaveReader;
        private readonly ISampleProvider WaveSamples;
        private readonly WaveFormat FloatFormat;
        private readonly long FloatLength;
        private MpegFile MpegReader;
        private long MpegPosition;
        private float[] Samples = new float[0];

        public AudioFileReader(string fileName)
        {
            FileName = fileName;

            if (string.Equals(Path.GetExtension(fileName), ".mp3", StringComparison.OrdinalIgnoreCase))
            {
                // NLayer's own Length can be off by a frame and its seeking gave no data at some
                // positions, so the file is decoded once to count, and repositioning reopens and
                // skips.
                MpegReader = new MpegFile(fileName);
                FloatFormat = WaveFormat.CreateIeeeFloatWaveFormat(MpegReader.SampleRate, MpegReader.Channels);
                FloatLength = SkipMpeg(long.MaxValue);
                Position = 0;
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
                    return MpegPosition;
                }

                return WaveReader.Position / WaveReader.BlockAlign * FloatFormat.BlockAlign;
            }
            set
            {
                if (MpegReader != null)
                {
                    MpegReader.Dispose();
                    MpegReader = new MpegFile(FileName);
                    MpegPosition = 0;
                    SkipMpeg(value - value % FloatFormat.BlockAlign);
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

            int samplesRead;

            if (MpegReader != null)
            {
                samplesRead = MpegReader.ReadSamples(Samples, 0, samplesWanted);
                MpegPosition += samplesRead * 4;
            }
            else
            {
                samplesRead = WaveSamples.Read(Samples, 0, samplesWanted);
            }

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

        /// <summary>
        /// Decodes and drops up to the given number of bytes; returns how many there were.
        /// </summary>
        private long SkipMpeg(long bytes)
        {
            float[] samples = new float[16384];
            long skipped = 0;
            int samplesRead;

            while ((samplesRead = MpegReader.ReadSamples(samples, 0, (int)Math.Min(samples.Length, (bytes - skipped) / 4))) > 0)
            {
                skipped += samplesRead * 4;
            }

            MpegPosition += skipped;
            return skipped;
        }
    }
}
