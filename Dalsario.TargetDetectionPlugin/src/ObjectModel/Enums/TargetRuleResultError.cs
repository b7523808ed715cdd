namespace Dalsario.TargetDetectionPlugin.ObjectModel.Enums
{
    /// <summary>
    /// Error codes for target rule results
    /// </summary>
    public enum TargetRuleResultError
    {
        /// <summary>
        /// No Error
        /// </summary>
        None,

        /// <summary>
        /// Multiple Cq values
        /// </summary>
        MultipleCq,

        /// <summary>
        /// Outlier removal
        /// </summary>
        OutlierRemoval
    }
}
