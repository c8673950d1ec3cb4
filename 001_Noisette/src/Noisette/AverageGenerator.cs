/*
 * Keeps a moving average over the last AverageCount samples, using a ring buffer and a running sum
 * so that each call does constant work.
 */
namespace Noisette
{
	public class AverageGenerator
	{
		private int				AverageCount;
		private double[]		Samples;
		private int				CurrentSamplePosition;
		private double			SamplesSum;
		private bool			SamplesFilled					= false;

		public AverageGenerator(int averageCount)
		{
			AverageCount	= averageCount;
			Samples			= new double[AverageCount];
		}

		public double Compute(double sample)
		{
			if (AverageCount <= 1)
			{
				return sample;
			}

			SamplesSum			+= sample - Samples[CurrentSamplePosition];
			Samples[CurrentSamplePosition] = sample;
			CurrentSamplePosition++;

			if (CurrentSamplePosition >= Samples.Length)
			{
				SamplesFilled		= true;
				CurrentSamplePosition = 0;
			}

			// Until the ring has been filled once, the divisor is the number of samples stored:
			// with AverageCount 4, two calls divide the sum by 2.
			return SamplesSum / (SamplesFilled ? Samples.Length : CurrentSamplePosition);
		}
	}
}
