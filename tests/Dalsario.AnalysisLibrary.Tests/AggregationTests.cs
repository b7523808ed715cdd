namespace Dalsario.AnalysisLibrary.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// Tube results aggregated into replicates of a sample and into sample groups.
    /// </summary>
    public class AggregationTests
    {
        [Fact]
        public void ReplicatesOfASampleAreAveraged()
        {
            var builder = new RunBuilder();
            Sample first = builder.AddSample("first", SampleType.TestSample);
            Sample second = builder.AddSample("second", SampleType.TestSample);
            var group = new SampleGroup { Name = "treated" };
            builder.Experiment.SampleGroups.Add(group);
            first.BiologicalGroups.Add(group);

            Tube a = builder.AddTube(first, 20);
            Tube b = builder.AddTube(first, 20);
            Tube c = builder.AddTube(first, 20);
            Tube d = builder.AddTube(second, 25);
            SetCq(builder, a, 20.0);
            SetCq(builder, b, 21.0);
            SetCq(builder, c, 22.0);
            SetCq(builder, d, 25.0);

            var service = AnalysisContainer.Create().Resolve<IResultsAggregationService>();
            builder.Analysis.AnalysisSampleResults = null;
            service.AggregateSampleResults(builder.Experiment, builder.Analysis);

            Assert.True(builder.Analysis.IsAnalysisSampleResultsAggregated);
            SampleResults replicates = builder.Analysis.AnalysisSampleResults.Single(result => result.Sample == first);
            Assert.Equal(3, replicates.GroupedTubes.Count);
            Assert.Equal(21.0, replicates.CqMean.Value, 9);
            Assert.Equal(1.0, replicates.CqStandardDeviation.Value, 9);
            SampleResults single = builder.Analysis.AnalysisSampleResults.Single(result => result.Sample == second);
            Assert.Equal(25.0, single.CqMean.Value, 9);
            Assert.Null(single.CqStandardDeviation);

            // A deselected replicate leaves the mean of the other two.
            c.IsSelected = false;
            service.AggregateSampleResults(builder.Experiment, builder.Analysis);
            Assert.Equal(20.5, replicates.CqMean.Value, 9);

            builder.Analysis.AnalysisGroupResults = null;
            service.AggregateQuantificationResults(builder.Experiment, builder.Analysis);
            GroupResults treated = builder.Analysis.AnalysisGroupResults.Single();
            Assert.Same(group, treated.SampleGroup);
            Assert.Equal(20.5, treated.CqMean.Value, 9);
        }

        private static void SetCq(RunBuilder builder, Tube tube, double cq)
        {
            var results = new TubeResults { Tube = tube };
            results.QuantificationResults.Add(new QuantificationResultsDetails { Target = builder.Target, CqValue = cq, TubeIsSelected = true });
            builder.Analysis.AnalysisTubeResults.Add(results);
        }
    }
}
