namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Resources
{
    /// <summary>
    /// Constants of the auto threshold calculation.
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Gets the default fraction of the maximum fluorescence below which curves are left out.
        /// </summary>
        double DefaultExcludedFluorescence { get; }

        /// <summary>
        /// Gets the default step of the threshold search.
        /// </summary>
        double DefaultGranularity { get; }

        /// <summary>
        /// Gets the default least R² a threshold must reach.
        /// </summary>
        double DefaultRSquareLimit { get; }

        /// <summary>
        /// Gets the default start of the threshold search.
        /// </summary>
        double DefaultStartingPoint { get; }
    }
}
