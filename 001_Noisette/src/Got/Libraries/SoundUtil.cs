using System;
using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace Got.Libraries
{
    public static class SoundUtil
    {
        /// <summary>
        /// Scales the recorded samples in place, clamped to the sample range, for the formats that
        /// a capture device gives: 32-bit IEEE float and 16-bit PCM.
        /// </summary>
        public static void ApplyVolume(WaveFormat waveFormat, byte[] buffer, int bytesRecorded, double volume)
        {
            switch (waveFormat.BitsPerSample)
            {
                case 32:
                    for (int i = 0; i + 4 <= bytesRecorded; i += 4)
                    {
                        float sample = (float)MathLib.Limit(BitConverter.ToSingle(buffer, i) * volume, -1.0, 1.0);
                        Buffer.BlockCopy(BitConverter.GetBytes(sample), 0, buffer, i, 4);
                    }
                    break;
                case 16:
                    for (int i = 0; i + 2 <= bytesRecorded; i += 2)
                    {
                        short sample = (short)MathLib.Limit(BitConverter.ToInt16(buffer, i) * volume, short.MinValue, short.MaxValue);
                        Buffer.BlockCopy(BitConverter.GetBytes(sample), 0, buffer, i, 2);
                    }
                    break;
            }
        }
        /// <summary>
        /// Mutes or unmutes the default playback endpoint.
        /// </summary>
        public static void SetSystemPlaybackMute(bool mute)
        {
            new MMDeviceEnumerator().GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia).AudioEndpointVolume.Mute = mute;
        }
    }
}
