/*
 * Declares two interfaces: a base view model that carries the analysis controller and the
 * analysis, and a tube results view model that adds column visibility flags, tube result
 * containers and an update event.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.AnalysisLibrary.Interfaces;
using Dalsario.TargetDetectionPlugin.ContainerObject;

namespace Dalsario.TargetDetectionPlugin.Dialogs
{
    /// <summary>Interface of the <see cref="ResultsTablesTubesViewModel"/>.</summary>
    public interface IResultsTablesTubesViewModel : IResultsTablesViewModelBase, IResultsTableTubeViewModelBase
    {
        bool IsSampleGroupColumnVisible { get; }
        ObservableCollection<TubeResultsContainer> TargetDetectionTubeResults { get; }
        bool IsUpstreamStatusColumnVisible { get; }
        /// <summary>
        /// Because it is declared with new, this event hides any member of the same name from the
        /// base interfaces when accessed through this type.
        /// </summary>
        new event EventHandler<bool> UpdateTubesResultsContainer;
    }

    /// <summary>Interface of the <see cref="ResultsTablesViewModelBase"/>.</summary>
    public interface IResultsTablesViewModelBase : IViewModel, INotifyPropertyChanged
    {
        Controller.ITargetDetectionAnalysisController TargetDetectionAnalysisController { get; set; }
        DataTypes.TargetDetectionAnalysis TargetDetectionAnalysis { get; set; }
    }
}
