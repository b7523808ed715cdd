using Dalsario.TargetDetectionPlugin.Common.Infrastructure.Interfaces.RunProfile;

namespace Dalsario.TargetDetectionPlugin.Common.Infrastructure.Events.Process
{
    /// <summary>
    /// Event argument for StepCollectionChangedEvent. Contains information about what changed in the collection
    /// </summary>
    public class StepCollectionChangedEventArguments
    {
        /// <summary>
        /// Set only in the constructor and exposed without setters, so the arguments do not change
        /// while handlers run.
        /// </summary>
        private ITemperatureStepViewModel _step;
        private bool _insertStepToTheLeft;
        private bool _insertStepToTheRight;
        private bool _removeStep;
        private IRunPhaseViewModel _cyclingPhase;

        /// <summary>
        /// Parametrized constructor.
        /// </summary>
        /// <param name="step">Step (will become target step)</param>
        /// <param name="insertStepToTheLeft">True if needs to insert new step before target step, false otherwise</param>
        /// <param name="insertStepToTheRight">True if needs to insert new step after target step, false otherwise</param>
        /// <param name="removeStep">True if needs to remove the step</param>
        /// <param name="cyclingPhase">CyclingPhase</param>
        public StepCollectionChangedEventArguments(ITemperatureStepViewModel step, bool insertStepToTheLeft, bool insertStepToTheRight, bool removeStep, IRunPhaseViewModel cyclingPhase)
        {
            // The flags are not checked against each other. All three may be true, or none, so
            // handlers decide which one wins and what to do when none is set.
            _step = step;
            _insertStepToTheLeft = insertStepToTheLeft;
            _insertStepToTheRight = insertStepToTheRight;
            _removeStep = removeStep;
            _cyclingPhase = cyclingPhase;
        }

        /// <summary>
        /// The step that any insert is placed before or after, or the step to remove.
        /// </summary>
        public ITemperatureStepViewModel Step
        {
            get { return _step; }
        }

        public bool InsertStepToTheLeft
        {
            get { return _insertStepToTheLeft; }
        }

        public bool InsertStepToTheRight
        {
            get { return _insertStepToTheRight; }
        }

        public bool RemoveStep
        {
            get { return _removeStep; }
        }

        public IRunPhaseViewModel CyclingPhase
        {
            get { return _cyclingPhase; }
        }
    }
}
