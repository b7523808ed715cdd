namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// Texts the analysis report shows in place of values.
    /// </summary>
    public static class DalsarioTexts
    {
        /// <summary>
        /// Gets the text shown for a value that is not set.
        /// </summary>
        public static string HyphenInput
        {
            get { return "-"; }
        }
    }
}
