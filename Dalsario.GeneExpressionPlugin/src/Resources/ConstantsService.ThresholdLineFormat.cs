namespace Dalsario.GeneExpressionPlugin.Resources
{
    /// <summary>
    /// The opening part of the threshold line label format.
    /// </summary>
    public partial class ConstantsService
    {
        /// <summary>
        /// Opens the bold label markup and starts the number format; <see cref="GetThresholdLineFormat"/> appends one
        /// optional digit per decimal place and closes the markup (e.g. 2 digits give <c>&lt;font color="#000000"&gt;&lt;b&gt;* 0.## *&lt;/b&gt;&lt;/font&gt;</c>).
        /// </summary>
        private const string DefaultThresholdLineFormat = "<font color=\"#000000\"><b>* 0.";
    }
}
