/*
 * Shifts each tube's fluorescence curve down so that its lowest point is zero, stores the size of
 * the shift, and can later add that shift back. SubtractBaselines rebuilds each curve from the
 * tube manipulator's raw data. RestoreBaselines edits the current compensated curve in place.
 * Pairs may run concurrently, while the tubes inside one pair are handled in order.
 */
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.ObjectModel.Cycler;
using Dalsario.TargetDetectionPlugin.Common.Crosstalk.ObjectModel.DataTypes;

namespace Dalsario.TargetDetectionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class BaselineSubtractService : ServiceBase, IBaselineSubtractService
    {
        private readonly ITubeManipulatorService tubeManipulatorService;

        public BaselineSubtractService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, ITubeManipulatorService tubeManipulator)
            : base(eventAggregator, logger)
        {
            tubeManipulatorService = tubeManipulator;
        }

        public void SubtractBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection)
        {
            // PLINQ may process the pairs concurrently and in any order, but the tubes of a single
            // pair are walked one after another.
            compensatedTubesPairCollection.AsParallel().ForAll(
                compensatedTubesPair =>
                    {
                        foreach (var tube in compensatedTubesPair.Tubes)
                        {
                            // This reads the raw curve for the tube on the pair's channel key, not
                            // the current compensated curve, so any earlier edits to
                            // CompensatedCurve are replaced.
                            var fluorData = tubeManipulatorService.GetFluorescenceData(tube.Tube, compensatedTubesPair.Key).ToList();
                            // Min throws on an empty curve. For example, [3, 5, 4] gives a minimum
                            // of 3, the loop turns the curve into [0, 2, 1], and Offset becomes 3.
                            var minValue = fluorData.Min();
                            for (var i = 0; i < fluorData.Count; i++)
                            {
                                fluorData[i] -= minValue;
                            }

                            tube.CompensatedCurve.Data = new System.Collections.ObjectModel.ObservableCollection<double>(fluorData);
                            tube.Offset = minValue;
                        }
                    });
        }

        public void RestoreBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection)
        {
            compensatedTubesPairCollection.AsParallel().ForAll(
                compensatedTubesPair =>
                    {
                        foreach (var tube in compensatedTubesPair.Tubes)
                        {
                            // This adds the stored offset in place to whatever the compensated
                            // curve holds now. Setting Offset to zero afterwards makes a second
                            // call add nothing.
                            var fluorData = tube.CompensatedCurve.Data;
                            var offset = tube.Offset;

                            for (var i = 0; i < fluorData.Count; i++)
                            {
                                fluorData[i] += offset;
                            }

                            tube.Offset = 0;
                        }
                    });
        }
    }
}
