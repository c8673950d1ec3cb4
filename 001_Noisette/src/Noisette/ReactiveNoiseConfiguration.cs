/*
 * Holds the reactive-noise options: threshold use and level, microphone playback and its volume,
 * and whether the threshold mutes system playback.
 */
namespace Noisette
{
	public class ReactiveNoiseConfiguration
	{
		public bool		UseThreshold						= false;
		public double	Threshold							= 0.3;
		public bool		PlayWhatMicrophoneRecords			= false;
		public double	MicrophonePlaybackVolume			= 1.0;
		public bool		ThresholdAffectsSystemPlaybackMute	= false;

		public ReactiveNoiseConfiguration()
		{
		}
	}
}
