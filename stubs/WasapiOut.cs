// Stand-in for the Windows audio output (WASAPI), which this machine lacks: pulls the provider
// one latency-sized block at a time at the real rate into one reused buffer and, when
// STUB_AUDIO_OUT names a folder, writes what it plays to out-NNN.wav there (silence while the
// default playback endpoint is muted).
using System;
using System.IO;
using System.Threading;
using NAudio.CoreAudioApi;
using Stubs;

namespace NAudio.Wave
{
    public class WasapiOut : IWavePlayer
    {
        private static int OutputCount;

        private readonly int Number;
        private readonly int Latency;
        private readonly PacedLoop Loop;
        private IWaveProvider Provider;
        private byte[] Buffer;
        private byte[] Silence;
        private WaveFileWriter Writer;

        /// <summary>
        /// This stub stores Volume but never applies it to the bytes it writes, unlike NAudio's
        /// WasapiOut, which sets it on the device stream.
        /// </summary>
        public float Volume { get; set; } = 1.0f;
        public PlaybackState PlaybackState { get; private set; }
        public WaveFormat OutputWaveFormat { get; private set; }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public WasapiOut(AudioClientShareMode shareMode, bool useEventSync, int latency)
        {
            Number = Interlocked.Increment(ref OutputCount);
            Latency = latency;
            Loop = new PacedLoop(PlayBlock, latency);
        }

        public void Init(IWaveProvider waveProvider)
        {
            Provider = waveProvider;
            OutputWaveFormat = waveProvider.WaveFormat;
            int blockBytes = (int)((long)OutputWaveFormat.AverageBytesPerSecond * Latency / 1000);
            blockBytes -= blockBytes % OutputWaveFormat.BlockAlign;
            Buffer = new byte[blockBytes];
            Silence = new byte[blockBytes];
            string folder = Environment.GetEnvironmentVariable("STUB_AUDIO_OUT");

            if (!string.IsNullOrEmpty(folder))
            {
                Writer = new WaveFileWriter(Path.Combine(folder, string.Format("out-{0:D3}.wav", Number)), OutputWaveFormat);
            }
        }

        public void Play()
        {
            PlaybackState = PlaybackState.Playing;
            Loop.Start();
        }

        public void Pause()
        {
            if (PlaybackState == PlaybackState.Playing)
            {
                Loop.Stop();
                PlaybackState = PlaybackState.Paused;
            }
        }

        public void Stop()
        {
            if (PlaybackState == PlaybackState.Stopped)
            {
                return;
            }

            Loop.Stop();
            PlaybackState = PlaybackState.Stopped;
            PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }

        public void Dispose()
        {
            Stop();

            if (Writer != null)
            {
                Writer.Dispose();
                Writer = null;
            }
        }

        private void PlayBlock()
        {
            // When the provider returns no bytes, this stub keeps looping and stays Playing.
            // NAudio's WasapiOut instead stops and raises PlaybackStopped.
            int bytesRead = Provider.Read(Buffer, 0, Buffer.Length);

            if (Writer != null)
            {
                Writer.Write(MMDevice.PlaybackVolume.Mute ? Silence : Buffer, 0, bytesRead);
                Writer.Flush();
            }
        }
    }
}
