/*
 * These tests check the noise generators by building them directly with literal arguments and
 * comparing their outputs to values traced by hand. They cover the running average, the gating and
 * clamping of a cycled generator, the per-channel copies made by DynamicNoiseGenerator, and the
 * argument checks in the constructors. One test reads a member by name through TestFiles.Get
 * instead of through a public property.
 */
using System;
using System.Linq;
using Xunit;

namespace Noisette.Tests
{
    public class GeneratorTests
    {
        [Fact]
        public void AverageGenerator_IsARunningMeanOverItsWindow()
        {
            var average = new AverageGenerator(4);
            // With a window of 4, the inputs 4, 2, 0, 6, 8 give 4, 4+2=6/2=3, 6/3=2, 12/4=3, then
            // (2+0+6+8)/4=4. The mean covers the values seen so far until the window fills, and
            // then only the latest four.
            Assert.Equal(new[] { 4.0, 3, 2, 3, 4 }, new[] { 4.0, 2, 0, 6, 8 }.Select(average.Compute).ToArray());
            Assert.Equal(7, new AverageGenerator(1).Compute(7));
        }

        [Fact]
        public void SampleGenerator_IsSilentBeforeTheFirstBeatAndBetweenBeats_AndClampsToItsRange()
        {
            // Plays from sample 10 to 19 of every 20, silent before 10 and from 20 to 29.
            var beat = new SlfCycledSampleGenerator("Beat", 44100, 16, 1, 1, 10, 20, 30, 0, 0, 1, 1);
            // Forty-five samples cover the silence before 10, the beat from 10 to 19, the gap from
            // 20 to 29, a second beat from 30 to 39, and the start of the next gap.
            bool[] playing = Enumerable.Range(0, 45).Select(i => beat.GenerateAdvanceSample(50) != 0).ToArray();
            Assert.Equal(Enumerable.Range(0, 45).Select(i => i >= 10 && (i - 10) % 20 < 10).ToArray(), playing);

            // A volume of 4 drives the sine past full scale, which is clamped to 32767.
            var loud = new SlfCycledSampleGenerator("Loud", 44100, 16, 1, 4, 0, 0, 0, 0, 0, 1, 1);
            int[] samples = Enumerable.Range(0, 44100).Select(i => loud.GenerateAdvanceSample(50)).ToArray();
            // Both extremes are exactly 32767 in size, so the clamp is symmetric and never yields
            // -32768.
            Assert.Equal(32767, samples.Max());
            Assert.Equal(-32767, samples.Min());
        }

        [Fact]
        public void DynamicNoiseGenerator_CopiesTheGeneratorForEachChannelWithItsStepAtAnyRate()
        {
            // At 22050 Hz a scale of 0.6 is a step of 1.2 per sample, which each channel's copy keeps.
            foreach (AirSampleGenerator air in new[] { new AirSampleGenerator("Air", 22050, 16, 2, 0.12, 0, 0, 0, 0, 0.6, 0.7, -1, 0.1, 1),
                new CascadeSampleGenerator("Hail", 22050, 16, 2, 0.14, 0, 0, 0, 0, 0.6, 0.95) })
            {
                var noise = new DynamicNoiseGenerator(air, null, null, () => 50);
                Assert.All(noise.SampleGenerators, copy => Assert.Equal(1.2, TestFiles.Get<double>(copy, "Scale"), 12));
            }
        }

        [Fact]
        public void Constructors_RejectArgumentsOutsideTheirRules()
        {
            // This call matches the valid White generator on the last line except for 24 in place
            // of 16, so that argument alone triggers the exception.
            Assert.Throws<ArgumentException>(() => new WhiteSampleGenerator("White", 44100, 24, 2, 1, 0, 0, 0, 0));
            // Here only 20, 10, 30 differ from the zeros in the valid White generator.
            Assert.Throws<ArgumentException>(() => new WhiteSampleGenerator("White", 44100, 16, 2, 1, 20, 10, 30, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new AirSampleGenerator("Air", 44100, 16, 2, 1, 0, 0, 0, 0, 1, 0.7, -1, 0.1, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new AirSampleGenerator("Air", 44100, 16, 2, 1, 0, 0, 0, 0, 0.03, 0.7, 0.5, 0.1, 1));
            // This call differs from the valid cycled generators above only in its final 0, which
            // is rejected as out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => new SlfCycledSampleGenerator("Slf", 44100, 16, 2, 1, 0, 0, 0, 0, 0, 1, 0));
            // The generator is the valid one, so the exception comes from the null delegate that
            // appears as () => 50 elsewhere.
            Assert.Throws<ArgumentNullException>(() => new DynamicNoiseGenerator(new WhiteSampleGenerator("White", 44100, 16, 2, 1, 0, 0, 0, 0), null, null, null));
        }
    }
}
