namespace Dalsario.HRMPlugin.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.Common.DataTypes;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.HRMPlugin.Services;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// The HRM analysis of made melt curves through the plug-in's services: the curves normalized
    /// between the default regions, the tubes called against the reference tubes of two genotypes,
    /// and the difference plot.
    /// </summary>
    public class HRMAnalysisTests
    {
        [Fact]
        public async Task MeltCurvesOfTwoGenotypesAreNormalizedFrom100To0BetweenTheRegions()
        {
            var builder = new HRMRunBuilder();
            builder.AddTube(79.0);
            builder.AddTube(81.0, 1.4, 60);
            var container = HRMContainer.Create();

            var normalized = await Normalize(container, builder);

            // The default regions lie at 5-10 % and 90-95 % of the 70-90 °C phase's points.
            var region = builder.Analysis.NormalizationRegionGroup.Single().NormalizationRegion;
            Assert.Equal(new double?[] { 71.0, 72.0, 88.0, 89.0 }, new[] { region.StartRegionFrom, region.StartRegionTo, region.EndRegionFrom, region.EndRegionTo });
            Assert.True(region.IsValid());

            var curves = normalized.Single().TubeFluorescences;
            Assert.Equal(2, curves.Count);
            foreach (var curve in curves.Select(c => c.CurveData))
            {
                Assert.InRange(curve.First().X, 70.95, 71.1);
                Assert.InRange(curve.Last().X, 88.9, 89.05);
                Assert.InRange(curve.First().Y, 95, 105);
                Assert.InRange(curve.Last().Y, -5, 5);
            }
        }

        [Fact]
        public async Task TubesAreCalledToTheirGenotypeAndOneBelowTheConfidenceLimitIsNot()
        {
            var builder = new HRMRunBuilder();
            var wildType = builder.AddGenotype("wild type", builder.AddTube(79.0), builder.AddTube(79.02, 1.3, 50));
            var mutant = builder.AddGenotype("mutant", builder.AddTube(81.0, 0.9, -20), builder.AddTube(80.98, 1.1, 10));
            var wildTypeSample = builder.AddTube(79.01, 1.2, 30);
            var mutantSample = builder.AddTube(80.99, 0.8, 5);
            var unclearSample = builder.AddTube(79.1);
            builder.Analysis.ConfidenceLimitGroups.Add(new ConfidenceLimitGroup(builder.Target));
            var container = HRMContainer.Create();
            var normalized = await Normalize(container, builder);

            container.Resolve<IGenotypeConfidenceResultServices>().SetAnalysisTubesResultData(builder.Analysis, normalized);

            Func<Tube, GenotypeConfidence[]> calls = tube => builder.Analysis.GenotypesTubeResults.Single(r => r.Tube == tube)
                .GenotypesConfidencePerTargetResults[builder.Target.AcquisitionPointId].GenotypesConfidence.ToArray();
            Assert.Equal(90.0, builder.Analysis.ConfidenceLimitGroups.Single().ConfidenceLimit);
            Assert.Same(wildType, calls(wildTypeSample).Single().Genotype);
            Assert.InRange(calls(wildTypeSample).Single().Confidence.Value, 0.9, 1.0);
            Assert.Same(mutant, calls(mutantSample).Single().Genotype);
            Assert.InRange(calls(mutantSample).Single().Confidence.Value, 0.9, 1.0);
            Assert.Empty(calls(unclearSample));
        }

        [Fact]
        public async Task DifferencePlotOfATubeAgainstItsOwnGenotypeIsNearZero()
        {
            var builder = new HRMRunBuilder();
            var wildType = builder.AddGenotype("wild type", builder.AddTube(79.0), builder.AddTube(79.02, 1.3, 50));
            var mutant = builder.AddGenotype("mutant", builder.AddTube(81.0, 0.9, -20), builder.AddTube(80.98, 1.1, 10));
            var sample = builder.AddTube(79.01, 1.2, 30);
            var container = HRMContainer.Create();
            var normalized = await Normalize(container, builder);

            var differences = container.Resolve<IGenotypeDifferenceService>().AnalyzeGenotypeDifference(builder.Analysis, normalized);

            var sampleDifferences = differences.Single().TubeFluorescences.Single(t => t.Tube == sample).GenotypeCurveData;
            var againstOwn = sampleDifferences.Single(g => g.Genotype == wildType).CurveData;
            var againstOther = sampleDifferences.Single(g => g.Genotype == mutant).CurveData;
            Assert.NotEmpty(againstOwn);
            Assert.All(againstOwn, point => Assert.InRange(point.Y, -1, 1));
            Assert.True(againstOther.Max(point => Math.Abs(point.Y)) > 20);
        }

        /// <summary>
        /// Gives the target its default normalization regions, validates them and normalizes the
        /// target's raw melt curves.
        /// </summary>
        private static Task<ObservableCollection<TargetTubesFluorescence>> Normalize(IUnityContainer container, HRMRunBuilder builder)
        {
            var regionData = container.Resolve<INormalizationService>().GetDefaultRegionData(builder.Target, builder.Experiment);
            builder.Analysis.NormalizationRegionGroup.Add(new NormalizationRegionGroup(builder.Target, regionData));

            var validation = container.Resolve<INormalizationRegionValidationService>();
            validation.InitializeValidationService(builder.Experiment);
            validation.Validate(builder.Analysis.NormalizationRegionGroup);

            return container.Resolve<IHRMAnalysisService>().AnalyzeAsync(builder.RawCurves(), builder.Analysis, null);
        }
    }
}
