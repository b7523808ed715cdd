namespace Dalsario.AnalysisLibrary.Resources
{
    /// <summary>
    /// Fixed display strings of the analysis that do not depend on the language.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Gets the format of a Cq value: two decimals.
        /// </summary>
        public static string Analysis_CqFormatPattern
        {
            get { return "F2"; }
        }

        /// <summary>
        /// Gets the symbol shown where no value exists.
        /// </summary>
        public static string Analysis_EmptySymbol
        {
            get { return "--"; }
        }

        /// <summary>
        /// Gets the sign put in front of the derivative label when melt signs are flipped.
        /// </summary>
        public static string Analysis_NegativeSign
        {
            get { return "-"; }
        }
    }
}
