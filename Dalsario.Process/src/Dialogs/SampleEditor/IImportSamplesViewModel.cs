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
    /// The contract of the view model <see cref="ImportSamplesViewModel"/>.
    /// </summary>
    public interface IImportSamplesViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="ImportSamplesViewModel.ShowDialog"/>.
        /// </summary>
        void ShowDialog();
    }
}
