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

    /// <summary>
    /// The contract of the view model <see cref="ExperimentEditor.ConfigureViewViewModel"/>.
    /// </summary>
    public interface IConfigureViewViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="ConfigureViewViewModel.Experiment"/>.
        /// </summary>
        Experiment Experiment { get; set; }
    }
}
