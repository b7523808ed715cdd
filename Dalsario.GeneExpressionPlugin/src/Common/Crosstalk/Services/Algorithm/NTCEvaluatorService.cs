/*
 * Accepts tubes in sequence until the last compensated value of one drops below the given NTC
 * average. That tube is still accepted, and every later call returns false. For example, with an
 * average of 10 and last values of 15, 12, 8 and 20, the results are true, true, true and false.
 * Last throws if a curve after the first is empty.
 */
using System.Linq;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class NTCEvaluatorService : INTCEvaluator, IEvaluatorService
    {
        private readonly double _averageNTC;

        private bool _approachesAverage;

        private CompensatedTube _compensatedTube;

        public NTCEvaluatorService(double averageNTC)
        {
            _averageNTC = averageNTC;
        }

        #region INTCEvaluator Members

        public bool IsBestCurve(CompensatedTube tube)
        {
            if (_compensatedTube == null)
            {
                _compensatedTube = tube;
                return true;
            }
            if (_approachesAverage)
            {
                return false;
            }

            double lastValue = tube.CompensatedCurve.Data.Last();
            if (lastValue < _averageNTC)
            {
                _approachesAverage = true;
            }

            _compensatedTube = tube;
            return true;
        }

        #endregion
    }
}
