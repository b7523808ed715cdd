namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// The switch of the start/end temperature check of a ramp.
    /// </summary>
    public abstract partial class RampViewModelBase
    {
        /// <summary>
        /// Backing field; the check is on unless switched off.
        /// </summary>
        private bool isCrossStepTemperatureValidationEnabled = true;

        /// <summary>
        /// Gets or sets a value indicating whether the start and end temperatures of the ramp are
        /// checked against each other.
        /// </summary>
        public bool IsCrossStepTemperatureValidationEnabled
        {
            get { return this.isCrossStepTemperatureValidationEnabled; }
            set { this.isCrossStepTemperatureValidationEnabled = value; }
        }
    }
}
