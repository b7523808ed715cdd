namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System;
    using System.IO;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.MitavikAuth.Services;

    using Dalsario.ExternalInterfaces.Services;
    using Dalsario.ExternalInterfaces.Services.ImportedRotorGeneFiles;
    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Controller;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation;

    using Xunit;

    /// <summary>
    /// Crosstalk of one channel into another found from amplification curves, and the coefficient
    /// factors saved to a matrix file and loaded back.
    /// </summary>
    public class CrosstalkTests
    {
        /// <summary>The share of the green signal that bleeds into yellow.</summary>
        private const double Bleeding = 0.05;

        [Fact]
        public void CoefficientOfTheBleedingIsFoundAndSavedAndLoadedBack()
        {
            var green = new Channel { Name = "Green" };
            var yellow = new Channel { Name = "Yellow" };
            var greenTubes = new ChannelTubesPair(green);
            var yellowTubes = new ChannelTubesPair(yellow);

            // Tubes with a green dye amplifying at different cycles; yellow sees only 5 % of it.
            foreach (double shift in new[] { 18.0, 21.0, 24.0 })
            {
                var tube = new Tube { Position = greenTubes.Tubes.Count + 1 };
                var greenCurve = new CompensatedTube(tube);
                var yellowCurve = new CompensatedTube(tube);
                for (int cycle = 1; cycle <= ExperimentBuilder.Cycles; cycle++)
                {
                    double signal = ExperimentBuilder.Sigmoid(cycle, shift) - 100;
                    greenCurve.CompensatedCurve.Data.Add(signal);
                    yellowCurve.CompensatedCurve.Data.Add(Bleeding * signal);
                }

                greenTubes.Tubes.Add(greenCurve);
                yellowTubes.Tubes.Add(yellowCurve);
            }

            // A no-template control, flat in both channels.
            var control = new Tube { Position = greenTubes.Tubes.Count + 1 };
            var greenControl = new CompensatedTube(control);
            var yellowControl = new CompensatedTube(control);
            for (int cycle = 1; cycle <= ExperimentBuilder.Cycles; cycle++)
            {
                greenControl.CompensatedCurve.Data.Add(0.5);
                yellowControl.CompensatedCurve.Data.Add(0.5);
            }

            greenTubes.Tubes.Add(greenControl);
            yellowTubes.Tubes.Add(yellowControl);

            var curves = new CompensatedTubesPairCollection<Channel> { greenTubes, yellowTubes };
            var pair = new CrosstalkPair(green, yellow);
            var settings = new CrosstalkSettings();
            settings.CrosstalkToCompensateList.Add(pair);
            settings.NTCTubes.Add(new CrosstalkTubesPair(pair) { Tubes = { control } });

            IUnityContainer container = PluginContainer.Create();
            double factor = container.Resolve<ICoefficientCalculatorService>().GetThresholdCoefficient(pair, curves, settings);

            // Factors are stored as negative fractions: 5 % bleeding is about -0.05; limited by the control, the same.
            Assert.InRange(factor, -Bleeding - 0.002, -Bleeding + 0.002);
            settings.CompensationLimit = CompensationLimit.BasedOnNTC;
            Assert.InRange(container.Resolve<ICoefficientCalculatorService>().GetThresholdCoefficient(pair, curves, settings), -Bleeding - 0.002, -Bleeding + 0.002);

            // A colour control tube as the reference: its factor is the last 0.1 % step whose curve
            // still rises, one step short of taking out the whole bleeding.
            settings.CompensationLimit = CompensationLimit.Automatically;
            settings.CrosstalkReference = CrosstalkReference.UseColorControlTubes;
            settings.ReferenceTubesPairs.Add(new CrosstalkTubesPair(pair) { Tubes = { greenTubes.Tubes[0].Tube } });
            Assert.Equal(-Bleeding + 0.001, container.Resolve<ICoefficientCalculatorService>().GetThresholdCoefficient(pair, curves, settings), 3);

            // The factors are saved as a matrix file in the folder the serialization service reads
            // (DataDirectoryPath\Matrices, signed XML, the way SaveCoefficientFactors writes it;
            // that method itself cannot be run here, as its error branch shows a WPF dialog), and
            // the service loads them back.
            string name = "crosstalk-" + Guid.NewGuid().ToString("N");
            var factors = new CoefficientFactors(new[] { green, yellow }) { Name = name, CreatedBy = "tester", ExperimentFileName = "run.rex" };
            factors[yellow, green] = factor;
            var xmlSerialization = new XmlSerializationService(container.Resolve<IEventAggregator>(), container.Resolve<IRalsatraLoggerFacade>(), new SignatureService(), new SecurityConfiguration());
            var serialization = new CoefficientFactorsSerializationService(container.Resolve<IEventAggregator>(), container.Resolve<IRalsatraLoggerFacade>(), xmlSerialization, null, null);
            string path = Path.Combine("TargetDetectionTestData", "Matrices", name + ".matrix");
            foreach (var coefficient in factors.Coefficients.Where(entry => !entry.HasFactor()).ToList())
            {
                factors.Coefficients.Remove(coefficient);
            }

            xmlSerialization.Serialize(factors, path, true);
            try
            {
                CoefficientFactors loaded = serialization.GetSavedMatrices().Single(matrix => matrix.Name == name);
                Assert.Equal(Path.GetFullPath(path), Path.GetFullPath(loaded.FilePath));
                Assert.Equal("run.rex", loaded.ExperimentFileName);
                Assert.Equal("tester", loaded.CreatedBy);
                Coefficient saved = loaded.Coefficients.Single(entry => entry.Affected.Name == "Yellow" && entry.Origin.Name == "Green");
                Assert.Equal(factor, saved.Factor, 9);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NewPairUnderTheDynamicReferenceTakesTheTubesInUse()
        {
            var builder = new ExperimentBuilder();
            Tube patient = builder.AddTube(builder.AddSample("patient 1", SampleType.TestSample), 22);
            builder.AddTube(builder.AddSample("empty", SampleType.NotInUse), null);
            var settings = new CrosstalkSettings { CrosstalkReference = CrosstalkReference.DynamicCrosstalkReference };
            var controller = PluginContainer.Create().Resolve<ICrosstalkSettingsController>(
                new ParameterOverrides { { "experiment", builder.Experiment }, { "crosstalkSettings", settings } });

            controller.AddCrosstalkToCompensate(new Channel { Name = "Green" }, new Channel { Name = "Yellow" });

            // The same tubes as switching to the dynamic reference gives every pair.
            Assert.Equal(new[] { patient }, settings.ReferenceTubesPairs.Single().Tubes);
        }
    }
}
