namespace Dalsario.AnalysisLibrary.Dialogs
{
    /// <summary>
    /// Names of the graph selector properties that are announced when the analysis changes.
    /// </summary>
    public static class AppPropertyName
    {
        /// <summary>The threshold lines.</summary>
        public const string Thresholds = "Threshold";

        /// <summary>The targets shown in the graph.</summary>
        public const string HighlightedTargets = "TargetsToDisplay";

        /// <summary>The targets that can be chosen.</summary>
        public const string AvailableTargets = "AvailableTargets";

        /// <summary>The visibility of the threshold line.</summary>
        public const string IsThresholdLineVisible = "ShowThreshold";

        /// <summary>The curves shown.</summary>
        public const string DisplayedCurveData = "DisplayedCurveData";

        /// <summary>The upper right corner of the graph.</summary>
        public const string MostRightTopValue = "MostRightTop";

        /// <summary>The lower left corner of the graph.</summary>
        public const string MostLeftBottomValue = "MostLeftBottom";
    }
}
