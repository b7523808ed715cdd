/*
 * Rebuilds, for each tube, the list of sample results that the tube contributes to. Sample results
 * are first sorted by the emitter id of their acquisition channel. Each tube's list is then
 * cleared and refilled with results for the same sample, for a target the tube quantified, whose
 * grouped tubes include the tube's position.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.ObjectBuilder2;

using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Services;

using Dalsario.AnalysisLibrary.DataTypes;
using Dalsario.GeneExpressionPlugin.ObjectModel;
using Dalsario.ObjectModel.Cycler;
using Dalsario.ObjectModel.Experiment;

namespace Dalsario.GeneExpressionPlugin.Services
{
    public class TubesSamplesAssociationService : ServiceBase, ITubesSamplesAssociationService
    {
        public TubesSamplesAssociationService(IEventAggregator eventAggregator,
            IRalsatraLoggerFacade logger) : base(eventAggregator, logger) { }

        public void UpdateTubeResults(IEnumerable<TubeResults> tubesResults,
                                      IEnumerable<SampleResults> samplesResults)
        {
            // Cast is lazy, so an element that is not an ExtendedTubeResults throws
            // InvalidCastException only when it is reached during iteration.
            var extTubesResults = tubesResults.Cast<ExtendedTubeResults>();

            // ToList evaluates the sort once, so every tube scans the same ordered list, and each
            // tube's associations come out in emitter-id order.
            var localSampleResults = samplesResults.OrderBy(x => 
                    ((TubesAggregationResults)x).Acquisition.Channel.EmitterId).ToList();

            extTubesResults.AsParallel().ForEach(tubeResults =>
            {
                // Clearing first makes the call replace earlier associations instead of adding to
                // them.
                tubeResults.AssociatedSamplesResults.Clear();
                var samples = localSampleResults.Where(sr =>
                    sr.Sample == tubeResults.Tube.Sample &&
                    tubeResults.QuantificationResults.Any(
                        quant => quant.Target == ((TubesAggregationResults)sr).Target) &&
                    ((TubesAggregationResults)sr).GroupedTubes.Any(x => 
                        x.Position == tubeResults.Tube.Position));

                // samples is evaluated lazily during this loop, so a result object appearing twice
                // in the input is still added only once.
                foreach (var sp in samples.Where(
                        sp => !tubeResults.AssociatedSamplesResults.Contains(sp)))
                {
                    tubeResults.AssociatedSamplesResults.Add(sp);
                }
            });
        }
    }
}
