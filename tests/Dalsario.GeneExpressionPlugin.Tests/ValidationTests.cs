namespace Dalsario.GeneExpressionPlugin.Tests
{
    using System.Linq;

    using Microsoft.Practices.Unity;

    using Dalsario.GeneExpressionPlugin.DataTypes;
    using Dalsario.GeneExpressionPlugin.Services;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// The validation of the gene expression parameters: a calibrator sample and at least one reference gene are needed.
    /// </summary>
    public class ValidationTests
    {
        [Fact]
        public void MissingCalibratorAndReferenceGeneAreReported()
        {
            var analysis = new GeneExpressionAnalysis();
            var service = PluginContainer.Create().Resolve<IGeneExpressionValidationService>();

            var validated = service.ValidateGeneExpressionParameters(analysis);

            Assert.Contains(analysis.GeneExpressionSettings, validated);
            var keys = analysis.GeneExpressionSettings.Validate().Select(result => result.Key).ToList();
            Assert.Contains("CalibratorSample", keys);
            Assert.Contains("ReferenceGenes", keys);
            Assert.False(analysis.GeneExpressionSettings.IsValid());
        }

        [Fact]
        public void CalibratorAndReferenceGeneMakeTheParametersValid()
        {
            var analysis = new GeneExpressionAnalysis();
            var service = PluginContainer.Create().Resolve<IGeneExpressionValidationService>();
            service.ValidateGeneExpressionParameters(analysis);

            analysis.GeneExpressionSettings.CalibratorSample = new Sample { Name = "calibrator" };
            service.ValidateGeneExpressionParameters(analysis);
            var keys = analysis.GeneExpressionSettings.Validate().Select(result => result.Key).ToList();
            Assert.DoesNotContain("CalibratorSample", keys);
            Assert.Contains("ReferenceGenes", keys);

            analysis.GeneExpressionSettings.ReferenceGenes.Add(new Target { Name = "RG1", TargetType = TargetType.RG });
            service.ValidateGeneExpressionParameters(analysis);
            Assert.True(analysis.GeneExpressionSettings.IsValid());
        }
    }
}
