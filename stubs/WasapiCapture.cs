// Stand-in for the Windows audio capture (WASAPI), which this machine lacks: the microphone is
// the WAV file named by STUB_AUDIO_IN, delivered in 100 ms blocks at the real rate, looping at
// its end, with the peak of the latest block shown on the default capture device's meter.
using System;
using NAudio.CoreAudioApi;
using Stubs;

namespace NAudio.Wave
{
    /// <summary>
    /// Setting WaveFormat after construction changes only the reported format in this stub: the
    /// buffer size and the bytes delivered stay in the file's format. NAudio's WasapiCapture uses a
    /// format set before StartRecording when it opens the device.
    /// </summary>
    public class WasapiCapture : IWaveIn
    {
        private const int BlockMilliseconds = 100;

        private readonly WaveFileReader Reader;
        private readonly PacedLoop Loop;
        private readonly byte[] Buffer;
        private readonly float[] Samples;

        public WaveFormat WaveFormat { get; set; }

        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public WasapiCapture()
        {
            Reader = new WaveFileReader(MMDevice.CaptureFileName);
            WaveFormat = Reader.WaveFormat;
            int blockBytes = (int)((long)WaveFormat.AverageBytesPerSecond * BlockMilliseconds / 1000);
            blockBytes -= blockBytes % WaveFormat.BlockAlign;
            Buffer = new byte[blockBytes];
            Samples = new float[blockBytes / (WaveFormat.BitsPerSample / 8)];
            Loop = new PacedLoop(CaptureBlock, BlockMilliseconds);
        }

        public static MMDevice GetDefaultCaptureDevice()
        {
            return MMDevice.GetDefaultCapture();
        }

        public void StartRecording()
        {
            Loop.Start();
        }

        public void StopRecording()
        {
            if (!Loop.IsRunning)
            {
                return;
            }

            Loop.Stop();
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }

        public void Dispose()
        {
            StopRecording();
            Reader.Dispose();
        }

        private void CaptureBlock()
        {
            int filled = 0;

            while (filled < Buffer.Length)
            {
                int bytesRead = Reader.Read(Buffer, filled, Buffer.Length - filled);

                if (bytesRead == 0)
                {
                    Reader.Position = 0;
                }

                filled += bytesRead;
            }

            MMDevice.CaptureMeter.MasterPeakValue = FindPeak();
            DataAvailable?.Invoke(this, new WaveInEventArgs(Buffer, filled));
        }

        private float FindPeak()
        {
            ISampleProvider block = new RawSourceWaveStream(Buffer, 0, Buffer.Length, Reader.WaveFormat).ToSampleProvider();
            int count = block.Read(Samples, 0, Samples.Length);
            float peak = 0;

            for (int i = 0; i < count; i++)
            {
                peak = Math.Max(peak, Math.Abs(Samples[i]));
            }

            return Math.Min(peak, 1);
        }
    }
}
