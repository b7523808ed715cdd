/*
 * Contract for a dialog opened on one cycling step that exposes a touchdown temperature delta, a
 * cycle amount and a selection flag. It also gives read-only start and end hold temperatures and a
 * flag for an end hold temperature outside the recommended range.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using Phases;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using System.Windows;

    public interface ITouchdownViewModel : IViewModel
    {
        MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep);

        /// <summary>
        /// Unlike the long range dialog's delta and amount, these two are not nullable.
        /// </summary>
        double TouchdownTemperatureDelta
        {
            get;
            set;
        }

        int TouchdownCycleAmount
        {
            get;
            set;
        }

        bool TouchdownSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Only the start temperature is nullable, so it can be absent while the end temperature
        /// always has a value.
        /// </summary>
        double? StartHoldTemperature
        {
            get;
        }

        double EndHoldTemperature
        {
            get;
        }

        bool EndHoldTemperatureOutsideRecommended
        {
            get;
        }

        bool IsEditable 
        { 
            get; 
            set;
        }
    }
}
