// Stand-in for the Windows audio devices (Core Audio, through COM), which this machine lacks:
// one default playback endpoint whose mute is process-wide state, and one default capture
// endpoint that exists only when STUB_AUDIO_IN names a WAV file (see WasapiCapture).
using System.IO;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render
    }

    public enum Role
    {
        Multimedia
    }

    public enum DeviceState
    {
        Active = 1
    }

    public enum AudioClientShareMode
    {
        Shared
    }

    public class MMDeviceEnumerator
    {
        /// <summary>
        /// The playback endpoint (the capture endpoint comes from WasapiCapture).
        /// </summary>
        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            return MMDevice.GetDefaultPlayback();
        }
    }

    public class MMDevice
    {
        internal static readonly AudioEndpointVolume PlaybackVolume = new AudioEndpointVolume("system playback");
        internal static readonly AudioMeterInformation CaptureMeter = new AudioMeterInformation();

        public string FriendlyName { get; private set; }
        public DeviceState State { get; private set; }
        public AudioMeterInformation AudioMeterInformation { get; private set; }
        public AudioEndpointVolume AudioEndpointVolume { get; private set; }

        private MMDevice(string friendlyName, AudioMeterInformation meter, AudioEndpointVolume volume)
        {
            FriendlyName = friendlyName;
            State = DeviceState.Active;
            AudioMeterInformation = meter;
            AudioEndpointVolume = volume;
        }

        internal static MMDevice GetDefaultPlayback()
        {
            return new MMDevice("Speakers (stand-in)", null, PlaybackVolume);
        }

        internal static MMDevice GetDefaultCapture()
        {
            string fileName = CaptureFileName;

            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            return new MMDevice("Microphone (" + Path.GetFileName(fileName) + ")", CaptureMeter, null);
        }

        internal static string CaptureFileName
        {
            get { return System.Environment.GetEnvironmentVariable("STUB_AUDIO_IN"); }
        }
    }

    public class AudioMeterInformation
    {
        /// <summary>
        /// Peak of the latest block the capture device delivered, 0 to 1.
        /// </summary>
        public float MasterPeakValue { get; internal set; }
    }

    public class AudioEndpointVolume
    {
        private readonly string Name;
        private volatile bool Muted;

        internal AudioEndpointVolume(string name)
        {
            Name = name;
        }

        public bool Mute
        {
            get
            {
                return Muted;
            }
            set
            {
                Muted = value;
                System.Diagnostics.Trace.WriteLine("Stub audio: " + Name + (value ? " muted" : " unmuted"));
            }
        }
    }
}
