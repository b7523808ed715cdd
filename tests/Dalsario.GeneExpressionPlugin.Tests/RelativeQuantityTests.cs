namespace Dalsario.GeneExpressionPlugin.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.GeneExpressionPlugin.DataTypes;
    using Dalsario.GeneExpressionPlugin.ObjectModel;
    using Dalsario.GeneExpressionPlugin.Services;
    using Dalsario.ObjectModel.Experiment;

    using Xunit;

    /// <summary>
    /// Relative quantity (ΔΔCq with efficiencies and a normalization factor over the reference genes) of a test sample
    /// against a calibrator sample, from Cq values chosen here and worked out by hand.
    /// </summary>
    public class RelativeQuantityTests
    {
        private const double CqStandardDeviation = 0.2;

        private readonly Experiment experiment = new Experiment();
        private readonly GeneExpressionAnalysis analysis = new GeneExpressionAnalysis();
        private readonly Sample calibrator = new Sample { Name = "calibrator" };
        private readonly Sample test = new Sample { Name = "treated" };
        private readonly Target geneOfInterest = new Target { Name = "GOI", TargetType = TargetType.Test };
        private readonly Target firstReference = new Target { Name = "RG1", TargetType = TargetType.RG };
        private readonly Target secondReference = new Target { Name = "RG2", TargetType = TargetType.RG };
        private readonly Tube calibratorTube = new Tube { Position = 1, IsSelected = true };
        private readonly Tube testTube = new Tube { Position = 2, IsSelected = true };

        public RelativeQuantityTests()
        {
            // Each sample runs all its targets in one tube (a multiplex), so every reference gene is used for it.
            // Calibrator: GOI 25, RG1 20, RG2 18. Treated: GOI 22, RG1 21, RG2 17.
            this.AddReplicate(this.calibrator, this.calibratorTube, this.geneOfInterest, 25.0);
            this.AddReplicate(this.calibrator, this.calibratorTube, this.firstReference, 20.0);
            this.AddReplicate(this.calibrator, this.calibratorTube, this.secondReference, 18.0);
            this.AddReplicate(this.test, this.testTube, this.geneOfInterest, 22.0);
            this.AddReplicate(this.test, this.testTube, this.firstReference, 21.0);
            this.AddReplicate(this.test, this.testTube, this.secondReference, 17.0);

            var settings = this.analysis.GeneExpressionSettings;
            settings.CalibratorSample = this.calibrator;
            foreach (var target in new[] { this.geneOfInterest, this.firstReference, this.secondReference })
            {
                settings.Efficiencies.Add(new Efficiency(target, 2.0));
            }
        }

        [Fact]
        public async Task OneReferenceGene()
        {
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.firstReference);

            await this.CalculateAsync();

            // Treated GOI: ΔCq = 25 - 22 = 3, quantity 2^3 = 8; RG1: ΔCq = 20 - 21 = -1, quantity 2^-1 = 0.5 = the
            // normalization factor; RQ = 8 / 0.5 = 16 (= 2^-ΔΔCq with ΔΔCq = (22 - 21) - (25 - 20) = -4).
            Replicate treated = this.ReplicateOf(this.test, this.geneOfInterest);
            Assert.Equal(3.0, treated.DeltaCq.Value, 9);
            Assert.Equal(8.0, treated.Quantity.Value, 9);
            Assert.Equal(0.5, treated.NormalizationFactor.Value, 9);
            Assert.Equal(16.0, treated.RelativeQuantity.Value, 9);

            // Error range: SE(Cq) = 0.2 (one tube each), SE(ΔCq) = √(0.2² + 0.2²); the relative errors of the GOI quantity
            // and of the factor are both ln2·SE(ΔCq), so SE(RQ) = 16·√2·ln2·√0.08 = 16·0.4·ln2.
            double rqError = 16.0 * 0.4 * Math.Log(2.0);
            Assert.Equal(16.0 - rqError, treated.RelativeQuantityMin.Value, 9);
            Assert.Equal(16.0 + rqError, treated.RelativeQuantityMax.Value, 9);

            // The calibrator is its own reference: RQ 1.
            Replicate calibrated = this.ReplicateOf(this.calibrator, this.geneOfInterest);
            Assert.Equal(0.0, calibrated.DeltaCq.Value, 9);
            Assert.Equal(1.0, calibrated.RelativeQuantity.Value, 9);
        }

        [Fact]
        public async Task TwoReferenceGenes()
        {
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.firstReference);
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.secondReference);

            await this.CalculateAsync();

            // RG1 quantity 0.5, RG2: ΔCq = 18 - 17 = 1, quantity 2; factor = geometric mean √(0.5·2) = 1; RQ = 8 / 1 = 8.
            Replicate treated = this.ReplicateOf(this.test, this.geneOfInterest);
            Assert.Equal(1.0, treated.NormalizationFactor.Value, 9);
            Assert.Equal(8.0, treated.RelativeQuantity.Value, 9);
            Assert.Equal(1.0, this.ReplicateOf(this.calibrator, this.geneOfInterest).RelativeQuantity.Value, 9);
        }

        [Fact]
        public async Task EfficiencyOfTheTarget()
        {
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.firstReference);
            this.analysis.GeneExpressionSettings.Efficiencies.Single(e => e.Target == this.geneOfInterest).EfficiencyValue = 1.9;

            await this.CalculateAsync();

            // Only the GOI's quantity changes: 1.9^3 = 6.859; the factor stays 2^-1 = 0.5; RQ = 6.859 / 0.5 = 13.718.
            Replicate treated = this.ReplicateOf(this.test, this.geneOfInterest);
            Assert.Equal(6.859, treated.Quantity.Value, 9);
            Assert.Equal(0.5, treated.NormalizationFactor.Value, 9);
            Assert.Equal(13.718, treated.RelativeQuantity.Value, 9);

            // A reference gene's efficiency changes the factor: 1.8^-1 = 0.5556, RQ = 6.859 · 1.8 = 12.3462.
            this.analysis.GeneExpressionSettings.Efficiencies.Single(e => e.Target == this.firstReference).EfficiencyValue = 1.8;
            await this.CalculateAsync();
            Assert.Equal(1.0 / 1.8, treated.NormalizationFactor.Value, 9);
            Assert.Equal(12.3462, treated.RelativeQuantity.Value, 9);
        }

        [Fact]
        public async Task RemovingTheCalibratorClearsTheRelativeQuantities()
        {
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.firstReference);
            await this.CalculateAsync();
            Replicate treated = this.ReplicateOf(this.test, this.geneOfInterest);
            Assert.Equal(16.0, treated.RelativeQuantity.Value, 9);

            // Without a calibrator there is nothing to relate to: no results stay from the run before.
            this.analysis.GeneExpressionSettings.CalibratorSample = null;
            await this.CalculateAsync();

            Assert.Null(treated.RelativeQuantity);
            Assert.Null(treated.NormalizationFactor);
        }

        [Fact]
        public async Task ACalculationThatFailsDoesNotStopTheNextOne()
        {
            this.analysis.GeneExpressionSettings.ReferenceGenes.Add(this.firstReference);
            var service = PluginContainer.Create().Resolve<IRelativeQuantityCalculationService>();

            // The gene of interest has no efficiency yet, so this calculation fails.
            var efficiency = this.analysis.GeneExpressionSettings.Efficiencies.Single(e => e.Target == this.geneOfInterest);
            this.analysis.GeneExpressionSettings.Efficiencies.Remove(efficiency);
            await Assert.ThrowsAnyAsync<Exception>(() => service.AnalyzeRelativeQuantityAsync(this.experiment, this.analysis));

            this.analysis.GeneExpressionSettings.Efficiencies.Add(efficiency);
            await service.AnalyzeRelativeQuantityAsync(this.experiment, this.analysis);

            Assert.Equal(16.0, this.ReplicateOf(this.test, this.geneOfInterest).RelativeQuantity.Value, 9);
        }

        private async Task CalculateAsync()
        {
            var service = PluginContainer.Create().Resolve<IRelativeQuantityCalculationService>();
            await service.AnalyzeRelativeQuantityAsync(this.experiment, this.analysis);
        }

        private Replicate ReplicateOf(Sample sample, Target target)
        {
            return this.analysis.Replicates.Single(r => r.SampleResults.Sample == sample && r.SampleResults.Target == target);
        }

        private void AddReplicate(Sample sample, Tube tube, Target target, double cq)
        {
            var results = new SampleResults
            {
                Sample = sample,
                Target = target,
                GroupedTubes = new ObservableCollection<Tube> { tube },
                CqMean = cq,
                CqStandardDeviation = CqStandardDeviation
            };
            this.analysis.Replicates.Add(new Replicate { SampleResults = results });
        }
    }
}
