/*
 * Produces a bouncing random walk: each sample steps from PreviousSample by Scale, usually in the
 * current direction, and reverses when it reaches a randomly drawn bound. GenerateSample computes
 * the step and hands the result to Bounce, which flips DirectionIsUp at a bound and, once a bounce
 * has happened, redraws the bounds through ResetBounce at the next zero crossing. Direction,
 * bounds and the bounce flag persist between calls, so each output depends on the samples before
 * it.
 */
using System;
using Got.Libraries;

namespace Noisette
{
	public class AirSampleGenerator: SampleGenerator, IRelaxationSampleGenerator
	{
		/// <summary>
		/// Step per sample, normalized to 44100 Hz so the change per second is the same at any
		/// rate: scaleArg 0.01 at 22050 Hz gives 0.02 per sample.
		/// </summary>
		protected double	Scale;
		protected double	PositiveSampleProbability;
		protected double	ScaleMultiplierForNegativeSample;
		protected double	BounceAmplitudeMin;
		protected double	HighFrequenciesBias;
		
		protected double	BounceAmplitudeLow;
		protected double	BounceAmplitudeHigh;
		protected bool		HasBounced								= false;
		protected bool		DirectionIsUp							= true;

		public AirSampleGenerator(string nameArg,
				int sampleRateArg, int bitsPerSampleArg, int channelCountArg, double volumeArg,
				int firstBeatSamplePositionArg, int silenceBeatSamplePositionArg, int secondBeatSamplePositionArg, int averageCount,
				double scaleArg, double positiveSampleProbabilityArg, double scaleMultiplierForNegativeSampleArg, double bounceAmplitudeMinArg, double highFrequenciesBiasArg):
			base(nameArg, sampleRateArg, bitsPerSampleArg, channelCountArg, volumeArg,
				firstBeatSamplePositionArg, silenceBeatSamplePositionArg, secondBeatSamplePositionArg, averageCount)
		{
			if (scaleArg <= 0 || scaleArg >= 1)
			{
				throw new ArgumentOutOfRangeException(nameof(scaleArg));
			}

			if (positiveSampleProbabilityArg < 0 || positiveSampleProbabilityArg > 1)
			{
				throw new ArgumentOutOfRangeException(nameof(positiveSampleProbabilityArg));
			}

			// Zero or negative only: when the probability test fails the step is multiplied by
			// this, so the sample moves against DirectionIsUp, or stays put for 0.
			if (scaleMultiplierForNegativeSampleArg > 0)
			{
				throw new ArgumentOutOfRangeException(nameof(scaleMultiplierForNegativeSampleArg));
			}

			if (bounceAmplitudeMinArg < 0 || bounceAmplitudeMinArg > 1)
			{
				throw new ArgumentOutOfRangeException(nameof(bounceAmplitudeMinArg));
			}

			if (highFrequenciesBiasArg <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(highFrequenciesBiasArg));
			}

			Scale							= scaleArg * 44100 / SampleRate;
			PositiveSampleProbability	= positiveSampleProbabilityArg;
			ScaleMultiplierForNegativeSample = scaleMultiplierForNegativeSampleArg;
			BounceAmplitudeMin				= bounceAmplitudeMinArg;
			HighFrequenciesBias			= highFrequenciesBiasArg;
							
			// Runs last because it reads BounceAmplitudeMin and HighFrequenciesBias, which are set
			// just above.
			ResetBounce();
		}

		/// <summary>
		/// Divides Scale back by the 44100 normalization, because the delegated constructor
		/// normalizes again; the copy ends with the same Scale.
		/// </summary>
		public AirSampleGenerator(AirSampleGenerator sampleGeneratorArg):
			this(sampleGeneratorArg.Name, sampleGeneratorArg.SampleRate, sampleGeneratorArg.BitsPerSample, sampleGeneratorArg.ChannelCount, sampleGeneratorArg.Volume,
				sampleGeneratorArg.FirstBeatSamplePosition, sampleGeneratorArg.SilenceBeatSamplePosition, sampleGeneratorArg.SecondBeatSamplePosition, sampleGeneratorArg.AverageCount,
				sampleGeneratorArg.Scale * sampleGeneratorArg.SampleRate / 44100, sampleGeneratorArg.PositiveSampleProbability, sampleGeneratorArg.ScaleMultiplierForNegativeSample,
				sampleGeneratorArg.BounceAmplitudeMin, sampleGeneratorArg.HighFrequenciesBias)
		{
		}

		protected override double GenerateSample(double superLowFrequency)
		{
			double prob					= Random();
			double changeMultiplier		= prob < PositiveSampleProbability ? 1.0 : ScaleMultiplierForNegativeSample;
			double change				= changeMultiplier * Scale;
			double sample				= DirectionIsUp ? PreviousSample + change : PreviousSample - change;

			Bounce(sample);

			return sample;
		}

		protected void Bounce(double sample)
		{
			if (DirectionIsUp)
			{
				if (sample >= BounceAmplitudeHigh)
				{
					DirectionIsUp	= false;
					HasBounced		= true;
				}
			}
			else
			{
				if (sample <= BounceAmplitudeLow)
				{
					DirectionIsUp	= true;
					HasBounced		= true;
				}
			}

			// The sign is compared between PreviousSample and the new sample; landing exactly on 0
			// from either side counts as a crossing.
			bool passesZero		= (PreviousSample < 0 && sample >= 0)
								|| (PreviousSample > 0 && sample <= 0);

			// Bounds are redrawn only after a turn at a bound followed by a zero crossing, so one
			// pair of bounds holds until the walk has turned and come back through zero.
			if (HasBounced && passesZero)
			{
				ResetBounce();
			}
		}

		protected void ResetBounce()
		{
			double random				= MathLib.OptimizedPower(Random(), HighFrequenciesBias);
			// Puts the amplitude between BounceAmplitudeMin and 1 for a shaped value in [0,1]: a
			// min of 0.2 and a shaped value of 0.5 give bounds of ±0.6.
			double bounceAmplitude		= BounceAmplitudeMin + (1.0 - BounceAmplitudeMin) * random;
			BounceAmplitudeLow			= -bounceAmplitude;
			BounceAmplitudeHigh			= bounceAmplitude;
			HasBounced					= false;
		}
	}
}
