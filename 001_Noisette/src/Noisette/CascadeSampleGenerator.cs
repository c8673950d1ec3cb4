/*
 * Reuses the bouncing walk of AirSampleGenerator with its own step rule: the direction may flip at
 * random on any sample, and the step size is Scale times a fresh random value. Bounce still
 * reverses the walk at the bounds.
 */
using System;

namespace Noisette
{
	public class CascadeSampleGenerator: AirSampleGenerator, IRelaxationSampleGenerator
	{
		/// <summary>
		/// A BounceAmplitudeMin of 1 makes ResetBounce compute 1 + 0 × random = 1, so the bounds
		/// stay at ±1; the -1 multiplier is not read by this class's GenerateSample.
		/// </summary>
		public CascadeSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount,
				double scaleArg, double swingDirectionProbabilityArg):
			base(nameArg, sampleRateArg, bitsPerSampleArg, channelCountArg, volumeArg,
				firstBeatSamplePositionArg, silenceBeatSamplePositionArg, secondBeatSamplePositionArg, averageCount,
				scaleArg, swingDirectionProbabilityArg, -1, 1, 1)
		{
		}

		public CascadeSampleGenerator(CascadeSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount,
				sampleGeneratorArg.Scale * sampleGeneratorArg.SampleRate / 44100, sampleGeneratorArg.PositiveSampleProbability)
		{
		}

		protected override double GenerateSample(double superLowFrequency)
		{
			double randomProb		= Random();

			// The direction flips whenever the draw is not below PositiveSampleProbability; with
			// 0.9 it holds on about nine draws in ten, if Random() is uniform over [0,1).
			if (randomProb >= PositiveSampleProbability)
			{
				DirectionIsUp		= !DirectionIsUp;
			}

			double changeModulus	= Scale * Random();
			double sample			= DirectionIsUp ? PreviousSample + changeModulus : PreviousSample - changeModulus;

			Bounce(sample);

			return sample;
		}
	}
}
