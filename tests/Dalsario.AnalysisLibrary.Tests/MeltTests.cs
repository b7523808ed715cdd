namespace Dalsario.AnalysisLibrary.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// Melt curves differentiated and their peaks found by the melt analysis service, with the
    /// cycling target mapped to the melt acquisition by the mapped target service.
    /// </summary>
    public class MeltTests
    {
        [Fact]
        public async Task MeltPeakLiesAtTheMeltTemperature()
        {
            var builder = new RunBuilder().WithMelt();
            Sample sample = builder.AddSample("unknown", SampleType.TestSample);
            Tube low = builder.AddTube(sample, 20, 78.5);
            Tube high = builder.AddTube(sample, 20, 84);
            var container = AnalysisContainer.Create();

            Dictionary<Target, string> mapped = container.Resolve<IMappedTargetService>().GetMappedMeltTargets(builder.Experiment);
            Assert.Equal(builder.MeltAcquisition.AcquisitionPointID, mapped[builder.Target]);

            var normalized = await container.Resolve<IMeltAnalysisService>().AnalyzeAsync(builder.Experiment, builder.Analysis, mapped);

            Assert.Equal(2, normalized.Count);
            var peaks = builder.Analysis.MeltPeaks[builder.Target];
            Assert.Single(peaks[low]);
            Assert.Single(peaks[high]);
            Assert.InRange(peaks[low].Single(), 78.0, 79.0);
            Assert.InRange(peaks[high].Single(), 83.5, 84.5);
            Assert.True(normalized.All(tube => tube.TargetAndMeltCurves.ContainsKey(builder.Target)));
        }
    }
}
