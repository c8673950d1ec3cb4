/*
 * Produces a random walk: each sample adds SignedRandom() times Scale to PreviousSample and stays
 * inside [-1, 1] by reflecting the step.
 */
namespace Noisette
{
	public class BrownSampleGenerator: SampleGenerator, IRelaxationSampleGenerator
	{
		private double		Scale;

		public BrownSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount,
				double scaleArg):
			base(nameArg, sampleRateArg, bitsPerSampleArg, channelCountArg, volumeArg,
				firstBeatSamplePositionArg, silenceBeatSamplePositionArg, secondBeatSamplePositionArg, averageCount)
		{
			Scale								= scaleArg;
		}

		public BrownSampleGenerator(BrownSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount,
				sampleGeneratorArg.Scale)
		{
		}

		protected override double GenerateSample(double superLowFrequency)
		{
			double scaledRandom							= SignedRandom() * Scale;
			double sample								= PreviousSample + scaledRandom;

			if (sample >= -1 && sample <= 1)
			{
				return sample;
			}

			// A step that leaves [-1, 1] is applied in the other direction: previous 0.95 with a
			// step of +0.1 gives 1.05, so 0.85 is returned.
			return PreviousSample - scaledRandom;
		}
	}
}
