namespace Dalsario.Process.Dialogs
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
    using Dalsario.ObjectModel.Kits;

    /// <summary>
    /// The contract of the view model <see cref="ExperimentViewModel"/>.
    /// </summary>
    public interface IExperimentViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="ExperimentViewModel.CanCloseExperiment"/>.
        /// </summary>
        bool CanCloseExperiment();

        /// <summary>
        /// See <see cref="ExperimentViewModel.ExperimentController"/>.
        /// </summary>
        IExperimentController ExperimentController { get; }

        /// <summary>
        /// See <see cref="ExperimentViewModel.Initialize"/>.
        /// </summary>
        void Initialize();

        /// <summary>
        /// See <see cref="ExperimentViewModel.Initialize"/>.
        /// </summary>
        void Initialize(
                        string path, 
                        bool openExistingExperiment, 
                        ObservableCollection<Dalsario.ObjectModel.Kits.RalsatraKitLot> selectedKits, 
                        bool createExperimentFromExperiment);

        /// <summary>
        /// See <see cref="ExperimentViewModel.Initialize"/>.
        /// </summary>
        void Initialize(Experiment experiment);

        /// <summary>
        /// See <see cref="ExperimentViewModel.InitializeFromImport"/>.
        /// </summary>
        void InitializeFromImport(string path, Experiment experiment);
    }
}
