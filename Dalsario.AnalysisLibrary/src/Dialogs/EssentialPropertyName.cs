namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// Names of the analysis properties whose changes the graph selector follows.
    /// </summary>
    public static class EssentialPropertyName
    {
        /// <summary>The absolute fluorescence threshold of a target.</summary>
        public const string ThresholdAbsolute = "FluorescenceThreshold";

        /// <summary>Raised when thresholds were set automatically.</summary>
        public const string ThresholdAutomaticNotifier = "ThresholdAutomaticNotifier";

        /// <summary>The normalization settings of the targets.</summary>
        public const string NormalizationSettings = "NormalizationSettings";

        /// <summary>The flag of curves without amplification.</summary>
        public const string NoAmplification = "NoAmplification";

        /// <summary>The selection state of a target or curve type.</summary>
        public const string IsSelected = "IsSelected";
    }
}
