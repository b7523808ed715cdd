/*
 * Keeps the lowest qualifying slope among the curves passed to IsBestCurve, computed by the slope
 * calculator. The best tube and its slope persist between calls, so each result depends on the
 * earlier ones.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class SlopeEvaluatorService : ServiceBase, ISlopeEvaluator, IEvaluatorService
    {
        private readonly ISlopeCalculatorService slopeCalculator;

        private CompensatedTube bestTube;

        private double bestSlope;

        public SlopeEvaluatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ISlopeCalculatorService slopeCalculator)
            : base(eventAggregator, logger)
        {
            this.slopeCalculator = slopeCalculator;
        }

        public bool IsBestCurve(CompensatedTube tube)
        {
            var slope = slopeCalculator.CalculateSlope(tube.CompensatedCurve.Data);

            // The first tube is always taken, whatever its slope. After that, a tube wins only if
            // its slope is strictly below the current best and above 0.0009. With a best of 0.05,
            // a slope of 0.02 wins, while 0.0005 or 0.07 loses.
            if (bestTube == null || (slope < bestSlope && slope > 0.0009))
            {
                UpdateBestData(slope, tube);
                return true;
            }

            return false;
        }

        private void UpdateBestData(double slope, CompensatedTube tube)
        {
            bestTube = tube;
            bestSlope = slope;
        }
    }
}
