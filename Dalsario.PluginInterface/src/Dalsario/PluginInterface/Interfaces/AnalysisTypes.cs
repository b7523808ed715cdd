namespace Dalsario.PluginInterface.Interfaces
{
    /// <summary>
    /// The kinds of analysis that results and normalized tubes belong to.
    /// </summary>
    public static class AnalysisTypes
    {
        /// <summary>
        /// The kinds of analysis.
        /// </summary>
        public static class Analysis
        {
            /// <summary>
            /// The kind of an analysis.
            /// </summary>
            public enum Type
            {
                /// <summary>
                /// A quantification analysis.
                /// </summary>
                Quantification,

                /// <summary>
                /// A genotyping analysis.
                /// </summary>
                Genotyping,

                /// <summary>
                /// A normalization, whose results are not reported as results of their own.
                /// </summary>
                Normalization
            }
        }
    }
}
