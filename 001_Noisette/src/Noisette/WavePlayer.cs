/*
 * Plays an NAudio wave provider through a shared-mode WASAPI output with 100 ms latency. Play
 * creates the output and does nothing while one exists; Close disposes it and clears the field so
 * that Play can start a new one. The format constants are public for other code to read.
 */
namespace Noisette
{
    public class WavePlayer
    {
        public const int SampleRate = 44100;
        public const int BitsPerSample = 16;
        public const int ChannelCount = 2;
        public const int GeneralAverageDuration = 0;

        public const int StreamLatency = 100;

        private NAudio.Wave.IWaveProvider WaveProvider;
        private NAudio.Wave.IWavePlayer Player;

        public WavePlayer(NAudio.Wave.IWaveProvider waveProvider)
        {
            WaveProvider = waveProvider;
        }
        public void Play()
        {
            if (this.Player != null)
            {
                return;
            }
            // The latency argument is in milliseconds.
            Player = new NAudio.Wave.WasapiOut(NAudio.CoreAudioApi.AudioClientShareMode.Shared, useEventSync: false, latency: WavePlayer.StreamLatency);
            // An output that fails to start is released, so a later Play tries again.
            try
            {
                Player.Init(WaveProvider);
                Player.Play();
            }
            catch
            {
                Close();
                throw;
            }
        }
        public void Close()
        {
            // Calling Close when nothing is playing is a no-op.
            if (this.Player == null)
            {
                return;
            }
            // Errors from Dispose are swallowed so that Close never throws.
            try
            {
                Player.Dispose();
                Player = null;
            }
            catch
            {
            }
        }
    }
}
