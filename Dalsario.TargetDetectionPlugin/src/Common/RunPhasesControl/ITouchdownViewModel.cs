/*
 * Declares the dialog view model for touchdown on a cycle step; unlike the long range one, its
 * delta and cycle count are non-nullable, while its start hold temperature is nullable.
 */
using System.ComponentModel;
using System.Windows;
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl
{
    public interface ITouchdownViewModel : IViewModel, INotifyPropertyChanged
    {
        MessageBoxResult ShowDialog(Phases.ICycleStepViewModel cyclingStep);

        double TouchdownTemperatureDelta { get; set; }
        int TouchdownCycleAmount { get; set; }
        bool TouchdownSelected{ get; set; }
        double? StartHoldTemperature{ get; }
        double EndHoldTemperature{ get; }
        bool EndHoldTemperatureOutsideRecommended { get; }
        bool IsEditable { get; set; }
    }
}
