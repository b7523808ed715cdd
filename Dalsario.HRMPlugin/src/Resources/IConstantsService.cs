namespace Dalsario.HRMPlugin.Resources
{
    /// <summary>
    /// Service that contains string constants.
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Gets the negative sign.
        /// </summary>
        /// <value>
        /// The negative sign.
        /// </value>
        string NegativeSign { get; }

        /// <summary>
        /// Gets the threshold epsilon.
        /// </summary>
        /// <value>
        /// The threshold epsilon.
        /// </value>
        double ThresholdEpsilon { get; }

        /// <summary>
        /// Gets the empty symbol.
        /// </summary>
        /// <value>
        /// The empty symbol.
        /// </value>
        string EmptySymbol { get; }

        /// <summary>
        /// Gets the unclear status.
        /// </summary>
        /// <value>
        /// The unclear status.
        /// </value>
        string UnclearStatus { get; }

        /// <summary>
        /// Gets the invalid status.
        /// </summary>
        /// <value>
        /// The invalid status.
        /// </value>
        string InvalidStatus { get; }
    }
}
