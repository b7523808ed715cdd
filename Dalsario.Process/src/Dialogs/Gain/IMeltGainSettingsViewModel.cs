namespace Dalsario.Process.Dialogs.Gain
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
    /// The contract of the view model <see cref="MeltGainSettingsViewModel"/>.
    /// </summary>
    public interface IMeltGainSettingsViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="MeltGainSettingsViewModel.ForceAutogainOnAllTubes"/>.
        /// </summary>
        bool ForceAutogainOnAllTubes { get; set; }

        /// <summary>
        /// See <see cref="MeltGainSettingsViewModel.GetGainSettings"/>.
        /// </summary>
        AbstractGainSettings GetGainSettings();

        /// <summary>
        /// See <see cref="MeltGainSettingsViewModel.Initialize"/>.
        /// </summary>
        void Initialize(Acquisition acquisition, IRunPhase runPhase);

        /// <summary>
        /// See <see cref="MeltGainSettingsViewModel.IsEditable"/>.
        /// </summary>
        bool IsEditable { get; set; }

        /// <summary>
        /// See <see cref="MeltGainSettingsViewModel.ShowDialog"/>.
        /// </summary>
        MessageBoxResult ShowDialog();
    }
}
