using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Cycler;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services
{
    public class CoefficientFactorsOperationService : ServiceBase, ICoefficientFactorsOperationService
    {
        public CoefficientFactorsOperationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger) : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Returns a new collection in which each affected channel gets its origin channel's signal
        /// added, multiplied by the factor.
        /// </summary>
        public CompensatedTubesPairCollection<Channel> MultiplyCoefficientFactors(CoefficientFactors coefficientFactors, CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection)
        {
            var compensatedTubesPairCollectionClone = new CompensatedTubesPairCollection<Channel>();
            foreach (var tubesPair in compensatedTubesPairCollection)
            {
                // This copies only the reference to the pair. The pairs that are not affected stay
                // shared with the input collection.
                compensatedTubesPairCollectionClone.Add(tubesPair);
            }

            foreach (var coefficient in coefficientFactors.Coefficients.Where(coefficient => coefficient.HasFactor()))
            {
                // First throws when no pair matches the affected or origin channel of a
                // coefficient that has a factor.
                var affectedTubesPair = compensatedTubesPairCollectionClone.First(x => Equals(x.Key, coefficient.Affected));
                // The origin is looked up in the working collection, so an origin that was already
                // adjusted by an earlier coefficient gives its adjusted curve.
                var originTubesPair = compensatedTubesPairCollectionClone.First(x => Equals(x.Key, coefficient.Origin));

                compensatedTubesPairCollectionClone.Remove(affectedTubesPair);
                // The replacement is appended at the end, so the order of the pairs can differ
                // from the input.
                compensatedTubesPairCollectionClone.Add(MultiplyCoefficient(coefficient, affectedTubesPair, originTubesPair));
            }

            return compensatedTubesPairCollectionClone;
        }

        /// <summary>
        /// Works on a deep clone, so the tube that is passed in is left unchanged.
        /// </summary>
        public CompensatedTube MultiplyCoefficient(Coefficient coefficient, CompensatedTube compensatedTube, CompensatedTubesPairCollection<Channel> compensatedTubesCollection)
        {
            var compensatedTubeClone = compensatedTube.DeepClone();
            var tubesPair = compensatedTubesCollection.First(x => Equals(x.Key, coefficient.Origin));

            MultiplyTubePairToCompensatedTube(coefficient, tubesPair, compensatedTubeClone);
            return compensatedTubeClone;
        }

        private CompensatedTubesPair<Channel> MultiplyCoefficient(Coefficient coefficient, CompensatedTubesPair<Channel> affectedTubesPair, CompensatedTubesPair<Channel> originTubesPair)
        {
            var affectedTubesPairClone = affectedTubesPair.DeepClone();

            foreach (var affectedTube in affectedTubesPairClone.Tubes)
            {
                MultiplyTubePairToCompensatedTube(coefficient, originTubesPair, affectedTube);
            }

            return affectedTubesPairClone;
        }

        private void MultiplyTubePairToCompensatedTube(Coefficient coefficient, CompensatedTubesPair<Channel> originTubesPair, CompensatedTube affectedTube)
        {
            // Tubes are matched by position, and First throws when the origin channel has no tube
            // at that position.
            var originTube = originTubesPair.Tubes.First(x => x.Tube.Position == affectedTube.Tube.Position);
            // Only the overlapping points are combined; any extra points on the affected curve are
            // left unchanged.
            var length = Math.Min(affectedTube.CompensatedCurve.Data.Count, originTube.CompensatedCurve.Data.Count);
            var originTubeCompensatedCurveData = originTube.CompensatedCurve.Data;

            for (int i = 0; i < length; i++)
            {
                // Each result is clamped to at least 0.01; for example 1.0 + (-0.5 × 3.0) = -0.5
                // becomes 0.01.
                affectedTube.CompensatedCurve.Data[i] = Math.Max(affectedTube.CompensatedCurve.Data[i] + (coefficient.Factor*originTubeCompensatedCurveData[i]), 0.01);
            }
        }
    }
}
