namespace Dalsario.GeneExpressionPlugin.Tests
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Unity;

    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.Enums;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services;
    using Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Compensation;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    using Xunit;

    /// <summary>
    /// Crosstalk compensation of a run as the plug-in's quantification asks for it: a green dye bleeds 5 % of its
    /// signal into yellow, and compensation takes it out of the yellow curves.
    /// </summary>
    public class CrosstalkCompensationTests
    {
        private const double Bleeding = 0.05;

        private const int Cycles = 40;

        [Theory]
        [InlineData(CompensationLimit.Automatically)]
        [InlineData(CompensationLimit.BasedOnNTC)]
        public void BleedingOfGreenIntoYellow_IsTakenOut(CompensationLimit limit)
        {
            var green = new Channel { Name = "Green" };
            var yellow = new Channel { Name = "Yellow" };
            var greenAcquisition = new Acquisition { Name = "Green", Channel = green, AcquisitionOrigin = AcquisitionOrigin.Cycling };
            var yellowAcquisition = new Acquisition { Name = "Yellow", Channel = yellow, AcquisitionOrigin = AcquisitionOrigin.Cycling };
            var greenTarget = new Target { Name = "GOI" };
            var yellowTarget = new Target { Name = "RG" };
            var experiment = new Experiment();
            experiment.Targets.Add(greenTarget);
            experiment.Targets.Add(yellowTarget);
            var run = new Run { Tubes = new ObservableCollection<Tube>() };
            experiment.Runs.Add(run);

            var pair = new CrosstalkPair(green, yellow);
            var settings = new CrosstalkSettings { CompensationLimit = limit };
            settings.CrosstalkToCompensateList.Add(pair);
            var referenceTubes = new CrosstalkTubesPair(pair);
            var ntcTubes = new CrosstalkTubesPair(pair);
            settings.ReferenceTubesPairs.Add(referenceTubes);
            settings.NTCTubes.Add(ntcTubes);

            // Three tubes amplify in green only (yellow sees the bleeding on its baseline of 100); one is a no-template control.
            foreach (double? shift in new double?[] { 18.0, 21.0, 24.0, null })
            {
                var tube = new Tube { Position = run.Tubes.Count + 1, Sample = new Sample { Name = "s" + (run.Tubes.Count + 1) } };
                var greenInformation = new AcquisitionInformation { Acquisition = greenAcquisition, Target = greenTarget, FluorescenceCurve = new FluorescenceCurve() };
                var yellowInformation = new AcquisitionInformation { Acquisition = yellowAcquisition, Target = yellowTarget, FluorescenceCurve = new FluorescenceCurve() };
                for (int cycle = 1; cycle <= Cycles; cycle++)
                {
                    double signal = shift.HasValue ? 1000 / (1 + Math.Exp(-(cycle - shift.Value) / 1.5)) : 0;
                    greenInformation.FluorescenceCurve.Data.Add(100 + signal + (cycle % 3) * 0.5);
                    yellowInformation.FluorescenceCurve.Data.Add(100 + (Bleeding * signal) + ((cycle + 1) % 2) * 0.5);
                }

                tube.AcquisitionInformations.Add(greenInformation);
                tube.AcquisitionInformations.Add(yellowInformation);
                run.Tubes.Add(tube);
                (shift.HasValue ? referenceTubes : ntcTubes).Tubes.Add(tube);
            }

            // As CrosstalkQuantificationAnalysisService compensates and hands the curves on per target.
            IUnityContainer container = PluginContainer.Create();
            var compensated = container.Resolve<ICrosstalkCompensationService>().Compensate(experiment, settings);
            var perTarget = container.Resolve<ITubeManipulatorService>().ConvertToTargetTubesPairs(compensated, run.Tubes);

            Coefficient coefficient = settings.TempCoefficientFactors.Coefficients.Single();
            Assert.InRange(coefficient.Factor, -Bleeding - 0.005, -Bleeding + 0.005);
            var yellowCurves = perTarget.Single(p => p.Key == yellowTarget).Tubes;
            Assert.Equal(4, yellowCurves.Count);
            foreach (var curve in yellowCurves)
            {
                // 5 % of a 1000-unit signal rose 50 above the baseline; a little of it may stay.
                Assert.InRange(curve.CompensatedCurve.Data.Max() - curve.CompensatedCurve.Data.Min(), 0, 6);
            }

            // The stored measurements are not changed.
            Assert.True(run.Tubes[0].AcquisitionInformations[1].FluorescenceCurve.Data.Max() > 140);
        }
    }
}
