namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// Display names of the phase view models, read from Properties/Resources.resx.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Gets the display name of a cycling phase.
        /// </summary>
        internal static string CycleViewModel_TemperatureSteps
        {
            get { return Properties.Resources.ResourceManager.GetString("CycleViewModel_TemperatureSteps", Properties.Resources.Culture); }
        }
    }
}
