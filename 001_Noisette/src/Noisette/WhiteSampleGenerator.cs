/*
 * Produces white noise: each sample is SignedRandom() on its own, with no dependence on
 * PreviousSample or superLowFrequency.
 */
namespace Noisette
{
	public class WhiteSampleGenerator: SampleGenerator, IRelaxationSampleGenerator
	{
		public WhiteSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount):
			base(nameArg, sampleRateArg, bitsPerSampleArg, channelCountArg, volumeArg,
				firstBeatSamplePositionArg, silenceBeatSamplePositionArg, secondBeatSamplePositionArg, averageCount)
		{
		}

		public WhiteSampleGenerator(WhiteSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount)
		{
		}

		/// <summary>
		/// Unlike the brown and air generators, no state carries over between samples, so every
		/// sample is independent of the one before.
		/// </summary>
		protected override double GenerateSample(double superLowFrequency)
		{
			return SignedRandom();
		}
	}
}
