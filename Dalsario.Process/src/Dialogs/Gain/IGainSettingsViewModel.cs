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
    /// The contract of the view model <see cref="GainSettingsViewModel"/>.
    /// </summary>
    public interface IGainSettingsViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="GainSettingsViewModel.AutogainTemperature"/>.
        /// </summary>
        double? AutogainTemperature { get; set; }

        /// <summary>
        /// See <see cref="GainSettingsViewModel.AutogainTimepoint"/>.
        /// </summary>
        AutogainTimepoint AutogainTimepoint { get; set; }

        /// <summary>
        /// See <see cref="GainSettingsViewModel.GetGainSettings"/>.
        /// </summary>
        AbstractGainSettings GetGainSettings();

        /// <summary>
        /// See <see cref="GainSettingsViewModel.Initialize"/>.
        /// </summary>
        void Initialize(Acquisition acquisition, IRunPhase runPhase);

        /// <summary>
        /// See <see cref="GainSettingsViewModel.IsEditable"/>.
        /// </summary>
        bool IsEditable { get; set; }

        /// <summary>
        /// See <see cref="GainSettingsViewModel.ShowDialog"/>.
        /// </summary>
        MessageBoxResult ShowDialog();
    }
}
