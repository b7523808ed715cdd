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
    /// The contract of the view model <see cref="RunErrorHandlingViewModel"/>.
    /// </summary>
    public interface IRunErrorHandlingViewModel : IViewModel
    {
        /// <summary>
        /// See <see cref="RunErrorHandlingViewModel.CloseNonModalDialog"/>.
        /// </summary>
        void CloseNonModalDialog();

        /// <summary>
        /// See <see cref="RunErrorHandlingViewModel.DialogResult"/>.
        /// </summary>
        RunErrorHandlingDialogResultType DialogResult { get; set; }

        /// <summary>
        /// See <see cref="RunErrorHandlingViewModel.ShowNonModalDialog"/>.
        /// </summary>
        void ShowNonModalDialog(ObservableCollection<string> listOfErrors,  bool isHigherErrorRecoverable);
    }
}
