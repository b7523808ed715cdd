namespace Dalsario.ObjectModel.Tests
{
    using System.Linq;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Xunit;

    public class ExperimentDeepCloneTests
    {
        [Fact]
        public void DeepClone_OfExperimentWithRunsTubesAndTargets_IsDeepEqualButNewObjects()
        {
            var original = ExperimentBuilder.Build();

            var clone = original.DeepClone();

            Assert.True(clone.DeepEquals(original));
            Assert.NotSame(original, clone);
            Assert.NotSame(original.Runs[0], clone.Runs[0]);
            Assert.NotSame(original.Runs[0].Tubes[1], clone.Runs[0].Tubes[1]);
            Assert.NotSame(original.Targets[0], clone.Targets[0]);
            Assert.Equal(new[] { 1.5, 3.0, 6.0 }, clone.Runs[0].Tubes[1].AcquisitionInformations[0].FluorescenceCurve.Data);
        }

        [Fact]
        public void DeepClone_ChangingTheClone_LeavesTheOriginalAsItWas()
        {
            var original = ExperimentBuilder.Build();
            var clone = original.DeepClone();

            clone.Runs[0].Tubes[0].Sample.Name = "renamed";
            clone.Runs[0].Tubes[0].AcquisitionInformations[0].FluorescenceCurve.Data[0] = 99;
            clone.Targets[1].Name = "gene C";
            clone.Runs[0].Tubes.RemoveAt(1);
            ((Cycling)clone.RunProfile.RunPhases[0]).RepetitionCount = 45;

            Assert.Equal("sample 1", original.Runs[0].Tubes[0].Sample.Name);
            Assert.Equal(1.0, original.Runs[0].Tubes[0].AcquisitionInformations[0].FluorescenceCurve.Data[0]);
            Assert.Equal("gene B", original.Targets[1].Name);
            Assert.Equal(2, original.Runs[0].Tubes.Count);
            Assert.Equal(40, ((Cycling)original.RunProfile.RunPhases[0]).RepetitionCount);
        }

        [Fact]
        public void DeepClone_KeepsReferencesWithinTheCopy()
        {
            var clone = ExperimentBuilder.Build().DeepClone();

            var tube = clone.Runs[0].Tubes[0];
            Assert.Same(clone.Targets[0], tube.AcquisitionInformations[0].Target);
            Assert.Same(clone.Samples[0], tube.Sample);
            Assert.Same(((Cycling)clone.RunProfile.RunPhases[0]).CycleSteps[0].Acquisitions[0], tube.AcquisitionInformations[0].Acquisition);
        }
    }
}
