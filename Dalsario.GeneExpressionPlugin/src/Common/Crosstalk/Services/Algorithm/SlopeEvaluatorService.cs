/*
 * Picks the tube whose compensated curve has the smallest usable slope among the tubes offered to
 * it in turn, using the injected slope calculator. The first tube is always accepted. After that,
 * a tube is accepted only if its slope is below the best slope so far and greater than 0.0009.
 */
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.Common.Crosstalk.Services.Algorithm;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class SlopeEvaluatorService : ServiceBase, ISlopeEvaluator, IEvaluatorService
    {
        private readonly ISlopeCalculatorService _slopeCalculator;

        private CompensatedTube _compensatedTube;

        private double _bestSlope;

        public SlopeEvaluatorService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ISlopeCalculatorService slopeCalculator)
            :base(eventAggregator, logger)
        {
            _slopeCalculator = slopeCalculator;
        }

        #region ISlopeEvaluator Members

        public bool IsBestCurve(CompensatedTube tube)
        {
            double slope = _slopeCalculator.CalculateSlope(tube.CompensatedCurve.Data);
            // Because && binds tighter than ||, the 0.0009 threshold does not apply to the first
            // tube. A NaN slope fails both comparisons, so it is rejected unless it comes first.
            if (_compensatedTube == null || slope < _bestSlope && slope > 0.0009)
            {
                UpdateBestData(slope, tube);
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// The best tube and slope persist across calls, so a reused instance compares each new
        /// tube against earlier ones.
        /// </summary>
        private void UpdateBestData(double slope, CompensatedTube tube)
        {
            _compensatedTube = tube;
            _bestSlope = slope;
        }
    }
}
