/*
 * Watches the default microphone: a 0.1-second timer records its peak level into a list of at most
 * 100 readings, reports level and threshold state through callbacks, and can mute or unmute system
 * playback from that state. The same microphone may be played back live by queuing captured
 * buffers into a buffered provider. Every method checks MicrophoneDevice, and any failure sets it
 * to null, which stops the periodic work and makes the threshold queries report false.
 */
using System;
using System.Collections.Generic;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Got.Libraries;

namespace Noisette
{
	public class ReactiveNoiseManager: IReactiveNoiseManager
	{
		public const double							SamplesSecondsMin							= 0.1;
		public const double							SamplesSecondsMax							= 10;
		public const double							LongTermSamplesSeconds						= 10; // for thresholding, so that system playback is not muted when user thinks is not, because of momentary silence in representative noises.
		public const double							SamplesPercentageExceedingThreshold			= 0.5; // more than 50% of the samples must exceed the threshold, otherwise microphone samples don't exceed threshold.
		public const double							UiFeedbackSeconds							= 0.1;
		/// <summary>
		/// After this many seconds the mute call may be repeated even when nothing has changed.
		/// </summary>
		private const int							ForceCallSetSystemPlaybackMuteSeconds		= 5;
		private const string						NoMicrophoneMessage							= "No audio recording device was found, or none was enabled. To enable reactive noise, you need a working microphone.";
		private const double						TimerSeconds								= 0.1;
		/// <summary>
		/// At one reading per 0.1-second tick, 100 readings cover 10 seconds, matching
		/// SamplesSecondsMax and LongTermSamplesSeconds.
		/// </summary>
		private const int							SamplesCountMax								= 100;
		/// <summary>
		/// With 1, the counter in GiveUiFeedback reaches the limit on every tick, so feedback is
		/// sent each tick.
		/// </summary>
		private const int							UiFeedbackCountMax							= 1;

		public ReactiveNoiseConfiguration			Configuration								{ get; private set; }
		private Action<string>						SetMicrophoneError;
		private Action<double, double>				SetMicrophoneLevel;

		private MMDevice							MicrophoneDevice;
		private IWaveIn								MicrophoneRecorder;
		private BufferedWaveProvider				RecordedNoise;
		private WavePlayer							PlayerOfRecordedNoise;
		private System.Windows.Forms.Timer			Timer;
		private List<float>							Levels										= new List<float>();
		private int									UiFeedbackCount;
		private Chronometer							ForceCallSetSystemPlaybackMuteChronometer	= new Chronometer();
		/// <summary>
		/// These stay null until the first mute call, so that first call always reaches SoundUtil.
		/// </summary>
		private bool?								LastUseThreshold;
		private bool?								LastThresholdAffectsSystemPlaybackMute;
		private bool?								LastMicrophoneSamplesExceedThreshold;

		public ReactiveNoiseManager(ReactiveNoiseConfiguration configuration, Action<string> setMicrophoneError, Action<double, double> setMicrophoneLevel)
		{
			Configuration								= configuration;
			SetMicrophoneError							= setMicrophoneError;
			SetMicrophoneLevel							= setMicrophoneLevel;
			ForceCallSetSystemPlaybackMuteChronometer.Start();

			// The timer is created only when a microphone opened; without one, no level is ever
			// recorded.
			if (OpenMicrophone())
			{
				Timer									= new System.Windows.Forms.Timer();
				Timer.Tick								+= Timer_Tick;
				Timer.Interval							= (int)(TimerSeconds * 1000);
				Timer.Enabled							= true;
			}
		}

		/// <summary>
		/// Each resource is checked for null because OpenMicrophone may have failed before creating
		/// it; errors are traced, not thrown.
		/// </summary>
		public void Close()
		{
			try
			{
				if (MicrophoneRecorder != null)
				{
					MicrophoneRecorder.Dispose();
				}

				if (PlayerOfRecordedNoise != null)
				{
					PlayerOfRecordedNoise.Close();
				}

				if (Timer != null)
				{
					Timer.Dispose();
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
		}

		public bool MicrophoneSamplesExceedThreshold()
		{
			return MicrophoneSamplesExceedThreshold(out _);
		}

		public bool MicrophoneSamplesExceedThreshold(out double samplesActualPercentageExceedingThreshold)
		{
			return MicrophoneSamplesExceedThreshold(LongTermSamplesSeconds, SamplesPercentageExceedingThreshold, out samplesActualPercentageExceedingThreshold);
		}

		/// <summary>
		/// Worked example: 10 seconds stays within 0.1..10, 10 / 0.1 gives 100, capped at 100, then
		/// at Levels.Count, say 40. With a desired fraction of 0.5 the bar is (int)20, so 21
		/// exceeding readings return true and 20 return false: strictly more than half is required.
		/// </summary>
		public bool MicrophoneSamplesExceedThreshold(double durationSeconds, double samplesDesiredPercentageExceedingThreshold, out double samplesActualPercentageExceedingThreshold)
		{
			samplesActualPercentageExceedingThreshold	= 0.0;

			// No readings, no device, or threshold off all return false, with the percentage left
			// at 0.
			if (Levels.Count <= 0 || MicrophoneDevice == null || !Configuration.UseThreshold)
			{
				return false;
			}

			durationSeconds								= Math.Max(durationSeconds, SamplesSecondsMin);
			durationSeconds								= Math.Min(durationSeconds, SamplesSecondsMax);
			int samplesCountNeeded						= Math.Min((int)(durationSeconds / TimerSeconds), SamplesCountMax);
			samplesCountNeeded							= Math.Min(samplesCountNeeded, Levels.Count);

			if (samplesCountNeeded <= 0)
			{
				return false;
			}

			int exceedingSamplesCount					= 0;

			for (int i = 0; i < samplesCountNeeded; i++)
			{
				// Counts back from the newest reading, so only the most recent samplesCountNeeded
				// readings are checked.
				if (Levels[Levels.Count - 1 - i] > Configuration.Threshold)
				{
					exceedingSamplesCount++;
				}
			}

			samplesActualPercentageExceedingThreshold	= (double)exceedingSamplesCount / samplesCountNeeded;

			return exceedingSamplesCount > (int)(samplesDesiredPercentageExceedingThreshold * samplesCountNeeded);
		}

		/// <summary>
		/// Averages the most recent readings over the same clamped window; UiFeedbackSeconds of 0.1
		/// covers one reading, the latest peak.
		/// </summary>
		public double ComputeMicrophoneSamplesAverage(double durationSeconds)
		{
			if (Levels.Count <= 0 || MicrophoneDevice == null)
			{
				return 0.0;
			}

			durationSeconds								= Math.Max(durationSeconds, SamplesSecondsMin);
			durationSeconds								= Math.Min(durationSeconds, SamplesSecondsMax);
			int samplesCountNeeded						= Math.Min((int)(durationSeconds / TimerSeconds), SamplesCountMax);
			samplesCountNeeded							= Math.Min(samplesCountNeeded, Levels.Count);

			if (samplesCountNeeded <= 0)
			{
				return 0.0;
			}

			double levelsSum							= 0.0;

			for (int i = 0; i < samplesCountNeeded; i++)
			{
				levelsSum								+= Levels[Levels.Count - 1 - i];
			}

			return levelsSum / samplesCountNeeded;
		}

		private void WaveIn_DataAvailable(object sender, WaveInEventArgs e)
		{
			AddRecordedNoise(e.Buffer, e.BytesRecorded);
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			DoOftenPeriodicOperations();
		}

		/// <summary>
		/// Returns true only when an active default capture device was found and capture and
		/// playback both started; on any other outcome MicrophoneDevice is reset to null and the
		/// error callback, if set, gets NoMicrophoneMessage.
		/// </summary>
		private bool OpenMicrophone()
		{
			if (MicrophoneDevice != null)
			{
				return false;
			}

			try
			{
				MicrophoneDevice						= WasapiCapture.GetDefaultCaptureDevice();

				if (MicrophoneDevice != null && MicrophoneDevice.State == DeviceState.Active)
				{
					System.Diagnostics.Trace.WriteLine($"Found audio recording device \"{MicrophoneDevice.FriendlyName}\"");						
					MicrophoneRecorder					= new WasapiCapture();
					MicrophoneRecorder.DataAvailable	+= WaveIn_DataAvailable;
					// The buffer is created in the recorder's format before recording starts, so
					// DataAvailable always has somewhere to queue data.
					RecordedNoise						= new BufferedWaveProvider(MicrophoneRecorder.WaveFormat);
					// When playback falls behind, new data is dropped instead of
					// BufferedWaveProvider throwing on a full buffer.
					RecordedNoise.DiscardOnBufferOverflow = true;
					MicrophoneRecorder.StartRecording();
					PlayerOfRecordedNoise				= new WavePlayer(RecordedNoise);
					PlayerOfRecordedNoise.Play();
					return true;
				}

				MicrophoneDevice						= null;

				if (SetMicrophoneError != null)
				{
					SetMicrophoneError(NoMicrophoneMessage);
				}

				System.Diagnostics.Trace.WriteLine(NoMicrophoneMessage);
				return false;
			}
			catch (Exception ex)
			{
				MicrophoneDevice						= null;

				if (SetMicrophoneError != null)
				{
					SetMicrophoneError(NoMicrophoneMessage);
				}

				System.Diagnostics.Trace.WriteLine(NoMicrophoneMessage);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
				return false;
			}
		}

		private void AddRecordedNoise(byte[] buffer, int bytesRecorded)
		{
			if (MicrophoneDevice == null)
			{
				return;
			}

			// Captured data is queued for playback only while PlayWhatMicrophoneRecords is on; the
			// volume is applied to the capture buffer in place first.
			if (!Configuration.PlayWhatMicrophoneRecords)
			{
				return;
			}

			SoundUtil.ApplyVolume(MicrophoneRecorder.WaveFormat, buffer, bytesRecorded, Configuration.MicrophonePlaybackVolume);
			RecordedNoise.AddSamples(buffer, 0, bytesRecorded);
		}

		/// <summary>
		/// The order matters: the new level must be stored before feedback computes the threshold
		/// state, and that state drives the mute call.
		/// </summary>
		private void DoOftenPeriodicOperations()
		{
			if (MicrophoneDevice == null)
			{
				return;
			}

			try
			{
				AddMicrophoneLevel();
				GiveUiFeedback(out bool? microphoneSamplesExceedThreshold);
				SetSystemPlaybackMute(microphoneSamplesExceedThreshold);
			}
			catch (Exception ex)
			{
				// Stopping the timer and clearing the device make every later call return early
				// until a new manager is created.
				Timer.Enabled							= false;
				MicrophoneDevice						= null;

				if (SetMicrophoneError != null)
				{
					SetMicrophoneError(NoMicrophoneMessage);
				}

				System.Diagnostics.Trace.WriteLine(NoMicrophoneMessage);
				System.Diagnostics.Trace.WriteLine(ex.ToString());
			}
		}

		private void AddMicrophoneLevel()
		{
			if (MicrophoneDevice == null)
			{
				return;
			}

			float audioLevel							= MicrophoneDevice.AudioMeterInformation.MasterPeakValue;

			// Drops the oldest reading so the list never holds more than SamplesCountMax entries.
			if (Levels.Count >= SamplesCountMax)
			{
				Levels.RemoveAt(0);
			}

			Levels.Add(audioLevel);
		}

		private void GiveUiFeedback(out bool? microphoneSamplesExceedThreshold)
		{
			microphoneSamplesExceedThreshold			= null;

			// These checks read Program.AppSettings rather than Configuration. When neither
			// threshold nor playback is on, the meter gets zeros and the state stays null, so
			// SetSystemPlaybackMute does nothing.
			if (MicrophoneDevice == null || SetMicrophoneLevel == null || (!Program.AppSettings.ReactiveNoise.UseThreshold && !Program.AppSettings.ReactiveNoise.PlayWhatMicrophoneRecords))
			{
				if (SetMicrophoneLevel != null)
				{
					SetMicrophoneLevel(0.0, 0.0);
				}

				return;
			}

			UiFeedbackCount++;

			if (UiFeedbackCount < UiFeedbackCountMax)
			{ 
				return;
			}

			UiFeedbackCount								= 0;
			double average								= ComputeMicrophoneSamplesAverage(UiFeedbackSeconds);
			microphoneSamplesExceedThreshold			= MicrophoneSamplesExceedThreshold(out double exceedingPercentage);
			SetMicrophoneLevel(average, exceedingPercentage);
		}

		private void SetSystemPlaybackMute(bool? microphoneSamplesExceedThreshold)
		{
			if (MicrophoneDevice == null || !Program.AppSettings.ReactiveNoise.UseThreshold || !Program.AppSettings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute
					|| microphoneSamplesExceedThreshold == null)
			{
				return;
			}

			// The call is skipped only when both settings and the threshold state match the last
			// call and the chronometer has not reported the forced-repeat interval.
			if (LastUseThreshold != null && LastThresholdAffectsSystemPlaybackMute != null && LastMicrophoneSamplesExceedThreshold != null
					&& LastUseThreshold == Program.AppSettings.ReactiveNoise.UseThreshold
					&& LastThresholdAffectsSystemPlaybackMute == Program.AppSettings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute
					&& LastMicrophoneSamplesExceedThreshold == microphoneSamplesExceedThreshold
					&& !ForceCallSetSystemPlaybackMuteChronometer.PassedSeconds(ForceCallSetSystemPlaybackMuteSeconds))
			{
				return;
			}
			
				LastUseThreshold						= Program.AppSettings.ReactiveNoise.UseThreshold;
				LastThresholdAffectsSystemPlaybackMute	= Program.AppSettings.ReactiveNoise.ThresholdAffectsSystemPlaybackMute;
				LastMicrophoneSamplesExceedThreshold	= microphoneSamplesExceedThreshold;
				// Playback is muted while the microphone stays below the threshold and unmuted
				// once it exceeds it.
				SoundUtil.SetSystemPlaybackMute(!microphoneSamplesExceedThreshold.Value);
		}
	}
}
