/*
 * Fills audio byte buffers with noise by driving one SampleGenerator copy per channel. The
 * constructor clones the supplied generator once per channel, and Read passes the whole requested
 * count to GenerateNoise. GenerateNoise clears the buffer, checks the reactive threshold gate and
 * the UI volume gate, then writes one scaled sample per channel for each frame, interleaved.
 */
using System;

namespace Noisette {
	public class DynamicNoiseGenerator : NoiseGenerator {
		#region Properties

		private SampleGenerator[] _SampleGenerators;

		#endregion

		#region Constructors

		public DynamicNoiseGenerator(SampleGenerator sampleGenerator, IReactiveNoiseManager reactiveNoiseManager, Func<double> getGeneratedNoiseUiVolume, Func<double> getSuperLowFrequency)
			: base(sampleGenerator.Name, sampleGenerator.SampleRate, sampleGenerator.BitsPerSample, sampleGenerator.ChannelCount, reactiveNoiseManager, getGeneratedNoiseUiVolume, getSuperLowFrequency) {
			SampleGenerators = new SampleGenerator[sampleGenerator.ChannelCount];
			for (int i = 0; i < sampleGenerator.ChannelCount; i++) {
				// Each channel gets its own instance, so their sample positions and averaging
				// state advance separately; the concrete type must have a public constructor
				// taking a SampleGenerator, or Activator throws.
				SampleGenerators[i] = (SampleGenerator)Activator.CreateInstance(sampleGenerator.GetType(), new Object[] { sampleGenerator });
			}
		}

		#endregion

		/// <summary>
		/// All entries are created from the same type, so the first stands for every channel.
		/// </summary>
		public bool HasRelaxationSampleGenerator => SampleGenerators[0] is IRelaxationSampleGenerator;

		public SampleGenerator[] SampleGenerators {
			get => _SampleGenerators;
			set => _SampleGenerators = value;
		}

		private void GenerateNoise(byte[] bufferArg, int countArg) {
			if (countArg % SampleGenerators[0].BytesPerFrame != 0) {
				throw new ArgumentException(
					"\"countArg\" is not aligned to a frame.");
			}

			// For two 16-bit channels BytesPerFrame is 4, so a count of 4096 gives 1024 frames.
			int frameCount = countArg / SampleGenerators[0].BytesPerFrame;
			int sampleGeneratorCount = SampleGenerators.Length;

			// Cleared first, so returning early gives silence rather than the buffer's prior
			// contents, which an output that reuses its buffer would play again.
			Array.Clear(bufferArg, 0, countArg);

			if (ReactiveNoiseManager.Configuration.UseThreshold && !ReactiveNoiseManager.MicrophoneSamplesExceedThreshold()) {
				return;
			}

			double generatedNoiseVol = GetGeneratedNoiseUiVolume?.Invoke() ?? 1.0;

			if (generatedNoiseVol <= 0) {
				return;
			}

			double superLowFrequency = GetSuperLowFrequency();
			// Generate a sample
			for (int i = 0, n = 0; i < frameCount; i++) {
				for (int j = 0; j < sampleGeneratorCount; j++) {
					SampleGenerator sampleGenerator = SampleGenerators[j];
					int sample = sampleGenerator.GenerateAdvanceSample(superLowFrequency);
					sample = (int)(generatedNoiseVol * sample);

					// GetBytes returns four bytes for the int, and only BytesPerSample of them are
					// copied; for 16-bit on a little-endian machine those are the low two bytes.
					Buffer.BlockCopy(BitConverter.GetBytes(sample), 0, bufferArg, n,
						sampleGenerator.BytesPerSample);
					n += sampleGenerator.BytesPerSample;
				}
			}
		}

		public override int Read(byte[] bufferArg, int offsetArg, int countArg) {
			if (Position >= Length - countArg) {
				Position = 0;
			}

			GenerateNoise(bufferArg, countArg);

			return countArg;
		}
	}
}
