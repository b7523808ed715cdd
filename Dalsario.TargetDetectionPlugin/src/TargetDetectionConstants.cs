namespace Dalsario.TargetDetectionPlugin
{
    /// <summary>
    /// Names of properties that the containers of the wizard announce when they change.
    /// </summary>
    public static class XmlStorageConstants
    {
        /// <summary>The Target property.</summary>
        public const string Target = "Target";

        /// <summary>The AcquisitionName property.</summary>
        public const string AcquisitionName = "AcquisitionName";

        /// <summary>The IsTargetRemovable property.</summary>
        public const string IsTargetRemovable = "IsTargetRemovable";
    }

    /// <summary>
    /// The names under which the target detection analysis hands its report definitions to the report.
    /// </summary>
    public static class DataConstants
    {
        /// <summary>The target detection section of the detailed (and standard) report.</summary>
        public const string DetailedAnalysisSectionKey = "TargetDetectionDetailedReport";

        /// <summary>The target detection section of the short report.</summary>
        public const string SummaryAnalysisSectionKey = "TargetDetectionSummaryReport";
    }

    /// <summary>
    /// Names the wizard and the analysis views pass to the container.
    /// </summary>
    public static class TargetDetectionWizardConstants
    {
        /// <summary>The constructor parameter that takes the analysis controller.</summary>
        public const string AnalysisControllerParameterName = "analysisController";
    }

    /// <summary>
    /// Names of template parts the views look up.
    /// </summary>
    public static class TargetDetectionConstants
    {
        /// <summary>The scroll viewer of a data grid template.</summary>
        public const string ScrollViewer = "PART_ScrollViewer";
    }

    /// <summary>
    /// The characters a merged name gets its index with, e.g. "FAM (2)".
    /// </summary>
    public static class HardCodedValues
    {
        /// <summary>Opens the index.</summary>
        public const string StartParenthesis = "(";

        /// <summary>Closes the index.</summary>
        public const string EndParenthesis = ")";

        /// <summary>Separates the name from its index.</summary>
        public const string TargetRuleNameConnector = " ";
    }

    /// <summary>
    /// Keys of the styles the analysis views look up in the application resources.
    /// </summary>
    public static class ApplicationResources
    {
        /// <summary>An icon button without border.</summary>
        public const string BorderlessIconButtonStyleKey = "BorderlessIconButton_Style";

        /// <summary>An icon button that shows a validation error.</summary>
        public const string ValidationErrorIconButtonStyleKey = "ValidationErrorIconButton_Style";
    }
}
