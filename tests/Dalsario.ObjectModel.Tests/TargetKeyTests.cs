namespace Dalsario.ObjectModel.Tests
{
    using Dalsario.ObjectModel.Experiment;
    using Xunit;

    public class TargetKeyTests
    {
        [Fact]
        public void TargetOfTheOriginal_FindsTheValueTheCloneKeepsUnderItsOwnTarget()
        {
            var original = ExperimentBuilder.Build();
            var clone = original.DeepClone();

            var cqOfClone = ((TestAnalysis)clone.Analyses[0]).CQValues[1];

            Assert.Equal(31.25, cqOfClone[original.Targets[1]]);
            Assert.Equal(24.5, ((TestAnalysis)original.Analyses[0]).CQValues[1][clone.Targets[0]]);
        }

        [Fact]
        public void Targets_WithSameNameAndAcquisition_AreEqualKeys()
        {
            var first = new Target { Name = "gene A", AcquisitionPointId = "acq-1" };
            var sameAgain = new Target { Name = "gene A", AcquisitionPointId = "acq-1", TargetType = TargetType.RG };
            var otherAcquisition = new Target { Name = "gene A", AcquisitionPointId = "acq-2" };

            Assert.Equal(first, sameAgain);
            Assert.Equal(first.GetHashCode(), sameAgain.GetHashCode());
            Assert.NotEqual(first, otherAcquisition);
        }
    }
}
