/*
 * Produces noise one sample at a time for a single channel, turning a subclass's GenerateSample
 * output into a signed integer sized for 16- or 32-bit audio. GenerateAdvanceSample first asks
 * IsSilence, which applies a repeating play-then-silence pattern set by three beat positions. When
 * the sample is not silent, it smooths, clamps and scales the value, and it advances
 * SamplePosition on every call. The copy constructor gives each channel a separate generator with
 * the same settings but its own position and averaging state.
 */
using System;

namespace Noisette {
	public abstract class SampleGenerator {
		public const double VolumeDef = 1.0;

		protected AverageGenerator AverageGenerator;

		private int PlaySampleCount;
		private int SilenceSampleCount;
		private int PlayAndSilenceSampleCount;

		#region Properties

		private string _Name;
		private int _SampleRate;
		private int _BitsPerSample;
		private int _BytesPerSample;
		private int _SampleMaxHalfRange;
		private int _ChannelCount;
		private int _BytesPerFrame;

		#endregion

		#region FIELD

		/// <summary>
		/// Sample offsets of the beat pattern: play runs from FirstBeatSamplePosition up to
		/// SilenceBeatSamplePosition, silence runs from there to SecondBeatSamplePosition, and the
		/// pattern then repeats; output before the first beat is silent.
		/// </summary>
		public int FirstBeatSamplePosition;
		public int SilenceBeatSamplePosition;
		public int SecondBeatSamplePosition;
		public int AverageCount;

		public double PreviousSample;

		public long SamplePosition;
		public double SampleUnitaryPosition;

		#endregion
		private double _Volume = VolumeDef;

		#region Constructors

		public SampleGenerator(string nameArg, int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg, int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg,
		                       int averageCount) {
			// Only 16 and 32 bits are accepted, and the beat positions must not decrease; anything
			// else throws before any field is set.
			switch (bitsPerSampleArg) {
				case 16:
				case 32:
					if (firstBeatSamplePositionArg > silenceBeatSamplePositionArg) {
						throw new ArgumentException("firstBeatSamplePositionArg > silenceBeatSamplePositionArg");
					}
					if (firstBeatSamplePositionArg > secondBeatSamplePositionArg) {
						throw new ArgumentException("firstBeatSamplePositionArg > secondBeatSamplePositionArg");
					}
					if (silenceBeatSamplePositionArg > secondBeatSamplePositionArg) {
						throw new ArgumentException("silenceBeatSamplePositionArg > secondBeatSamplePositionArg");
					}
					_Name = nameArg;
					_SampleRate = sampleRateArg;
					_BitsPerSample = bitsPerSampleArg;
					_ChannelCount = channelCountArg;
					_Volume = volumeArg;
					FirstBeatSamplePosition = firstBeatSamplePositionArg;
					SilenceBeatSamplePosition = silenceBeatSamplePositionArg;
					SecondBeatSamplePosition = secondBeatSamplePositionArg;
					AverageCount = averageCount;
					// These derived values read the properties assigned just above, so they must
					// stay after those assignments; for 16 bits the subtraction binds before the
					// shift, giving (1 << 15) - 1 = 32767.
					_SampleMaxHalfRange = (1 << BitsPerSample - 1) - 1;
					_BytesPerSample = BitsPerSample / 8;
					_BytesPerFrame = ChannelCount * BytesPerSample;
					PlaySampleCount = SilenceBeatSamplePosition - FirstBeatSamplePosition;
					SilenceSampleCount = SecondBeatSamplePosition - SilenceBeatSamplePosition;
					PlayAndSilenceSampleCount = PlaySampleCount + SilenceSampleCount;
					AverageGenerator = new AverageGenerator(AverageCount);
					break;
				default:
					throw new ArgumentException("bytesPerSampleArg");
			}
		}

		public SampleGenerator(SampleGenerator sampleGeneratorArg)
			: this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume, sampleGeneratorArg.FirstBeatSamplePosition,
			       sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount) {
		}

		#endregion

		#region Properties

		public string Name {
			get { return _Name; }
		}

		public double Volume {
			get { return _Volume; }
		}

		public int SampleRate {
			get { return _SampleRate; }
		}

		public int BitsPerSample {
			get { return _BitsPerSample; }
		}

		public int BytesPerSample {
			get { return _BytesPerSample; }
		}

		public int SampleMaxHalfRange {
			get { return _SampleMaxHalfRange; }
		}

		public int ChannelCount {
			get { return _ChannelCount; }
		}

		public int BytesPerFrame {
			get { return _BytesPerFrame; }
		}

		#endregion

		protected double Random() {
			return Rng.NextDouble();
		}

		protected double SignedRandom() {
			return 2 * Random() - 1;
		}

		/// <summary>
		/// One generator shared by all instances, so every channel draws from the same sequence.
		/// </summary>
		private static System.Random Rng = new System.Random();

		protected abstract double GenerateSample(double superLowFrequency);

		protected bool IsSilence() {
			// With no silent stretch the output is never muted, even before the first beat.
			if (SilenceSampleCount <= 0) {
				return false;
			}
			if (SamplePosition < FirstBeatSamplePosition) {
				return true;
			}
			// Position within the repeating play-then-silence cycle, counted from the first beat.
			// With PlaySampleCount 100 and SilenceSampleCount 50, offsets 0 to 99 play and 100 to
			// 149 are silent.
			return (SamplePosition - FirstBeatSamplePosition) % PlayAndSilenceSampleCount >= PlaySampleCount;
		}

		public int GenerateAdvanceSample(double superLowFrequency) {
			int generatedSample = 0;
			if (!IsSilence()) {
				double doubleSample = GenerateSample(superLowFrequency);
				doubleSample = AverageGenerator.Compute(doubleSample); // Apply average (noise smoothing).
				// Clamped after averaging so PreviousSample stays within -1 to 1, then clamped
				// again after Volume, since a volume above 1 could push it back out.
				if (doubleSample < -1.0) {
					doubleSample = -1.0;
				} else if (doubleSample > +1.0) {
					doubleSample = +1.0;
				}
				PreviousSample = doubleSample;
				doubleSample *= Volume;
				if (doubleSample < -1.0) {
					doubleSample = -1.0;
				} else if (doubleSample > +1.0) {
					doubleSample = +1.0;
				}

				generatedSample = (int)(doubleSample * SampleMaxHalfRange);
			}
			// Position advances on silent samples too, so the beat pattern keeps time; at 44100
			// Hz, position 66150 gives a unitary position of 22050 / 44100 = 0.5.
			SamplePosition++;
			SampleUnitaryPosition = (double)(SamplePosition % SampleRate) / SampleRate;
			return generatedSample;
		}
	}
}
