namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// Separators of the analysis labels.
    /// </summary>
    public partial class Labels
    {
        /// <summary>
        /// Gets the separator between target names in a graph legend, ", ".
        /// </summary>
        public static string LegendSeparator
        {
            get
            {
                return ResourceManager.GetString("LegendSeparator", _resourceCulture);
            }
        }
    }
}
