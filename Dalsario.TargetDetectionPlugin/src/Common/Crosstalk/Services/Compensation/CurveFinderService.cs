namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Compensation
{
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.Composite.Events;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;

    using Dalsario.ObjectModel.Cycler;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
    using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.Enums;

    /// <summary>
    /// Chooses the tubes whose affected-channel curves show the crosstalk of a pair: the tubes in
    /// which the origin channel amplifies. With colour control tubes these are the tubes chosen for
    /// the pair; otherwise the tubes whose origin curve rises by at least half the largest rise.
    /// </summary>
    public class CurveFinderService : ServiceBase, ICurveFinderService
    {
        /// <summary>
        /// The share of the largest origin rise a tube's origin rise must reach to be a reference.
        /// </summary>
        private const double MinimumShareOfLargestRise = 0.5;

        /// <summary>
        /// Initializes a new instance of the <see cref="CurveFinderService"/> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="logger">The logger.</param>
        public CurveFinderService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Gets the affected-channel curves of the reference tubes.
        /// </summary>
        /// <param name="originTubesPair">The curves of the origin channel.</param>
        /// <param name="affectedTubesPair">The curves of the affected channel.</param>
        /// <param name="crosstalkSettings">The crosstalk settings.</param>
        /// <param name="crosstalkPair">The pair.</param>
        /// <returns>The reference curves, keyed by the affected channel.</returns>
        public CompensatedTubesPair<Channel> GetReferenceCurves(CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair)
        {
            return this.GetReferenceCurvesBasedOnNTC(originTubesPair, affectedTubesPair, crosstalkSettings, crosstalkPair, double.NegativeInfinity);
        }

        /// <summary>
        /// Gets the affected-channel curves of the reference tubes whose origin curve also ends
        /// above the average NTC level.
        /// </summary>
        /// <param name="originTubesPair">The curves of the origin channel.</param>
        /// <param name="affectedTubesPair">The curves of the affected channel.</param>
        /// <param name="crosstalkSettings">The crosstalk settings.</param>
        /// <param name="crosstalkPair">The pair.</param>
        /// <param name="averageNTC">The average NTC level.</param>
        /// <returns>The reference curves, keyed by the affected channel.</returns>
        public CompensatedTubesPair<Channel> GetReferenceCurvesBasedOnNTC(CompensatedTubesPair<Channel> originTubesPair, CompensatedTubesPair<Channel> affectedTubesPair, CrosstalkSettings crosstalkSettings, CrosstalkPair crosstalkPair, double averageNTC)
        {
            IEnumerable<CompensatedTube> originReferences;
            if (crosstalkSettings.CrosstalkReference == CrosstalkReference.UseColorControlTubes)
            {
                var chosen = crosstalkSettings.ReferenceTubesPairs
                    .Where(tubesPair => tubesPair.CrosstalkPair == crosstalkPair)
                    .SelectMany(tubesPair => tubesPair.Tubes)
                    .ToList();
                originReferences = originTubesPair.Tubes.Where(tube => chosen.Contains(tube.Tube));
            }
            else
            {
                var rises = originTubesPair.Tubes.ToDictionary(tube => tube, Rise);
                double largestRise = rises.Count == 0 ? 0 : rises.Values.Max();
                originReferences = rises.Where(rise => largestRise > 0 && rise.Value >= largestRise * MinimumShareOfLargestRise).Select(rise => rise.Key);
            }

            var referenceTubes = originReferences
                .Where(origin => origin.CompensatedCurve.Data.Count > 0 && origin.CompensatedCurve.Data.Last() > averageNTC)
                .Select(origin => affectedTubesPair.Tubes.FirstOrDefault(affected => affected.Tube == origin.Tube))
                .Where(affected => affected != null)
                .ToList();
            return new ChannelTubesPair(affectedTubesPair.Key, referenceTubes);
        }

        /// <summary>
        /// The rise of a curve: its largest value minus its smallest.
        /// </summary>
        private static double Rise(CompensatedTube tube)
        {
            var data = tube.CompensatedCurve.Data;
            return data.Count == 0 ? 0 : data.Max() - data.Min();
        }
    }
}
