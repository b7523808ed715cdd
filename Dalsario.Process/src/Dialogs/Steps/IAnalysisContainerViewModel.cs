namespace Dalsario.Process.Dialogs.Steps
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
    /// The contract of the view model <see cref="AnalysisContainerViewModel"/>.
    /// </summary>
    public interface IAnalysisContainerViewModel : IFixedPageViewModel
    {
        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.AddAnalysis"/>.
        /// </summary>
        void AddAnalysis(IAnalysisViewModel analysisViewModel);

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.AddAnalysisWithoutSelection"/>.
        /// </summary>
        void AddAnalysisWithoutSelection(IAnalysisViewModel analysisViewModel);

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.CanAddAnalysis"/>.
        /// </summary>
        bool CanAddAnalysis { get; set; }

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.CanRemoveAnalysis"/>.
        /// </summary>
        bool CanRemoveAnalysis(IAnalysisViewModel analysisViewModel);

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.ContainsAnalysis"/>.
        /// </summary>
        bool ContainsAnalysis(IAnalysisViewModel analysisViewModel);

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.HasAnalyses"/>.
        /// </summary>
        bool HasAnalyses { get; set; }

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.RemoveAnalysis"/>.
        /// </summary>
        void RemoveAnalysis(IAnalysisViewModel analysisViewModel);

        /// <summary>
        /// See <see cref="AnalysisContainerViewModel.SubStepViewModels"/>.
        /// </summary>
        ObservableCollection<IFixedPageViewModel> SubStepViewModels { get; }
    }
}
