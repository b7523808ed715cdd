namespace Dalsario.TargetDetectionPlugin.Tests
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using Microsoft.Practices.Unity;

    using Dalsario.ObjectModel.Cycler;
    using Dalsario.ObjectModel.Enums;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.TargetDetectionPlugin.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Services;
    using Dalsario.TargetDetectionPlugin.Wizard.Services;

    using Xunit;

    /// <summary>
    /// The services the wizard and the analysis controller use to fit the tubes of a run to its
    /// acquisitions and the assay assignments to its tubes.
    /// </summary>
    public class WizardServicesTests
    {
        [Fact]
        public void TheAssignmentOfATubeNoLongerInTheRunIsDropped()
        {
            var builder = new ExperimentBuilder();
            builder.AddTube(builder.AddSample("patient 1", SampleType.TestSample), 20);
            builder.AddTube(builder.AddSample("patient 2", SampleType.TestSample), 25);
            var assay = new Assay { Name = "virus assay" };
            assay.Targets.Add(builder.Target);
            var assignments = new ObservableCollection<AssayAssignment>();
            foreach (int position in new[] { 1, 3 })
            {
                var assignment = new AssayAssignment { TubePosition = position };
                assignment.AssociatedAssays.Add(assay);
                assignments.Add(assignment);
            }

            // Tube 3 was removed from the run.
            PluginContainer.Create().Resolve<ITargetDetectionSettingsUpdateService>().UpdateAssayAssignment(builder.Run.Tubes, assignments);

            Assert.Equal(new[] { 1 }, assignments.Select(assignment => assignment.TubePosition).ToArray());
            Assert.Same(assay, assignments.Single().AssociatedAssays.Single());
        }

        [Fact]
        public void AMeltAcquisitionWithoutCyclingTargetIsMappedToTheTubes()
        {
            var builder = new ExperimentBuilder();
            Tube tube = builder.AddTube(builder.AddSample("patient 1", SampleType.TestSample), 20);

            // A melt on a channel that no cycling step acquires.
            var melt = new Melt();
            var meltAcquisition = new Acquisition { Name = "Yellow", Channel = new Channel { Name = "Yellow" }, AcquisitionOrigin = AcquisitionOrigin.Melt };
            melt.Acquisitions.Add(meltAcquisition);
            builder.Experiment.RunProfile.RunPhases.Add(melt);

            PluginContainer.Create().Resolve<ITargetDetectionAcquisitionAndTargetOperationService>().MapAcquisitionsAndTargetsToExistingTubes(builder.Experiment);

            Assert.Equal(2, tube.AcquisitionInformations.Count);
            Assert.Same(builder.Target, tube.AcquisitionInformations.Single(information => information.Acquisition == builder.Cycling).Target);
            Assert.Null(tube.AcquisitionInformations.Single(information => information.Acquisition == meltAcquisition).Target);
        }
    }
}
