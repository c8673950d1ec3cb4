/*
 * Produces random noise under the same sine envelope as SlfCycledSampleGenerator: SignedRandom()
 * is multiplied by sin of DampeningCycles cycles over the reshaped position. The constructor
 * rejects negative DampeningCycles and a PositionPower of zero or less.
 */
using System;

namespace Noisette
{
	public class WoodSawSampleGenerator: SampleGenerator
	{
		private double		DampeningCycles;
		private	double		PositionPower;

		public WoodSawSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount,
				double dampeningCyclesArg, double positionPowerArg):
			base(nameArg, sampleRateArg, bitsPerSampleArg, channelCountArg, volumeArg,
				firstBeatSamplePositionArg, silenceBeatSamplePositionArg, secondBeatSamplePositionArg, averageCount)
		{
			if (dampeningCyclesArg < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(dampeningCyclesArg));
			}

			if (positionPowerArg <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(positionPowerArg));
			}

			DampeningCycles							= dampeningCyclesArg;
			PositionPower							= positionPowerArg;
		}

		public WoodSawSampleGenerator(WoodSawSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount,
				sampleGeneratorArg.DampeningCycles, sampleGeneratorArg.PositionPower)
		{
		}

		protected override double GenerateSample(double superLowFrequency)
		{
			double unitaryPosition							= Math.Pow(SampleUnitaryPosition, PositionPower);
			double inflectionAngle							= 2 * Math.PI * unitaryPosition;
			// With DampeningCycles 1 and power 1, position 0.25 gives sin(π/2) = 1 for full noise,
			// 0.5 gives 0 for silence, and 0.75 gives -1, which only flips the sign of the random
			// values.
			double inflection								= DampeningCycles > 0 ? Math.Sin(inflectionAngle * DampeningCycles) : 1;
			
			return SignedRandom() * inflection;
		}
	}
}
