namespace Dalsario.AnalysisLibrary.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.Exceptions;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
    using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility.Utility;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// Amplification curves normalised and their Cq found by the quantification analysis service.
    /// </summary>
    public class QuantificationTests
    {
        private static readonly double[] Shifts = { 14, 19, 24, 29 };

        [Fact]
        public async Task CqOfSigmoidsFollowsTheirShifts()
        {
            var builder = new RunBuilder();
            Sample sample = builder.AddSample("unknown", SampleType.TestSample);
            List<Tube> tubes = Shifts.Select(shift => builder.AddTube(sample, shift)).ToList();
            var service = AnalysisContainer.Create().Resolve<IQuantificationAnalysisService>();

            // A first pass gives the normalized (logarithmic, 0 to about 1) curves. The threshold is
            // the first curve's value at its midpoint, so every curve crosses it near its own shift.
            var normalized = await service.AnalyzeAsync(builder.Experiment, builder.Analysis);
            Assert.Equal(tubes.Count, normalized.Count);
            List<double> first = normalized.Single(tube => tube.Tube == tubes[0]).TargetAndNormCurves[builder.Target].Data.ToList();
            Assert.InRange(first.First(), -0.1, 0.1);
            Assert.InRange(first.Last(), 0.9, 1.1);
            builder.Analysis.FluorescenceThreshold[builder.Target] = first[(int)Shifts[0] - 1];

            await service.AnalyzeAsync(builder.Experiment, builder.Analysis);

            List<double> cqs = tubes.Select(tube => builder.Analysis.CQValues[tube.Position - 1][builder.Target]).ToList();
            for (int i = 0; i < Shifts.Length; i++)
            {
                Assert.InRange(cqs[i], Shifts[i] - 0.5, Shifts[i] + 0.5);
            }

            // The curves are the same shape moved by 5 cycles, and so are their Cq values.
            for (int i = 1; i < Shifts.Length; i++)
            {
                Assert.InRange(cqs[i] - cqs[i - 1], 4.8, 5.2);
            }
        }

        [Fact]
        public async Task SlopeCorrectionWithoutDynamicTubeIsRejected()
        {
            var builder = new RunBuilder();
            builder.AddTube(builder.AddSample("unknown", SampleType.TestSample), 20);
            builder.Analysis.NormalizationSettings[builder.Target].UseDynamicTube = false;
            builder.Analysis.NormalizationSettings[builder.Target].UseSlopeCorrection = true;
            var service = AnalysisContainer.Create().Resolve<IQuantificationAnalysisService>();

            await Assert.ThrowsAsync<AnalysisException>(() => service.AnalyzeAsync(builder.Experiment, builder.Analysis));
        }

        [Fact]
        public void ConcentrationComesFromTheStandardCurve()
        {
            // Standards 10^2 .. 10^6 copies on the line Cq = -3.32 log10(c) + 40.
            var logConcentrations = new List<double> { 2, 3, 4, 5, 6 };
            var cqs = logConcentrations.Select(x => (-3.32 * x) + 40).ToList();

            var line = RegressionLineCalculator.LinearRegression(logConcentrations, cqs);
            double concentration = QuantificationCalculator.CalculateConcentration(line, 30.04);

            Assert.Equal(-3.32, line.Slope, 6);
            Assert.Equal(40, line.Offset, 6);
            Assert.InRange(concentration, 999.0, 1001.0);
            Assert.Throws<AnalysisException>(() => QuantificationCalculator.CalculateConcentration(null, 30));
        }

        [Fact]
        public void SmoothingWithAWindowWiderThanTheReadings_LeavesThemAsTheyAre()
        {
            // Radius 2 needs five readings.
            var readings = new List<double> { 1, 4, 2, 8 };

            Assert.Equal(readings, FilterOperations.SmoothDeprecated(readings, 2));
        }
    }
}
