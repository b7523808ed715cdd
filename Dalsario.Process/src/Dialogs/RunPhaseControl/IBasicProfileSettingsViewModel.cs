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
    /// The contract of the view model <see cref="BasicProfileSettingsViewModel"/>.
    /// </summary>
    public interface IBasicProfileSettingsViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="BasicProfileSettingsViewModel.HasValidationErrors"/>.
        /// </summary>
        bool HasValidationErrors { get; }

        /// <summary>
        /// See <see cref="BasicProfileSettingsViewModel.IsEditable"/>.
        /// </summary>
        bool IsEditable { get; set; }
    }
}
