namespace Dalsario.Process.Dialogs.SampleEditor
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
    /// The contract of the view model <see cref="TargetsTableViewModel"/>.
    /// </summary>
    public interface ITargetsTableViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="TargetsTableViewModel.Acquisitions"/>.
        /// </summary>
        ObservableCollection<Acquisition> Acquisitions { get; set; }

        /// <summary>
        /// See <see cref="TargetsTableViewModel.ExperimentController"/>.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// See <see cref="TargetsTableViewModel.HasValidationErrors"/>.
        /// </summary>
        bool HasValidationErrors { get; set; }

        /// <summary>
        /// See <see cref="TargetsTableViewModel.Run"/>.
        /// </summary>
        Dalsario.ObjectModel.Experiment.Run.Run Run { get; set; }
    }
}
