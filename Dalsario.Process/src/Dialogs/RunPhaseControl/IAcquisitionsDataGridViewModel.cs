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
    using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

    /// <summary>
    /// The contract of the view model <see cref="AcquisitionsDataGridViewModel"/>.
    /// </summary>
    public interface IAcquisitionsDataGridViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.Acquisitions"/>.
        /// </summary>
        ObservableCollection<Acquisition> Acquisitions { get; set; }

        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.ActiveStep"/>.
        /// </summary>
        ITemperatureStepViewModel ActiveStep { get; set; }

        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.HasValidationErrors"/>.
        /// </summary>
        bool HasValidationErrors { get; }

        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.IsAcquisitionActive"/>.
        /// </summary>
        bool IsAcquisitionActive { get; set; }

        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.RunPhases"/>.
        /// </summary>
        ReadOnlyObservableCollection<IRunPhase> RunPhases { get; set; }

        /// <summary>
        /// See <see cref="AcquisitionsDataGridViewModel.SelectedRunPhase"/>.
        /// </summary>
        IRunPhase SelectedRunPhase { get; set; }
    }
}
