namespace Dalsario.Process.Dialogs.Run
{
    using System;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using Ralsatra.ApplicationFramework.Presentation.Dialogs.Wizard;
    using Dalsario.Infrastructure.Interfaces;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// The contract of the view model <see cref="TemperatureCurveViewModel"/>.
    /// </summary>
    public interface ITemperatureCurveViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="TemperatureCurveViewModel.ExperimentController"/>.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// See <see cref="TemperatureCurveViewModel.UpdateAllowedChartTemperatureRange"/>.
        /// </summary>
        void UpdateAllowedChartTemperatureRange(bool isFullScreen);

        /// <summary>
        /// See <see cref="TemperatureCurveViewModel.UpdateTemperatureInterval"/>.
        /// </summary>
        void UpdateTemperatureInterval(bool isFullScreen);

        /// <summary>
        /// See <see cref="TemperatureCurveViewModel.Zoom"/>.
        /// </summary>
        event ZoomEventHandler Zoom;
    }
}
