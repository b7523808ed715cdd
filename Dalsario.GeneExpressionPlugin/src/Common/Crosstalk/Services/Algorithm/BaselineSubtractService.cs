/*
 * Removes each tube's fluorescence baseline by shifting its curve down so that the minimum becomes
 * zero, and can later add that amount back. SubtractBaselines reads raw data from the tube
 * manipulator using each pair's key. It stores the shifted curve and the removed amount on the
 * tube. RestoreBaselines works only from those stored values, so it depends on SubtractBaselines
 * having set Offset first. Pairs are handled concurrently, while the tubes within a pair are
 * handled one after another.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Dalsario.GeneExpressionPlugin.Common.Crosstalk.ObjectModel.DataTypes;
using Dalsario.ObjectModel.Cycler;

namespace Dalsario.GeneExpressionPlugin.Common.Crosstalk.Services.Algorithm
{
    public class BaselineSubtractService : ServiceBase, IBaselineSubtractService
    {
        private readonly ITubeManipulatorService _tubeManipulator;

        public BaselineSubtractService(
            IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger,
            ITubeManipulatorService tubeManipulator)
            : base(eventAggregator, logger)
        {
            _tubeManipulator = tubeManipulator;
        }

        public void SubtractBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection)
        {
            // The pairs run on parallel threads through PLINQ, so nothing written inside the
            // lambda may be shared across pairs without synchronisation.
            compensatedTubesPairCollection.AsParallel().ForAll(compensatedTubesPair => 
                                                                   {
                                                                       foreach (CompensatedTube tube in compensatedTubesPair.Tubes)
                                                                       {
                                                                           List<double> dataCurveValues = _tubeManipulator.GetFluorescenceData(tube.Tube, compensatedTubesPair.Key).ToList();
                                                                           // Min throws InvalidOperationException on an empty
                                                                           // curve. For example, the values 5, 7 and 12 give an
                                                                           // offset of 5 and the curve 0, 2 and 7.
                                                                           double baselineOffset = dataCurveValues.Min();
                                                                           for (int i = 0; i < dataCurveValues.Count; i++)
                                                                           {
                                                                               dataCurveValues[i] = dataCurveValues[i] - baselineOffset;
                                                                           }

                                                                           // A new collection replaces the curve instead of
                                                                           // editing the old one, and the offset is kept so
                                                                           // that the shift can be undone.
                                                                           tube.CompensatedCurve.Data = new ObservableCollection<double>(dataCurveValues);
                                                                           tube.Offset = baselineOffset;
                                                                       }
                                                                   });
        }

        public void RestoreBaselines(CompensatedTubesPairCollection<Channel> compensatedTubesPairCollection)
        {
            compensatedTubesPairCollection.AsParallel().ForAll(
                compensatedTubesPair =>
                    {
                        foreach (CompensatedTube tube in compensatedTubesPair.Tubes)
                        {
                            // The curve is edited in place here, so any view bound to this
                            // collection sees the restored values.
                            ObservableCollection<double> dataCurveValues = tube.CompensatedCurve.Data;
                            double baselineOffset = tube.Offset;
                            for (int i = 0; i < dataCurveValues.Count; i++)
                            {
                                dataCurveValues[i] = dataCurveValues[i] + baselineOffset;
                            }

                            // Resetting the offset to zero makes a repeated restore add nothing.
                            // For example, 0, 2 and 7 with an offset of 5 become 5, 7 and 12
                            // again.
                            tube.Offset = 0;
                        }
                    });
        }
    }
}
