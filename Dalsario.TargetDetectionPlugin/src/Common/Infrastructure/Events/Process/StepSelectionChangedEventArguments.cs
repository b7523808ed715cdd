using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process
{
    /// <summary>
    /// Event argument for StepSelectionChangedEvent. Contains information about what step was selected
    /// </summary>
    public class StepSelectionChangedEventArguments
    {
        /// <summary>
        /// Assigned only in the constructor, so one argument instance always reports the same step.
        /// </summary>
        private ITemperatureStepViewModel _step;

        /// <summary>
        /// Parametrized constructor.
        /// </summary>
        /// <param name="step">Step that was selected. Can be null, indicating that a step is no longer selected</param>
        public StepSelectionChangedEventArguments(ITemperatureStepViewModel step)
        {
            // Null is stored as given because that is how deselection is signalled, so handlers
            // must check Step before using it.
            _step = step;
        }

        /// <summary>
        /// Get the step that was selected. May be null, indicating that no step is currently selected
        /// </summary>
        public ITemperatureStepViewModel Step
        {
            get { return _step; }
        }
    }
}
