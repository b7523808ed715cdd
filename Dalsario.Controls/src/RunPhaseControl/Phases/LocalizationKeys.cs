namespace Dalsario.Controls.RunPhaseControl.Phases
{
    /// <summary>
    /// Names of the run phase view models that are not shown to the user (they appear in state
    /// dumps and logs).
    /// </summary>
    internal static class LocalizationKeys
    {
        /// <summary>
        /// The display name of a run phase view model.
        /// </summary>
        public const string Key_RunPhase_Top = "RunPhase";
    }
}
