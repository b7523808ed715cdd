namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services;

    using Xunit;

    /// <summary>
    /// The auto threshold of a normalized amplification curve: the lowest threshold down to which
    /// the Cq still follows the threshold in a straight line (the exponential phase).
    /// </summary>
    public class AutoThresholdTests
    {
        [Fact]
        public async Task AutoThresholdLiesInTheRiseOfTheCurveAndGivesItsCq()
        {
            var builder = new ExperimentBuilder();
            Tube tube = builder.AddTube(builder.AddSample("patient 1", SampleType.TestSample), 22);
            IUnityContainer container = PluginContainer.Create();

            var normalized = await container.Resolve<IQuantificationAnalysisService>().AnalyzeAsync(builder.Experiment, builder.Analysis);
            FluorescenceCurve curve = normalized.Single(result => result.Tube == tube).TargetAndNormCurves[builder.Target];
            var tubeResult = new TargetTubeResult { NormalizedFluorescenceCurve = curve, Tube = tube };

            double? threshold = await container.Resolve<IAutoThresholdCalculationService>().CalculateAutoThresholdAsync(tubeResult, builder.Analysis, builder.Target);

            Assert.True(threshold.HasValue);
            double minimum = curve.Data.Min();
            double maximum = curve.Data.Max();
            Assert.InRange(threshold.Value, minimum, maximum);
            Assert.True(threshold.Value > minimum);

            // The threshold is one the curve crosses in its exponential phase: before the midpoint
            // of the rise (cycle 22) and after the baseline.
            QuantificationCycleResult cq = await QuantificationCycleCalculator.Calculate(curve, builder.Analysis.NormalizationSettings[builder.Target], threshold.Value, 1);
            Assert.False(cq.NoQuantificationCycleFound);
            Assert.InRange(cq.QuantificationCycle, 10, 22);
        }
    }
}
