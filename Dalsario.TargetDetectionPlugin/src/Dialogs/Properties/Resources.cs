namespace Dalsario.TargetDetectionPlugin.Dialogs.Properties
{
    using Dalsario.TargetDetectionPlugin.Resources;

    /// <summary>
    /// Texts of the analysis dialogs.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Gets the display name of the results tables container.
        /// </summary>
        public static string ResultsTablesContainerView_DisplayName
        {
            get { return Labels.Analysis_Detailed; }
        }
    }
}
