namespace Dalsario.TargetDetectionPlugin.Common.RunPhasesControl.Phases
{
    /// <summary>
    /// Display names of the run phase view models of the wizard's run profile editor.
    /// </summary>
    public static class ScreenNames
    {
        /// <summary>The hybridisation phase.</summary>
        public const string TargetMeltHybrid = "HybridPhase";

        /// <summary>The melt/hybridisation container phase.</summary>
        public const string MeltHyb = "MeltHybPhase";

        /// <summary>The melt phase.</summary>
        public const string Melt = "MeltPhase";
    }

    /// <summary>
    /// Display names of the step view models of the wizard's run profile editor.
    /// </summary>
    public static class ViewModels
    {
        /// <summary>A temperature step.</summary>
        public const string TemperatureStep_DisplayName_lbl = "TemperatureStep";
    }
}
