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
    /// The contract of the view model <see cref="SampleDetailsViewModel"/>.
    /// </summary>
    public interface ISampleDetailsViewModel : IViewModel, Dalsario.Process.Behaviors.ITextSelector
    {
        /// <summary>
        /// See <see cref="SampleDetailsViewModel.GetTargetsForSelectedAcquisition"/>.
        /// </summary>
        List<Target> GetTargetsForSelectedAcquisition(Acquisition acquisition);

        /// <summary>
        /// See <see cref="SampleDetailsViewModel.HasValidationErrors"/>.
        /// </summary>
        bool HasValidationErrors { get; }
    }
}
