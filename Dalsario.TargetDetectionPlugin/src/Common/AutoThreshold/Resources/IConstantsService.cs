namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Resources
{
    /// <summary>
    /// A interface to provide constants to all involved services
    /// </summary>
    public interface IConstantsService
    {
        /// <summary>
        /// Default values that all auto-threshold services share, so they all use the same numbers.
        /// </summary>
        double DefaultExcludedFluorescence { get; }

        double DefaultStartingPoint { get; }

        double DefaultGranularity { get; }

        double DefaultRSquareLimit { get; }

    }
}
