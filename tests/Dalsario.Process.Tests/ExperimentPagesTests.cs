namespace Dalsario.Process.Tests
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Dalsario.Device.Tests;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.Process.Controller;
    using Dalsario.Process.Dialogs.Steps;
    using Xunit;

    /// <summary>
    /// The set-up pages of an experiment, which follow its status.
    /// </summary>
    public class ExperimentPagesTests
    {
        [Fact]
        public void RunStartedBeforeTheSetUpPagesWereOpened_LocksThem()
        {
            using (var ports = new DeviceFixture.TestPortScanner())
            {
                var container = ControllerContainer.Create(ports);
                var controller = container.Resolve<ExperimentController>();
                controller.CreateEmptyExperiment();
                var events = container.Resolve<IEventAggregator>();

                // The pages as ExperimentViewModel makes them; they are prepared only when shown.
                var settings = new ExperimentSettingsViewModel(container, events, controller);
                var runProfile = new RunProfileViewModel(container, events, controller, container.Resolve<IAcquisitionsOrderingService>());

                controller.Experiment.ExperimentStatus = ExperimentStatus.Running;

                Assert.False(settings.IsEditable);
                Assert.False(runProfile.IsEditable);
            }
        }
    }
}
