namespace Dalsario.Process.Dialogs.RunPhaseControl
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
    /// The contract of the view model <see cref="BirdViewViewModel"/>.
    /// </summary>
    public interface IBirdViewViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="BirdViewViewModel.IsTimeEstimationVisible"/>.
        /// </summary>
        bool IsTimeEstimationVisible { get; set; }

        /// <summary>
        /// See <see cref="BirdViewViewModel.RunPhases"/>.
        /// </summary>
        ReadOnlyObservableCollection<IRunPhase> RunPhases { get; set; }

        /// <summary>
        /// See <see cref="BirdViewViewModel.SelectedRunPhase"/>.
        /// </summary>
        IRunPhase SelectedRunPhase { get; set; }

        /// <summary>
        /// See <see cref="BirdViewViewModel.UpdateBirdViewPointArrays"/>.
        /// </summary>
        void UpdateBirdViewPointArrays();
    }
}
