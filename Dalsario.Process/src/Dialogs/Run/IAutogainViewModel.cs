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
    /// The contract of the view model <see cref="AutogainViewModel"/>.
    /// </summary>
    public interface IAutogainViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="AutogainViewModel.AutogainPoints"/>.
        /// </summary>
        ObservableCollection<AutogainPoint> AutogainPoints { get; set; }

        /// <summary>
        /// See <see cref="AutogainViewModel.IsAutogainActive"/>.
        /// </summary>
        bool IsAutogainActive { get; set; }

        /// <summary>
        /// See <see cref="AutogainViewModel.IsAutogainFinished"/>.
        /// </summary>
        bool IsAutogainFinished { get; set; }
    }
}
