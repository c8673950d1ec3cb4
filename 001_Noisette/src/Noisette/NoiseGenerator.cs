/*
 * Base for the noise sources, exposed as an NAudio WaveStream of unbounded length: Length is
 * long.MaxValue, Position always reads 0, and setting it throws. Derived classes supply Read; the
 * public constructor builds the wave format from rate, bit depth and channel count, while the
 * protected one leaves _WaveFormat for the subclass to set. SaveNoise renders a number of seconds
 * of that stream to a WAV file.
 */
using System;
using NAudio.Wave;

namespace Noisette
{
	public abstract class NoiseGenerator: WaveStream
	{
		protected IReactiveNoiseManager		ReactiveNoiseManager;
		protected Func<double>				GetGeneratedNoiseUiVolume;
		protected Func<double>				GetSuperLowFrequency;

		protected string					_Name;
		protected WaveFormat				_WaveFormat;

		public NoiseGenerator(string nameArg, int sampleRateArg, int bitsPerSampleArg, int channelCountArg,
				IReactiveNoiseManager reactiveNoiseManager, Func<double> getGeneratedNoiseUiVolume, Func<double> getSuperLowFrequency)
		{
			if (getSuperLowFrequency == null)
			{
				throw new ArgumentNullException(nameof(getSuperLowFrequency));
			}

			_Name								= nameArg;
			_WaveFormat							= new WaveFormat(sampleRateArg, bitsPerSampleArg, channelCountArg);
			ReactiveNoiseManager				= reactiveNoiseManager;
			GetGeneratedNoiseUiVolume			= getGeneratedNoiseUiVolume;
			GetSuperLowFrequency				= getSuperLowFrequency;
		}

		/// <summary>
		/// The subclass must set _WaveFormat itself, as FileNoiseGenerator does from its file
		/// reader.
		/// </summary>
		protected NoiseGenerator(string nameArg, IReactiveNoiseManager reactiveNoiseManager, Func<double> getGeneratedNoiseUiVolume, Func<double> getSuperLowFrequency)
		{
			_Name								= nameArg;
			ReactiveNoiseManager				= reactiveNoiseManager;
			GetGeneratedNoiseUiVolume			= getGeneratedNoiseUiVolume;
			GetSuperLowFrequency				= getSuperLowFrequency;
		}

		public string Name
		{
			get
			{
				return _Name;
			}
		}

		public override WaveFormat WaveFormat
		{
			get
			{
				return _WaveFormat;
			}
		}

		public override long Length
		{ 
			get
			{
				return long.MaxValue;
			}
		}

		public override long Position
		{ 
			get
			{
				return 0;
			}

			set
			{
				throw new NotImplementedException("The position in the noise stream can't be set.");
			}
		}

		/// <summary>
		/// Data is always reported available, since the stream has no end.
		/// </summary>
		public override bool HasData(int countArg)
		{
			return true;
		}

		/// <summary>
		/// Writes durationArg one-second chunks and reports the fraction done after each; returns
		/// true when the callback asks to stop, false after a full run.
		/// </summary>
		public bool SaveNoise(string fileNameArg, int durationArg, Func<string, double, bool> setProgressAndShouldAbortArg)
		{
			WaveFormat waveFormat				= WaveFormat;
			int sampleRate						= waveFormat.SampleRate;
			int bitsPerSample					= waveFormat.BitsPerSample;
			int channels						= waveFormat.Channels;
			int bytesPerSample					= bitsPerSample / 8;
			int bytesPerFrame					= channels * bytesPerSample;

			using (WaveFileWriter writer = new WaveFileWriter(fileNameArg, waveFormat))
			{
				for (int i = 0; i < durationArg; i++)
				{
					// One second of audio: 44100 Hz, 16 bits and 2 channels give 4 × 44100 =
					// 176400 bytes.
					byte[] buffer				= new byte[bytesPerFrame * sampleRate];
					Read(buffer, 0, buffer.Length);
					writer.Write(buffer, 0, buffer.Length);

					if (setProgressAndShouldAbortArg(fileNameArg, (double)i / durationArg))
					{
						return true;
					}
				}

				writer.Flush();
			}

			return false;
		}
	}
}
