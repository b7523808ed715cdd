/*
 * Declares the dialog view model for a long range setting on a cycle step, with a nullable
 * duration delta and cycle count and read-only start and end hold times.
 */
using System.ComponentModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    public interface ILongRangeViewModel : IViewModel, INotifyPropertyChanged
    {
        MessageBoxResult ShowDialog(Phases.ICycleStepViewModel cyclingStep);

        double? LongRangeDurationDelta { get; set; }
        int? LongRangeCycleAmount { get; set; }
        bool LongRangeSelected { get; set; }

        double StartHoldTime { get; }
        double EndHoldTime { get; }
        bool IsEditable { get; set; }
    }
}
