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
    /// The contract of the view model <see cref="AddTargetViewModel"/>.
    /// </summary>
    public interface IAddTargetViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="AddTargetViewModel.CreatedTargets"/>.
        /// </summary>
        ObservableCollection<Target> CreatedTargets { get; }

        /// <summary>
        /// See <see cref="AddTargetViewModel.ShowDialog"/>.
        /// </summary>
        MessageBoxResult ShowDialog();
    }
}
