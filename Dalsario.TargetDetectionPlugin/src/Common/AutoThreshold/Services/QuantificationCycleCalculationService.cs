namespace Dalsario.TargetDetectionPlugin.Common.AutoThreshold.Services
{
    using System.Threading.Tasks;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.DataTypes;
    using Dalsario.AnalysisLibrary.DataTypes.Compatibility;
    using Dalsario.AnalysisLibrary.Services.Calculators.Compatibility;
    using Dalsario.ObjectModel.Experiment;

    /// <summary>
    /// Finds the quantification cycle of a normalized curve at a threshold for the auto threshold
    /// search: the analysis library's quantification cycle calculator does the work (the same one
    /// the quantification analysis uses), so a threshold tried here gives the Cq the analysis gives.
    /// </summary>
    public class QuantificationCycleCalculationService : ServiceBase, IQuantificationCycleCalculationService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuantificationCycleCalculationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public QuantificationCycleCalculationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Calculates the quantification cycle of a normalized curve.
        /// </summary>
        /// <param name="curve">The normalized curve.</param>
        /// <param name="normalizationSettings">The normalization settings of the target.</param>
        /// <param name="fluorescenceThreshold">The threshold.</param>
        /// <param name="leftThreshold">The first cycle a crossing counts from.</param>
        /// <returns>The quantification cycle, or a result that says none was found.</returns>
        public Task<QuantificationCycleResult> CalculateQuantificationCycleAsync(FluorescenceCurve curve, NormalizationSettings normalizationSettings, double fluorescenceThreshold, double leftThreshold)
        {
            return QuantificationCycleCalculator.Calculate(curve, normalizationSettings, fluorescenceThreshold, leftThreshold);
        }
    }
}
