namespace Dalsario.HRMPlugin.Services
{
    using System;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.AnalysisLibrary.Services;
    using Dalsario.HRMPlugin.ObjectModel;
    using Dalsario.ObjectModel.Experiment;
    using Dalsario.ObjectModel.Experiment.Run;

    /// <summary>
    /// Gives the default normalization regions of a target: taken from the temperature range of
    /// the HRM melt phase whose acquisition holds the target's melt curves, and from the number of
    /// points the cycler measured there (<see cref="RegionData"/> places the start region at 5-10 %
    /// and the end region at 90-95 % of the range).
    /// </summary>
    public class NormalizationService : ServiceBase, INormalizationService
    {
        /// <summary>
        /// The temperature step used when the melt phase has none.
        /// </summary>
        private const double DefaultTemperatureDelta = 1d;

        /// <summary>
        /// The service mapping the targets to their melt acquisitions.
        /// </summary>
        private readonly IMappedTargetService mappedTargetService;

        /// <summary>
        /// Initializes a new instance of the <see cref="NormalizationService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="mappedTargetService">The service mapping the targets to their melt acquisitions.</param>
        public NormalizationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IMappedTargetService mappedTargetService)
            : base(eventAggregator, logger)
        {
            this.mappedTargetService = mappedTargetService;
        }

        /// <summary>
        /// Gets the default region data of a target. Without an HRM melt phase for the target the
        /// defaults of <see cref="RegionData()"/> are returned.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="experiment">The experiment.</param>
        /// <returns>The region data.</returns>
        public RegionData GetDefaultRegionData(Target target, Experiment experiment)
        {
            if (target == null || experiment == null || experiment.RunProfile == null)
            {
                return new RegionData();
            }

            string meltAcquisitionPointId;
            if (!this.mappedTargetService.GetMappedMeltTargets(experiment).TryGetValue(target, out meltAcquisitionPointId) ||
                string.IsNullOrEmpty(meltAcquisitionPointId))
            {
                return new RegionData();
            }

            var melt = experiment.RunProfile.RunPhases.OfType<Melt>()
                                 .Where(m => m.MeltType == MeltType.HRM || m.MeltType == MeltType.HRMHybrid)
                                 .FirstOrDefault(m => m.Acquisitions.Any(a => a.AcquisitionPointID == meltAcquisitionPointId));
            if (melt == null || !melt.StartTemperature.HasValue || !melt.EndTemperature.HasValue)
            {
                return new RegionData();
            }

            // The regions are given in rising temperature, whichever way the phase runs.
            var startX = Math.Min(melt.StartTemperature.Value, melt.EndTemperature.Value);
            var endX = Math.Max(melt.StartTemperature.Value, melt.EndTemperature.Value);
            var stepX = Math.Abs(melt.TemperatureDelta ?? DefaultTemperatureDelta);
            if (stepX <= 0)
            {
                stepX = DefaultTemperatureDelta;
            }

            return new RegionData(startX, endX, stepX, GetNumberOfPoints(experiment, meltAcquisitionPointId, startX, endX, stepX));
        }

        /// <summary>
        /// Gets the number of points of the melt curves of an acquisition: the longest curve
        /// measured, or, before any is measured, the number of steps of the phase.
        /// </summary>
        private static int GetNumberOfPoints(Experiment experiment, string meltAcquisitionPointId, double startX, double endX, double stepX)
        {
            var measured = experiment.Runs == null || experiment.Runs.Count == 0
                ? 0
                : experiment.Runs[0].Tubes
                            .SelectMany(t => t.AcquisitionInformations)
                            .Where(i => i.Acquisition != null && i.Acquisition.AcquisitionPointID == meltAcquisitionPointId && i.FluorescenceCurve != null && i.FluorescenceCurve.Data != null)
                            .Select(i => i.FluorescenceCurve.Data.Count)
                            .DefaultIfEmpty(0)
                            .Max();

            return measured > 0 ? measured : (int)Math.Round((endX - startX) / stepX) + 1;
        }
    }
}
