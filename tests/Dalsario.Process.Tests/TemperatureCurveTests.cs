namespace Dalsario.Process.Tests
{
    using System;
    using Microsoft.Practices.Unity;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Dalsario.Device.Tests;
    using Dalsario.ObjectModel.Experiment.Run;
    using Dalsario.Process.Controller;
    using Dalsario.Process.Dialogs.Run;
    using Xunit;

    /// <summary>
    /// The temperature chart of a run.
    /// </summary>
    public class TemperatureCurveTests
    {
        [Fact]
        public void FinishedRunInFullScreen_WithOnlyZeroTubeReadings_KeepsTheAxisRange()
        {
            using (var ports = new DeviceFixture.TestPortScanner())
            {
                var container = ControllerContainer.Create(ports);
                var controller = container.Resolve<ExperimentController>();
                controller.CreateEmptyExperiment();

                // A run that recorded only zero readings (the chart leaves zeros out of the axis minimum).
                var run = controller.Experiment.Runs[0];
                var start = new DateTime(2024, 1, 1, 8, 0, 0);
                run.StartTime = start;
                run.TemperaturePoints.Add(new TemperaturePoint { Timestamp = start.AddSeconds(4) });
                run.IsRunFinished = true;
                var chart = new TemperatureCurveViewModel(container) { ExperimentController = controller, GetAssociatedViewType = () => typeof(PlainView) };
                chart.Prepare(null);
                chart.Activate();

                chart.UpdateAllowedChartTemperatureRange(true);

                Assert.Equal(0, chart.MinAllowedChartTemperature);
            }
        }

        private class PlainView : IView
        {
            public event EventHandler<ViewModelChangedEventArgs> PreviewViewModelChanged;

            public IViewModel ViewModel { get; set; }
        }
    }
}
