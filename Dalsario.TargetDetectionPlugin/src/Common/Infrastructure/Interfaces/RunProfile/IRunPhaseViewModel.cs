/*
 * Declares a disposable, change-notifying view model for one run phase that ties the underlying
 * IRunPhase to display data, an embedded content view with its repetition view model, and edit and
 * validation state.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.Infrastructure.Interfaces.RunProfile;
using Dalsario.ObjectModel.Experiment.Run;
using System;
using System.ComponentModel;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile
{
    public interface IRunPhaseViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        string HeaderText { get; set; }

        int RunPhaseIndex { get; set; }

        int X { get; set; }

        int Y { get; set; }

        Uri RunPhasePreviewImage { get; set; }

        RunPhaseTypes RunPhaseType { get; set; }

        IRunPhase RunPhase { get; set; }

        string ToolTipText { get; set; }

        IView PhaseContentView { get; set; }

        IRepetitionPhaseViewModel PhaseContentViewModel { get; set; }

        bool IsEditable { get; set; }

        /// <summary>
        /// This property is read-only through the interface, unlike the settable properties around
        /// it.
        /// </summary>
        bool HasValidationErrors { get; }
    }
}
