/*
 * Declares the change-notifying view model shared by temperature steps, linking each step to its
 * preceding step and its parent phase and carrying its acquisitions, target temperature, duration,
 * edit flags and read-only display flags.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile
{
    public interface ITemperatureStepViewModel : IViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Because this property has the same interface type, steps can form a chain back through
        /// the earlier steps.
        /// </summary>
        ITemperatureStepViewModel Predecessor { get; set; }
        ObservableCollection<Acquisition> Acquisitions { get; }
        bool HasAcquisitions { get; }
        bool IsStepSelected { get; set; }
        /// <summary>
        /// The value is nullable, so a step may have no target temperature set.
        /// </summary>
        double? TargetTemperature { get; set; }
        bool HasContextMenu { get; }
        bool AreAcquisitionsEnabled { get; }

        //Phase this step belongs to
        IRunPhaseViewModel ParentPhase { get; set; }
        bool IsDurationReadOnly { get; }
        int? Duration { get; set; }
        bool IsRunPhaseSectionEditable { get; set; }
        bool IsAcquisitionSectionEditable { get; set; }

        //Additional properties for visualization
        bool TouchdownActive { get; }
        bool TouchdownSelected { get; }
        bool TemperatureNotRecommended { get; }
        bool LongRangeActive { get; }
        bool LongRangeSelected { get; }
        bool HasValidationErrors { get; }
    }
}
