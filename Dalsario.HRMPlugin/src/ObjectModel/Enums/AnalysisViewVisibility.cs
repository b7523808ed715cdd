namespace Dalsario.HRMPlugin.ObjectModel.Enums
{
    /// <summary>
    /// Indicates the various visibility states of the analysis view based on the given circumstances.
    /// </summary>
    public enum AnalysisViewVisibility
    {
        /// <summary>
        /// Represents the state when the run is not finished.
        /// </summary>
        RunNotFinished,

        /// <summary>
        /// Represents the state when the run is finished but the fluorescence value is not enough.
        /// Detection aborted.
        /// </summary>
        NotEnoughFluorescence,

        /// <summary>
        /// Represents the state when there is no HRM target defined.
        /// No target, configuration change, undone
        /// </summary>
        NoHrmTarget,

        /// <summary>
        /// Represents the state when the analysis is active and nothing has prevented it from being done.
        /// </summary>
        AnalysisView,

        /// <summary>
        /// Invalid Sample layout.
        /// There are more than two Sample groups
        /// </summary>
        InvalidSampleLayout,
    }
}
