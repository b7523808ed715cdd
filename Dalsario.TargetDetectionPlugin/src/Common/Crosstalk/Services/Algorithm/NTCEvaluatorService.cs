/*
 * Accepts curves in the order they are offered, checked against a fixed NTC average. Every tube is
 * accepted until one ends below that average. That tube is accepted too, and all later tubes are
 * rejected. The first tube is accepted without its end value being checked.
 */
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class NTCEvaluatorService : INTCEvaluator, IEvaluatorService
    {
        private readonly double averageNTC;

        private bool isNTCFound;

        private CompensatedTube bestTube;

        public NTCEvaluatorService(double averageNTC)
        {
            this.averageNTC = averageNTC;
        }

        public bool IsBestCurve(CompensatedTube tube)
        {
            if (bestTube == null)
            {
                bestTube = tube;
                return true;
            }

            if (isNTCFound)
            {
                return false;
            }

            // Only the curve's final point is compared, and Last throws if the data is empty.
            if (tube.CompensatedCurve.Data.Last() < averageNTC)
            {
                isNTCFound = true;
            }

            bestTube = tube;
            return true;
        }
    }
}
