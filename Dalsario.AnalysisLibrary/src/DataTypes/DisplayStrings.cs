namespace Dalsario.AnalysisLibrary.DataTypes
{
    /// <summary>
    /// Default texts of aggregated results.
    /// </summary>
    public static class DisplayStrings
    {
        /// <summary>
        /// Gets the text shown for a mean or deviation that cannot be computed.
        /// </summary>
        public static string NotAvailable
        {
            get { return "N/A"; }
        }

        /// <summary>
        /// Gets the format of Cq means and deviations: two decimals.
        /// </summary>
        public static string CqValueFormatPattern
        {
            get { return "F2"; }
        }
    }
}
