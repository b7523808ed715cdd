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
    /// The contract of the view model <see cref="RunDetailsViewModel"/>.
    /// </summary>
    public interface IRunDetailsViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="RunDetailsViewModel.ExperimentController"/>.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// See <see cref="RunDetailsViewModel.UpdateAutogainFinished"/>.
        /// </summary>
        void UpdateAutogainFinished();
    }
}
