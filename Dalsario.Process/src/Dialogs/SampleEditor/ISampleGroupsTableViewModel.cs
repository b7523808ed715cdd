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
    /// The contract of the view model <see cref="SampleGroupsTableViewModel"/>.
    /// </summary>
    public interface ISampleGroupsTableViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="SampleGroupsTableViewModel.Experiment"/>.
        /// </summary>
        Experiment Experiment { get; set; }

        /// <summary>
        /// See <see cref="SampleGroupsTableViewModel.ExperimentController"/>.
        /// </summary>
        IExperimentController ExperimentController { get; set; }

        /// <summary>
        /// See <see cref="SampleGroupsTableViewModel.HasValidationErrors"/>.
        /// </summary>
        bool HasValidationErrors { get; set; }

        /// <summary>
        /// See <see cref="SampleGroupsTableViewModel.SampleGroups"/>.
        /// </summary>
        ObservableCollection<SampleGroup> SampleGroups { get; set; }
    }
}
