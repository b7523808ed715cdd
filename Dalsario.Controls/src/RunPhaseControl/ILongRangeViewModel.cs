/*
 * Contract for a dialog opened on one cycling step that exposes a long range duration delta, a
 * cycle amount and a selection flag, plus read-only start and end hold times.
 */
namespace Dalsario.Controls.RunPhaseControl
{
    using System.Windows;
    using Phases;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    public interface ILongRangeViewModel : IViewModel
    {
        MessageBoxResult ShowDialog(ICycleStepViewModel cyclingStep);

        /// <summary>
        /// Nullable, so this and the cycle amount can hold no value, and readers must handle null
        /// before using them.
        /// </summary>
        double? LongRangeDurationDelta
        {
            get;
            set;
        }

        int? LongRangeCycleAmount
        {
            get;
            set;
        }

        bool LongRangeSelected 
        {
            get;
            set;
        }
        
        double StartHoldTime
        {
            get;
        }

        double EndHoldTime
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
