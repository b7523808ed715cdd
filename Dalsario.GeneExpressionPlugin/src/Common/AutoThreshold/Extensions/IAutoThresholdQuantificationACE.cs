using Dalsario.ObjectModel.Experiment;
using System.Threading.Tasks;
using Dalsario.GeneExpressionPlugin.Common.AnalysisControllerExtensions;

namespace Dalsario.GeneExpressionPlugin.Common.AutoThreshold.Extensions
{
    /// <summary>
    /// Controller extension that calculates the automatic threshold.
    /// </summary>
    public interface IAutoThresholdQuantificationACE : IAnalysisControllerExtensionBase
    {
        /// <summary>
        /// Gets or sets the fluorescence (percent of the maximum) below which curves are left out.
        /// </summary>
        double ExcludedFluorescence { get; set; }

        /// <summary>
        /// Gets or sets the step of the threshold search.
        /// </summary>
        double Granularity { get; set; }

        /// <summary>
        /// Gets or sets the least R² a threshold must reach.
        /// </summary>
        double RSquareLimit { get; set; }

        /// <summary>
        /// Gets or sets where the threshold search starts.
        /// </summary>
        double StartingPoint { get; set; }

        /// <summary>
        /// Calculates the automatic threshold of <paramref name="target"/>.
        /// </summary>
        Task<double?> CalculateAutoThresholdAsync(Target target);
    }
}
