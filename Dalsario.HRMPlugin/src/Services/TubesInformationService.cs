/*
 * Builds a lookup from tube to the fluorescence curve it acquired for one target, walking each
 * tube's acquisition records in order.
 */
#pragma warning disable 1591
namespace Dalsario.HRMPlugin.Services {
    using System.Collections.ObjectModel;
    using System.Collections.Generic;

    using Dalsario.ObjectModel.Datatypes;
    using Dalsario.ObjectModel.Experiment;

    using Ralsatra.ApplicationFramework.Foundation.Logging;
    using Ralsatra.ApplicationFramework.Foundation.Services;
    using Microsoft.Practices.Composite.Events;


    public class TubesInformationService : ServiceBase, ITubesInformationService
    {
        public TubesInformationService(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger)
            : base(eventAggregator, logger)
        {
        }

        /// <summary>
        /// Tubes with no acquisition whose target compares equal to the given one are left out, so
        /// the result can hold fewer entries than the collection.
        /// </summary>
        public Dictionary<Tube, FluorescenceCurve> CurvesFromTarget(ObservableCollection<Tube> tubes, Target target)
        {
            var output = new SerializableDictionary<Tube, FluorescenceCurve>();
            for (int i = 0; i < tubes.Count; i++)
            {
                foreach (var item in tubes[i].AcquisitionInformations)
                {
                    if (item.Target == target)
                    {
                        output.Add(tubes[i], item.FluorescenceCurve);
                        // Stopping here keeps only the first matching acquisition's curve for this
                        // tube.
                        break;
                    }
                }
            }

            return output;
        }
    }
}
#pragma warning restore 1591
