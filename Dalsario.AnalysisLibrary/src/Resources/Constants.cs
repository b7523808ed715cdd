namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// Fixed format strings of the analysis.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Gets the label format of a threshold line: the fluorescence with four optional decimals.
        /// </summary>
        public static string Analysis_ThresholdLineFormat
        {
            get { return ConstantValues.GetThresholdLineFormat(ConstantValues.CqThresholdDecimalDigits); }
        }
    }
}
