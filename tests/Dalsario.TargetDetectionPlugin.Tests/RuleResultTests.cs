namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Microsoft.Practices.Unity;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.TargetDetectionPlugin.DataTypes;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Services;

    using Xunit;

    /// <summary>
    /// Ct values of an experiment and the target and assay rule results the plug-in evaluates on
    /// them, with the services the analysis controller uses (the controller itself derives from the
    /// analysis library's controller base, whose number-format converter is a WPF type that Mono
    /// cannot load).
    /// </summary>
    public class RuleResultTests
    {
        [Fact]
        public async Task CtValuesGiveTheAssayRuleResultOfEachTube()
        {
            var builder = new ExperimentBuilder();
            Tube positive = builder.AddTube(builder.AddSample("patient 1", SampleType.TestSample), 20);
            Tube late = builder.AddTube(builder.AddSample("patient 2", SampleType.TestSample), 33);
            Tube negative = builder.AddTube(builder.AddSample("patient 3", SampleType.TestSample), null);
            IUnityContainer container = PluginContainer.Create();

            // Ct values: a first pass gives the normalized curves; the threshold is the first
            // curve's value at its midpoint.
            var quantification = container.Resolve<IQuantificationAnalysisService>();
            var normalized = await quantification.AnalyzeAsync(builder.Experiment, builder.Analysis);
            List<double> firstCurve = normalized.Single(tube => tube.Tube == positive).TargetAndNormCurves[builder.Target].Data.ToList();
            builder.Analysis.FluorescenceThreshold[builder.Target] = firstCurve[19];
            await quantification.AnalyzeAsync(builder.Experiment, builder.Analysis);
            double? ctPositive = Ct(builder, positive);
            double? ctLate = Ct(builder, late);
            Assert.InRange(ctPositive.Value, 19.5, 20.5);
            Assert.InRange(ctLate.Value, 32.5, 33.5);
            Assert.Null(Ct(builder, negative));

            // The tube results the analysis controller keeps for the rules.
            foreach (Tube tube in builder.Run.Tubes)
            {
                double? ct = Ct(builder, tube);
                var tubeResults = new TubeResults { Tube = tube };
                tubeResults.QuantificationResults.Add(new QuantificationResultsDetails { Target = builder.Target, CqValue = ct, TubeIsSelected = true });
                builder.Analysis.AnalysisTubeResults.Add(tubeResults);
            }

            // One assay on the target, three target rules and one assay rule per outcome.
            TargetDetectionSettings settings = builder.Analysis.TargetDetectionSettings;
            var assay = new Assay { Name = "virus assay" };
            assay.Targets.Add(builder.Target);
            settings.Assays.Add(assay);
            TargetRule early = AddTargetRule(settings, builder.Target, "early", Rule.CqLower, 30);
            TargetRule tooLate = AddTargetRule(settings, builder.Target, "late", Rule.CqGreater, 30);
            TargetRule none = AddTargetRule(settings, builder.Target, "none", Rule.NoCq, null);
            AddAssayRule(settings, assay, early, "Detected");
            AddAssayRule(settings, assay, tooLate, "Detected late");
            AddAssayRule(settings, assay, none, "Not detected");
            // The tube without Ct is left unassigned: a Cq comparison that fails for want of a Cq
            // flags the result with a text of the plug-in's Labels, whose integrity check stops it
            // in this rebuilt assembly.
            foreach (Tube tube in new[] { positive, late })
            {
                var assignment = new AssayAssignment { TubePosition = tube.Position };
                assignment.AssociatedAssays.Add(assay);
                settings.AssayAssignments.Add(assignment);
            }

            container.Resolve<IAssayRuleResultUpdateService>().UpdateAssayRuleResults(builder.Analysis, builder.Run.Tubes);

            Dictionary<int, string> results = builder.Analysis.AssayRuleResults.ToDictionary(result => result.TubePosition, result => result.Result);
            Assert.Equal("Detected", results[positive.Position]);
            Assert.Equal("Detected late", results[late.Position]);
            Assert.False(results.ContainsKey(negative.Position));
        }

        [Fact]
        public void ARuleThatCannotBeAppliedIsReported()
        {
            var builder = new ExperimentBuilder();
            IUnityContainer container = PluginContainer.Create();
            TargetDetectionSettings settings = builder.Analysis.TargetDetectionSettings;
            var assay = new Assay { Name = "virus assay" };
            assay.Targets.Add(builder.Target);
            settings.Assays.Add(assay);

            // "Cq lower than" without the Cq to compare with cannot be applied.
            TargetRule rule = AddTargetRule(settings, builder.Target, "early", Rule.CqLower, null);
            AddAssayRule(settings, assay, rule, "Detected");

            var validation = container.Resolve<ITargetDetectionSettingsValidationService>();
            var reported = validation.ValidateTargetRules(rule);
            Assert.Contains(rule, reported);
            Assert.False(rule.IsValid());
            Assert.False(container.Resolve<ITargetDetectionResultCalculationService>().CanAssayRuleResultBeCalculated(assay, settings));

            // With the Cq given, the rule can be applied.
            rule.Parameter = 30;
            validation.ValidateTargetRules(rule);
            Assert.True(rule.IsValid());
            Assert.True(container.Resolve<ITargetDetectionResultCalculationService>().CanAssayRuleResultBeCalculated(assay, settings));
        }

        /// <summary>
        /// The Ct of a tube, null when the tube has none (the analysis keeps Ct values by tube index).
        /// </summary>
        private static double? Ct(ExperimentBuilder builder, Tube tube)
        {
            if (builder.Analysis.CQValues.TryGetValue(tube.Position - 1, out var values) && values.TryGetValue(builder.Target, out double ct))
            {
                return ct;
            }

            return null;
        }

        private static TargetRule AddTargetRule(TargetDetectionSettings settings, Target target, string name, Rule rule, double? parameter)
        {
            var targetRule = new TargetRule { Name = name, Target = target, SampleType = SampleType.TestSample, Rule = rule, Parameter = parameter, Flag = string.Empty };
            settings.TargetRules.Add(targetRule);
            return targetRule;
        }

        private static void AddAssayRule(TargetDetectionSettings settings, Assay assay, TargetRule targetRule, string result)
        {
            var assayRule = new AssayRule { Assay = assay, SampleType = SampleType.TestSample, Result = result };
            assayRule.AssayRuleOperations.Add(new AssayRuleOperation { TargetRule = targetRule, ConjunctionType = ConjunctionType.NONE });
            settings.AssayRules.Add(assayRule);
        }
    }
}
