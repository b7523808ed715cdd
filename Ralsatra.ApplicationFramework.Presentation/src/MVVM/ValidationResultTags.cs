namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Tag values read by ValidationResultConverter. Changing a string breaks matching with results
    /// that were tagged using the old value.
    /// </summary>
    public static class ValidationResultTags
    {
        /// <summary>
        /// Tag for <see cref="ValidationResult"/> to identifiy a result as ValidationError instance
        /// </summary>
        public const string ValidationError = "ValidationError";

        /// <summary>
        /// Tag for <see cref="ValidationResult"/> to identify a result as Error instance
        /// </summary>
        public const string Error = "Error";

        /// <summary>
        /// Tag for <see cref="ValidationResult"/> to identify a result as Warning instance
        /// </summary>
        public const string Warning = "Warning";
    }
}
