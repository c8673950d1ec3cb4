/*
 * Produces a sine tone at superLowFrequency times SuperLowFrequencyMultiplier, shaped by a sine
 * envelope of DampeningCycles cycles, both driven by the base class's SampleUnitaryPosition raised
 * to PositionPower. The constructor rejects negative cycles and non-positive power and multiplier;
 * a DampeningCycles of 0 turns the envelope off.
 */
using System;

namespace Noisette
{
	public class SlfCycledSampleGenerator: SampleGenerator
	{
		protected double		DampeningCycles;
		protected double		PositionPower;
		private int				_SuperLowFrequencyMultiplier;

		public SlfCycledSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount,
				double dampeningCyclesArg, double positionPowerArg, int superLowFrequencyMultiplier):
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

			if (superLowFrequencyMultiplier <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(superLowFrequencyMultiplier));
			}

			DampeningCycles							= dampeningCyclesArg;
			PositionPower							= positionPowerArg;
			SuperLowFrequencyMultiplier				= superLowFrequencyMultiplier;
		}

		public SlfCycledSampleGenerator(SlfCycledSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount,
				sampleGeneratorArg.DampeningCycles, sampleGeneratorArg.PositionPower, sampleGeneratorArg.SuperLowFrequencyMultiplier)
		{
		}

		public int SuperLowFrequencyMultiplier
		{
			get
			{
				return _SuperLowFrequencyMultiplier;
			}

			set
			{
				_SuperLowFrequencyMultiplier				= value;
			}
		}

		protected override double GenerateSample(double superLowFrequency)
		{
			// The power reshapes the position: a power of 2 at position 0.5 gives 0.25.
			double unitaryPosition							= Math.Pow(SampleUnitaryPosition, PositionPower);
			double inflectionAngle							= 2 * Math.PI * unitaryPosition;
			// Worked example: DampeningCycles 0 gives an envelope of 1; position 0.0025, power 1,
			// multiplier 1 and 50 give an angle of 0.005π, then sin(0.25π) ≈ 0.707.
			double inflection								= DampeningCycles > 0 ? Math.Sin(inflectionAngle * DampeningCycles) : 1;
			double slfMultipliedFrequency					= SuperLowFrequencyMultiplier * superLowFrequency;

			return Math.Sin(inflectionAngle * slfMultipliedFrequency) * inflection;
		}
	}
}
