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
    /// The contract of the view <see cref="SampleDetailsView"/>.
    /// </summary>
    public interface ISampleDetailsView : IView
    {
        /// <summary>
        /// See <see cref="SampleDetailsView.RefreshView"/>.
        /// </summary>
        void RefreshView();
    }
}
